#if NET
#define USE_AGGRESSIVE_INLINING
#define USE_NETSTANDARD2_1_OR_GREATER
#define USE_NULLABLE_ATTRIBUTES
#define USE_COMPILER_SERVICES
#endif

#nullable enable

namespace OneOf
{
    using System;
    using System.Diagnostics.CodeAnalysis;
#if USE_COMPILER_SERVICES
    using System.Runtime.CompilerServices;
#endif
    using System.Runtime.ExceptionServices;

     /// <summary>Attribute for generating OneOf-inheriting classes.</summary>
     [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
     internal sealed class GenerateOneOfAttribute : Attribute { }
}
