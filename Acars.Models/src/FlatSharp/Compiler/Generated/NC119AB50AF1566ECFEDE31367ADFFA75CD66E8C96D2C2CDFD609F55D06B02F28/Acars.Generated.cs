/*
 * Converts AirportsResponse objects to and from the FlatBuffers binary format. The message is a
 * table with a single field at vtable index 0, which holds the Airports list. Serializer is the
 * entry point. Write reserves the root offset and hands off to Helpers.Serialize, which lays out
 * the table and its vtable and then has the list helpers of another namespace write the vector.
 * GetMaxSize bounds the buffer size. Parsing follows the root offset to the table and wraps it in
 * one of four reader subclasses of AirportsResponse, which differ in when Airports is read and
 * whether it can be replaced.
 */
using Acars.Models.SimClient.Messages;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using FlatSharp.Internal;
namespace FlatSharp.Compiler.Generated.NC119AB50AF1566ECFEDE31367ADFFA75CD66E8C96D2C2CDFD609F55D06B02F28
{
        /// <summary>
        /// Static routines used by Serializer and by the reader classes nested below. Field
        /// metadata lives in the private tableMetadata class at the end.
        /// </summary>
        internal static class Helpers
        {
                /// <summary>
                /// Upper bound in bytes for serializing value: a fixed 21 bytes for the table part,
                /// plus the list helper's own bound when Airports is set. A null list adds nothing,
                /// so an AirportsResponse without airports bounds at 21.
                /// </summary>
                internal static Int32 GetMaxSize(Acars.Models.SimClient.Messages.AirportsResponse value)
                { 
                    int result = 21;
                    var airports_1 = ((Acars.Models.SimClient.Messages.AirportsResponse)value).Airports;
                    if (airports_1 != null)
                    {
                        result += NE36EEE00AC6BEAE923A4B5AF13DA1FC8139AAC8846B4434F8F04A05B36420378.Helpers.GetMaxSize(airports_1);
                    }
                    return result;
                }
                /// <summary>
                /// Writes value as a table and stores a uoffset to that table at position offset.
                /// value itself must be non-null because its Airports property is read
                /// unconditionally. The context tracks where the next free byte is.
                /// </summary>
                internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, System.Span<byte> span, Acars.Models.SimClient.Messages.AirportsResponse value, int offset, FlatSharp.Internal.SerializationContext context) where TSpanWriter : ISpanWriter
                {
                    // Reserves 11 bytes, aligned to 4, for the table body. The uoffset written at
                    // offset points from there to the start of this reservation.
                    int originalOffset = context.AllocateSpace(11, 4);
                        spanWriter.WriteUOffset(span, offset, originalOffset);

                        // Adjust after the placement of the offset.
                        offset = originalOffset + 4;

                        // Counts vtable bytes in use: 4 for the two ushort header entries, rising
                        // to 6 when the one field slot is needed. The 6-byte stack buffer covers
                        // that maximum.
                        int vtableCount = 4;
                        Span<byte> vtableOffsets = stackalloc byte[6];

                        
                        var airports_1 = ((Acars.Models.SimClient.Messages.AirportsResponse)value).Airports;

                        // Leaving this equal to originalOffset marks the field as absent. The
                        // difference then becomes 0 in the vtable, and the same test later skips
                        // writing the vector.
                        int airports_1ValueOffset = originalOffset;

                        if (airports_1 != null)
                        {
                            // Align the offset
                            offset += SerializationHelpers.GetAlignmentError(offset, 4);

                            // Records where the 4-byte uoffset to the vector will go inside the
                            // table; the list serializer fills it in later.
                            airports_1ValueOffset = offset;
                            offset += 4;
                            vtableCount = 4 + 2;
                        }

                        // Stores the field's position relative to the table start at byte 4 of the
                        // vtable. When Airports is null this writes 0, but the slice passed to
                        // FinishVTable stops at 4 bytes and leaves it out.
                        spanWriter.WriteUShort(vtableOffsets, (ushort)(airports_1ValueOffset - originalOffset), 4);

                    var tableLength = offset - originalOffset;
                    // Hands back the unused part of the 11-byte reservation so later allocations
                    // follow the table directly. For example, with no airports the table is 4
                    // bytes long, so 7 bytes are returned. With airports and no alignment padding
                    // it is 8 bytes, so 3 are returned.
                    context.Offset -= 11 - tableLength;

                    // Vtable header: byte 0 holds the vtable's own size, byte 2 the table's
                    // length.
                    spanWriter.WriteUShort(vtableOffsets, (ushort)vtableCount, 0);
                    spanWriter.WriteUShort(vtableOffsets, (ushort)tableLength, 2);
                    // Passes only the bytes in use and receives the position at which the vtable
                    // was placed.
                    var vtableOffsetValue = context.FinishVTable(span, vtableOffsets.Slice(0, vtableCount));
                    // Per the FlatBuffers layout, a table starts with a signed offset such that
                    // the table position minus it gives the vtable position. This fills the 4
                    // bytes skipped earlier.
                    spanWriter.WriteInt(span, originalOffset - vtableOffsetValue, originalOffset);

                    
                        // The vector is written only after the table is complete and the context
                        // offset has been trimmed, so its allocation starts past the table. The
                        // nested call writes its own uoffset into the slot reserved at
                        // airports_1ValueOffset.
                        if (airports_1ValueOffset != originalOffset)
                        {

                            NE36EEE00AC6BEAE923A4B5AF13DA1FC8139AAC8846B4434F8F04A05B36420378.Helpers.Serialize<TSpanWriter>(spanWriter, span, airports_1, airports_1ValueOffset, context);

                        }
                }
                
                /// <summary>
                /// Each Parse_* method reads the uoffset stored at offset and adds it to offset to
                /// reach the table start. For example, a value of 12 at position 0 gives a table at
                /// 12. The method then builds the matching reader.
                /// </summary>
                [MethodImpl(MethodImplOptions.AggressiveInlining)]
                internal static tableReader_70a534e37bde46a79124fade150d0fa4_Lazy<TInputBuffer> Parse_Lazy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer => new (buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

                [MethodImpl(MethodImplOptions.AggressiveInlining)]
                internal static tableReader_70a534e37bde46a79124fade150d0fa4_Progressive<TInputBuffer> Parse_Progressive<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer => new (buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

                [MethodImpl(MethodImplOptions.AggressiveInlining)]
                internal static tableReader_70a534e37bde46a79124fade150d0fa4_Greedy<TInputBuffer> Parse_Greedy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer => new (buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

                [MethodImpl(MethodImplOptions.AggressiveInlining)]
                internal static tableReader_70a534e37bde46a79124fade150d0fa4_GreedyMutable<TInputBuffer> Parse_GreedyMutable<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer => new (buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

                /// <summary>
                /// Read-only view over the buffer that keeps no field values. Every access to
                /// Airports goes back to the bytes.
                /// </summary>
                [DebuggerDisplay("Lazy AirportsResponse")]
internal sealed class tableReader_70a534e37bde46a79124fade150d0fa4_Lazy<TInputBuffer> : Acars.Models.SimClient.Messages.AirportsResponse, IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
{
    /// <summary>
    /// The buffer, table position and depth limit are kept so that each Airports read can run again
    /// later.
    /// </summary>
    private TInputBuffer __buffer;
    private int __offset;
    private short __remainingDepth;
    private VTable4 __vtable;
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
                    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
                    public tableReader_70a534e37bde46a79124fade150d0fa4_Lazy(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
                    {
                        __buffer = buffer;
                        __offset = offset;

                        __remainingDepth = remainingDepth;

                        // The vtable is read once here; each later field lookup consults this
                        // copy.
                        VTable4.Create(buffer, offset, out __vtable);

                        // Lets the AirportsResponse base react after the object is set up, using
                        // the same context it received in the base constructor.
                        this.OnFlatSharpDeserialized(__CtorContext);
                    }

Type IFlatBufferDeserializedObject.TableOrStructType => typeof(Acars.Models.SimClient.Messages.AirportsResponse);
                    FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;
                    IInputBuffer IFlatBufferDeserializedObject.InputBuffer => __buffer;
                    /// <summary>
                    /// True because this reader still holds the input buffer it came from.
                    /// </summary>
                    bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => true;
                    /// <summary>
                    /// Each get repeats the vtable lookup and list parse, since nothing is stored.
                    /// Assigning throws through FSThrow.NotMutable.
                    /// </summary>
                    public override IList<Acars.Models.SimClient.Messages.Airport> Airports
                    {
                get => tableReader_70a534e37bde46a79124fade150d0fa4_Lazy<TInputBuffer>.ReadIndex0Value(__buffer, __offset, __vtable, __remainingDepth);
                set => FSThrow.NotMutable();
            }
                    [MethodImpl(MethodImplOptions.AggressiveInlining)]
                    private static System.Collections.Generic.IList<Acars.Models.SimClient.Messages.Airport> ReadIndex0Value(TInputBuffer buffer, int offset, VTable4 vtable, short remainingDepth)
                    {
                        int vOffset;
                        // Looks up field index 0. A result of 0 means the field was not written,
                        // so Airports reads as null.
                        int vtableOffset = vtable.OffsetOf(buffer, 0);
                        if (vtableOffset == 0)
                        {
                            
                            return default;
                        }

                        // Turns the field position relative to the table into an absolute one. For
                        // example, a table at 12 with field offset 4 gives 16, where the uoffset
                        // to the vector sits.
                        vOffset = offset + vtableOffset;

                        // The list is parsed in the same Lazy mode, with the field's metadata and
                        // the remaining depth passed along.
                        return FlatSharp.Compiler.Generated.NE36EEE00AC6BEAE923A4B5AF13DA1FC8139AAC8846B4434F8F04A05B36420378.Helpers.Parse_Lazy<TInputBuffer>(buffer, vOffset, remainingDepth, tableMetadata_c0269644998641239ef08025fbb9c290.Airports);
                    }
    /// <summary>
    /// One context shared by every instance of this constructed type. It is passed to the base
    /// constructor and to the deserialization hook.
    /// </summary>
    private static readonly FlatBufferDeserializationContext __CtorContext = new FlatBufferDeserializationContext(FlatBufferDeserializationOption.Lazy);
}
                /// <summary>
                /// Read-only view that parses Airports on first access and then keeps the result.
                /// </summary>
                [DebuggerDisplay("Progressive AirportsResponse")]
internal sealed class tableReader_70a534e37bde46a79124fade150d0fa4_Progressive<TInputBuffer> : Acars.Models.SimClient.Messages.AirportsResponse, IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
{
    private TInputBuffer __buffer;
    private int __offset;
    private short __remainingDepth;
    private VTable4 __vtable;
    /// <summary>
    /// Bit 0 records whether Airports has already been read into __index0Value.
    /// </summary>
    private byte __mask0;
    private IList<Acars.Models.SimClient.Messages.Airport> __index0Value;
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
                    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
                    public tableReader_70a534e37bde46a79124fade150d0fa4_Progressive(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
                    {
                        __buffer = buffer;
                        __offset = offset;

                        __remainingDepth = remainingDepth;

                        VTable4.Create(buffer, offset, out __vtable);

                        this.OnFlatSharpDeserialized(__CtorContext);
                    }

Type IFlatBufferDeserializedObject.TableOrStructType => typeof(Acars.Models.SimClient.Messages.AirportsResponse);
                    FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;
                    IInputBuffer IFlatBufferDeserializedObject.InputBuffer => __buffer;
                    bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => true;
                    public override IList<Acars.Models.SimClient.Messages.Airport> Airports
                    {
                get
                {
                    // The bit is set even when the read returns null, so an absent field is also
                    // looked up only once.
                    if ((__mask0 & 0b00000001) == 0)
                    {
                        __index0Value = tableReader_70a534e37bde46a79124fade150d0fa4_Progressive<TInputBuffer>.ReadIndex0Value(__buffer, __offset, __vtable, __remainingDepth);
                        SerializationHelpers.CombineMask(ref __mask0, 0b00000001);
                    }
                    return __index0Value;
                }
                set => FSThrow.NotMutable();
            }
                    [MethodImpl(MethodImplOptions.AggressiveInlining)]
                    private static System.Collections.Generic.IList<Acars.Models.SimClient.Messages.Airport> ReadIndex0Value(TInputBuffer buffer, int offset, VTable4 vtable, short remainingDepth)
                    {
                        int vOffset;
                        int vtableOffset = vtable.OffsetOf(buffer, 0);
                        if (vtableOffset == 0)
                        {
                            
                            return default;
                        }

                        vOffset = offset + vtableOffset;

                        return FlatSharp.Compiler.Generated.NE36EEE00AC6BEAE923A4B5AF13DA1FC8139AAC8846B4434F8F04A05B36420378.Helpers.Parse_Progressive<TInputBuffer>(buffer, vOffset, remainingDepth, tableMetadata_c0269644998641239ef08025fbb9c290.Airports);
                    }
    private static readonly FlatBufferDeserializationContext __CtorContext = new FlatBufferDeserializationContext(FlatBufferDeserializationOption.Progressive);
}
                /// <summary>
                /// Reads Airports completely during construction and keeps no reference to the
                /// buffer. Assigning the property throws.
                /// </summary>
                [DebuggerDisplay("Greedy AirportsResponse")]
internal sealed class tableReader_70a534e37bde46a79124fade150d0fa4_Greedy<TInputBuffer> : Acars.Models.SimClient.Messages.AirportsResponse, IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
{
    private IList<Acars.Models.SimClient.Messages.Airport> __index0Value;
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
                    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
                    public tableReader_70a534e37bde46a79124fade150d0fa4_Greedy(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
                    {
                        // The vtable is only needed while the constructor runs, so it is held in a
                        // local rather than a field.
                        VTable4.Create(buffer, offset, out var vtable);
                        __index0Value = tableReader_70a534e37bde46a79124fade150d0fa4_Greedy<TInputBuffer>.ReadIndex0Value(buffer, offset, vtable, remainingDepth);
                        this.OnFlatSharpDeserialized(__CtorContext);
                    }

Type IFlatBufferDeserializedObject.TableOrStructType => typeof(Acars.Models.SimClient.Messages.AirportsResponse);
                    FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;
                    /// <summary>
                    /// With no buffer kept, there is nothing to report as input and the bytes
                    /// cannot be copied back out directly.
                    /// </summary>
                    IInputBuffer IFlatBufferDeserializedObject.InputBuffer => default;
                    bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => false;
                    public override IList<Acars.Models.SimClient.Messages.Airport> Airports
                    {
                get => __index0Value;
                set => FSThrow.NotMutable();
            }
                    [MethodImpl(MethodImplOptions.AggressiveInlining)]
                    private static System.Collections.Generic.IList<Acars.Models.SimClient.Messages.Airport> ReadIndex0Value(TInputBuffer buffer, int offset, VTable4 vtable, short remainingDepth)
                    {
                        int vOffset;
                        int vtableOffset = vtable.OffsetOf(buffer, 0);
                        if (vtableOffset == 0)
                        {
                            
                            return default;
                        }

                        vOffset = offset + vtableOffset;

                        return FlatSharp.Compiler.Generated.NE36EEE00AC6BEAE923A4B5AF13DA1FC8139AAC8846B4434F8F04A05B36420378.Helpers.Parse_Greedy<TInputBuffer>(buffer, vOffset, remainingDepth, tableMetadata_c0269644998641239ef08025fbb9c290.Airports);
                    }
    private static readonly FlatBufferDeserializationContext __CtorContext = new FlatBufferDeserializationContext(FlatBufferDeserializationOption.Greedy);
}
                /// <summary>
                /// Like the Greedy reader, it reads everything during construction, but Airports
                /// can be replaced afterwards.
                /// </summary>
                [DebuggerDisplay("GreedyMutable AirportsResponse")]
internal sealed class tableReader_70a534e37bde46a79124fade150d0fa4_GreedyMutable<TInputBuffer> : Acars.Models.SimClient.Messages.AirportsResponse, IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
{
    private IList<Acars.Models.SimClient.Messages.Airport> __index0Value;
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
                    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
                    public tableReader_70a534e37bde46a79124fade150d0fa4_GreedyMutable(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
                    {
                        VTable4.Create(buffer, offset, out var vtable);
                        __index0Value = tableReader_70a534e37bde46a79124fade150d0fa4_GreedyMutable<TInputBuffer>.ReadIndex0Value(buffer, offset, vtable, remainingDepth);
                        this.OnFlatSharpDeserialized(__CtorContext);
                    }

Type IFlatBufferDeserializedObject.TableOrStructType => typeof(Acars.Models.SimClient.Messages.AirportsResponse);
                    FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;
                    IInputBuffer IFlatBufferDeserializedObject.InputBuffer => default;
                    bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => false;
                    public override IList<Acars.Models.SimClient.Messages.Airport> Airports
                    {
                get => __index0Value;
                // The assignment only changes this object; the source buffer is not touched.
                set => __index0Value = value;
            }
                    [MethodImpl(MethodImplOptions.AggressiveInlining)]
                    private static System.Collections.Generic.IList<Acars.Models.SimClient.Messages.Airport> ReadIndex0Value(TInputBuffer buffer, int offset, VTable4 vtable, short remainingDepth)
                    {
                        int vOffset;
                        int vtableOffset = vtable.OffsetOf(buffer, 0);
                        if (vtableOffset == 0)
                        {
                            
                            return default;
                        }

                        vOffset = offset + vtableOffset;

                        // The list is parsed in GreedyMutable mode, matching the mode of the
                        // table.
                        return FlatSharp.Compiler.Generated.NE36EEE00AC6BEAE923A4B5AF13DA1FC8139AAC8846B4434F8F04A05B36420378.Helpers.Parse_GreedyMutable<TInputBuffer>(buffer, vOffset, remainingDepth, tableMetadata_c0269644998641239ef08025fbb9c290.Airports);
                    }
    private static readonly FlatBufferDeserializationContext __CtorContext = new FlatBufferDeserializationContext(FlatBufferDeserializationOption.GreedyMutable);
}
                /// <summary>
                /// Holds a TableFieldContext for each table field, shared by all four readers when
                /// they parse the Airports list.
                /// </summary>
                private static class tableMetadata_c0269644998641239ef08025fbb9c290
                {
                    /// <summary>
                    /// Identifies the field by its fully qualified name; the two flags are passed
                    /// unchanged to the list parser.
                    /// </summary>
                    public static readonly FlatSharp.Internal.TableFieldContext Airports = new FlatSharp.Internal.TableFieldContext("Acars.Models.SimClient.Messages.AirportsResponse.Airports", false, false);
                }
        }

    /// <summary>
    /// Connects AirportsResponse to the FlatSharp runtime through IGeneratedSerializer: writing,
    /// size bounds and the four parse modes.
    /// </summary>
    internal class Serializer : IGeneratedSerializer<Acars.Models.SimClient.Messages.AirportsResponse>
    {
        /// <summary>
        /// Calls Write and each Parse method with every listed concrete buffer type, so that each
        /// of those generic instantiations is referenced in code. It ends by calling
        /// FSThrow.InvalidOperation_AotHelper.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public void __AotHelper()
        {

            this.Write(default(ISpanWriter), new Span<Byte>(new byte[10]), default(AirportsResponse), default);
            this.Write(default(SpanWriter), new Span<Byte>(new byte[10]), default(AirportsResponse), default);
            this.ParseLazy<IInputBuffer>(default, default);
            { MemoryInputBuffer _g = default; var _i = _g; this.ParseLazy<MemoryInputBuffer>(_i, default); }
            {  ReadOnlyMemoryInputBuffer _g = default; var _i = _g; this.ParseLazy<ReadOnlyMemoryInputBuffer>(_i, default); }
            {    ArrayInputBuffer _g = default; var _i = _g; this.ParseLazy<ArrayInputBuffer>(_i, default); }
            {     ArraySegmentInputBuffer _g = default; var _i = _g; this.ParseLazy<ArraySegmentInputBuffer>(_i, default); }        
            this.ParseProgressive<IInputBuffer>(default, default);
            { MemoryInputBuffer _g = default; var _i = _g; this.ParseProgressive<MemoryInputBuffer>(_i, default); }
            {  ReadOnlyMemoryInputBuffer _g = default; var _i = _g; this.ParseProgressive<ReadOnlyMemoryInputBuffer>(_i, default); }
            {    ArrayInputBuffer _g = default; var _i = _g; this.ParseProgressive<ArrayInputBuffer>(_i, default); }
            {     ArraySegmentInputBuffer _g = default; var _i = _g; this.ParseProgressive<ArraySegmentInputBuffer>(_i, default); }        
            this.ParseGreedy<IInputBuffer>(default, default);
            { MemoryInputBuffer _g = default; var _i = _g; this.ParseGreedy<MemoryInputBuffer>(_i, default); }
            {  ReadOnlyMemoryInputBuffer _g = default; var _i = _g; this.ParseGreedy<ReadOnlyMemoryInputBuffer>(_i, default); }
            {    ArrayInputBuffer _g = default; var _i = _g; this.ParseGreedy<ArrayInputBuffer>(_i, default); }
            {     ArraySegmentInputBuffer _g = default; var _i = _g; this.ParseGreedy<ArraySegmentInputBuffer>(_i, default); }        
            this.ParseGreedyMutable<IInputBuffer>(default, default);
            { MemoryInputBuffer _g = default; var _i = _g; this.ParseGreedyMutable<MemoryInputBuffer>(_i, default); }
            {  ReadOnlyMemoryInputBuffer _g = default; var _i = _g; this.ParseGreedyMutable<ReadOnlyMemoryInputBuffer>(_i, default); }
            {    ArrayInputBuffer _g = default; var _i = _g; this.ParseGreedyMutable<ArrayInputBuffer>(_i, default); }
            {     ArraySegmentInputBuffer _g = default; var _i = _g; this.ParseGreedyMutable<ArraySegmentInputBuffer>(_i, default); }
            FSThrow.InvalidOperation_AotHelper();
        }
        
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public Serializer()
        {
            // Checks the FlatSharp runtime version when a Serializer is constructed, before any
            // write or parse can happen.
            global::FlatSharp.Internal.FlatSharpInternal.AssertFlatSharpRuntimeVersionMatches("7.9.0");
        }

        public void Write<TSpanWriter>(TSpanWriter writer, System.Span<byte> target, Acars.Models.SimClient.Messages.AirportsResponse root, FlatSharp.Internal.SerializationContext context) where TSpanWriter : ISpanWriter
        {
            // Bytes 0 to 3 are reserved for the root uoffset, so allocation starts at 4.
            // Helpers.Serialize then writes that root uoffset at position 0.
            context.Offset = 4;
            Helpers.Serialize<TSpanWriter>(writer, target, root, 0, context);
        }
        
        /// <summary>
        /// Adds nothing beyond the table's own bound; the root offset is expected to fit within the
        /// fixed part counted in Helpers.GetMaxSize.
        /// </summary>
        public int GetMaxSize(Acars.Models.SimClient.Messages.AirportsResponse root)
        {
            return 0 + Helpers.GetMaxSize(root);
        }

        /// <summary>
        /// Each public Parse method starts at args.Offset, where the root uoffset is stored, and
        /// passes args.DepthLimit as the starting remaining depth.
        /// </summary>
        public Acars.Models.SimClient.Messages.AirportsResponse ParseGreedy<TInputBuffer>(TInputBuffer buffer, in FlatSharp.Internal.GeneratedSerializerParseArguments args) where TInputBuffer : IInputBuffer => Helpers.Parse_Greedy(buffer, args.Offset, args.DepthLimit);
        public Acars.Models.SimClient.Messages.AirportsResponse ParseGreedyMutable<TInputBuffer>(TInputBuffer buffer, in FlatSharp.Internal.GeneratedSerializerParseArguments args) where TInputBuffer : IInputBuffer => Helpers.Parse_GreedyMutable(buffer, args.Offset, args.DepthLimit);
        public Acars.Models.SimClient.Messages.AirportsResponse ParseProgressive<TInputBuffer>(TInputBuffer buffer, in FlatSharp.Internal.GeneratedSerializerParseArguments args) where TInputBuffer : IInputBuffer => Helpers.Parse_Progressive(buffer, args.Offset, args.DepthLimit);
        public Acars.Models.SimClient.Messages.AirportsResponse ParseLazy<TInputBuffer>(TInputBuffer buffer, in FlatSharp.Internal.GeneratedSerializerParseArguments args) where TInputBuffer : IInputBuffer => Helpers.Parse_Lazy(buffer, args.Offset, args.DepthLimit);
        
        /// <summary>
        /// The explicit interface members only forward to the public Parse methods of the same
        /// mode.
        /// </summary>
        Acars.Models.SimClient.Messages.AirportsResponse IGeneratedSerializer<Acars.Models.SimClient.Messages.AirportsResponse>.ParseLazy<TInputBuffer>(TInputBuffer buffer, in GeneratedSerializerParseArguments arguments) => this.ParseLazy(buffer, in arguments);
        Acars.Models.SimClient.Messages.AirportsResponse IGeneratedSerializer<Acars.Models.SimClient.Messages.AirportsResponse>.ParseProgressive<TInputBuffer>(TInputBuffer buffer, in GeneratedSerializerParseArguments arguments) => this.ParseProgressive(buffer, in arguments);
        Acars.Models.SimClient.Messages.AirportsResponse IGeneratedSerializer<Acars.Models.SimClient.Messages.AirportsResponse>.ParseGreedy<TInputBuffer>(TInputBuffer buffer, in GeneratedSerializerParseArguments arguments) => this.ParseGreedy(buffer, in arguments);
        Acars.Models.SimClient.Messages.AirportsResponse IGeneratedSerializer<Acars.Models.SimClient.Messages.AirportsResponse>.ParseGreedyMutable<TInputBuffer>(TInputBuffer buffer, in GeneratedSerializerParseArguments arguments) => this.ParseGreedyMutable(buffer, in arguments);
    }
}
