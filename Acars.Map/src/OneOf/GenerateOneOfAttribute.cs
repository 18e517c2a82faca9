/*
 * Marker attribute for classes only, not inherited, applied once.
 */
namespace OneOf;

[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
internal sealed class GenerateOneOfAttribute : Attribute
{
}
