/*
 * Writes and reads the ClosestAirportsResponse table in the FlatBuffers format; its single field,
 * Airports, is a vector of strings. GetMaxSize bounds the bytes needed. Serialize lays out the
 * table and its vtable, then passes the vector to another Helpers class at the slot it reserved.
 * Each Parse_ method follows the uoffset at the given position to the table and wraps it in one of
 * four reader subclasses, which differ only in when Airports is read from the buffer and whether
 * it can be reassigned. All the readers and Serialize share one static TableFieldContext for the
 * field.
 */
namespace FlatSharp.Compiler.Generated.N4B38DA168CFEBEFA195F11C92C2C8DE3FB4CB3EB825150DD755219B017E05147 {
    using Acars.Models.SimClient.Messages;
    using System;
    using System.Runtime.CompilerServices;
    using System.Collections.Generic;
    using System.Buffers;
    using System.Diagnostics;
    using System.Security.Cryptography;
    using FlatSharp;
    using FlatSharp.Internal;
    using FlatSharp.Attributes;

    /// <summary>
    /// Static entry points for this table: a size bound, a writer, and one Parse_ method plus one
    /// reader class for each deserialization option.
    /// </summary>
    internal static class Helpers
    {
        /// <summary>
        /// Upper bound on the bytes Serialize may need; the result is never below the fixed 21,
        /// even when Airports is null.
        /// </summary>
        internal static int GetMaxSize(ClosestAirportsResponse value)
        {
            int result = 21;
            var __airports = value.Airports;
            if (__airports != null)
            {
                // The vector's own bound is delegated to its helper and added only when the list
                // exists.
                result += FlatSharp.Compiler.Generated.NA877967FDEF65B5ED29FA12AD5046634A6B8239F428E5D77BF513D4524DB0B62.Helpers.GetMaxSize(__airports);
            }

            return result;
        }
        internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, System.Span<byte> span, ClosestAirportsResponse value, int offset, FlatSharp.Internal.SerializationContext context)
            where TSpanWriter : ISpanWriter
        {
            // Reserves the worst case of 11 bytes at 4-byte alignment: 4 for the soffset at the
            // table start, up to 3 bytes of padding, and 4 for the vector's uoffset slot.
            // __current is where the table begins.
            int __current = context.AllocateSpace(11, 4);

            // Points the caller's uoffset slot at offset to the table just reserved.
            spanWriter.WriteUOffset(span, offset, __current);
            // __startPad tracks the end of the table's content so far, starting just past the
            // 4-byte soffset. __written is the vtable length: 4 bytes for its two header ushorts
            // alone.
            int __startPad = __current + 4;
            int __written = 4;
            // The vtable is built on the stack: bytes 0-1 hold its length, bytes 2-3 the table
            // length, and bytes 4-5 the Airports field offset.
            Span<byte> __tempSpan = stackalloc byte[6];

            // Left equal to __current to mean the field is absent; this is checked again before
            // the vector is written.
            int __airportsPtr = __current;

            var __airports = value.Airports;
            if (__airports is not null)
            {
                // Pads so that the vector's uoffset slot is 4-byte aligned.
                __startPad += (int)FlatSharp.Internal.SerializationHelpers.GetAlignmentError(__startPad, 4);
                __airportsPtr = __startPad;
                __startPad += 4; // for vectors, we store 4 bytes for the length.

                // Grows the vtable to 6 bytes so that it includes the field's offset entry.
                __written = 6;
            }

            // Written even when Airports is null; in that case __written stays 4, and the slice
            // passed to FinishVTable leaves these bytes out.
            spanWriter.WriteUShort(__tempSpan, (ushort)(__airportsPtr - __current), 4);
            // Moves context.Offset back by the reserved bytes the table did not use. Example: with
            // __current at 100 and Airports set, __startPad ends at 108, so the table is 8 bytes
            // and Offset drops by 11 - 8 = 3. With Airports null, the table is 4 bytes and 7 are
            // dropped.
            context.Offset -= 11 - (__startPad - __current);
            spanWriter.WriteUShort(__tempSpan, (ushort)__written, 0);
            spanWriter.WriteUShort(__tempSpan, (ushort)(__startPad - __current), 2);

            // Only the first __written bytes make up the vtable; FinishVTable returns the position
            // the table's soffset must refer to.
            int __vtableLocation = context.FinishVTable(span, __tempSpan.Slice(0, __written));

            // Link - soffset_t from the base of the table to its vtable is negative.
            spanWriter.WriteInt(span, __current - __vtableLocation, __current);
            // The vector is written last, into the uoffset slot reserved above, and only when that
            // slot was set aside.
            if (__airportsPtr != __current)
            {
                FlatSharp.Compiler.Generated.NA877967FDEF65B5ED29FA12AD5046634A6B8239F428E5D77BF513D4524DB0B62.Helpers.Serialize(
                    spanWriter,
                    span,
                    __airports,
                    __airportsPtr,
                    context,
                    tableMetadata_ef6a020542b24544a3ee1eb2fbd55505.Airports);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static tableReader_32583af4b2c74c19969e587cc0b2f2c4_Lazy<TInputBuffer> Parse_Lazy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth)
            where TInputBuffer : IInputBuffer
        {
            // The int at offset is a uoffset relative to its own position, so adding it gives the
            // table start the reader is built on. Every Parse_ method below takes the same step.
            return new tableReader_32583af4b2c74c19969e587cc0b2f2c4_Lazy<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);
        }

        /// <summary>
        /// Reads nothing up front: the constructor records the buffer, table offset and depth and
        /// loads the vtable, and each get of Airports parses the vector again. Changes to the
        /// buffer therefore show through in later reads.
        /// </summary>
        [DebuggerDisplay("Lazy ClosestAirportsResponse")]
        internal sealed class tableReader_32583af4b2c74c19969e587cc0b2f2c4_Lazy<TInputBuffer> : global::Acars.Models.SimClient.Messages.ClosestAirportsResponse, IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
        {
            
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
            public tableReader_32583af4b2c74c19969e587cc0b2f2c4_Lazy(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
            {
                this.__buffer = buffer;
                this.__offset = offset;
                this.__remainingDepth = remainingDepth;
                FlatSharp.Internal.VTable4.Create(buffer, offset, out this.__vtable);
                // Called last, once the reader's buffer, offset and vtable are in place.
                this.OnFlatSharpDeserialized(__CtorContext);
            }

            /// <summary>
            /// These are kept for the object's whole life, because every Airports get reads from
            /// the buffer again.
            /// </summary>
            private TInputBuffer __buffer;
            private int __offset;
            private short __remainingDepth;
            private FlatSharp.Internal.VTable4 __vtable;

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static System.Collections.Generic.IList<string>? ReadIndex0Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTable4 vtable, short remainingDepth)
            {
                // OffsetOf gives the field's position inside the table; 0 means the field was
                // never written, which yields a null Airports.
                int vOffset = vtable.OffsetOf(buffer, 0);
                if (vOffset == 0)
                {
                    return default;
                }

                // offset now addresses the field's uoffset slot inside the table, which is what
                // the vector helper is given; remainingDepth is forwarded unchanged.
                offset = offset + vOffset;
                return FlatSharp.Compiler.Generated.NA877967FDEF65B5ED29FA12AD5046634A6B8239F428E5D77BF513D4524DB0B62.Helpers.Parse_Lazy(buffer, offset, remainingDepth, tableMetadata_ef6a020542b24544a3ee1eb2fbd55505.Airports);
            }

            /// <summary>
            /// One context per reader class, shared by every instance and passed both to the base
            /// constructor and to OnFlatSharpDeserialized.
            /// </summary>
            private static readonly FlatBufferDeserializationContext __CtorContext = new FlatBufferDeserializationContext(FlatBufferDeserializationOption.Lazy);

            System.Type global::FlatSharp.IFlatBufferDeserializedObject.TableOrStructType => typeof(global::Acars.Models.SimClient.Messages.ClosestAirportsResponse);

            FlatBufferDeserializationContext global::FlatSharp.IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;
            
            FlatSharp.IInputBuffer global::FlatSharp.IFlatBufferDeserializedObject.InputBuffer => this.__buffer;

            /// <summary>
            /// Reported true together with a non-null InputBuffer; the two Greedy readers, which
            /// keep no buffer, report false.
            /// </summary>
            bool global::FlatSharp.IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => true;
            
            public override System.Collections.Generic.IList<string>? Airports
            {
                get
                {
                    return ReadIndex0Value(__buffer, __offset, __vtable, __remainingDepth);
                }
                set
                {
                    // Lazy instances are read-only; assignments go to FSThrow.NotMutable.
                    FSThrow.NotMutable();
                }
            }
        }

        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static tableReader_32583af4b2c74c19969e587cc0b2f2c4_Progressive<TInputBuffer> Parse_Progressive<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth)
            where TInputBuffer : IInputBuffer
        {
            // Same root-offset step as Parse_Lazy, building the Progressive reader.
            return new tableReader_32583af4b2c74c19969e587cc0b2f2c4_Progressive<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);
        }

        /// <summary>
        /// Like the Lazy reader, except that the first get of Airports parses and caches the vector
        /// and later gets return the cached value.
        /// </summary>
        [DebuggerDisplay("Progressive ClosestAirportsResponse")]
        internal sealed class tableReader_32583af4b2c74c19969e587cc0b2f2c4_Progressive<TInputBuffer> : Acars.Models.SimClient.Messages.ClosestAirportsResponse, IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
        {
            
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
            public tableReader_32583af4b2c74c19969e587cc0b2f2c4_Progressive(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
            {
                this.__buffer = buffer;
                this.__offset = offset;
                this.__remainingDepth = remainingDepth;
                FlatSharp.Internal.VTable4.Create(buffer, offset, out this.__vtable);
                this.OnFlatSharpDeserialized(__CtorContext);
            }

            private TInputBuffer __buffer;
            private int __offset;
            private short __remainingDepth;
            private FlatSharp.Internal.VTable4 __vtable;

#pragma warning disable 8618
            /// <summary>
            /// Bit 1 records that __index0Value has been read; no other bit is used, since the
            /// table has one field.
            /// </summary>
            private byte __mask0;
#pragma warning restore 8618

#pragma warning disable 8618
            /// <summary>
            /// The cached Airports value, meaningful only once bit 1 of __mask0 is set.
            /// </summary>
            private System.Collections.Generic.IList<string>? __index0Value;
#pragma warning restore 8618

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static System.Collections.Generic.IList<string>? ReadIndex0Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTable4 vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 0);
                if (vOffset == 0)
                {
                    return default;
                }

                offset = offset + vOffset;
                return FlatSharp.Compiler.Generated.NA877967FDEF65B5ED29FA12AD5046634A6B8239F428E5D77BF513D4524DB0B62.Helpers.Parse_Progressive(buffer, offset, remainingDepth, tableMetadata_ef6a020542b24544a3ee1eb2fbd55505.Airports);
            }

            private static readonly FlatBufferDeserializationContext __CtorContext = new FlatBufferDeserializationContext(FlatBufferDeserializationOption.Progressive);

            System.Type global::FlatSharp.IFlatBufferDeserializedObject.TableOrStructType => typeof(global::Acars.Models.SimClient.Messages.ClosestAirportsResponse);

            FlatBufferDeserializationContext global::FlatSharp.IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;

            IInputBuffer global::FlatSharp.IFlatBufferDeserializedObject.InputBuffer => this.__buffer;
            
            bool global::FlatSharp.IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => true;
            public override System.Collections.Generic.IList<string>? Airports
            {
                get
                {
                    // Tests the mask bit rather than null, so an absent field, which reads as
                    // null, is still looked up only once.
                    if ((__mask0 & 1) == 0)
                    {
                        this.__index0Value = ReadIndex0Value(__buffer, __offset, __vtable, __remainingDepth);
                        // Set after the value is stored, so later gets skip the buffer entirely.
                        FlatSharp.Internal.SerializationHelpers.CombineMask(ref __mask0, 1);
                    }

                    return this.__index0Value;
                }
                set
                {
                    // Whether cached or not, Progressive instances reject assignment through
                    // FSThrow.NotMutable.
                    FSThrow.NotMutable();
                }
            }
        }

        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static tableReader_32583af4b2c74c19969e587cc0b2f2c4_Greedy<TInputBuffer> Parse_Greedy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth)
            where TInputBuffer : IInputBuffer
        {
            // Same root-offset step, building the Greedy reader.
            return new tableReader_32583af4b2c74c19969e587cc0b2f2c4_Greedy<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);
        }

        /// <summary>
        /// Parses Airports in the constructor and keeps no reference to the buffer, offset or
        /// vtable afterwards.
        /// </summary>
        [DebuggerDisplay("Greedy ClosestAirportsResponse")]
        internal sealed class tableReader_32583af4b2c74c19969e587cc0b2f2c4_Greedy<TInputBuffer> : Acars.Models.SimClient.Messages.ClosestAirportsResponse, IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
        {
            
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
            public tableReader_32583af4b2c74c19969e587cc0b2f2c4_Greedy(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
            {
                // The vtable is only a local here, because nothing reads the table after
                // construction.
                VTable4.Create(buffer, offset, out var __vtable);
                this.__index0Value = ReadIndex0Value(buffer, offset, __vtable, remainingDepth);
                this.OnFlatSharpDeserialized(__CtorContext);
            }

#pragma warning disable 8618
            private System.Collections.Generic.IList<string>? __index0Value;
#pragma warning restore 8618

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static System.Collections.Generic.IList<string>? ReadIndex0Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTable4 vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 0);
                if (vOffset == 0)
                {
                    return default;
                }

                offset = offset + vOffset;
                return FlatSharp.Compiler.Generated.NA877967FDEF65B5ED29FA12AD5046634A6B8239F428E5D77BF513D4524DB0B62.Helpers.Parse_Greedy(buffer, offset, remainingDepth, tableMetadata_ef6a020542b24544a3ee1eb2fbd55505.Airports);
            }

            private static readonly FlatBufferDeserializationContext __CtorContext = new FlatBufferDeserializationContext(FlatBufferDeserializationOption.Greedy);

            System.Type global::FlatSharp.IFlatBufferDeserializedObject.TableOrStructType => typeof(global::Acars.Models.SimClient.Messages.ClosestAirportsResponse);
            
            FlatBufferDeserializationContext global::FlatSharp.IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;
            
            /// <summary>
            /// No buffer is held, so InputBuffer is null and memory-copy serialization is reported
            /// as unavailable.
            /// </summary>
            IInputBuffer? global::FlatSharp.IFlatBufferDeserializedObject.InputBuffer => null;
            
            bool global::FlatSharp.IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => false;
            public override System.Collections.Generic.IList<string>? Airports
            {
                get
                {
                    return this.__index0Value;
                }
                set
                {
                    // Holds the parsed value, yet still rejects assignment.
                    FSThrow.NotMutable();
                }
            }
        }

        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static tableReader_32583af4b2c74c19969e587cc0b2f2c4_GreedyMutable<TInputBuffer> Parse_GreedyMutable<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth)
            where TInputBuffer : IInputBuffer
        {
            // Same root-offset step, building the GreedyMutable reader.
            return new tableReader_32583af4b2c74c19969e587cc0b2f2c4_GreedyMutable<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);
        }

        /// <summary>
        /// Reads Airports eagerly, as the Greedy reader does, but its setter stores the new value
        /// instead of rejecting it.
        /// </summary>
        [DebuggerDisplay("GreedyMutable ClosestAirportsResponse")]
        internal sealed class tableReader_32583af4b2c74c19969e587cc0b2f2c4_GreedyMutable<TInputBuffer> : Acars.Models.SimClient.Messages.ClosestAirportsResponse, IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
        {
            
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
            public tableReader_32583af4b2c74c19969e587cc0b2f2c4_GreedyMutable(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
            {
                FlatSharp.Internal.VTable4.Create(buffer, offset, out var __vtable);
                this.__index0Value = ReadIndex0Value(buffer, offset, __vtable, remainingDepth);
                this.OnFlatSharpDeserialized(__CtorContext);
            }

#pragma warning disable 8618
            private System.Collections.Generic.IList<string>? __index0Value;
#pragma warning restore 8618

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static System.Collections.Generic.IList<string>? ReadIndex0Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTable4 vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 0);
                if (vOffset == 0)
                {
                    return default;
                }

                offset = offset + vOffset;
                return FlatSharp.Compiler.Generated.NA877967FDEF65B5ED29FA12AD5046634A6B8239F428E5D77BF513D4524DB0B62.Helpers.Parse_GreedyMutable(buffer, offset, remainingDepth, tableMetadata_ef6a020542b24544a3ee1eb2fbd55505.Airports);
            }

            private static readonly FlatBufferDeserializationContext __CtorContext = new FlatBufferDeserializationContext(FlatBufferDeserializationOption.GreedyMutable);

            System.Type global::FlatSharp.IFlatBufferDeserializedObject.TableOrStructType => typeof(global::Acars.Models.SimClient.Messages.ClosestAirportsResponse);
            
            FlatBufferDeserializationContext global::FlatSharp.IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;
            
            IInputBuffer? global::FlatSharp.IFlatBufferDeserializedObject.InputBuffer => null;

            bool global::FlatSharp.IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => false;
            public override System.Collections.Generic.IList<string>? Airports
            {
                get
                {
                    return this.__index0Value;
                }
                set
                {
                    // Stores the given reference as it is, null included.
                    this.__index0Value = value;
                }
            }
        }

        /// <summary>
        /// Holds the TableFieldContext that Serialize and every ReadIndex0Value pass to the vector
        /// helper.
        /// </summary>
        private static class tableMetadata_ef6a020542b24544a3ee1eb2fbd55505
        {
            /// <summary>
            /// Identifies the field by its full name,
            /// Acars.Models.SimClient.Messages.ClosestAirportsResponse.Airports, built from the
            /// type's FullName and nameof.
            /// </summary>
            public static readonly global::FlatSharp.Internal.TableFieldContext Airports = new(typeof(global::Acars.Models.SimClient.Messages.ClosestAirportsResponse).FullName + "." + nameof(ClosestAirportsResponse.Airports), false, false);
        }
    }
}
