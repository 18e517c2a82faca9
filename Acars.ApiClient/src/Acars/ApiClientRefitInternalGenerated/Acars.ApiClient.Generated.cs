namespace Acars.ApiClientRefitInternalGenerated
{
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Constructor | global::System.AttributeTargets.Method | global::System.AttributeTargets.Property | global::System.AttributeTargets.Field | global::System.AttributeTargets.Event | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Delegate)]
#if PUBLIC_APICLIENTREFITINTERNAL
    public
#endif
    sealed class PreserveAttribute : global::System.Attribute
    {
        //
        // Summary:
        //     Whether to preserve all members of the decorated elements.
        public bool AllMembers;
        //
        // Summary:
        //     If true, the decorated elements (and its members according to Overload:Acars.ApiClientRefitInternalGenerated.PreserveAttribute.AllMembers)
        //     are preserved if referenced, otherwise always.
        public bool Conditional;

        //
        // Summary:
        //     Initializes a new instance of the Acars.ApiClientRefitInternalGenerated.PreserveAttribute
        //     class.
        public PreserveAttribute() : base()
        {
        }
    }
}
namespace OneOf
{
    [global::System.AttributeUsage(global::System.AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
#if PUBLIC_ONEOF
    public
#endif
    sealed class GenerateOneOfAttribute : global::System.Attribute
    {
        public GenerateOneOfAttribute() : base()
        {
        }
    }
}namespace Refit.Implementation
{
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage, global::System.Reflection.Obfuscation(Exclude = true), global::System.Diagnostics.DebuggerNonUserCode]
    [global::Acars.ApiClientRefitInternalGenerated.Preserve]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal static class Generated
    {
        [global::System.Runtime.CompilerServices.ModuleInitializer]
        [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.All, typeof(Generated))]
        public static void Initialize() { }
        /// <summary>Implementation for <see cref="Acars.ApiClient.Clients.IGarmevexClient" />.</summary>
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage, global::System.Reflection.Obfuscation(Exclude = true), global::System.Diagnostics.DebuggerNonUserCode]
        [global::Acars.ApiClientRefitInternalGenerated.Preserve]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class AcarsApiClientClientsIGarmevexClient : global::Acars.ApiClient.Clients.IGarmevexClient
        {
            /// <inheritdoc />
            public global::System.Net.Http.HttpClient Client { get; }
            private readonly global::Refit.IRequestBuilder requestBuilder;
            /// <summary>Initializes a new instance of the <see cref="AcarsApiClientClientsIGarmevexClient"/> class.</summary>
            /// <param name="client">The client.</param>
            /// <param name="requestBuilder">The request builder.</param>
            public AcarsApiClientClientsIGarmevexClient(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.News>>>> GetNews(global::Acars.ApiClient.Clients.PaginationParams pagination, global::Acars.Configuration.Profile profile)
            {
                object[] arguments = [pagination, profile];
                global::System.Type[] typeParameters = [typeof (global::Acars.ApiClient.Clients.PaginationParams), typeof (global::Acars.Configuration.Profile)];
                return await ((global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.News>>>>)requestBuilder.BuildRestResultFuncForMethod(nameof(GetNews), typeParameters, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.DataContainer<global::Acars.Models.Remote.User>>> GetUser(global::Acars.Configuration.Profile profile)
            {
                object[] arguments = [profile];
                global::System.Type[] typeParameters = [typeof (global::Acars.Configuration.Profile)];
                return await ((global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.DataContainer<global::Acars.Models.Remote.User>>>)requestBuilder.BuildRestResultFuncForMethod(nameof(GetUser), typeParameters, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.DataContainer<global::Acars.Models.Remote.User>>> GetUserWithSubfleets(global::Acars.Configuration.Profile profile)
            {
                object[] arguments = [profile];
                global::System.Type[] typeParameters = [typeof (global::Acars.Configuration.Profile)];
                return await ((global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.DataContainer<global::Acars.Models.Remote.User>>>)requestBuilder.BuildRestResultFuncForMethod(nameof(GetUserWithSubfleets), typeParameters, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.UserBidsDto>> GetUserBids(global::Acars.ApiClient.Dto.FlightQueryDto query, global::Acars.Configuration.Profile profile)
            {
                object[] arguments = [query, profile];
                global::System.Type[] typeParameters = [typeof (global::Acars.ApiClient.Dto.FlightQueryDto), typeof (global::Acars.Configuration.Profile)];
                return await ((global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.UserBidsDto>>)requestBuilder.BuildRestResultFuncForMethod(nameof(GetUserBids), typeParameters, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.DataContainer<global::Acars.Models.Remote.UserBidDto>>> GetBid(string bidId, global::Acars.Configuration.Profile profile)
            {
                object[] arguments = [bidId, profile];
                global::System.Type[] typeParameters = [typeof (string), typeof (global::Acars.Configuration.Profile)];
                return await ((global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.DataContainer<global::Acars.Models.Remote.UserBidDto>>>)requestBuilder.BuildRestResultFuncForMethod(nameof(GetBid), typeParameters, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.DataContainer<global::Acars.ApiClient.Dto.Garmevex.GarmevexAirportDto>>> GetAirport(string id, global::Acars.Configuration.Profile profile)
            {
                object[] arguments = [id, profile];
                global::System.Type[] typeParameters = [typeof (string), typeof (global::Acars.Configuration.Profile)];
                return await ((global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.DataContainer<global::Acars.ApiClient.Dto.Garmevex.GarmevexAirportDto>>>)requestBuilder.BuildRestResultFuncForMethod(nameof(GetAirport), typeParameters, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Client.Airline>>>> GetAirlines(global::Acars.ApiClient.Clients.PaginationParams pagination, global::Acars.Configuration.Profile profile)
            {
                object[] arguments = [pagination, profile];
                global::System.Type[] typeParameters = [typeof (global::Acars.ApiClient.Clients.PaginationParams), typeof (global::Acars.Configuration.Profile)];
                return await ((global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Client.Airline>>>>)requestBuilder.BuildRestResultFuncForMethod(nameof(GetAirlines), typeParameters, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.Models.Remote.AirlineConfig>> GetAirlineConfig(global::Acars.Configuration.Profile profile)
            {
                object[] arguments = [profile];
                global::System.Type[] typeParameters = [typeof (global::Acars.Configuration.Profile)];
                return await ((global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.Models.Remote.AirlineConfig>>)requestBuilder.BuildRestResultFuncForMethod(nameof(GetAirlineConfig), typeParameters, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.Dictionary<string, string>>> GetStatus(global::Acars.Configuration.Profile profile)
            {
                object[] arguments = [profile];
                global::System.Type[] typeParameters = [typeof (global::Acars.Configuration.Profile)];
                return await ((global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Collections.Generic.Dictionary<string, string>>>)requestBuilder.BuildRestResultFuncForMethod(nameof(GetStatus), typeParameters, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.DataContainer<global::Acars.Models.Client.Flight>>> GetFlight(string flightId, global::Acars.Configuration.Profile profile)
            {
                object[] arguments = [flightId, profile];
                global::System.Type[] typeParameters = [typeof (string), typeof (global::Acars.Configuration.Profile)];
                return await ((global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.DataContainer<global::Acars.Models.Client.Flight>>>)requestBuilder.BuildRestResultFuncForMethod(nameof(GetFlight), typeParameters, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>>>> GetFlightFromSearch(string flight_id, global::Acars.Configuration.Profile profile)
            {
                object[] arguments = [flight_id, profile];
                global::System.Type[] typeParameters = [typeof (string), typeof (global::Acars.Configuration.Profile)];
                return await ((global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>>>>)requestBuilder.BuildRestResultFuncForMethod(nameof(GetFlightFromSearch), typeParameters, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>>>> GetFlightsFromAcarsApi(global::Acars.ApiClient.Dto.FlightQueryDto query, global::Acars.Configuration.Profile profile)
            {
                object[] arguments = [query, profile];
                global::System.Type[] typeParameters = [typeof (global::Acars.ApiClient.Dto.FlightQueryDto), typeof (global::Acars.Configuration.Profile)];
                return await ((global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>>>>)requestBuilder.BuildRestResultFuncForMethod(nameof(GetFlightsFromAcarsApi), typeParameters, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>>>> GetFlights(global::Acars.ApiClient.Dto.FlightQueryDto query, global::Acars.Configuration.Profile profile)
            {
                object[] arguments = [query, profile];
                global::System.Type[] typeParameters = [typeof (global::Acars.ApiClient.Dto.FlightQueryDto), typeof (global::Acars.Configuration.Profile)];
                return await ((global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Client.Flight>>>>)requestBuilder.BuildRestResultFuncForMethod(nameof(GetFlights), typeParameters, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.RemotePirep>>>> GetRemoteFlights(global::Acars.Configuration.Profile profile)
            {
                object[] arguments = [profile];
                global::System.Type[] typeParameters = [typeof (global::Acars.Configuration.Profile)];
                return await ((global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.DataContainer<global::System.Collections.Generic.List<global::Acars.Models.Remote.RemotePirep>>>>)requestBuilder.BuildRestResultFuncForMethod(nameof(GetRemoteFlights), typeParameters, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Net.Http.HttpContent>> GetSimbrief(string simBriefId, global::Acars.Configuration.Profile profile)
            {
                object[] arguments = [simBriefId, profile];
                global::System.Type[] typeParameters = [typeof (string), typeof (global::Acars.Configuration.Profile)];
                return await ((global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::System.Net.Http.HttpContent>>)requestBuilder.BuildRestResultFuncForMethod(nameof(GetSimbrief), typeParameters, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.DataContainer<global::Acars.Models.Remote.RemotePirep>>> GetPirep(global::Acars.Models.Keys.PirepId remoteId, global::Acars.Configuration.Profile profile)
            {
                object[] arguments = [remoteId, profile];
                global::System.Type[] typeParameters = [typeof (global::Acars.Models.Keys.PirepId), typeof (global::Acars.Configuration.Profile)];
                return await ((global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.DataContainer<global::Acars.Models.Remote.RemotePirep>>>)requestBuilder.BuildRestResultFuncForMethod(nameof(GetPirep), typeParameters, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.DataContainer<global::Acars.Models.Remote.RemotePirep>>> Prefile(global::Acars.ApiClient.Dto.PirepDto pirep, global::Acars.Configuration.Profile profile)
            {
                object[] arguments = [pirep, profile];
                global::System.Type[] typeParameters = [typeof (global::Acars.ApiClient.Dto.PirepDto), typeof (global::Acars.Configuration.Profile)];
                return await ((global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.DataContainer<global::Acars.Models.Remote.RemotePirep>>>)requestBuilder.BuildRestResultFuncForMethod(nameof(Prefile), typeParameters, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Refit.IApiResponse> UpdatePirep(global::Acars.Models.Keys.PirepId remoteId, global::Acars.ApiClient.Dto.PirepDto pirep, global::Acars.Configuration.Profile profile)
            {
                object[] arguments = [remoteId, pirep, profile];
                global::System.Type[] typeParameters = [typeof (global::Acars.Models.Keys.PirepId), typeof (global::Acars.ApiClient.Dto.PirepDto), typeof (global::Acars.Configuration.Profile)];
                return await ((global::System.Threading.Tasks.Task<global::Refit.IApiResponse>)requestBuilder.BuildRestResultFuncForMethod(nameof(UpdatePirep), typeParameters, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Refit.IApiResponse> UpdatePositions(global::Acars.Models.Keys.PirepId remoteId, global::Acars.ApiClient.Dto.AcarsPositionsDto positions, global::Acars.Configuration.Profile profile)
            {
                object[] arguments = [remoteId, positions, profile];
                global::System.Type[] typeParameters = [typeof (global::Acars.Models.Keys.PirepId), typeof (global::Acars.ApiClient.Dto.AcarsPositionsDto), typeof (global::Acars.Configuration.Profile)];
                return await ((global::System.Threading.Tasks.Task<global::Refit.IApiResponse>)requestBuilder.BuildRestResultFuncForMethod(nameof(UpdatePositions), typeParameters, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Refit.IApiResponse> UpdateLogs(global::Acars.Models.Keys.PirepId remoteId, global::Acars.ApiClient.Dto.AcarsLogDto positions, global::Acars.Configuration.Profile profile)
            {
                object[] arguments = [remoteId, positions, profile];
                global::System.Type[] typeParameters = [typeof (global::Acars.Models.Keys.PirepId), typeof (global::Acars.ApiClient.Dto.AcarsLogDto), typeof (global::Acars.Configuration.Profile)];
                return await ((global::System.Threading.Tasks.Task<global::Refit.IApiResponse>)requestBuilder.BuildRestResultFuncForMethod(nameof(UpdateLogs), typeParameters, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.PirepFieldResponseDto>> UpdateFields(global::Acars.Models.Keys.PirepId remoteId, global::Acars.ApiClient.Dto.PirepFieldsDto fields, global::Acars.Configuration.Profile profile)
            {
                object[] arguments = [remoteId, fields, profile];
                global::System.Type[] typeParameters = [typeof (global::Acars.Models.Keys.PirepId), typeof (global::Acars.ApiClient.Dto.PirepFieldsDto), typeof (global::Acars.Configuration.Profile)];
                return await ((global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.PirepFieldResponseDto>>)requestBuilder.BuildRestResultFuncForMethod(nameof(UpdateFields), typeParameters, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.MessageDto>> UpdateFlightPlan(global::Acars.Models.Keys.PirepId remoteId, global::Acars.ApiClient.Dto.FlightPlanDto flightPlan, global::Acars.Configuration.Profile profile)
            {
                object[] arguments = [remoteId, flightPlan, profile];
                global::System.Type[] typeParameters = [typeof (global::Acars.Models.Keys.PirepId), typeof (global::Acars.ApiClient.Dto.FlightPlanDto), typeof (global::Acars.Configuration.Profile)];
                return await ((global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.MessageDto>>)requestBuilder.BuildRestResultFuncForMethod(nameof(UpdateFlightPlan), typeParameters, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Refit.IApiResponse> FilePirep(global::Acars.Models.Keys.PirepId remoteId, global::Acars.ApiClient.Dto.PirepDto pirep, global::Acars.Configuration.Profile profile)
            {
                object[] arguments = [remoteId, pirep, profile];
                global::System.Type[] typeParameters = [typeof (global::Acars.Models.Keys.PirepId), typeof (global::Acars.ApiClient.Dto.PirepDto), typeof (global::Acars.Configuration.Profile)];
                return await ((global::System.Threading.Tasks.Task<global::Refit.IApiResponse>)requestBuilder.BuildRestResultFuncForMethod(nameof(FilePirep), typeParameters, null)(Client, arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Refit.IApiResponse> CancelPirep(global::Acars.Models.Keys.PirepId remoteId, global::Acars.Configuration.Profile profile)
            {
                object[] arguments = [remoteId, profile];
                global::System.Type[] typeParameters = [typeof (global::Acars.Models.Keys.PirepId), typeof (global::Acars.Configuration.Profile)];
                return await ((global::System.Threading.Tasks.Task<global::Refit.IApiResponse>)requestBuilder.BuildRestResultFuncForMethod(nameof(CancelPirep), typeParameters, null)(Client, arguments)).ConfigureAwait(false);
            }
        }

        /// <summary>Implementation for <see cref="Acars.ApiClient.Clients.ISimbriefClient" />.</summary>
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage, global::System.Reflection.Obfuscation(Exclude = true), global::System.Diagnostics.DebuggerNonUserCode]
        [global::Acars.ApiClientRefitInternalGenerated.Preserve]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class AcarsApiClientClientsISimbriefClient : global::Acars.ApiClient.Clients.ISimbriefClient
        {
            /// <inheritdoc />
            public global::System.Net.Http.HttpClient Client { get; }
            private readonly global::Refit.IRequestBuilder requestBuilder;
            /// <summary>Initializes a new instance of the <see cref="AcarsApiClientClientsISimbriefClient"/> class.</summary>
            /// <param name="client">The client.</param>
            /// <param name="requestBuilder">The request builder.</param>
            public AcarsApiClientClientsISimbriefClient(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Refit.IApiResponse<string>> GetLatestOfp(string username)
            {
                object[] arguments = [username];
                global::System.Type[] typeParameters = [typeof (string)];
                return await ((global::System.Threading.Tasks.Task<global::Refit.IApiResponse<string>>)requestBuilder.BuildRestResultFuncForMethod(nameof(GetLatestOfp), typeParameters, null)(Client, arguments)).ConfigureAwait(false);
            }
        }

        /// <summary>Implementation for <see cref="Acars.ApiClient.Clients.ITelsaTraClient" />.</summary>
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage, global::System.Reflection.Obfuscation(Exclude = true), global::System.Diagnostics.DebuggerNonUserCode]
        [global::Acars.ApiClientRefitInternalGenerated.Preserve]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class AcarsApiClientClientsITelsaTraClient : global::Acars.ApiClient.Clients.ITelsaTraClient
        {
            /// <inheritdoc />
            public global::System.Net.Http.HttpClient Client { get; }
            private readonly global::Refit.IRequestBuilder requestBuilder;
            /// <summary>Initializes a new instance of the <see cref="AcarsApiClientClientsITelsaTraClient"/> class.</summary>
            /// <param name="client">The client.</param>
            /// <param name="requestBuilder">The request builder.</param>
            public AcarsApiClientClientsITelsaTraClient(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.TelsaTra.VCAirportDto>> GetAirport(string icaoOrIata)
            {
                object[] arguments = [icaoOrIata];
                global::System.Type[] typeParameters = [typeof (string)];
                return await ((global::System.Threading.Tasks.Task<global::Refit.IApiResponse<global::Acars.ApiClient.Dto.TelsaTra.VCAirportDto>>)requestBuilder.BuildRestResultFuncForMethod(nameof(GetAirport), typeParameters, null)(Client, arguments)).ConfigureAwait(false);
            }
        }
    }
}
