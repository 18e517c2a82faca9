/*
 * Deep-copies object graphs by reflection, field by field. CloneObject recurses through fields and
 * array elements. A reference-equality dictionary maps each copied source object to its copy, so
 * shared references stay shared in the copy and cycles end.
 */
using System.Reflection;
using System.Runtime.CompilerServices;

namespace BRILEVIO.Utilities;

public static class ObjectExtensions
{
    /// <summary>
    /// Deep copy of an object graph by its fields. Strings, types and delegates are shared; event subscriptions are
    /// not copied, so the copy raises no events to the original's listeners.
    /// </summary>
    public static T DeepClone<T>(this T source) => (T)CloneObject(source, new Dictionary<object, object>(ReferenceEqualityComparer.Instance))!;

    private static object? CloneObject(object? source, Dictionary<object, object> seen)
    {
        if (source is null) return null;
        var type = source.GetType();
        if (type.IsPrimitive || type.IsEnum || source is string || source is Type || source is Delegate) return source;
        if (seen.TryGetValue(source, out var done)) return done;

        if (source is Array array)
        {
            // Array.Clone gives a shallow copy; registering it before the elements lets an element
            // that refers back to the array get the copy.
            var copy = (Array)array.Clone();
            seen[source] = copy;
            if (!type.GetElementType()!.IsPrimitive)
            {
                var indices = new int[array.Rank];
                foreach (var _ in EnumerateIndices(array, indices, 0))
                    copy.SetValue(CloneObject(array.GetValue(indices), seen), indices);
            }
            return copy;
        }

        // Value types arrive boxed, so their fields are rewritten in that box and not recorded;
        // GetUninitializedObject runs no constructor.
        var clone = type.IsValueType ? source : RuntimeHelpers.GetUninitializedObject(type);
        if (!type.IsValueType) seen[source] = clone;
        // DeclaredOnly on each base type reaches private inherited fields, each one once.
        for (var t = type; t != null; t = t.BaseType)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            foreach (var field in t.GetFields(flags))
            {
                // Backing fields of field-like events are skipped and stay null in the copy.
                if (typeof(Delegate).IsAssignableFrom(field.FieldType) && t.GetEvent(field.Name, flags) != null) continue;
                field.SetValue(clone, CloneObject(field.GetValue(source), seen));
            }
        }
        return clone;
    }

    /// <summary>
    /// Works like an odometer over all dimensions: each yield means the shared indices array holds
    /// the next position, so a 2x3 array gives (0,0), (0,1), (0,2), (1,0) and so on.
    /// </summary>
    private static IEnumerable<bool> EnumerateIndices(Array array, int[] indices, int dim)
    {
        for (var i = array.GetLowerBound(dim); i <= array.GetUpperBound(dim); i++)
        {
            indices[dim] = i;
            if (dim == array.Rank - 1) yield return true;
            else foreach (var x in EnumerateIndices(array, indices, dim + 1)) yield return x;
        }
    }
}
