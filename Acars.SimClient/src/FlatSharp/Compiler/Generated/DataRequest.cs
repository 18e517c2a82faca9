/*
 * Converts the DataRequest message to and from the FlatBuffers binary layout through the FlatSharp
 * runtime, and copies message objects. Serialize reserves the table inline and fills a stack
 * vtable for the two fields, Group at index 0 and Datarefs at index 1. It then lets the context
 * store the vtable, and only after that writes each present child at the slot reserved for it.
 * Each Parse_ method follows an offset to the table and builds one of four reader subclasses. They
 * differ in when fields are read: on every access, on first access with caching, or all at
 * construction, either read-only or with settable properties. The metadata class at the end holds
 * per-field contexts that Serialize and the readers pass on to the field helpers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using FlatSharp;
using FlatSharp.Internal;

namespace FlatSharp.Compiler.Generated
{
	/// <summary>
	/// Clone overloads are chosen by static type. Scalars, ValueType values and strings come back
	/// unchanged, table types are rebuilt through their constructors that take an existing
	/// instance, and lists go through the runtime's vector clone helper.
	/// </summary>
	internal static class CloneHelpers_26775d112ef8499a8adb95f2bda4a697
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::Acars.SimClient.Messages.ValueType Clone(global::Acars.SimClient.Messages.ValueType item)
		{
			return item;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static sbyte Clone(sbyte item)
		{
			return item;
		}


		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[return: NotNullIfNotNull("item")]
		public static global::Acars.SimClient.Messages.DataRef? Clone(global::Acars.SimClient.Messages.DataRef? item)
		{
			// Null stays null. Otherwise the DataRef constructor that accepts an existing DataRef
			// builds the copy.
			return (item != null) ? new(item) : null;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[return: NotNullIfNotNull("item")]
		public static string? Clone(string? item)
		{
			// .NET strings are immutable, so returning the same reference gives a copy that cannot
			// change along with the original.
			return item;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static uint Clone(uint item)
		{
			return item;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static float Clone(float item)
		{
			return item;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[return: NotNullIfNotNull("item")]
		public static global::System.Collections.Generic.IList<float>? Clone(global::System.Collections.Generic.IList<float>? item)
		{
			// No element cloner is passed because the float elements are values and are copied as
			// they are.
			return global::FlatSharp.Internal.VectorCloneHelpers.Clone<float>(item);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static int Clone(int item)
		{
			return item;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[return: NotNullIfNotNull("item")]
		public static global::System.Collections.Generic.IList<int>? Clone(global::System.Collections.Generic.IList<int>? item)
		{
			return global::FlatSharp.Internal.VectorCloneHelpers.Clone<int>(item);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static double Clone(double item)
		{
			return item;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[return: NotNullIfNotNull("item")]
		public static global::Acars.SimClient.Messages.DataReply? Clone(global::Acars.SimClient.Messages.DataReply? item)
		{
			// Same pattern as DataRef: null passes through, and anything else is rebuilt by the
			// DataReply constructor that takes an existing instance.
			return (item != null) ? new(item) : null;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[return: NotNullIfNotNull("item")]
		public static global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef>? Clone(global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef>? item)
		{
			// Passing the Clone method group as the element cloner makes each DataRef in the list
			// go through the DataRef overload above instead of being shared with the source list.
			return global::FlatSharp.Internal.VectorCloneHelpers.Clone<global::Acars.SimClient.Messages.DataRef>(item, Clone);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[return: NotNullIfNotNull("item")]
		public static global::Acars.SimClient.Messages.DataRequest? Clone(global::Acars.SimClient.Messages.DataRequest? item)
		{
			// Null stays null. Otherwise the copy comes from the DataRequest constructor taking an
			// existing request.
			return (item != null) ? new(item) : null;
		}
	}
}
namespace FlatSharp.Compiler.Generated.ND2FD1A51E09F795A5AC011056C4F69E9740AD4A43B95CD780BC6468D2896AFAB {
	/// <summary>
	/// Holds size estimation, serialization and the parse entry points for DataRequest, with its
	/// four reader classes and field metadata nested inside.
	/// </summary>
	internal static class Helpers {
		/// <summary>
		/// Returns a pessimistic byte count without laying anything out. It starts from a fixed 30
		/// and adds each present field's own bound from that field's helper, so a request with both
		/// fields null yields exactly 30.
		/// </summary>
		internal static int GetMaxSize(global::Acars.SimClient.Messages.DataRequest value) {
			int sizePessimistic = 30;
			if (value.Group != null) {
				// Group's contribution depends on its value and comes from the helper that also
				// serializes Group below.
				sizePessimistic += global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.GetMaxSize(value.Group);
			}
			
			if (value.Datarefs != null) {
				sizePessimistic += global::FlatSharp.Compiler.Generated.N0C8E0FC67725C8801A17373C4455E75659EF5ACE8E0100FC29927E85DD430F24.Helpers.GetMaxSize(value.Datarefs);
			}
			
			return sizePessimistic;
		}
		
		/// <summary>
		/// Writes a DataRequest table and links it from the slot at offset. The table is sized and
		/// its vtable finished before any child data is written, and each child is then written by
		/// its helper and pointed to from the slot reserved in the table.
		/// </summary>
		internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, global::System.Span<byte> span, global::Acars.SimClient.Messages.DataRequest value, int offset, global::FlatSharp.Internal.SerializationContext context) where TSpanWriter : global::FlatSharp.ISpanWriter
		{
			// Byte count reserved for the inline table before knowing which fields are present;
			// the unused tail is handed back once the real size is known.
			const int MY_SIZE = 18;
			// The reservation uses 4-byte alignment. The returned position is the table start,
			// whose first 4 bytes later receive the signed offset to the vtable.
			var __offset_offset_value = context.AllocateSpace(MY_SIZE, 4);
			// Writes at offset the unsigned offset from that slot to the new table. The Parse_
			// methods undo this with offset + ReadUOffset(offset).
			spanWriter.WriteUOffset(span, offset, __offset_offset_value);
			// Field slots begin right after the 4-byte vtable offset at the table start.
			int __pos_tableStart = __offset_offset_value + 4;
			// A vtable covering no fields is 4 bytes: its own length and the table size, each a
			// ushort.
			int vtableLength = 4;
			// Layout: bytes 0–1 vtable length, 2–3 table size, 4–5 Group's slot distance, 6–7
			// Datarefs' slot distance.
			global::System.Span<byte> vtable = stackalloc byte[8];
			// Each property is read once into a local, so the presence check and the later write
			// see the same value even when the getter reparses on each call, as the lazy reader
			// does.
			string? local_Group = value.Group;
			global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef>? local_Datarefs = value.Datarefs;
			
			// Defaulting to the table start gives a vtable entry of 0, which readers treat as an
			// absent field. The same equality test decides later whether the child is written.
			int objectOffset1 = __offset_offset_value;
			if (local_Datarefs != null)
			{
				// Pads the position up to a 4-byte boundary because the slot holds a 4-byte
				// offset.
				__pos_tableStart += global::FlatSharp.Internal.SerializationHelpers.GetAlignmentError(__pos_tableStart, 4);
				objectOffset1 = __pos_tableStart;
				__pos_tableStart += 4;
				// Datarefs owns the last vtable entry, so its presence requires the full 8-byte
				// vtable.
				vtableLength = 8;
			}
			
			// Stores Datarefs' slot distance from the table start, 4 when it is laid out first, or
			// 0 when it is absent.
			spanWriter.WriteUShort(vtable, (ushort)(objectOffset1 - __offset_offset_value), 6);
			
			// Group is placed in the table after Datarefs even though it has the lower vtable
			// index.
			int objectOffset0 = __offset_offset_value;
			if (local_Group != null)
			{
				__pos_tableStart += global::FlatSharp.Internal.SerializationHelpers.GetAlignmentError(__pos_tableStart, 4);
				objectOffset0 = __pos_tableStart;
				__pos_tableStart += 4;
				// Grows only to 6 bytes; if Datarefs already raised the length to 8, it stays 8.
				if (vtableLength < 6) vtableLength = 6;
			}
			
			// Group's entry at byte 4; with both fields present Group sits at distance 8, with
			// Group alone at 4.
			spanWriter.WriteUShort(vtable, (ushort)(objectOffset0 - __offset_offset_value), 4);
			
			// Inline table size: 4 with no fields, 8 with one, 12 with both when no padding was
			// needed.
			int endOfObject = __pos_tableStart - __offset_offset_value;
			// Moves the context's offset back by the unused part of the reservation, for example
			// 18 − 12 = 6 bytes when both fields are present.
			context.Offset -= MY_SIZE - endOfObject;
			spanWriter.WriteUShort(vtable, (ushort)vtableLength, 0);
			spanWriter.WriteUShort(vtable, (ushort)endOfObject, 2);
			// Only the first vtableLength bytes are handed over, so entries past the last present
			// field are left out rather than stored as zeros. For both fields the vtable reads 8,
			// 12, 8, 4; for Group alone it reads 6, 8, 4. FinishVTable returns the position of the
			// vtable it used.
			var tableOffset = context.FinishVTable(span, vtable.Slice(0, vtableLength));
			// The table's first int is the table start minus the vtable position, the FlatBuffers
			// signed offset that readers subtract to find the vtable.
			spanWriter.WriteInt(span, __offset_offset_value - tableOffset, __offset_offset_value);
			
			// Children go in only after the table and vtable are complete. Each helper gets its
			// slot position so it can point that slot at the data it writes.
			if (objectOffset1 != __offset_offset_value)
			{
				// The null-forgiving operator matches the earlier check: the slot leaves the table
				// start only when local_Datarefs is non-null.
				global::FlatSharp.Compiler.Generated.N0C8E0FC67725C8801A17373C4455E75659EF5ACE8E0100FC29927E85DD430F24.Helpers.Serialize(spanWriter, span, local_Datarefs!, objectOffset1, context);
			}
			
			if (objectOffset0 != __offset_offset_value)
			{
				// Group's helper also receives Group's field context from the metadata class.
				global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Serialize(spanWriter, span, local_Group!, objectOffset0, context, tableMetadata_a65ca19879f64a8184502dfbe1a0a2ab.Group);
			}
			
		}
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		internal static tableReader_f7a0cea41ba648219c174a9a8be29d95_Lazy<TInputBuffer> Parse_Lazy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
		{
			// Follows the unsigned offset stored at offset to reach the table start. The remaining
			// depth budget is passed on unchanged.
			return new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);
		}
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		internal static tableReader_f7a0cea41ba648219c174a9a8be29d95_Progressive<TInputBuffer> Parse_Progressive<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
		{
			// Same entry step, but the reader caches each field after its first read.
			return new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);
		}
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		internal static tableReader_f7a0cea41ba648219c174a9a8be29d95_Greedy<TInputBuffer> Parse_Greedy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
		{
			// Same entry step, but the reader parses both fields in its constructor.
			return new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);
		}
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		internal static tableReader_f7a0cea41ba648219c174a9a8be29d95_GreedyMutable<TInputBuffer> Parse_GreedyMutable<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
		{
			// Like the greedy entry, but the resulting reader's properties can be assigned.
			return new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);
		}
		
		/// <summary>
		/// Reader that keeps the buffer and reparses a field on every property get. Nothing is
		/// cached, so repeated gets repeat the vtable lookup and the parse.
		/// </summary>
		[global::System.Diagnostics.DebuggerDisplayAttribute("Lazy DataRequest")]
		internal sealed class tableReader_f7a0cea41ba648219c174a9a8be29d95_Lazy<TInputBuffer> : global::Acars.SimClient.Messages.DataRequest, global::FlatSharp.IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer 
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			[SetsRequiredMembers]
			public tableReader_f7a0cea41ba648219c174a9a8be29d95_Lazy(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
			{
				this.__buffer = buffer;
				this.__offset = offset;
				this.__remainingDepth = remainingDepth;
				// The vtable is decoded once here; every getter reuses this copy for field
				// lookups.
				global::FlatSharp.Internal.VTable4.Create(buffer, offset, out this.__vtable);
				// Called last, so an override sees buffer, offset, depth and vtable already
				// stored.
				OnFlatSharpDeserialized(__CtorContext);
			}
			
			System.Type global::FlatSharp.IFlatBufferDeserializedObject.TableOrStructType => typeof(global::Acars.SimClient.Messages.DataRequest);
			private TInputBuffer __buffer;
			private int __offset;
			private short __remainingDepth;
			private global::FlatSharp.Internal.VTable4 __vtable;
			private static readonly FlatBufferDeserializationContext __CtorContext = new(FlatBufferDeserializationOption.Lazy);
			global::FlatSharp.FlatBufferDeserializationContext global::FlatSharp.IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;
			global::FlatSharp.IInputBuffer global::FlatSharp.IFlatBufferDeserializedObject.InputBuffer { get => (global::FlatSharp.IInputBuffer)__buffer; }
			/// <summary>
			/// Reports true; this reader still holds the buffer it was parsed from.
			/// </summary>
			bool global::FlatSharp.IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => true;
			
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			private static string? ReadIndex0Value(TInputBuffer buffer, int offset, global::FlatSharp.Internal.VTable4 vtable, short remainingDepth)
			{
				// A vtable entry of 0 marks an absent field, as Serialize writes for null values,
				// so Group then reads as null. Otherwise the field's absolute position is the
				// table start plus the entry.
				int __fieldOffset = vtable.OffsetOf(buffer, 0); if (__fieldOffset == 0) return null; int itemOffset = offset + __fieldOffset;
				return global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse<TInputBuffer>(buffer, itemOffset, remainingDepth);
			}
			
			public override string? Group
			{
				get => ReadIndex0Value(this.__buffer, this.__offset, this.__vtable, this.__remainingDepth);
				// Lazy readers are read-only; assigning any property throws through
				// FSThrow.NotMutable.
				set => global::FlatSharp.Internal.FSThrow.NotMutable();
			}
			
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			private static global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef> ReadIndex1Value(TInputBuffer buffer, int offset, global::FlatSharp.Internal.VTable4 vtable, short remainingDepth)
			{
				// Returns null when the vtable has no entry for Datarefs, although the declared
				// return type is not nullable.
				int __fieldOffset = vtable.OffsetOf(buffer, 1); if (__fieldOffset == 0) return null; int itemOffset = offset + __fieldOffset;
				// Uses the lazy list parser and hands it Datarefs' field context.
				return global::FlatSharp.Compiler.Generated.N0C8E0FC67725C8801A17373C4455E75659EF5ACE8E0100FC29927E85DD430F24.Helpers.Parse_Lazy(buffer, itemOffset, remainingDepth, tableMetadata_a65ca19879f64a8184502dfbe1a0a2ab.Datarefs);
			}
			
			public override global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef> Datarefs
			{
				get => ReadIndex1Value(this.__buffer, this.__offset, this.__vtable, this.__remainingDepth);
				set => global::FlatSharp.Internal.FSThrow.NotMutable();
			}
		}
	
		/// <summary>
		/// Reader that parses a field on its first get, stores it, and returns the stored value
		/// afterwards; __mask0 tracks which fields are stored.
		/// </summary>
		[global::System.Diagnostics.DebuggerDisplayAttribute("Progressive DataRequest")]
		internal sealed class tableReader_f7a0cea41ba648219c174a9a8be29d95_Progressive<TInputBuffer> : global::Acars.SimClient.Messages.DataRequest, global::FlatSharp.IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer 
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			[SetsRequiredMembers]
			public tableReader_f7a0cea41ba648219c174a9a8be29d95_Progressive(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
			{
				this.__buffer = buffer;
				this.__offset = offset;
				this.__remainingDepth = remainingDepth;
				global::FlatSharp.Internal.VTable4.Create(buffer, offset, out this.__vtable);
				OnFlatSharpDeserialized(__CtorContext);
			}
			
			System.Type global::FlatSharp.IFlatBufferDeserializedObject.TableOrStructType => typeof(global::Acars.SimClient.Messages.DataRequest);
			private TInputBuffer __buffer;
			private int __offset;
			private short __remainingDepth;
			private global::FlatSharp.Internal.VTable4 __vtable;
			private static readonly FlatBufferDeserializationContext __CtorContext = new(FlatBufferDeserializationOption.Progressive);
			global::FlatSharp.FlatBufferDeserializationContext global::FlatSharp.IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;
			global::FlatSharp.IInputBuffer global::FlatSharp.IFlatBufferDeserializedObject.InputBuffer { get => (global::FlatSharp.IInputBuffer)__buffer; }
			bool global::FlatSharp.IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => true;
			/// <summary>
			/// Bit 0 is set once Group is stored and bit 1 once Datarefs is stored; both start
			/// clear.
			/// </summary>
			private byte __mask0;
			private string? __index0Value;
			private global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef> __index1Value;
			
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			private static string? ReadIndex0Value(TInputBuffer buffer, int offset, global::FlatSharp.Internal.VTable4 vtable, short remainingDepth)
			{
				int __fieldOffset = vtable.OffsetOf(buffer, 0); if (__fieldOffset == 0) return null; int itemOffset = offset + __fieldOffset;
				return global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse<TInputBuffer>(buffer, itemOffset, remainingDepth);
			}
			
			public override string? Group
			{
				get
				{
					// Tests the bit rather than the value, so a null from an absent field is also
					// stored and is not looked up again.
					if ((this.__mask0 & (1 << 0)) == 0)
					{
						this.__index0Value = ReadIndex0Value(this.__buffer, this.__offset, this.__vtable, this.__remainingDepth);
						// Sets bit 0 only after the value is stored, so the field is marked read
						// only once it actually holds its value.
						global::FlatSharp.Internal.SerializationHelpers.CombineMask(ref this.__mask0, 1 << 0);
					}
					return this.__index0Value;
				}
				// Caching does not make the reader mutable; assignment still throws.
				set => global::FlatSharp.Internal.FSThrow.NotMutable();
			}
			
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			private static global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef> ReadIndex1Value(TInputBuffer buffer, int offset, global::FlatSharp.Internal.VTable4 vtable, short remainingDepth)
			{
				int __fieldOffset = vtable.OffsetOf(buffer, 1); if (__fieldOffset == 0) return null; int itemOffset = offset + __fieldOffset;
				return global::FlatSharp.Compiler.Generated.N0C8E0FC67725C8801A17373C4455E75659EF5ACE8E0100FC29927E85DD430F24.Helpers.Parse_Progressive(buffer, itemOffset, remainingDepth, tableMetadata_a65ca19879f64a8184502dfbe1a0a2ab.Datarefs);
			}
			
			public override global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef> Datarefs
			{
				get
				{
					// Same scheme with bit 1 for Datarefs.
					if ((this.__mask0 & (1 << 1)) == 0)
					{
						this.__index1Value = ReadIndex1Value(this.__buffer, this.__offset, this.__vtable, this.__remainingDepth);
						global::FlatSharp.Internal.SerializationHelpers.CombineMask(ref this.__mask0, 1 << 1);
					}
					return this.__index1Value;
				}
				set => global::FlatSharp.Internal.FSThrow.NotMutable();
			}
		}
	
		/// <summary>
		/// Reader that parses both fields in its constructor and keeps no buffer reference;
		/// afterwards the properties only return the stored values.
		/// </summary>
		[global::System.Diagnostics.DebuggerDisplayAttribute("Greedy DataRequest")]
		internal sealed class tableReader_f7a0cea41ba648219c174a9a8be29d95_Greedy<TInputBuffer> : global::Acars.SimClient.Messages.DataRequest, global::FlatSharp.IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer 
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			[SetsRequiredMembers]
			public tableReader_f7a0cea41ba648219c174a9a8be29d95_Greedy(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
			{
				// The vtable is a local here because it is needed only during construction.
				global::FlatSharp.Internal.VTable4 __vtable;
				global::FlatSharp.Internal.VTable4.Create(buffer, offset, out __vtable);
				this.__index0Value = ReadIndex0Value(buffer, offset, __vtable, remainingDepth);
				this.__index1Value = ReadIndex1Value(buffer, offset, __vtable, remainingDepth);
				// Runs after both fields are filled, so an override sees complete values.
				OnFlatSharpDeserialized(__CtorContext);
			}
			
			System.Type global::FlatSharp.IFlatBufferDeserializedObject.TableOrStructType => typeof(global::Acars.SimClient.Messages.DataRequest);
			private static readonly FlatBufferDeserializationContext __CtorContext = new(FlatBufferDeserializationOption.Greedy);
			global::FlatSharp.FlatBufferDeserializationContext global::FlatSharp.IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;
			/// <summary>
			/// No buffer is retained, so there is none to report.
			/// </summary>
			global::FlatSharp.IInputBuffer global::FlatSharp.IFlatBufferDeserializedObject.InputBuffer => null;
			/// <summary>
			/// False, since without the retained buffer there are no source bytes to copy.
			/// </summary>
			bool global::FlatSharp.IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => false;
			private string? __index0Value;
			private global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef> __index1Value;
			
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			private static string? ReadIndex0Value(TInputBuffer buffer, int offset, global::FlatSharp.Internal.VTable4 vtable, short remainingDepth)
			{
				int __fieldOffset = vtable.OffsetOf(buffer, 0); if (__fieldOffset == 0) return null; int itemOffset = offset + __fieldOffset;
				return global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse<TInputBuffer>(buffer, itemOffset, remainingDepth);
			}
			
			public override string? Group
			{
				get => __index0Value;
				// Assignment throws even though the values live in ordinary fields.
				set => global::FlatSharp.Internal.FSThrow.NotMutable();
			}
			
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			private static global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef> ReadIndex1Value(TInputBuffer buffer, int offset, global::FlatSharp.Internal.VTable4 vtable, short remainingDepth)
			{
				int __fieldOffset = vtable.OffsetOf(buffer, 1); if (__fieldOffset == 0) return null; int itemOffset = offset + __fieldOffset;
				return global::FlatSharp.Compiler.Generated.N0C8E0FC67725C8801A17373C4455E75659EF5ACE8E0100FC29927E85DD430F24.Helpers.Parse_Greedy(buffer, itemOffset, remainingDepth, tableMetadata_a65ca19879f64a8184502dfbe1a0a2ab.Datarefs);
			}
			
			public override global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef> Datarefs
			{
				get => __index1Value;
				set => global::FlatSharp.Internal.FSThrow.NotMutable();
			}
		}
	
		/// <summary>
		/// Reader that parses both fields in its constructor like the greedy one, but whose setters
		/// replace the stored values.
		/// </summary>
		[global::System.Diagnostics.DebuggerDisplayAttribute("GreedyMutable DataRequest")]
		internal sealed class tableReader_f7a0cea41ba648219c174a9a8be29d95_GreedyMutable<TInputBuffer> : global::Acars.SimClient.Messages.DataRequest, global::FlatSharp.IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer 
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			[SetsRequiredMembers]
			public tableReader_f7a0cea41ba648219c174a9a8be29d95_GreedyMutable(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
			{
				global::FlatSharp.Internal.VTable4 __vtable;
				global::FlatSharp.Internal.VTable4.Create(buffer, offset, out __vtable);
				// Both fields are parsed here with the greedy-mutable list parser for Datarefs, so
				// nothing is read from the buffer later.
				this.__index0Value = ReadIndex0Value(buffer, offset, __vtable, remainingDepth);
				this.__index1Value = ReadIndex1Value(buffer, offset, __vtable, remainingDepth);
				OnFlatSharpDeserialized(__CtorContext);
			}
			
			System.Type global::FlatSharp.IFlatBufferDeserializedObject.TableOrStructType => typeof(global::Acars.SimClient.Messages.DataRequest);
			private static readonly FlatBufferDeserializationContext __CtorContext = new(FlatBufferDeserializationOption.GreedyMutable);
			global::FlatSharp.FlatBufferDeserializationContext global::FlatSharp.IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;
			global::FlatSharp.IInputBuffer global::FlatSharp.IFlatBufferDeserializedObject.InputBuffer => null;
			bool global::FlatSharp.IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => false;
			private string? __index0Value;
			private global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef> __index1Value;
			
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			private static string? ReadIndex0Value(TInputBuffer buffer, int offset, global::FlatSharp.Internal.VTable4 vtable, short remainingDepth)
			{
				int __fieldOffset = vtable.OffsetOf(buffer, 0); if (__fieldOffset == 0) return null; int itemOffset = offset + __fieldOffset;
				return global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse<TInputBuffer>(buffer, itemOffset, remainingDepth);
			}
			
			public override string? Group
			{
				get => __index0Value;
				// Assigning stores the new value in place of the parsed one; the source buffer is
				// not touched.
				set => __index0Value = value;
			}
			
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			private static global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef> ReadIndex1Value(TInputBuffer buffer, int offset, global::FlatSharp.Internal.VTable4 vtable, short remainingDepth)
			{
				int __fieldOffset = vtable.OffsetOf(buffer, 1); if (__fieldOffset == 0) return null; int itemOffset = offset + __fieldOffset;
				return global::FlatSharp.Compiler.Generated.N0C8E0FC67725C8801A17373C4455E75659EF5ACE8E0100FC29927E85DD430F24.Helpers.Parse_GreedyMutable(buffer, itemOffset, remainingDepth, tableMetadata_a65ca19879f64a8184502dfbe1a0a2ab.Datarefs);
			}
			
			public override global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef> Datarefs
			{
				get => __index1Value;
				// Assigning replaces the stored list reference, including with null.
				set => __index1Value = value;
			}
		}
		
		/// <summary>
		/// One field context per DataRequest field, each holding the field's full name. Serialize
		/// passes Group's context to the Group helper, and every reader passes Datarefs' context to
		/// its list parser.
		/// </summary>
		static class tableMetadata_a65ca19879f64a8184502dfbe1a0a2ab
		{
			public static readonly global::FlatSharp.Internal.TableFieldContext Group = new("Acars.SimClient.Messages.DataRequest.Group", false, false);
			public static readonly global::FlatSharp.Internal.TableFieldContext Datarefs = new("Acars.SimClient.Messages.DataRequest.Datarefs", false, false);
		}
	}
}
