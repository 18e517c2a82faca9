/*
 * Supplies System.Text.Json metadata, built by hand through JsonMetadataServices, for a list of
 * rules, for the properties of a single rule, and for a units object. Each public JsonTypeInfo
 * property caches the info that Options.GetTypeInfo returns for its type. Each Create_ method
 * first yields to a custom converter registered in the options at runtime, and otherwise builds
 * list or object metadata. Either way it records this context as the originating resolver.
 * RulePropInit returns nine property descriptors, and their array positions set the order in which
 * rule properties are handled.
 */
using Acars.Models.Remote;
using Acars.Models.Remote.Constants;
using CommunityToolkit.Mvvm.ComponentModel;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using BRILEVIO.Utilities.Json.Converters;

namespace Acars.ApiClient;


public sealed partial class ApiSerializationContext : JsonSerializerContext
{
    /// <summary>
    /// Caches the info in _RuleCollection the first time it is read. Concurrent first reads can
    /// each fetch and assign it, and the last assignment is the one kept.
    /// </summary>
    public JsonTypeInfo<RuleCollection> RuleCollection
        => _RuleCollection ?? (_RuleCollection = (JsonTypeInfo<RuleCollection>)Options.GetTypeInfo(typeof(RuleCollection)));

    /// <summary>
    /// Builds the metadata that reads a JSON array into a RuleCollection and writes it back,
    /// treating each element as a Rule.
    /// </summary>
    JsonTypeInfo<RuleCollection> Create_RuleCollection(JsonSerializerOptions options)
    {
        // A converter for RuleCollection added to the options at runtime wins, and then none of
        // the list metadata below is built.
        if (!TryGetTypeInfoForRuntimeCustomConverter(options, out JsonTypeInfo<RuleCollection> jsonTypeInfo))
        {

            // The collection starts empty, and the serializer adds each Rule it reads. With
            // SerializeHandler null, writing goes through the metadata path, with no dedicated
            // fast-path routine.
            JsonCollectionInfoValues<RuleCollection> collectionInfoValues = new JsonCollectionInfoValues<RuleCollection>
            {
                ObjectCreator = static () => new RuleCollection(),
                SerializeHandler = null,
            };

            // Element handling comes from whatever metadata the options resolve for Rule, so
            // changing the rule properties below changes how list entries are read.
            jsonTypeInfo = JsonMetadataServices.CreateListInfo<RuleCollection, Rule>(options, collectionInfoValues);
            jsonTypeInfo.NumberHandling = default;
        }
        // Set after both branches so that info taken from a runtime converter is also tied back to
        // this context.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Describes the nine JSON-visible members of Rule. Changing the array size or an index shifts
    /// property order, and any index left unfilled is null in the returned array.
    /// </summary>
    static JsonPropertyInfo[] RulePropInit(JsonSerializerOptions options)
    {
        JsonPropertyInfo[] properties = new JsonPropertyInfo[9];

        // Id is always ignored and has no getter or setter, so it never appears in output and is
        // never filled from input. The "id" key goes to RemoteId instead.
        JsonPropertyInfoValues<int> propInfo1 = new JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Rule),
            Converter = null,
            Getter = null,
            Setter = null,
            IgnoreCondition = JsonIgnoreCondition.Always,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Id",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(Rule).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
        };

        properties[0] = JsonMetadataServices.CreatePropertyInfo<int>(options, propInfo1);

        // Maps the JSON key "id" to RemoteId. For example, {"id":"42"} sets RemoteId to "42" and
        // leaves Id at whatever the constructor gave it.
        JsonPropertyInfoValues<String> propInfo2 = new JsonPropertyInfoValues<String>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Acars.Models.Remote.Rule),
            Converter = null,
            Getter = static obj => ((Rule)obj).RemoteId,
            Setter = static (obj, value) => ((Rule)obj).RemoteId = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "RemoteId",
            JsonPropertyName = "id",
            AttributeProviderFactory = static () => typeof(Rule).GetProperty("RemoteId", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Array.Empty<Type>(), null),
        };

        properties[1] = JsonMetadataServices.CreatePropertyInfo<String>(options, propInfo2);
        // Marks RemoteId as non-nullable on both read and write, so nullable-annotation checks in
        // the options can reject a null here instead of passing it through.
        properties[1].IsGetNullable = false;
        properties[1].IsSetNullable = false;


        // The C# name differs from the wire name "has_parameter", so renaming either side breaks
        // round-tripping with the remote data.
        JsonPropertyInfoValues<Boolean> propInfo3 = new JsonPropertyInfoValues<Boolean>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Acars.Models.Remote.Rule),
            Converter = null,
            Getter = static obj => ((Rule)obj).HasParameter,
            Setter = static (obj, value) => ((Rule)obj).HasParameter = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "HasParameter",
            JsonPropertyName = "has_parameter",
            AttributeProviderFactory = static () => typeof(Rule).GetProperty("HasParameter", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(bool), System.Array.Empty<Type>(), null),
        };

        properties[2] = JsonMetadataServices.CreatePropertyInfo(options, propInfo3);





        // Parameter, Points, DelayTime and Cooldown all route their int values through
        // NullToDefaultIntConverter, passed through ExpandConverter with these options. The other
        // members use the converters the options supply.
        JsonPropertyInfoValues<Int32> propInfo4 = new JsonPropertyInfoValues<Int32>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Acars.Models.Remote.Rule),
            Converter = ExpandConverter(typeof(int), new NullToDefaultIntConverter(), options, true),
            Getter = static obj => ((Rule)obj).Parameter,
            Setter = static (obj, value) => ((Rule)obj).Parameter = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Parameter",
            JsonPropertyName = "parameter",
            AttributeProviderFactory = static () => typeof(Rule).GetProperty("Parameter", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(int), System.Array.Empty<Type>(), null),
        };

        properties[3] = JsonMetadataServices.CreatePropertyInfo(options, propInfo4);



        // Uses the same converter setup as Parameter. The wire key "points" matches the C# name
        // apart from case.
        JsonPropertyInfoValues<Int32> propInfo5 = new JsonPropertyInfoValues<Int32>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Acars.Models.Remote.Rule),
            Converter = ExpandConverter(typeof(int), new NullToDefaultIntConverter(), options, true),
            Getter = static obj => ((Rule)obj).Points,
            Setter = static (obj, value) => ((Rule)obj).Points = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Points",
            JsonPropertyName = "points",
            AttributeProviderFactory = static () => typeof(Rule).GetProperty("Points", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(int), System.Array.Empty<Type>(), null),
        };

        properties[4] = JsonMetadataServices.CreatePropertyInfo(options, propInfo5);


        JsonPropertyInfoValues<Boolean> propInfo6 = new JsonPropertyInfoValues<Boolean>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Acars.Models.Remote.Rule),
            Converter = null,
            Getter = static obj => ((Rule)obj).Repeatable,
            Setter = static (obj, value) => ((Rule)obj).Repeatable = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Repeatable",
            JsonPropertyName = "repeatable",
            AttributeProviderFactory = static () => typeof(Rule).GetProperty("Repeatable", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(bool), System.Array.Empty<Type>(), null),
        };

        properties[5] = JsonMetadataServices.CreatePropertyInfo(options, propInfo6);


        // The wire key is "delay", not "delayTime", so a naming policy in the options does not
        // decide this key.
        JsonPropertyInfoValues<Int32> propInfo7 = new JsonPropertyInfoValues<Int32>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Acars.Models.Remote.Rule),
            Converter = ExpandConverter(typeof(int), new NullToDefaultIntConverter(), options, true),
            Getter = static obj => ((Rule)obj).DelayTime,
            Setter = static (obj, value) => ((Rule)obj).DelayTime = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "DelayTime",
            JsonPropertyName = "delay",
            AttributeProviderFactory = static () => typeof(Rule).GetProperty("DelayTime", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(int), System.Array.Empty<Type>(), null),
        };

        properties[6] = JsonMetadataServices.CreatePropertyInfo(options, propInfo7);




        // Like DelayTime, Cooldown is an int read through the same converter. The lowercase
        // "cooldown" key is fixed here.
        JsonPropertyInfoValues<Int32> propInfo8 = new JsonPropertyInfoValues<Int32>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Acars.Models.Remote.Rule),
            Converter = ExpandConverter(typeof(int), new NullToDefaultIntConverter(), options, true),
            Getter = static obj => ((Rule)obj).Cooldown,
            Setter = static (obj, value) => ((Rule)obj).Cooldown = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Cooldown",
            JsonPropertyName = "cooldown",
            AttributeProviderFactory = static () => typeof(Rule).GetProperty("Cooldown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(int), System.Array.Empty<Type>(), null),
        };

        properties[7] = JsonMetadataServices.CreatePropertyInfo(options, propInfo8);


        // HasErrors comes from the ObservableValidator base. It has a getter but no setter, so it
        // is written on output but cannot be set from input. With JsonPropertyName null, its key
        // comes from the property name and the options.
        JsonPropertyInfoValues<Boolean> propInfo9 = new JsonPropertyInfoValues<Boolean>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(ObservableValidator),
            Converter = null,
            Getter = static obj => ((ObservableValidator)obj).HasErrors,
            Setter = null,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "HasErrors",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(ObservableValidator).GetProperty("HasErrors", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
        };

        // Fills the last slot, which makes the array complete at nine entries.
        properties[8] = JsonMetadataServices.CreatePropertyInfo(options, propInfo9);

        return properties;
    }




    #region #/definitions/UnitsDto
    /// <summary>
    /// Uses the same caching pattern as RuleCollection, backed by _UnitsDto.
    /// </summary>
    public JsonTypeInfo<UnitsDto> UnitsDto
        => _UnitsDto ?? (_UnitsDto = (JsonTypeInfo<UnitsDto>)Options.GetTypeInfo(typeof(UnitsDto)));

    /// <summary>
    /// Builds object metadata for UnitsDto, unless a runtime converter for that type exists in the
    /// options.
    /// </summary>
    JsonTypeInfo<UnitsDto> Create_UnitsDto(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter(options, out JsonTypeInfo<UnitsDto> jsonTypeInfo))
        {

            // UnitsDto is built with its parameterless constructor, and its properties are then
            // set one by one. The property initializer captures the options so that
            // UnitsDtoPropInit builds descriptors against the same options as this type info.
            JsonObjectInfoValues<UnitsDto> objectInfoValues = new JsonObjectInfoValues<UnitsDto>
            {
                ObjectCreator = static () => new UnitsDto(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => UnitsDtoPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(UnitsDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                SerializeHandler = null,
            };

            // Property descriptors are supplied through the initializer above, not built here, so
            // UnitsDtoPropInit runs only when the properties are actually needed.
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<UnitsDto>(options, objectInfoValues);
            jsonTypeInfo.NumberHandling = default;
        }
        // As with RuleCollection, the info is stamped with this context even when it came from a
        // runtime converter.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }


    #endregion
}
