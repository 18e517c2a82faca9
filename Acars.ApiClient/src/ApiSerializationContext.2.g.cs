namespace Acars.ApiClient
{
    public sealed partial class ApiSerializationContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>>> DataContainerListFlight
        {
            get => _DataContainerListFlight ?? (_DataContainerListFlight = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>>>)Options.GetTypeInfo(typeof(global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>>)));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>>> Create_DataContainerListFlight(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>>> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>>(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => DataContainerListFlightPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>>).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = null
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>>>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] DataContainerListFlightPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>>),
                Converter = null,
                Getter = static obj => ((global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>>)obj).Data,
                Setter = static (obj, value) => ((global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>>)obj).Data = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Data",
                JsonPropertyName = "data",
                AttributeProviderFactory = static () => typeof(global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>>).GetProperty("Data", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>>(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Acars.ApiClient.Dto.MetaDto>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>>),
                Converter = null,
                Getter = static obj => ((global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>>)obj).MetaDto,
                Setter = static (obj, value) => ((global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>>)obj).MetaDto = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MetaDto",
                JsonPropertyName = "meta",
                AttributeProviderFactory = static () => typeof(global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>>).GetProperty("MetaDto", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::Acars.ApiClient.Dto.MetaDto), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Acars.ApiClient.Dto.MetaDto>(options, info1);

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>>),
                Converter = null,
                Getter = static obj => ((global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>>)obj).NextPage,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "NextPage",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>>).GetProperty("NextPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
            properties[2].IsGetNullable = false;

            return properties;
        }

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.News>>> DataContainerListNews
        {
            get => _DataContainerListNews ?? (_DataContainerListNews = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.News>>>)Options.GetTypeInfo(typeof(global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.News>>)));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.News>>> Create_DataContainerListNews(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.News>>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.News>>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.News>>> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.News>>(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => DataContainerListNewsPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.News>>).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = null
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.News>>>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] DataContainerListNewsPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Acars.Models.Remote.News>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.News>>),
                Converter = null,
                Getter = static obj => ((global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.News>>)obj).Data,
                Setter = static (obj, value) => ((global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.News>>)obj).Data = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Data",
                JsonPropertyName = "data",
                AttributeProviderFactory = static () => typeof(global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.News>>).GetProperty("Data", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.Collections.Generic.List<global::Acars.Models.Remote.News>), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::Acars.Models.Remote.News>>(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Acars.ApiClient.Dto.MetaDto>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.News>>),
                Converter = null,
                Getter = static obj => ((global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.News>>)obj).MetaDto,
                Setter = static (obj, value) => ((global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.News>>)obj).MetaDto = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MetaDto",
                JsonPropertyName = "meta",
                AttributeProviderFactory = static () => typeof(global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.News>>).GetProperty("MetaDto", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::Acars.ApiClient.Dto.MetaDto), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Acars.ApiClient.Dto.MetaDto>(options, info1);

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.News>>),
                Converter = null,
                Getter = static obj => ((global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.News>>)obj).NextPage,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "NextPage",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.News>>).GetProperty("NextPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
            properties[2].IsGetNullable = false;

            return properties;
        }

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.RemotePirep>>> DataContainerListRemotePirep
        {
            get => _DataContainerListRemotePirep ?? (_DataContainerListRemotePirep = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.RemotePirep>>>)Options.GetTypeInfo(typeof(global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.RemotePirep>>)));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.RemotePirep>>> Create_DataContainerListRemotePirep(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.RemotePirep>>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.RemotePirep>>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.RemotePirep>>> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.RemotePirep>>(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => DataContainerListRemotePirepPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.RemotePirep>>).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = null
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.RemotePirep>>>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
