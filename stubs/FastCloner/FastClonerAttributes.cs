// Stand-in for FastCloner (unserved): the attributes and the clone state that the checked-in generated cloner calls.
namespace FastCloner.Code
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class FastClonerIgnoreAttribute(bool ignored = true) : Attribute;
}

namespace FastCloner.SourceGenerator.Shared
{
    using System.Runtime.CompilerServices;

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public sealed class FastClonerClonableAttribute : Attribute;

    /// <summary>Keeps the clones made so far, so that an object met twice is cloned once.</summary>
    public sealed class FcGeneratedCloneState
    {
        private readonly Dictionary<object, object> _known = new(ReferenceEqualityComparer.Instance);

        public object? GetKnownRef(object source) => _known.TryGetValue(source, out var clone) ? clone : null;

        public void AddKnownRef(object source, object clone) => _known[source] = clone;
    }
}
