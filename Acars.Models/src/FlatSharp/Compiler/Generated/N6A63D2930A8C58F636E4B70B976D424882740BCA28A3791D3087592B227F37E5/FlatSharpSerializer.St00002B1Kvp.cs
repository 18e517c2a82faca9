/*
 * Writes and reads the Kvp table, which holds two optional string fields, Key and Value, in
 * FlatBuffers binary layout. GetMaxSize gives an upper bound on bytes before writing. Serialize
 * reserves the table inline, builds its vtable, then passes each present string to the string
 * helpers in the other namespace. The four Parse methods follow an offset to the table and wrap it
 * in one of four reader subclasses of Kvp: Lazy rereads the buffer on each get, Progressive reads
 * each field once and caches it, Greedy copies both fields at construction, and GreedyMutable
 * copies them but lets the setters change them. Every reader locates fields through a VTable4 read
 * from the buffer, and a field whose vtable slot is zero reads as null.
 */
using System;
using FlatSharp.Internal;

namespace FlatSharp.Compiler.Generated.N6A63D2930A8C58F636E4B70B976D424882740BCA28A3791D3087592B227F37E5
{
	/// <summary>
	/// Helper methods.
	/// </summary>
	internal static class Helpers
	{
		/// <summary>
		/// Calculates max size.
		/// </summary>
		internal static int GetMaxSize(global::Acars.Models.SimClient.Messages.Kvp value)
		{
			// The bound starts at a fixed 30 bytes and grows by each non-null string's own bound.
			// A null field adds nothing because Serialize skips it entirely.
			int maxSize = 30;
			var accessor_Key = value.Key;
			if (accessor_Key is not null)
			{
				// Example: with only Key set, the result is 30 plus the string helper's bound for
				// Key.
				maxSize += FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.GetMaxSize(accessor_Key);
			}
			var accessor_Value = value.Value;
			if (accessor_Value is not null)
			{
				maxSize += FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.GetMaxSize(accessor_Value);
			}
			return maxSize;
		}
		
		/// <summary>
		/// Serializes the given object.
		/// </summary>
		internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, Span<byte> span, global::Acars.Models.SimClient.Messages.Kvp value, int bufferOffset, FlatSharp.Internal.SerializationContext context) where TSpanWriter : ISpanWriter
		{
			// Reserves 18 bytes, aligned to 4, for the table's inline part. That covers the 4-byte
			// vtable offset and both 4-byte string offsets, with slack for alignment padding. The
			// unused tail is handed back once inlineSize is known.
			var root = context.AllocateSpace(18, 4);
			// Stores at bufferOffset an unsigned offset pointing forward to the table root; the
			// Parse methods later follow it from that same position.
			spanWriter.WriteUOffset(span, bufferOffset, root);
			// Fields are packed after the first 4 bytes, which later receive the signed offset to
			// the vtable.
			var tableStart = root + 4;
			// The vtable starts as just its 4-byte header, which holds its own length and the
			// table's inline size. Each present field extends it far enough to cover that field's
			// 2-byte slot.
			int vtableLength = 4;
			// Eight bytes fit the header plus the slot for field 0 (Key, at byte 4) and for field
			// 1 (Value, at byte 6).
			Span<byte> vtable = stackalloc byte[8];
			var accessor_Key = value.Key;
			var accessor_Value = value.Value;
			// An absent field keeps its offset equal to root. Its vtable slot then gets 0, which
			// readers treat as missing, and the later offset_Value != root check skips writing it.
			int offset_Value = root;
			if (accessor_Value is not null)
			{
				// Value is placed first in the table, after padding its 4-byte offset to
				// alignment. Since slot 1 must be in the vtable, the length jumps to 8.
				tableStart += FlatSharp.Internal.SerializationHelpers.GetAlignmentError(tableStart, sizeof(uint));
				offset_Value = tableStart;
				tableStart += sizeof(uint);
				vtableLength = 8;
			}
			// Field 1's slot at vtable byte 6 holds the field's distance from the table start, or
			// 0 when Value is null.
			spanWriter.WriteUShort(vtable, (ushort)(offset_Value - root), 6);
			int offset_Key = root;
			if (accessor_Key is not null)
			{
				tableStart += FlatSharp.Internal.SerializationHelpers.GetAlignmentError(tableStart, sizeof(uint));
				offset_Key = tableStart;
				tableStart += sizeof(uint);
				// Key's slot at byte 4 needs a vtable of at least 6 bytes, but this check keeps 8
				// when Value already raised it. Example: Key alone gives a 6-byte vtable with no
				// slot for Value; neither field gives a 4-byte vtable.
				if (6 > vtableLength)
				{
					vtableLength = 6;
				}
			}
			spanWriter.WriteUShort(vtable, (ushort)(offset_Key - root), 4);
			// inlineSize is how far the fields reached from root. Example: root is 4-aligned, so
			// no padding is added; both fields give tableStart = root + 12 and inlineSize 12, Key
			// alone gives 8, and neither gives 4.
			ushort inlineSize = (ushort)(tableStart - root);
			// Moves the context's offset back by the unused part of the 18-byte reservation: 6
			// bytes when both fields are present, 14 when neither is. The table then occupies only
			// inlineSize bytes.
			context.Offset -= 18 - inlineSize;
			// The header is filled only now because both its values depend on which fields were
			// present: byte 0 gets the vtable length, byte 2 the inline size.
			spanWriter.WriteUShort(vtable, (ushort)vtableLength, 0);
			spanWriter.WriteUShort(vtable, (ushort)inlineSize, 2);
			// Only the first vtableLength bytes are passed, so slots beyond the highest present
			// field are left out. FinishVTable returns the vtable's position in the output.
			int vtableOffset = context.FinishVTable(span, vtable.Slice(0, vtableLength));
			// The table's first 4 bytes hold root minus the vtable position; readers subtract this
			// value from the table start to find the vtable.
			spanWriter.WriteInt(span, root - vtableOffset, root);
			// Strings are written only after the table and vtable are complete. Each helper call
			// receives its reserved slot position as its write offset, plus the matching
			// TableFieldContext.
			if (offset_Value != root) {
				FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Serialize<TSpanWriter>(spanWriter, span, accessor_Value, offset_Value, context, Helpers.tableMetadata_3e94fd4d89e64b5cacb5673dc432e378.Value);
			}
			if (offset_Key != root) {
				FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Serialize<TSpanWriter>(spanWriter, span, accessor_Key, offset_Key, context, Helpers.tableMetadata_3e94fd4d89e64b5cacb5673dc432e378.Key);
			}
		}
		
		/// <summary>
		/// Parses an instance of type tableReader_78f32beac40e400ca11f883ab087890e.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		internal static Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Lazy<TInputBuffer> Parse_Lazy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer => new Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Lazy<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);
		
		/// <summary>
		/// Parses an instance of type tableReader_78f32beac40e400ca11f883ab087890e.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		internal static Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Progressive<TInputBuffer> Parse_Progressive<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer => new Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Progressive<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);
		
		/// <summary>
		/// Parses an instance of type tableReader_78f32beac40e400ca11f883ab087890e.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		internal static Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Greedy<TInputBuffer> Parse_Greedy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer => new Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Greedy<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);
		
		/// <summary>
		/// Parses an instance of type tableReader_78f32beac40e400ca11f883ab087890e.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		internal static Helpers.tableReader_78f32beac40e400ca11f883ab087890e_GreedyMutable<TInputBuffer> Parse_GreedyMutable<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer => new Helpers.tableReader_78f32beac40e400ca11f883ab087890e_GreedyMutable<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);
		
		/// <summary>
		/// Provides a table reader over an array of bytes.
		/// </summary>
		[System.Diagnostics.DebuggerDisplay("Lazy Kvp")]
		internal sealed class tableReader_78f32beac40e400ca11f883ab087890e_Lazy<TInputBuffer> : global::Acars.Models.SimClient.Messages.Kvp, FlatSharp.IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
		{
			/// <summary>
			/// The buffer, table offset and depth are kept so every get parses again from the
			/// source bytes. The vtable is read once in the constructor. Nothing is cached, so each
			/// Key get parses the string anew.
			/// </summary>
			private TInputBuffer __buffer;
			private int __offset;
			private short __remainingDepth;
			private FlatSharp.Internal.VTable4 __vtable;
			
			/// <summary>
			/// The constructor reads the vtable at the table offset, then runs
			/// OnFlatSharpDeserialized, so the hook sees a usable reader. The same static Lazy
			/// context also goes to the base constructor.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			[System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
			public tableReader_78f32beac40e400ca11f883ab087890e_Lazy(TInputBuffer buffer, int offset, short remainingDepth) : base(Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Lazy<TInputBuffer>.__CtorContext)
			{
				__buffer = buffer;
				__offset = offset;
				__remainingDepth = remainingDepth;
				FlatSharp.Internal.VTable4.Create(buffer, offset, out __vtable);
				OnFlatSharpDeserialized(Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Lazy<TInputBuffer>.__CtorContext);
			}
			
			/// <summary>
			/// The IFlatBufferDeserializedObject members report the Kvp type, the Lazy context and
			/// the retained buffer. CanSerializeWithMemoryCopy is true because the source bytes are
			/// still held.
			/// </summary>
			Type FlatSharp.IFlatBufferDeserializedObject.TableOrStructType => typeof(global::Acars.Models.SimClient.Messages.Kvp);
			
			FlatSharp.FlatBufferDeserializationContext FlatSharp.IFlatBufferDeserializedObject.DeserializationContext => Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Lazy<TInputBuffer>.__CtorContext;
			
			FlatSharp.IInputBuffer FlatSharp.IFlatBufferDeserializedObject.InputBuffer => __buffer;
			
			bool FlatSharp.IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => true;
			
			/// <summary>
			/// Both properties read through to the buffer on every get. Their setters throw via
			/// FSThrow.NotMutable, since this reader has no storage of its own.
			/// </summary>
			public override string Key { 
				get => Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Lazy<TInputBuffer>.ReadIndex0Value(__buffer, __offset, __vtable, __remainingDepth);
				set => FlatSharp.Internal.FSThrow.NotMutable();
			}
			
			public override string Value { 
				get => Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Lazy<TInputBuffer>.ReadIndex1Value(__buffer, __offset, __vtable, __remainingDepth);
				set => FlatSharp.Internal.FSThrow.NotMutable();
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			private static string ReadIndex0Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTable4 vtable, short remainingDepth)
			{
				// Index: 0 Name: Key
				var voffset = vtable.OffsetOf(buffer, 0);
				// A zero slot means Key was not written, which is what Serialize produces for a
				// null Key. Null is then returned without parsing.
				if (voffset == 0) {
					return default!;
				}
				// Slot values are relative to the table start. Example: a Key placed 8 bytes into
				// the table is parsed from offset + 8, with the remaining depth passed on.
				var __source = offset + voffset;
				return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, __source, remainingDepth);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			private static string ReadIndex1Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTable4 vtable, short remainingDepth)
			{
				// Index: 1 Name: Value
				var voffset = vtable.OffsetOf(buffer, 1);
				// Same lookup for slot 1; a zero slot gives a null Value.
				if (voffset == 0) {
					return default!;
				}
				// Tables written by Serialize above put Value first, so it is read from offset +
				// 4.
				var __source = offset + voffset;
				return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, __source, remainingDepth);
			}
			
			/// <summary>
			/// One context exists per closed generic type. It is shared by every Lazy reader with
			/// the same TInputBuffer and carries the Lazy option.
			/// </summary>
			private static readonly FlatSharp.FlatBufferDeserializationContext __CtorContext = new FlatSharp.FlatBufferDeserializationContext(FlatSharp.FlatBufferDeserializationOption.Lazy);
		}
		
		/// <summary>
		/// Like Lazy, this reader keeps the buffer, but each field is parsed at most once and
		/// cached; __mask0 records which fields have been read.
		/// </summary>
		[System.Diagnostics.DebuggerDisplay("Progressive Kvp")]
		internal sealed class tableReader_78f32beac40e400ca11f883ab087890e_Progressive<TInputBuffer> : global::Acars.Models.SimClient.Messages.Kvp, FlatSharp.IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
		{
			private TInputBuffer __buffer;
			private int __offset;
			private short __remainingDepth;
			private FlatSharp.Internal.VTable4 __vtable;
			/// <summary>
			/// Bit 1 marks Key as read and bit 2 marks Value. The bit is set even when the cached
			/// result is null, so an absent field is looked up only once.
			/// </summary>
			private byte __mask0;
			private string? __index0Value;
			private string? __index1Value;
			
			/// <summary>
			/// The constructor only reads the vtable and runs the hook; no field is parsed until
			/// its first get.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			[System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
			public tableReader_78f32beac40e400ca11f883ab087890e_Progressive(TInputBuffer buffer, int offset, short remainingDepth) : base(Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Progressive<TInputBuffer>.__CtorContext)
			{
				__buffer = buffer;
				__offset = offset;
				__remainingDepth = remainingDepth;
				FlatSharp.Internal.VTable4.Create(buffer, offset, out __vtable);
				OnFlatSharpDeserialized(Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Progressive<TInputBuffer>.__CtorContext);
			}
			
			/// <summary>
			/// These members match the Lazy reader's, since this reader also keeps the source
			/// buffer and can be copied from it.
			/// </summary>
			Type FlatSharp.IFlatBufferDeserializedObject.TableOrStructType => typeof(global::Acars.Models.SimClient.Messages.Kvp);
			
			FlatSharp.FlatBufferDeserializationContext FlatSharp.IFlatBufferDeserializedObject.DeserializationContext => Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Progressive<TInputBuffer>.__CtorContext;
			
			FlatSharp.IInputBuffer FlatSharp.IFlatBufferDeserializedObject.InputBuffer => __buffer;
			
			bool FlatSharp.IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => true;
			
			public override string Key { 
				get {
					// Example: the first Key get sees bit 1 clear, parses the string, stores it
					// and sets the bit. Later gets return __index0Value without touching the
					// buffer.
					if((__mask0 & (byte)1) == 0)
					{
						this.__index0Value = Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Progressive<TInputBuffer>.ReadIndex0Value(__buffer, __offset, __vtable, __remainingDepth);
						FlatSharp.Internal.SerializationHelpers.CombineMask(ref __mask0, (byte)1);
					}
					return this.__index0Value!;
				}
				// Setting throws, so the cache can never diverge from the buffer.
				set => FlatSharp.Internal.FSThrow.NotMutable();
			}
			
			public override string Value { 
				get {
					// Same pattern with bit 2 for Value.
					if((__mask0 & (byte)2) == 0)
					{
						this.__index1Value = Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Progressive<TInputBuffer>.ReadIndex1Value(__buffer, __offset, __vtable, __remainingDepth);
						FlatSharp.Internal.SerializationHelpers.CombineMask(ref __mask0, (byte)2);
					}
					return this.__index1Value!;
				}
				set => FlatSharp.Internal.FSThrow.NotMutable();
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			private static string ReadIndex0Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTable4 vtable, short remainingDepth)
			{
				// Index: 0 Name: Key
				var voffset = vtable.OffsetOf(buffer, 0);
				// Same slot-0 lookup as the Lazy reader, but here it runs at most once per object.
				if (voffset == 0) {
					return default!;
				}
				var __source = offset + voffset;
				return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, __source, remainingDepth);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			private static string ReadIndex1Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTable4 vtable, short remainingDepth)
			{
				// Index: 1 Name: Value
				var voffset = vtable.OffsetOf(buffer, 1);
				// Same slot-1 lookup, also run at most once per object.
				if (voffset == 0) {
					return default!;
				}
				var __source = offset + voffset;
				return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, __source, remainingDepth);
			}
			
			/// <summary>
			/// The shared context for Progressive readers of this TInputBuffer.
			/// </summary>
			private static readonly FlatSharp.FlatBufferDeserializationContext __CtorContext = new FlatSharp.FlatBufferDeserializationContext(FlatSharp.FlatBufferDeserializationOption.Progressive);
		}
		
		/// <summary>
		/// Both fields are parsed in the constructor. The buffer, offset and vtable are not kept,
		/// so the object does not depend on the source bytes afterwards.
		/// </summary>
		[System.Diagnostics.DebuggerDisplay("Greedy Kvp")]
		internal sealed class tableReader_78f32beac40e400ca11f883ab087890e_Greedy<TInputBuffer> : global::Acars.Models.SimClient.Messages.Kvp, FlatSharp.IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
		{
			private string __index0Value;
			private string __index1Value;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			[System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
			public tableReader_78f32beac40e400ca11f883ab087890e_Greedy(TInputBuffer buffer, int offset, short remainingDepth) : base(Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Greedy<TInputBuffer>.__CtorContext)
			{
				// The vtable lives only in a local here. Key is read before Value, and if parsing
				// throws, it does so in this constructor rather than on a later get.
				FlatSharp.Internal.VTable4.Create(buffer, offset, out var vtable);
				this.__index0Value = Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Greedy<TInputBuffer>.ReadIndex0Value(buffer, offset, vtable, remainingDepth);
				this.__index1Value = Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Greedy<TInputBuffer>.ReadIndex1Value(buffer, offset, vtable, remainingDepth);
				OnFlatSharpDeserialized(Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Greedy<TInputBuffer>.__CtorContext);
			}
			
			Type FlatSharp.IFlatBufferDeserializedObject.TableOrStructType => typeof(global::Acars.Models.SimClient.Messages.Kvp);
			
			FlatSharp.FlatBufferDeserializationContext FlatSharp.IFlatBufferDeserializedObject.DeserializationContext => Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Greedy<TInputBuffer>.__CtorContext;
			
			/// <summary>
			/// With no buffer held, InputBuffer reports null, and CanSerializeWithMemoryCopy is
			/// false because the source bytes are not kept.
			/// </summary>
			FlatSharp.IInputBuffer FlatSharp.IFlatBufferDeserializedObject.InputBuffer => null!;
			
			bool FlatSharp.IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => false;
			
			/// <summary>
			/// Gets return the copied strings, but sets still throw, so a Greedy Kvp is read-only.
			/// </summary>
			public override string Key { 
				get => __index0Value;
				set => FlatSharp.Internal.FSThrow.NotMutable();
			}
			
			public override string Value { 
				get => __index1Value;
				set => FlatSharp.Internal.FSThrow.NotMutable();
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			private static string ReadIndex0Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTable4 vtable, short remainingDepth)
			{
				// Index: 0 Name: Key
				var voffset = vtable.OffsetOf(buffer, 0);
				// An absent Key is stored as null in the backing field.
				if (voffset == 0) {
					return default!;
				}
				var __source = offset + voffset;
				return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, __source, remainingDepth);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			private static string ReadIndex1Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTable4 vtable, short remainingDepth)
			{
				// Index: 1 Name: Value
				var voffset = vtable.OffsetOf(buffer, 1);
				if (voffset == 0) {
					return default!;
				}
				var __source = offset + voffset;
				return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, __source, remainingDepth);
			}
			
			/// <summary>
			/// The shared context for Greedy readers, which carries the Greedy option.
			/// </summary>
			private static readonly FlatSharp.FlatBufferDeserializationContext __CtorContext = new FlatSharp.FlatBufferDeserializationContext(FlatSharp.FlatBufferDeserializationOption.Greedy);
		}
		
		/// <summary>
		/// This reader copies both fields at construction like Greedy, but its setters write the
		/// backing fields, so callers may change Key and Value after parsing.
		/// </summary>
		[System.Diagnostics.DebuggerDisplay("GreedyMutable Kvp")]
		internal sealed class tableReader_78f32beac40e400ca11f883ab087890e_GreedyMutable<TInputBuffer> : global::Acars.Models.SimClient.Messages.Kvp, FlatSharp.IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
		{
			private string __index0Value;
			private string __index1Value;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			[System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
			public tableReader_78f32beac40e400ca11f883ab087890e_GreedyMutable(TInputBuffer buffer, int offset, short remainingDepth) : base(Helpers.tableReader_78f32beac40e400ca11f883ab087890e_GreedyMutable<TInputBuffer>.__CtorContext)
			{
				// The vtable is used only during construction; later changes never consult the
				// buffer.
				FlatSharp.Internal.VTable4.Create(buffer, offset, out var vtable);
				this.__index0Value = Helpers.tableReader_78f32beac40e400ca11f883ab087890e_GreedyMutable<TInputBuffer>.ReadIndex0Value(buffer, offset, vtable, remainingDepth);
				this.__index1Value = Helpers.tableReader_78f32beac40e400ca11f883ab087890e_GreedyMutable<TInputBuffer>.ReadIndex1Value(buffer, offset, vtable, remainingDepth);
				OnFlatSharpDeserialized(Helpers.tableReader_78f32beac40e400ca11f883ab087890e_GreedyMutable<TInputBuffer>.__CtorContext);
			}
			
			Type FlatSharp.IFlatBufferDeserializedObject.TableOrStructType => typeof(global::Acars.Models.SimClient.Messages.Kvp);
			
			FlatSharp.FlatBufferDeserializationContext FlatSharp.IFlatBufferDeserializedObject.DeserializationContext => Helpers.tableReader_78f32beac40e400ca11f883ab087890e_GreedyMutable<TInputBuffer>.__CtorContext;
			
			/// <summary>
			/// As with Greedy, no buffer is retained, so InputBuffer reports null and memory copy
			/// is unavailable.
			/// </summary>
			FlatSharp.IInputBuffer FlatSharp.IFlatBufferDeserializedObject.InputBuffer => null!;
			
			bool FlatSharp.IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => false;
			
			/// <summary>
			/// Setters overwrite the parsed strings; the change affects only this object, never the
			/// buffer it came from.
			/// </summary>
			public override string Key { 
				get => __index0Value;
				set => __index0Value = value;
			}
			
			public override string Value { 
				get => __index1Value;
				set => __index1Value = value;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			private static string ReadIndex0Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTable4 vtable, short remainingDepth)
			{
				// Index: 0 Name: Key
				var voffset = vtable.OffsetOf(buffer, 0);
				// An absent Key starts out null but can be set afterwards.
				if (voffset == 0) {
					return default!;
				}
				var __source = offset + voffset;
				return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, __source, remainingDepth);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			private static string ReadIndex1Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTable4 vtable, short remainingDepth)
			{
				// Index: 1 Name: Value
				var voffset = vtable.OffsetOf(buffer, 1);
				if (voffset == 0) {
					return default!;
				}
				var __source = offset + voffset;
				return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, __source, remainingDepth);
			}
			
			/// <summary>
			/// The shared context for GreedyMutable readers, which carries the GreedyMutable
			/// option.
			/// </summary>
			private static readonly FlatSharp.FlatBufferDeserializationContext __CtorContext = new FlatSharp.FlatBufferDeserializationContext(FlatSharp.FlatBufferDeserializationOption.GreedyMutable);
		}
		
		/// <summary>
		/// Container for TableFieldContext objects.
		/// </summary>
		private static class tableMetadata_3e94fd4d89e64b5cacb5673dc432e378
		{
			/// <summary>
			/// FSC for field: Key
			/// </summary>
			public static readonly FlatSharp.Internal.TableFieldContext Key = new FlatSharp.Internal.TableFieldContext("Acars.Models.SimClient.Messages.Kvp.Key", false, false);
			
			/// <summary>
			/// FSC for field: Value
			/// </summary>
			public static readonly FlatSharp.Internal.TableFieldContext Value = new FlatSharp.Internal.TableFieldContext("Acars.Models.SimClient.Messages.Kvp.Value", false, false);
		}
	}
}
