/*
 * Supplies System.Text.Json metadata for two types inside this serializer context: property and
 * constructor-parameter descriptions for UserBidsDto, and object metadata plus a cached accessor
 * for Aircraft. The UserBidsDto helpers feed property and init-member details that the serializer
 * uses to read and write the JSON "data" array. For Aircraft, the public property caches whatever
 * type info Options resolves, while Create_Aircraft builds object metadata unless the options
 * already carry a custom converter for that type.
 */
#pragma warning disable CS8618

namespace Acars.ApiClient;

public sealed partial class ApiSerializationContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
{
    /// <summary>
    /// Returns two descriptors. Bids maps to the JSON key "data". Flights is excluded from JSON
    /// entirely. Bids has no usable setter because it is init-only, so reading it depends on the
    /// parameter metadata from UserBidsDtoCtorParamInit.
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] UserBidsDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        var props = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];
        props[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Acars.Models.Remote.UserBidDto>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Acars.ApiClient.Dto.UserBidsDto),
            Converter = null,
            Getter = static (obj) => ((global::Acars.ApiClient.Dto.UserBidsDto)obj).Bids,
            Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Bids",
            JsonPropertyName = "data" ?? "Bids",
            AttributeProviderFactory = static () => typeof(global::Acars.ApiClient.Dto.UserBidsDto).GetProperty("Bids", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Acars.Models.Remote.UserBidDto>), global::System.Array.Empty<global::System.Type>(), null),
        });
        // Marks Bids as non-nullable for both get and set, which the serializer enforces when it
        // is configured to respect nullable annotations.
        props[0].IsGetNullable = false;
        props[0].IsSetNullable = false;
        props[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Acars.ApiClient.Dto.UserBidsDto),
            Converter = null,
            Getter = null,
            Setter = null,
            IgnoreCondition = global::System.Text.Json.Serialization.JsonIgnoreCondition.Always,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Flights",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Acars.ApiClient.Dto.UserBidsDto).GetProperty("Flights", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>), global::System.Array.Empty<global::System.Type>(), null),
        });
        // Only the get side is flagged here, since Flights has no setter descriptor.
        props[1].IsGetNullable = false;
        return props;
    }

    /// <summary>
    /// Describes how Bids is supplied while deserializing. IsMemberInitializer means it is assigned
    /// as an init-style member after construction, not passed to a constructor argument. Position 0
    /// is its slot in the argument buffer, and the name must match the property name "Bids".
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] UserBidsDtoCtorParamInit()
    {
        return new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new()
            {
                Name = "Bids",
                ParameterType = typeof(global::System.Collections.Generic.List<global::Acars.Models.Remote.UserBidDto>),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true
            },
        };
    }

    /// <summary>
    /// The first access asks Options for the type info and stores the cast result in _Aircraft;
    /// later accesses return the stored instance.
    /// </summary>
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Acars.Models.Client.Aircraft> Aircraft
        => _Aircraft ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Acars.Models.Client.Aircraft>)Options.GetTypeInfo(typeof(global::Acars.Models.Client.Aircraft));

    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Acars.Models.Client.Aircraft> Create_Aircraft(global::System.Text.Json.JsonSerializerOptions options)
    {
        // When the options hold a custom converter for Aircraft, that converter's type info is
        // used and the object metadata below is skipped.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Acars.Models.Client.Aircraft>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Acars.Models.Client.Aircraft> jsonTypeInfo))
        {
            var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Acars.Models.Client.Aircraft>
            {
                // Instances come from the parameterless constructor. Property descriptors are
                // built lazily through AircraftPropInit only when the metadata is first needed.
                ObjectCreator = () => new global::Acars.Models.Client.Aircraft(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => AircraftPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(global::Acars.Models.Client.Aircraft).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                SerializeHandler = null,
            };

            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Acars.Models.Client.Aircraft>(options, objectInfo);
            // A null value inherits the number handling configured on the options.
            jsonTypeInfo.NumberHandling = null;
        }

        // Set on both paths, so the returned type info is tied to this context as its resolver.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
