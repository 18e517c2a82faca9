/*
 * Gives a nullable ResponseData the same size, serialize and four parse entry points as the
 * non-nullable form by forwarding each call to Helpers in the namespace aliased as
 * __N2eed57325c2bd322cf8dfd096e1aa507adfc313cea52b14204e00f755133421c. Only GetMaxSize deals with
 * null itself. Serialize unwraps the value before forwarding, so callers must not pass null. The
 * parse methods forward their arguments unchanged and return whatever the callee produces.
 */
namespace FlatSharp.Compiler.Generated.N39CABF1F1E92F79C3DB09723B5B0EBF9B37756062894DF95F3906BE2A6B751E4 {
    using System;
    using System.Runtime.CompilerServices;
    using System.Diagnostics.CodeAnalysis;
    using FlatSharp;
    using FlatSharp.Internal;
    using HelperTypes = FlatSharp.Compiler.Generated.N39CABF1F1E92F79C3DB09723B5B0EBF9B37756062894DF95F3906BE2A6B751E4;
    using InteropHelpers = FlatSharp.Compiler.Generated.N6FB82FB6266164E089FD4BF0A3F9045BC92F23FB635EBED90936BDC9A59363A8;
    using __N2eed57325c2bd322cf8dfd096e1aa507adfc313cea52b14204e00f755133421c = FlatSharp.Compiler.Generated.N2EED57325C2BD322CF8DFD096E1AA507ADFC313CEA52B14204E00F755133421C;

    
    
    /// <summary>
    /// Static forwarding layer: each method adds at most a null check or an unwrap around the
    /// matching method in the aliased namespace.
    /// </summary>
    internal static class Helpers
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static int GetMaxSize(Acars.Models.SimClient.Messages.ResponseData? value)
        {
            // A missing value adds nothing to the size bound, so a null field yields 0 instead of
            // reaching the callee with no value to unwrap.
            if (value is null)
            {
                return 0;
            }
        
            // Value is safe to read here because the null case has already returned.
            return __N2eed57325c2bd322cf8dfd096e1aa507adfc313cea52b14204e00f755133421c.Helpers.GetMaxSize(value.Value);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static void Serialize<TSpanWriter>(
            TSpanWriter spanWriter, 
            Span<byte> span,
            Acars.Models.SimClient.Messages.ResponseData? value,
            ref (int Position, int Bit) offset,
            SerializationContext context)
            where TSpanWriter : ISpanWriter
        {
            // value!.Value throws InvalidOperationException when value is null; the ! only
            // silences the compiler. Callers must therefore check for a value before serializing.
            // offset is a (Position, Bit) pair passed by ref, so any change the callee makes to it
            // is visible to the caller.
            __N2eed57325c2bd322cf8dfd096e1aa507adfc313cea52b14204e00f755133421c.Helpers.Serialize(
                spanWriter,
                span,
                value!.Value,
                ref offset,
                context);
        }
        
        /// <summary>
        /// The four Parse_ methods share one shape: buffer, offset (by ref) and remainingDepth pass
        /// through unchanged, and only the name of the target method differs.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static Acars.Models.SimClient.Messages.ResponseData? Parse_Lazy<TInputBuffer>(TInputBuffer buffer, ref (int Position, int Bit) offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            return __N2eed57325c2bd322cf8dfd096e1aa507adfc313cea52b14204e00f755133421c.Helpers.Parse_Lazy(buffer, ref offset, remainingDepth);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static Acars.Models.SimClient.Messages.ResponseData? Parse_Progressive<TInputBuffer>(TInputBuffer buffer, ref (int Position, int Bit) offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            return __N2eed57325c2bd322cf8dfd096e1aa507adfc313cea52b14204e00f755133421c.Helpers.Parse_Progressive(buffer, ref offset, remainingDepth);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static Acars.Models.SimClient.Messages.ResponseData? Parse_Greedy<TInputBuffer>(TInputBuffer buffer, ref (int Position, int Bit) offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            return __N2eed57325c2bd322cf8dfd096e1aa507adfc313cea52b14204e00f755133421c.Helpers.Parse_Greedy(buffer, ref offset, remainingDepth);
        }

        /// <summary>
        /// Same pass-through as the other three parse modes, aimed at the GreedyMutable parser.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static Acars.Models.SimClient.Messages.ResponseData? Parse_GreedyMutable<TInputBuffer>(TInputBuffer buffer, ref (int Position, int Bit) offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            return __N2eed57325c2bd322cf8dfd096e1aa507adfc313cea52b14204e00f755133421c.Helpers.Parse_GreedyMutable(buffer, ref offset, remainingDepth);
        }
    }
}
