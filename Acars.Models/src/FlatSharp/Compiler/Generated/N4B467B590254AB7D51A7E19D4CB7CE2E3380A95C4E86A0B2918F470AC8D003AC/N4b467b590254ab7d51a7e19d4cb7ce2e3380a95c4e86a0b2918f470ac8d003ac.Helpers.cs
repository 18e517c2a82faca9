/*
 * Reads and writes a LatLonPoint stored as a fixed 16-byte struct: Latitude is the double at byte
 * 0 and Longitude the double at byte 8. Serialize writes both doubles into that slice, or zeroes
 * it when the value is null. The four Parse_ methods each build a LatLonPoint subclass for one
 * deserialization mode. Lazy re-reads the buffer on every get, Progressive reads each field once
 * and caches it behind a bitmask, and Greedy and GreedyMutable read both fields in the
 * constructor. Only GreedyMutable allows setting the properties.
 */
namespace FlatSharp.Compiler.Generated.N4B467B590254AB7D51A7E19D4CB7CE2E3380A95C4E86A0B2918F470AC8D003AC {
    using System;
    using System.Runtime.CompilerServices;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using FlatSharp;
    using FlatSharp.Internal;
    using HelperTypes = FlatSharp.Compiler.Generated.N4B467B590254AB7D51A7E19D4CB7CE2E3380A95C4E86A0B2918F470AC8D003AC;
    using InteropHelpers = FlatSharp.Compiler.Generated.N6FB82FB6266164E089FD4BF0A3F9045BC92F23FB635EBED90936BDC9A59363A8;
    using __N69778b0a505ef22ddc87c3c5acb43fec37ae9060433697ae39f2f466540f7a19 = FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19;

    
    
    internal static class Helpers
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static int GetMaxSize(Acars.Models.SimClient.Messages.LatLonPoint value)
        {
            // The bound is a fixed constant, so the argument is never read.
            return 23;
        }

        internal static void Serialize<TSpanWriter>(
            TSpanWriter spanWriter, 
            Span<byte> span,
            Acars.Models.SimClient.Messages.LatLonPoint? value,
            int offset)
            where TSpanWriter : ISpanWriter
        {
            // Slice throws ArgumentOutOfRangeException if span has fewer than offset + 16 bytes.
            // For example, offset 40 covers bytes 40–55, with Latitude at 40–47 and Longitude at
            // 48–55.
            Span<byte> spanAtOffset = span.Slice(offset, 16);
            if (value is not null)
            {
        
                // Offsets here are relative to spanAtOffset, not to the whole span, which is why
                // they are 0 and 8.
                __N69778b0a505ef22ddc87c3c5acb43fec37ae9060433697ae39f2f466540f7a19.Helpers.Serialize(
                    spanWriter,
                    spanAtOffset,
                    value!.Latitude,
                    0);

                __N69778b0a505ef22ddc87c3c5acb43fec37ae9060433697ae39f2f466540f7a19.Helpers.Serialize(
                    spanWriter,
                    spanAtOffset,
                    value!.Longitude,
                    8);

            }
            else
            {
                // A null struct is written as 16 zero bytes, so no leftover bytes remain in its
                // slot.
                spanAtOffset.Clear();
            }
        }
        
        /// <summary>
        /// The Parse_ methods do no reading themselves; they only choose which subclass wraps the
        /// buffer, and each subclass decides when its fields are read.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static structReader_f8da0d7866a24c6fb7bd87aa00c47840_Lazy<TInputBuffer> Parse_Lazy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            return new structReader_f8da0d7866a24c6fb7bd87aa00c47840_Lazy<TInputBuffer>(buffer, offset, remainingDepth);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static structReader_f8da0d7866a24c6fb7bd87aa00c47840_Progressive<TInputBuffer> Parse_Progressive<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            return new structReader_f8da0d7866a24c6fb7bd87aa00c47840_Progressive<TInputBuffer>(buffer, offset, remainingDepth);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static structReader_f8da0d7866a24c6fb7bd87aa00c47840_Greedy<TInputBuffer> Parse_Greedy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            return new structReader_f8da0d7866a24c6fb7bd87aa00c47840_Greedy<TInputBuffer>(buffer, offset, remainingDepth);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static structReader_f8da0d7866a24c6fb7bd87aa00c47840_GreedyMutable<TInputBuffer> Parse_GreedyMutable<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            return new structReader_f8da0d7866a24c6fb7bd87aa00c47840_GreedyMutable<TInputBuffer>(buffer, offset, remainingDepth);
        }

        /// <summary>
        /// Keeps buffer, offset and depth, and parses again from the buffer on each property get.
        /// Nothing is cached, so each read reflects the current buffer contents. InputBuffer
        /// reports the buffer it reads from, and CanSerializeWithMemoryCopy is true.
        /// </summary>
        [DebuggerDisplay("Lazy LatLonPoint")]
        internal sealed class structReader_f8da0d7866a24c6fb7bd87aa00c47840_Lazy<TInputBuffer> : Acars.Models.SimClient.Messages.LatLonPoint, IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
        {
            /// <summary>
            /// Static, so every instance of one closed generic type shares a single context object
            /// marked Lazy.
            /// </summary>
            private static readonly FlatBufferDeserializationContext __CtorContext = new
                FlatBufferDeserializationContext(FlatBufferDeserializationOption.Lazy);

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            [SetsRequiredMembers]
            public structReader_f8da0d7866a24c6fb7bd87aa00c47840_Lazy(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
            {
                // The fields are set before OnFlatSharpDeserialized runs, so any property read
                // made during that call finds the buffer and offset in place.
                this.__buffer = buffer;
                this.__offset = offset;
                this.__remainingDepth = remainingDepth;
                OnFlatSharpDeserialized(__CtorContext);
            }

            System.Type IFlatBufferDeserializedObject.TableOrStructType => typeof(Acars.Models.SimClient.Messages.LatLonPoint);
            FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;
            IInputBuffer? IFlatBufferDeserializedObject.InputBuffer => __buffer;
            bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => true;
            private TInputBuffer __buffer;
            private int __offset;
            private short __remainingDepth;

            public override double Latitude
            {
                [MethodImpl(MethodImplOptions.AggressiveInlining)]
                get
                {
                    // Latitude is read from the struct's own offset, with no added displacement.
                    return ReadIndex0Value(__buffer, __offset, default(VTable4), __remainingDepth);

                    [MethodImpl(MethodImplOptions.AggressiveInlining)]
                    static double ReadIndex0Value(TInputBuffer buffer, int offset, VTable4 vtable, short remainingDepth)
                    {
                        return __N69778b0a505ef22ddc87c3c5acb43fec37ae9060433697ae39f2f466540f7a19.Helpers.Parse(buffer, offset, remainingDepth);
                    }
                }
                set
                {
                    // Lazy instances are read-only; any assignment throws through
                    // FSThrow.NotMutable.
                    FSThrow.NotMutable();
                }
            }

            public override double Longitude
            {
                [MethodImpl(MethodImplOptions.AggressiveInlining)]
                get
                {
                    return ReadIndex1Value(__buffer, __offset, default(VTable4), __remainingDepth);

                    [MethodImpl(MethodImplOptions.AggressiveInlining)]
                    static double ReadIndex1Value(TInputBuffer buffer, int offset, VTable4 vtable, short remainingDepth)
                    {
                        // Longitude follows the 8-byte Latitude. For example, a struct at offset
                        // 100 has its Longitude read at 108.
                        return __N69778b0a505ef22ddc87c3c5acb43fec37ae9060433697ae39f2f466540f7a19.Helpers.Parse(buffer, offset + 8, remainingDepth);
                    }
                }
                set
                {
                    FSThrow.NotMutable();
                }
            }
        }

        /// <summary>
        /// Reads each field from the buffer the first time it is got, then serves the cached copy.
        /// __mask0 tracks which fields have been read: bit 1 for Latitude and bit 2 for Longitude.
        /// </summary>
        [DebuggerDisplay("Progressive LatLonPoint")]
        internal sealed class structReader_f8da0d7866a24c6fb7bd87aa00c47840_Progressive<TInputBuffer> : Acars.Models.SimClient.Messages.LatLonPoint, IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
        {
            private static readonly FlatBufferDeserializationContext __CtorContext = new
                FlatBufferDeserializationContext(FlatBufferDeserializationOption.Progressive);

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            [SetsRequiredMembers]
            public structReader_f8da0d7866a24c6fb7bd87aa00c47840_Progressive(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
            {
                this.__buffer = buffer;
                this.__offset = offset;
                this.__remainingDepth = remainingDepth;
                OnFlatSharpDeserialized(__CtorContext);
            }

            System.Type IFlatBufferDeserializedObject.TableOrStructType => typeof(Acars.Models.SimClient.Messages.LatLonPoint);
            FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;
            IInputBuffer? IFlatBufferDeserializedObject.InputBuffer => __buffer;
            bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => true;
            /// <summary>
            /// Declared nullable, unlike in the Lazy reader; the read helpers below reassert it
            /// with ! before use.
            /// </summary>
            private TInputBuffer? __buffer;
            private int __offset;
            private short __remainingDepth;

            /// <summary>
            /// Starts at 0, so no field counts as read until its getter first runs.
            /// </summary>
            private byte __mask0;
            
            private double __index0Value;

            private double __index1Value;

            public override double Latitude
            {
                get
                {
                    // Example: after only Latitude has been read, __mask0 is 1; a Longitude get
                    // then tests bit 2, finds 0, and reads from the buffer.
                    if ((__mask0 & 1) == (byte)0)
                    {
                        __index0Value = ReadIndex0Value();
                        // Sets bit 1 so later gets skip the buffer and return __index0Value.
                        SerializationHelpers.CombineMask(ref __mask0, 1);
                    }
                    
                    return __index0Value;
                }
                set => FSThrow.NotMutable();
            }

            public override double Longitude
            {
                get
                {
                    if ((__mask0 & 2) == (byte)0)
                    {
                        __index1Value = ReadIndex1Value();
                        // Sets bit 2; the two bits are independent, so reading one field never
                        // marks the other as read.
                        SerializationHelpers.CombineMask(ref __mask0, 2);
                    }
                    
                    return __index1Value;
                }
                set => FSThrow.NotMutable();
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private double ReadIndex0Value()
            {
                // The instance fields are copied into locals and passed to a static local function
                // that works only from its parameters.
                TInputBuffer buffer = __buffer!;
                int offset = __offset;

                return ReadIndex0Value(buffer, offset, default(VTable4), __remainingDepth);

                [MethodImpl(MethodImplOptions.AggressiveInlining)]
                static double ReadIndex0Value(TInputBuffer buffer, int offset, VTable4 vtable, short remainingDepth)
                {
                    return __N69778b0a505ef22ddc87c3c5acb43fec37ae9060433697ae39f2f466540f7a19.Helpers.Parse(buffer, offset, remainingDepth);
                }
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private double ReadIndex1Value()
            {
                TInputBuffer buffer = __buffer!;
                int offset = __offset;

                return ReadIndex1Value(buffer, offset, default(VTable4), __remainingDepth);

                [MethodImpl(MethodImplOptions.AggressiveInlining)]
                static double ReadIndex1Value(TInputBuffer buffer, int offset, VTable4 vtable, short remainingDepth)
                {
                    // Same +8 displacement as in the Lazy reader, since the layout is identical in
                    // every mode.
                    return __N69778b0a505ef22ddc87c3c5acb43fec37ae9060433697ae39f2f466540f7a19.Helpers.Parse(buffer, offset + 8, remainingDepth);
                }
            }
        }

        /// <summary>
        /// Reads both doubles in the constructor into readonly fields and keeps no reference to the
        /// buffer. That is why InputBuffer returns null and CanSerializeWithMemoryCopy returns
        /// false. Setters throw.
        /// </summary>
        [DebuggerDisplay("Greedy LatLonPoint")]
        internal sealed class structReader_f8da0d7866a24c6fb7bd87aa00c47840_Greedy<TInputBuffer> : Acars.Models.SimClient.Messages.LatLonPoint, IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
        {
            private static readonly FlatBufferDeserializationContext __CtorContext = new
                FlatBufferDeserializationContext(FlatBufferDeserializationOption.Greedy);

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            [SetsRequiredMembers]
            public structReader_f8da0d7866a24c6fb7bd87aa00c47840_Greedy(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
            {
                // Both fields are read before OnFlatSharpDeserialized runs, so the values are
                // complete by the time that call is made.
                __index0Value = ReadIndex0Value(buffer, offset, default(VTable4), remainingDepth);

                __index1Value = ReadIndex1Value(buffer, offset, default(VTable4), remainingDepth);

                OnFlatSharpDeserialized(__CtorContext);
            }

            System.Type IFlatBufferDeserializedObject.TableOrStructType => typeof(Acars.Models.SimClient.Messages.LatLonPoint);
            FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;
            IInputBuffer? IFlatBufferDeserializedObject.InputBuffer => null;
            bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => false;
            private readonly double __index0Value;

            private readonly double __index1Value;

            public override double Latitude
            {
                get => __index0Value;
                // Even though the values are held in memory, this mode stays read-only.
                set => FSThrow.NotMutable();
            }

            public override double Longitude
            {
                get => __index1Value;
                set => FSThrow.NotMutable();
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            static double ReadIndex0Value(TInputBuffer buffer, int offset, VTable4 vtable, short remainingDepth)
            {
                return __N69778b0a505ef22ddc87c3c5acb43fec37ae9060433697ae39f2f466540f7a19.Helpers.Parse(buffer, offset, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            static double ReadIndex1Value(TInputBuffer buffer, int offset, VTable4 vtable, short remainingDepth)
            {
                return __N69778b0a505ef22ddc87c3c5acb43fec37ae9060433697ae39f2f466540f7a19.Helpers.Parse(buffer, offset + 8, remainingDepth);
            }
        }

        /// <summary>
        /// Reads both doubles eagerly, as Greedy does, but into writable fields. The setters change
        /// only this in-memory copy and never the source buffer.
        /// </summary>
        [DebuggerDisplay("GreedyMutable LatLonPoint")]
        internal sealed class structReader_f8da0d7866a24c6fb7bd87aa00c47840_GreedyMutable<TInputBuffer> : Acars.Models.SimClient.Messages.LatLonPoint, IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
        {
            private static readonly FlatBufferDeserializationContext __CtorContext = new
                FlatBufferDeserializationContext(FlatBufferDeserializationOption.GreedyMutable);

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            [SetsRequiredMembers]
            public structReader_f8da0d7866a24c6fb7bd87aa00c47840_GreedyMutable(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
            {
                // Same read order as Greedy: Latitude first, then Longitude, then
                // OnFlatSharpDeserialized.
                __index0Value = ReadIndex0Value(buffer, offset, default(VTable4), remainingDepth);

                __index1Value = ReadIndex1Value(buffer, offset, default(VTable4), remainingDepth);

                OnFlatSharpDeserialized(__CtorContext);
            }

            System.Type IFlatBufferDeserializedObject.TableOrStructType => typeof(Acars.Models.SimClient.Messages.LatLonPoint);
            FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;
            IInputBuffer? IFlatBufferDeserializedObject.InputBuffer => null;
            bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => false;
            private double __index0Value;

            private double __index1Value;

            public override double Latitude
            {
                get => __index0Value;
                // An assignment overwrites the copy read at construction; the value parsed earlier
                // is not kept anywhere else.
                set => __index0Value = value;
            }

            public override double Longitude
            {
                get => __index1Value;
                set => __index1Value = value;
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            static double ReadIndex0Value(TInputBuffer buffer, int offset, VTable4 vtable, short remainingDepth)
            {
                return __N69778b0a505ef22ddc87c3c5acb43fec37ae9060433697ae39f2f466540f7a19.Helpers.Parse(buffer, offset, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            static double ReadIndex1Value(TInputBuffer buffer, int offset, VTable4 vtable, short remainingDepth)
            {
                return __N69778b0a505ef22ddc87c3c5acb43fec37ae9060433697ae39f2f466540f7a19.Helpers.Parse(buffer, offset + 8, remainingDepth);
            }
        }
    }
}
