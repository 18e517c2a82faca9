// Stand-in for Jot (Jot.Tracker, Jot.Configuration.TrackingConfiguration, Jot.Storage.JsonFileStore):
// the tracked properties of an object are applied from its stored values when tracking starts and
// written back when one of the configured events fires (or on Persist/PersistAll).
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Jot.Configuration;
using Jot.Storage;

namespace Jot.Storage
{
    public interface IStore
    {
        /// <summary>
        /// Values pass through this store as strings, while Jot's IStore uses
        /// IDictionary&lt;string, object&gt; for both GetData and SetData.
        /// </summary>
        IDictionary<string, string?> GetData(string id);
        void SetData(string id, IDictionary<string, string?> values);
    }

    /// <summary> One JSON file per tracked id in the given folder. </summary>
    public class JsonFileStore : IStore
    {
        public JsonFileStore(string folderPath) => FolderPath = folderPath;

        public string FolderPath { get; }

        private string PathOf(string id) => Path.Combine(FolderPath, string.Concat(id.Split(Path.GetInvalidFileNameChars())) + ".json");

        public IDictionary<string, string?> GetData(string id)
        {
            var path = PathOf(id);
            if (!File.Exists(path))
                return new Dictionary<string, string?>();
            return JsonSerializer.Deserialize<Dictionary<string, string?>>(File.ReadAllText(path)) ?? [];
        }

        public void SetData(string id, IDictionary<string, string?> values)
        {
            Directory.CreateDirectory(FolderPath);
            File.WriteAllText(PathOf(id), JsonSerializer.Serialize(values));
        }
    }
}

namespace Jot.Configuration
{
    public abstract class TrackingConfiguration
    {
        internal Func<object, string>? IdFunc;
        internal object? Namespace;
        internal bool IncludeType = true;
        internal readonly Dictionary<string, Func<object, object?>> Getters = [];
        internal readonly List<string> PersistEvents = [];
        internal readonly List<string> StopEvents = [];
        internal abstract Type TargetType { get; }
    }

    public class TrackingConfiguration<T> : TrackingConfiguration
    {
        internal override Type TargetType => typeof(T);

        public TrackingConfiguration<T> Id(Func<T, string> idFunc, object? @namespace = null, bool includeType = true)
        {
            IdFunc = o => idFunc((T)o);
            Namespace = @namespace;
            IncludeType = includeType;
            return this;
        }

        /// <summary> Tracks the members named in an anonymous object, e.g. w => new { w.Top, w.Left }. </summary>
        public TrackingConfiguration<T> Properties(Expression<Func<T, object>> projection)
        {
            if (projection.Body is NewExpression { Members: not null } newExpression)
            {
                foreach (var member in newExpression.Members)
                    AddMember(member.Name);
            }

            return this;
        }

        public TrackingConfiguration<T> Property<TProperty>(Expression<Func<T, TProperty>> property)
        {
            if (property.Body is MemberExpression memberExpression)
                AddMember(memberExpression.Member.Name);
            return this;
        }

        public TrackingConfiguration<T> PersistOn(string eventName)
        {
            PersistEvents.Add(eventName);
            return this;
        }

        public TrackingConfiguration<T> StopTrackingOn(string eventName)
        {
            StopEvents.Add(eventName);
            return this;
        }

        private void AddMember(string name)
        {
            var prop = typeof(T).GetProperty(name) ?? throw new ArgumentException($"{typeof(T)} has no property {name}");
            Getters[name] = o => prop.GetValue(o);
        }
    }
}

namespace Jot
{
    public class Tracker
    {
        private readonly IStore _store;
        private readonly List<TrackingConfiguration> _configurations = [];
        private readonly ConditionalWeakTable<object, List<(object Source, EventInfo Event, Delegate Handler)>> _tracked = new();

        public Tracker(IStore store) => _store = store;

        public TrackingConfiguration<T> Configure<T>()
        {
            var existing = _configurations.OfType<TrackingConfiguration<T>>().FirstOrDefault();
            if (existing != null)
                return existing;
            var configuration = new TrackingConfiguration<T>();
            _configurations.Add(configuration);
            return configuration;
        }

        /// <summary> The configurations that apply to the object, base types first. </summary>
        private List<TrackingConfiguration> ConfigurationsFor(object target) =>
            _configurations.Where(c => c.TargetType.IsInstanceOfType(target))
                .OrderBy(c => Depth(c.TargetType)).ToList();

        private static int Depth(Type type)
        {
            var depth = 0;
            for (var t = type; t != null; t = t.BaseType)
                depth++;
            return type.IsInterface ? 0 : depth;
        }

        /// <summary> Each configuration's id part is appended in order (base type first). </summary>
        private static string IdOf(object target, List<TrackingConfiguration> configurations)
        {
            var parts = new List<string>();
            foreach (var c in configurations.Where(c => c.IdFunc != null))
            {
                var part = c.IdFunc!(target);
                if (c.Namespace != null)
                    part = $"{part}_{c.Namespace}";
                if (c.IncludeType)
                    part = $"{target.GetType().Name}_{part}";
                parts.Add(part);
            }

            return parts.Count == 0 ? target.GetType().Name : string.Join("_", parts);
        }

        public void Track(object target)
        {
            var configurations = ConfigurationsFor(target);
            var id = IdOf(target, configurations);
            var stored = _store.GetData(id);
            foreach (var name in configurations.SelectMany(c => c.Getters.Keys).Distinct())
            {
                var prop = target.GetType().GetProperty(name);
                if (prop is { CanWrite: true } && stored.TryGetValue(name, out var value) && value != null)
                {
                    try
                    {
                        prop.SetValue(target, TypeDescriptor.GetConverter(prop.PropertyType).ConvertFromInvariantString(value));
                    }
                    catch (Exception)
                    {
                        // A value that no longer fits the property is skipped.
                    }
                }
            }

            var handlers = _tracked.GetOrCreateValue(target);
            foreach (var eventName in configurations.SelectMany(c => c.PersistEvents).Distinct())
                Subscribe(target, eventName, handlers, () => Persist(target));
            foreach (var eventName in configurations.SelectMany(c => c.StopEvents).Distinct())
                Subscribe(target, eventName, handlers, () => StopTracking(target));
        }

        public void Persist(object target)
        {
            var configurations = ConfigurationsFor(target);
            // Values are kept as invariant text through each type's converter (double, enum, GridLength, ...).
            var values = new Dictionary<string, string?>();
            foreach (var getter in configurations.SelectMany(c => c.Getters))
            {
                var value = getter.Value(target);
                values[getter.Key] = value == null ? null : TypeDescriptor.GetConverter(value.GetType()).ConvertToInvariantString(value);
            }
            _store.SetData(IdOf(target, configurations), values);
        }

        public void PersistAll()
        {
            foreach (var (target, _) in _tracked)
                Persist(target);
        }

        public void StopTracking(object target)
        {
            if (!_tracked.TryGetValue(target, out var handlers))
                return;
            foreach (var (source, eventInfo, handler) in handlers)
                eventInfo.RemoveEventHandler(source, handler);
            _tracked.Remove(target);
        }

        private static void Subscribe(object target, string eventName, List<(object, EventInfo, Delegate)> handlers, Action action)
        {
            var eventInfo = target.GetType().GetEvent(eventName);
            if (eventInfo?.EventHandlerType == null)
                return;
            var parameters = eventInfo.EventHandlerType.GetMethod("Invoke")!.GetParameters()
                .Select(p => Expression.Parameter(p.ParameterType)).ToArray();
            var handler = Expression.Lambda(eventInfo.EventHandlerType, Expression.Invoke(Expression.Constant(action)), parameters).Compile();
            eventInfo.AddEventHandler(target, handler);
            handlers.Add((target, eventInfo, handler));
        }
    }
}
