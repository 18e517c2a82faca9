using Acars.ApiClient.Dto;
using Acars.ApiClient.Dto.Garmevex;
using Acars.Models.Client;
using Acars.Models.Client.Enums;
using Acars.Models.Remote;
using Acars.Models.Remote.Enums;
using NuGet.Versioning;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Acars.ApiClient
{
    [JsonSourceGenerationOptions(WriteIndented = false, GenerationMode = JsonSourceGenerationMode.Metadata, PropertyNameCaseInsensitive = true, PropertyNamingPolicy = JsonKnownNamingPolicy.SnakeCaseLower, DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull, NumberHandling = JsonNumberHandling.AllowReadingFromString | JsonNumberHandling.AllowNamedFloatingPointLiterals, ReadCommentHandling = JsonCommentHandling.Skip, ReferenceHandler = JsonKnownReferenceHandler.IgnoreCycles, Converters = new Type[] { typeof(global::Refit.ObjectToInferredTypesConverter), typeof(global::BRILEVIO.Utilities.Json.Converters.InfinityToZeroConverter), typeof(global::BRILEVIO.Utilities.Json.Converters.NullToDefaultDoubleConverter), typeof(global::BRILEVIO.Utilities.Json.Converters.NullToDefaultIntConverter), typeof(global::BRILEVIO.Utilities.Json.Converters.NullToDefaultStringConverter), typeof(global::BRILEVIO.Utilities.Json.Converters.UnitsNetJsonConverterFactory) })]
    [JsonSerializable(typeof(AcarsDto))]
    [JsonSerializable(typeof(AcarsLogDto))]
    [JsonSerializable(typeof(AcarsPositionsDto))]
    [JsonSerializable(typeof(Acars.Models.Remote.AirlineConfig))]
    [JsonSerializable(typeof(ErrorDto))]
    [JsonSerializable(typeof(FareDto))]
    [JsonSerializable(typeof(FlightListDto))]
    [JsonSerializable(typeof(FlightPlanDto))]
    [JsonSerializable(typeof(FlightQueryDto))]
    [JsonSerializable(typeof(Links))]
    [JsonSerializable(typeof(MessageDto))]
    [JsonSerializable(typeof(MetaDto))]
    [JsonSerializable(typeof(PirepDto))]
    [JsonSerializable(typeof(PirepFieldResponseDto))]
    [JsonSerializable(typeof(PirepFieldsDto))]
    [JsonSerializable(typeof(PirepUpdate))]
    [JsonSerializable(typeof(UserBidsDto))]
    [JsonSerializable(typeof(DataContainer<List<Acars.Models.Remote.News>>))]
    [JsonSerializable(typeof(DataContainer<Acars.Models.Remote.User>))]
    [JsonSerializable(typeof(DataContainer<Acars.Models.Remote.UserBidDto>))]
    [JsonSerializable(typeof(DataContainer<GarmevexAirportDto>))]
    [JsonSerializable(typeof(DataContainer<List<Acars.Models.Client.Airline>>))]
    [JsonSerializable(typeof(DataContainer<Acars.Models.Client.Flight>))]
    [JsonSerializable(typeof(DataContainer<List<Acars.Models.Client.Flight>>))]
    [JsonSerializable(typeof(DataContainer<List<Acars.Models.Remote.RemotePirep>>))]
    [JsonSerializable(typeof(DataContainer<Acars.Models.Remote.RemotePirep>))]
    [GeneratedCode("System.Text.Json.SourceGeneration", "10.0.14.42308")]
    public sealed partial class ApiSerializationContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        private JsonTypeInfo<AcarsDto[]> _AcarsDtoArray;
        private JsonTypeInfo<AcarsLogDto> _AcarsLogDto;
        private JsonTypeInfo<AcarsPositionsDto> _AcarsPositionsDto;
        private JsonTypeInfo<DataContainer<GarmevexAirportDto>> _DataContainerGarmevexAirportDto;
        private JsonTypeInfo<DataContainer<Acars.Models.Client.Flight>> _DataContainerFlight;
        private JsonTypeInfo<DataContainer<Acars.Models.Remote.RemotePirep>> _DataContainerRemotePirep;
        private JsonTypeInfo<DataContainer<Acars.Models.Remote.User>> _DataContainerUser;
        private JsonTypeInfo<DataContainer<Acars.Models.Remote.UserBidDto>> _DataContainerUserBidDto;
        private JsonTypeInfo<DataContainer<List<Acars.Models.Client.Airline>>> _DataContainerListAirline;
        private JsonTypeInfo<DataContainer<List<Acars.Models.Client.Flight>>> _DataContainerListFlight;
        private JsonTypeInfo<DataContainer<List<Acars.Models.Remote.News>>> _DataContainerListNews;
        private JsonTypeInfo<DataContainer<List<Acars.Models.Remote.RemotePirep>>> _DataContainerListRemotePirep;
        private JsonTypeInfo<ErrorDto> _ErrorDto;
        private JsonTypeInfo<FareDto> _FareDto;
        private JsonTypeInfo<FlightListDto> _FlightListDto;
        private JsonTypeInfo<FlightPlanDto> _FlightPlanDto;
        private JsonTypeInfo<FlightQueryDto> _FlightQueryDto;
        private JsonTypeInfo<InnerErrorDto> _InnerErrorDto;
        private JsonTypeInfo<Links> _Links;
        private JsonTypeInfo<MessageDto> _MessageDto;
        private JsonTypeInfo<MetaDto> _MetaDto;
        private JsonTypeInfo<GarmevexAirportDto> _GarmevexAirportDto;
        private JsonTypeInfo<PirepDto> _PirepDto;
        private JsonTypeInfo<PirepFieldResponseDto> _PirepFieldResponseDto;
        private JsonTypeInfo<PirepFieldsDto> _PirepFieldsDto;
        private JsonTypeInfo<PirepUpdate> _PirepUpdate;
        private JsonTypeInfo<UserBidsDto> _UserBidsDto;
        private JsonTypeInfo<Acars.Models.Client.Aircraft> _Aircraft;
        private JsonTypeInfo<Acars.Models.Client.AircraftCollection> _AircraftCollection;
        private JsonTypeInfo<Acars.Models.Client.Airline> _Airline;
        private JsonTypeInfo<Acars.Models.Client.DistanceDto> _DistanceDto;
        private JsonTypeInfo<Acars.Models.Client.Enums.FareType> _FareType;
        private JsonTypeInfo<Acars.Models.Client.Fare> _Fare;
        private JsonTypeInfo<Acars.Models.Client.FareCollection> _FareCollection;
        private JsonTypeInfo<Acars.Models.Client.Flight> _Flight;
        private JsonTypeInfo<Acars.Models.Client.PirepField> _PirepField;
        private JsonTypeInfo<Acars.Models.Client.PirepFieldCollection> _PirepFieldCollection;
        private JsonTypeInfo<Acars.Models.Client.RoutePoint> _RoutePoint;
        private JsonTypeInfo<Acars.Models.Client.SimBrief> _SimBrief;
        private JsonTypeInfo<Acars.Models.Client.Subfleet> _Subfleet;
        private JsonTypeInfo<Acars.Models.Client.SubfleetCollection> _SubfleetCollection;
        private JsonTypeInfo<Acars.Models.Remote.AirlineConfig> _AirlineConfig;
        private JsonTypeInfo<Acars.Models.Remote.Enums.PirepStatus> _PirepStatus;
        private JsonTypeInfo<Acars.Models.Remote.News> _News;
        private JsonTypeInfo<Acars.Models.Remote.Rank> _Rank;
        private JsonTypeInfo<Acars.Models.Remote.RemoteAcars> _RemoteAcars;
        private JsonTypeInfo<Acars.Models.Remote.RemotePirep> _RemotePirep;
        private JsonTypeInfo<Acars.Models.Remote.Rule> _Rule;
        private JsonTypeInfo<Acars.Models.Remote.RuleCollection> _RuleCollection;
        private JsonTypeInfo<Acars.Models.Remote.UnitsDto> _UnitsDto;
        private JsonTypeInfo<Acars.Models.Remote.User> _User;
        private JsonTypeInfo<Acars.Models.Remote.UserBidDto> _UserBidDto;
        private JsonTypeInfo<SemanticVersion> _SemanticVersion;
        private JsonTypeInfo<Dictionary<string, string>> _DictionaryStringString;
        private JsonTypeInfo<IEnumerable<string>> _IEnumerableString;
        private JsonTypeInfo<List<FareDto>> _ListFareDto;
        private JsonTypeInfo<List<Acars.Models.Client.Airline>> _ListAirline;
        private JsonTypeInfo<List<Acars.Models.Client.Flight>> _ListFlight;
        private JsonTypeInfo<List<Acars.Models.Client.RoutePoint>> _ListRoutePoint;
        private JsonTypeInfo<List<Acars.Models.Client.Subfleet>> _ListSubfleet;
        private JsonTypeInfo<List<Acars.Models.Remote.News>> _ListNews;
        private JsonTypeInfo<List<Acars.Models.Remote.RemotePirep>> _ListRemotePirep;
        private JsonTypeInfo<List<Acars.Models.Remote.UserBidDto>> _ListUserBidDto;
        private JsonTypeInfo<DateTime> _DateTime;
        private JsonTypeInfo<HttpStatusCode> _HttpStatusCode;
        private JsonTypeInfo<int> _Int32;
        private JsonTypeInfo<int?> _NullableInt32;
        private JsonTypeInfo<string> _String;
        private JsonTypeInfo<uint> _UInt32;

        private const BindingFlags InstanceMemberBindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Defines a source generated <see cref="global::System.Text.Json.Serialization.JsonConverter"/> for <see cref="bool"/>.
        /// </summary>
        public JsonTypeInfo<bool> Boolean { get => field ?? (field = (JsonTypeInfo<bool>)Options.GetTypeInfo(typeof(bool))); }

        private JsonTypeInfo<bool> Create_Boolean(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<bool>(options, out JsonTypeInfo<bool> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<bool>(options, JsonMetadataServices.BooleanConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines a source generated <see cref="global::System.Text.Json.Serialization.JsonConverter"/> for <see cref="Nullable{Boolean}"/>.
        /// </summary>
        public JsonTypeInfo<bool?> NullableBoolean { get => field ?? (field = (JsonTypeInfo<bool?>)Options.GetTypeInfo(typeof(bool?))); }

        private JsonTypeInfo<bool?> Create_NullableBoolean(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<bool?>(options, out JsonTypeInfo<bool?> jsonTypeInfo))
            {
                JsonConverter<bool?> valueConverter = JsonMetadataServices.GetNullableConverter<bool>(options);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<bool?>(options, valueConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines a source generated <see cref="global::System.Text.Json.Serialization.JsonConverter"/> for <see cref="double"/>.
        /// </summary>
        public JsonTypeInfo<double> Double { get => field ?? (field = (JsonTypeInfo<double>)Options.GetTypeInfo(typeof(double))); }

        private JsonTypeInfo<double> Create_Double(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<double>(options, out JsonTypeInfo<double> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<double>(options, JsonMetadataServices.DoubleConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines a source generated <see cref="global::System.Text.Json.Serialization.JsonConverter"/> for <see cref="float"/>.
        /// </summary>
        public JsonTypeInfo<float> Single { get => field ?? (field = (JsonTypeInfo<float>)Options.GetTypeInfo(typeof(float))); }

        private JsonTypeInfo<float> Create_Single(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<float>(options, out JsonTypeInfo<float> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<float>(options, JsonMetadataServices.SingleConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines a source generated <see cref="global::System.Text.Json.Serialization.JsonConverter"/> for <see cref="AcarsDto"/>.
        /// </summary>
        public JsonTypeInfo<AcarsDto> AcarsDto { get => field ?? (field = (JsonTypeInfo<AcarsDto>)Options.GetTypeInfo(typeof(AcarsDto))); }

        private JsonTypeInfo<AcarsDto> Create_AcarsDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<AcarsDto>(options, out JsonTypeInfo<AcarsDto> jsonTypeInfo))
            {
                JsonObjectInfoValues<AcarsDto> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Acars.ApiClient.Dto.AcarsDto(),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Acars.ApiClient.Dto.AcarsDto).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, [], null),
                    PropertyMetadataInitializer = _ => AcarsDtoPropInit(options),
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<AcarsDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
