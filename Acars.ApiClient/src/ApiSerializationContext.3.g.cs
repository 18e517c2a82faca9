#nullable enable
#pragma warning disable CS0618, CS0612, CS0162

namespace Acars.ApiClient
{
    using global::Acars.ApiClient.Dto;
    using global::Acars.ApiClient.Dto.Garmevex;
    using global::Acars.Models.Client;
    using global::Acars.Models.Remote;
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Collections.ObjectModel;
    using global::System.Collections.Concurrent;
    using global::System.Collections.Immutable;
    using global::System.Collections.Frozen;
    using global::System.Dynamic;
    using global::System.Text.Json.Serialization.Metadata;
    using global::System.Text.Json.Nodes;
    using global::System.Text.Json.Serialization;

    using global::Refit;
    using global::BRILEVIO.Utilities.Json.Converters;

    public sealed partial class ApiSerializationContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        private static JsonPropertyInfo[] MetaDtoPropInit(JsonSerializerOptions options)
        {
            var info = new JsonPropertyInfo[10];
            var valueCustomConverter = ExpandConverter(typeof(int), new NullToDefaultIntConverter(), options, true);
            var valueInfo0 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Acars.ApiClient.Dto.MetaDto),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<int>?)valueCustomConverter,
                Getter = static (obj) => ((global::Acars.ApiClient.Dto.MetaDto)obj).CurrentPage,
                Setter = static (obj, value) => ((global::Acars.ApiClient.Dto.MetaDto)obj).CurrentPage = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "CurrentPage",
                JsonPropertyName = "current_page",
                AttributeProviderFactory = () => typeof(global::Acars.ApiClient.Dto.MetaDto).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            info[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, valueInfo0);
            var valueInfo1 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Acars.ApiClient.Dto.MetaDto),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<int?>?)null,
                Getter = static (obj) => ((global::Acars.ApiClient.Dto.MetaDto)obj).From,
                Setter = static (obj, value) => ((global::Acars.ApiClient.Dto.MetaDto)obj).From = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "From",
                JsonPropertyName = "from",
                AttributeProviderFactory = () => typeof(global::Acars.ApiClient.Dto.MetaDto).GetProperty("From", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int?), global::System.Array.Empty<global::System.Type>(), null),
            };
            info[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, valueInfo1);
            var valueInfo2 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Acars.ApiClient.Dto.MetaDto),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<int?>?)null,
                Getter = static (obj) => ((global::Acars.ApiClient.Dto.MetaDto)obj).LastPage,
                Setter = static (obj, value) => ((global::Acars.ApiClient.Dto.MetaDto)obj).LastPage = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "LastPage",
                JsonPropertyName = "last_page",
                AttributeProviderFactory = () => typeof(global::Acars.ApiClient.Dto.MetaDto).GetProperty("LastPage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int?), global::System.Array.Empty<global::System.Type>(), null),
            };
            info[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, valueInfo2);
            var valueInfo3 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Acars.ApiClient.Dto.MetaDto),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>?)null,
                Getter = static (obj) => ((global::Acars.ApiClient.Dto.MetaDto)obj).Path,
                Setter = static (obj, value) => ((global::Acars.ApiClient.Dto.MetaDto)obj).Path = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Path",
                JsonPropertyName = "path",
                AttributeProviderFactory = () => typeof(global::Acars.ApiClient.Dto.MetaDto).GetProperty("Path", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            info[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, valueInfo3);
            info[3].IsGetNullable = false;
            info[3].IsSetNullable = false;
            var valueInfo4 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Acars.ApiClient.Dto.MetaDto),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<int?>?)null,
                Getter = static (obj) => ((global::Acars.ApiClient.Dto.MetaDto)obj).To,
                Setter = static (obj, value) => ((global::Acars.ApiClient.Dto.MetaDto)obj).To = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "To",
                JsonPropertyName = "to",
                AttributeProviderFactory = () => typeof(global::Acars.ApiClient.Dto.MetaDto).GetProperty("To", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int?), global::System.Array.Empty<global::System.Type>(), null),
            };
            info[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, valueInfo4);
            var valueInfo5 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Acars.ApiClient.Dto.MetaDto),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<int?>?)null,
                Getter = static (obj) => ((global::Acars.ApiClient.Dto.MetaDto)obj).Total,
                Setter = static (obj, value) => ((global::Acars.ApiClient.Dto.MetaDto)obj).Total = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Total",
                JsonPropertyName = "total",
                AttributeProviderFactory = () => typeof(global::Acars.ApiClient.Dto.MetaDto).GetProperty("Total", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int?), global::System.Array.Empty<global::System.Type>(), null),
            };
            info[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, valueInfo5);
            var valueInfo6 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Acars.ApiClient.Dto.MetaDto),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<int?>?)null,
                Getter = static (obj) => ((global::Acars.ApiClient.Dto.MetaDto)obj).PerPage,
                Setter = static (obj, value) => ((global::Acars.ApiClient.Dto.MetaDto)obj).PerPage = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "PerPage",
                JsonPropertyName = "per_page",
                AttributeProviderFactory = () => typeof(global::Acars.ApiClient.Dto.MetaDto).GetProperty("PerPage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int?), global::System.Array.Empty<global::System.Type>(), null),
            };
            info[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, valueInfo6);
            var valueInfo7 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Acars.ApiClient.Dto.MetaDto),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>?)null,
                Getter = null,
                Setter = null,
                IgnoreCondition = JsonIgnoreCondition.Always,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "NextPage",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Acars.ApiClient.Dto.MetaDto).GetProperty("NextPage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            info[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, valueInfo7);
            info[7].IsGetNullable = false;
            var valueInfo8 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Acars.ApiClient.Dto.MetaDto),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<bool>?)null,
                Getter = null,
                Setter = null,
                IgnoreCondition = JsonIgnoreCondition.Always,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "HasNextPage",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Acars.ApiClient.Dto.MetaDto).GetProperty("HasNextPage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            info[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, valueInfo8);
            var valueInfo9 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Acars.ApiClient.Dto.MetaDto),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<bool>?)null,
                Getter = null,
                Setter = null,
                IgnoreCondition = JsonIgnoreCondition.Always,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "HasPreviousPage",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Acars.ApiClient.Dto.MetaDto).GetProperty("HasPreviousPage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            info[9] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, valueInfo9);
            return info;
        }
        public JsonTypeInfo<GarmevexAirportDto> GarmevexAirportDto => _GarmevexAirportDto ?? (_GarmevexAirportDto = (JsonTypeInfo<GarmevexAirportDto>)Options.GetTypeInfo(typeof(GarmevexAirportDto)));
        private JsonTypeInfo<GarmevexAirportDto> Create_GarmevexAirportDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<GarmevexAirportDto>(options, out JsonTypeInfo<GarmevexAirportDto> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::Acars.ApiClient.Dto.Garmevex.GarmevexAirportDto>
                {
                    ObjectCreator = () => new global::Acars.ApiClient.Dto.Garmevex.GarmevexAirportDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => GarmevexAirportDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Acars.ApiClient.Dto.Garmevex.GarmevexAirportDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = null
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Acars.ApiClient.Dto.Garmevex.GarmevexAirportDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
