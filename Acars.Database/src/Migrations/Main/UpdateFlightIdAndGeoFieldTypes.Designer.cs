using System;
using Acars.Database.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using NetTopologySuite.Geometries;

#nullable disable

namespace Acars.Database.Migrations.Main
{
    partial class UpdateFlightIdAndGeoFieldTypes
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "10.0.3");

            modelBuilder.Entity("Acars.Models.Client.AcarsTelemetryPoint", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    b.Property<string>("AcarsData")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("acars_data");

                    b.Property<DateTimeOffset>("CreatedAt")
                        .HasColumnType("TEXT")
                        .HasColumnName("created_at");

                    b.Property<double>("Distance")
                        .HasColumnType("REAL")
                        .HasColumnName("distance");

                    b.Property<string>("ExportId")
                        .IsRequired()
                        .HasMaxLength(36)
                        .HasColumnType("TEXT")
                        .HasColumnName("export_id");

                    b.Property<bool>("Exported")
                        .HasColumnType("INTEGER")
                        .HasColumnName("exported");

                    b.Property<DateTimeOffset>("ExportedAt")
                        .HasColumnType("TEXT")
                        .HasColumnName("exported_at");

                    b.Property<string>("Log")
                        .HasMaxLength(255)
                        .HasColumnType("TEXT")
                        .HasColumnName("log");

                    b.Property<int>("LogSubtype")
                        .HasColumnType("INTEGER")
                        .HasColumnName("log_subtype");

                    b.Property<int>("LogType")
                        .HasColumnType("INTEGER")
                        .HasColumnName("log_type");

                    b.Property<int>("Order")
                        .HasColumnType("INTEGER")
                        .HasColumnName("order");

                    b.Property<string>("Phase")
                        .IsRequired()
                        .HasMaxLength(36)
                        .HasColumnType("TEXT")
                        .HasColumnName("phase");

                    b.Property<int>("PirepId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("pirep_id");

                    b.Property<bool>("ShouldExport")
                        .HasColumnType("INTEGER")
                        .HasColumnName("should_export");

                    b.Property<int>("State")
                        .HasColumnType("INTEGER")
                        .HasColumnName("state");

                    b.HasKey("Id")
                        .HasName("pk_acars");

                    b.HasIndex("PirepId")
                        .HasDatabaseName("ix_acars_pirep_id");

                    b.ToTable("acars", (string)null);
                });

            modelBuilder.Entity("Acars.Models.Client.Aircraft", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    b.Property<string>("DropdownAircraftName")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("dropdown_aircraft_name");

                    b.Property<int?>("FlightId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("flight_id");

                    b.Property<string>("Icao")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("icao")
                        .HasJsonPropertyName("icao");

                    b.Property<string>("Ident")
                        .IsRequired()
                        .HasMaxLength(25)
                        .HasColumnType("TEXT")
                        .HasColumnName("ident")
                        .HasJsonPropertyName("ident");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(25)
                        .HasColumnType("TEXT")
                        .HasColumnName("name")
                        .HasJsonPropertyName("name");

                    b.Property<string>("Registration")
                        .IsRequired()
                        .HasMaxLength(25)
                        .HasColumnType("TEXT")
                        .HasColumnName("registration")
                        .HasJsonPropertyName("registration");

                    b.Property<int>("RemoteId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("remote_id")
                        .HasJsonPropertyName("id");

                    b.Property<string>("Status")
                        .IsRequired()
                        .HasMaxLength(25)
                        .HasColumnType("TEXT")
                        .HasColumnName("status")
                        .HasJsonPropertyName("status");

                    b.Property<string>("SubfleetName")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("subfleet_name");

                    b.Property<string>("Type")
                        .IsRequired()
                        .HasMaxLength(25)
                        .HasColumnType("TEXT")
                        .HasColumnName("type")
                        .HasJsonPropertyName("type");

                    b.HasKey("Id")
                        .HasName("pk_aircraft");

                    b.HasIndex("FlightId")
                        .HasDatabaseName("ix_aircraft_flight_id");

                    b.ToTable("aircraft", (string)null);
                });

            modelBuilder.Entity("Acars.Models.Client.Airline", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    b.Property<string>("IATA")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("iata")
                        .HasJsonPropertyName("iata");

                    b.Property<string>("ICAO")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("icao")
                        .HasJsonPropertyName("icao");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("name")
                        .HasJsonPropertyName("name");

                    b.Property<int>("RemoteId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("remote_id")
                        .HasJsonPropertyName("id");

                    b.HasKey("Id")
                        .HasName("pk_airlines");

                    b.ToTable("airlines", (string)null);
                });

            modelBuilder.Entity("Acars.Models.Client.Fare", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    b.Property<int>("Capacity")
                        .HasColumnType("INTEGER")
                        .HasColumnName("capacity")
                        .HasJsonPropertyName("capacity");

                    b.Property<string>("Code")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("code")
                        .HasJsonPropertyName("code");

                    b.Property<int>("Count")
                        .HasColumnType("INTEGER")
                        .HasColumnName("count")
                        .HasJsonPropertyName("count");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("name")
                        .HasJsonPropertyName("name");

                    b.Property<string>("Notes")
                        .IsRequired()
                        .HasMaxLength(1000)
                        .HasColumnType("TEXT")
                        .HasColumnName("notes")
                        .HasJsonPropertyName("notes");

                    b.Property<int?>("PirepId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("pirep_id");

                    b.Property<int>("RemoteId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("remote_id")
                        .HasJsonPropertyName("id");

                    b.Property<int>("Type")
                        .HasColumnType("INTEGER")
                        .HasColumnName("type")
                        .HasJsonPropertyName("type");

                    b.Property<int>("Value")
                        .HasColumnType("INTEGER")
                        .HasColumnName("value");

                    b.HasKey("Id")
                        .HasName("pk_fares");

                    b.HasIndex("PirepId")
                        .HasDatabaseName("ix_fares_pirep_id");

                    b.ToTable("fares", (string)null);
                });

            modelBuilder.Entity("Acars.Models.Client.Field", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    b.Property<bool>("Exported")
                        .HasColumnType("INTEGER")
                        .HasColumnName("exported");

                    b.Property<int?>("FlightPlanId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("flight_plan_id");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("name")
                        .HasJsonPropertyName("name");

                    b.Property<int?>("PirepId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("pirep_id");

                    b.Property<string>("RemoteId")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("remote_id");

                    b.Property<string>("Value")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("value")
                        .HasJsonPropertyName("value");

                    b.HasKey("Id")
                        .HasName("pk_fields");

                    b.HasIndex("FlightPlanId")
                        .HasDatabaseName("ix_fields_flight_plan_id");

                    b.HasIndex("PirepId")
                        .HasDatabaseName("ix_fields_pirep_id");

                    b.ToTable("fields", (string)null);
                });

            modelBuilder.Entity("Acars.Models.Client.Flight", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    b.Property<string>("AltICAO")
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("alt_icao")
                        .HasJsonPropertyName("alt_airport_id");

                    b.Property<string>("ArrivalICAO")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("arrival_icao")
                        .HasJsonPropertyName("arr_airport_id");

                    b.Property<string>("ArrivalTime")
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("arrival_time")
                        .HasJsonPropertyName("arr_time");

                    b.Property<string>("DepartureICAO")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("departure_icao")
                        .HasJsonPropertyName("dpt_airport_id");

                    b.Property<string>("DepartureTime")
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("departure_time")
                        .HasJsonPropertyName("dpt_time");

                    b.Property<string>("Distance")
                        .HasColumnType("TEXT")
                        .HasColumnName("distance")
                        .HasJsonPropertyName("distance");

                    b.Property<string>("Fields")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("fields")
                        .HasJsonPropertyName("fields");

                    b.Property<int>("FlightNumber")
                        .HasColumnType("INTEGER")
                        .HasColumnName("flight_number")
                        .HasJsonPropertyName("flight_number");

                    b.Property<int>("FlightTime")
                        .HasColumnType("INTEGER")
                        .HasColumnName("flight_time")
                        .HasJsonPropertyName("flight_time");

                    b.Property<string>("FlightType")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("flight_type")
                        .HasJsonPropertyName("flight_type");

                    b.Property<string>("Ident")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("ident")
                        .HasJsonPropertyName("ident");

                    b.Property<int>("Level")
                        .HasColumnType("INTEGER")
                        .HasColumnName("level")
                        .HasJsonPropertyName("level");

                    b.Property<float>("LoadFactor")
                        .HasColumnType("REAL")
                        .HasColumnName("load_factor")
                        .HasJsonPropertyName("load_factor");

                    b.Property<float>("LoadFactorVariance")
                        .HasColumnType("REAL")
                        .HasColumnName("load_factor_variance")
                        .HasJsonPropertyName("load_factor_variance");

                    b.Property<string>("RemoteId")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("remote_id")
                        .HasJsonPropertyName("id");

                    b.Property<string>("Route")
                        .HasMaxLength(250)
                        .HasColumnType("TEXT")
                        .HasColumnName("route")
                        .HasJsonPropertyName("route");

                    b.Property<string>("RouteCode")
                        .IsRequired()
                        .HasMaxLength(25)
                        .HasColumnType("TEXT")
                        .HasColumnName("route_code")
                        .HasJsonPropertyName("route_code");

                    b.Property<string>("RouteLeg")
                        .IsRequired()
                        .HasMaxLength(25)
                        .HasColumnType("TEXT")
                        .HasColumnName("route_leg")
                        .HasJsonPropertyName("route_leg");

                    b.Property<string>("SimBriefId")
                        .HasColumnType("TEXT")
                        .HasColumnName("sim_brief_id");

                    b.HasKey("Id")
                        .HasName("pk_flights");

                    b.HasIndex("SimBriefId")
                        .HasDatabaseName("ix_flights_sim_brief_id");

                    b.ToTable("flights", (string)null);
                });

            modelBuilder.Entity("Acars.Models.Client.FlightPlan", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    b.Property<string>("AltICAO")
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("alt_icao");

                    b.Property<string>("ArrivalAirportICAO")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("arrival_airport_icao");

                    b.Property<string>("Briefing")
                        .HasMaxLength(3000)
                        .HasColumnType("TEXT")
                        .HasColumnName("briefing");

                    b.Property<double>("CargoWeight")
                        .HasColumnType("REAL")
                        .HasColumnName("cargo_weight");

                    b.Property<double>("CruiseAlt")
                        .HasColumnType("REAL")
                        .HasColumnName("cruise_alt");

                    b.Property<int>("CurrentPositionIdx")
                        .HasColumnType("INTEGER")
                        .HasColumnName("current_position_idx");

                    b.Property<string>("DepartureAirportICAO")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("departure_airport_icao");

                    b.Property<string>("FlightId")
                        .HasMaxLength(100)
                        .HasColumnType("TEXT")
                        .HasColumnName("flight_id");

                    b.Property<int>("FlightPlanType")
                        .HasColumnType("INTEGER")
                        .HasColumnName("flight_plan_type");

                    b.Property<bool>("LoadedFromFile")
                        .HasColumnType("INTEGER")
                        .HasColumnName("loaded_from_file");

                    b.Property<int>("PassengersCount")
                        .HasColumnType("INTEGER")
                        .HasColumnName("passengers_count");

                    b.Property<int>("PointCount")
                        .HasColumnType("INTEGER")
                        .HasColumnName("point_count");

                    b.Property<string>("Points")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("points");

                    b.Property<string>("SimBriefFlightPlan")
                        .HasColumnType("TEXT")
                        .HasColumnName("sim_brief_flight_plan");

                    b.Property<string>("SimbriefId")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("TEXT")
                        .HasColumnName("simbrief_id");

                    b.ComplexProperty(typeof(System.Collections.Generic.Dictionary<string, object>), "ArrivalCoords", "Acars.Models.Client.FlightPlan.ArrivalCoords#LatLonPoint", b1 =>
                        {
                            b1.IsRequired();

                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("arrival_coords_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("arrival_coords_longitude");
                        });

                    b.ComplexProperty(typeof(System.Collections.Generic.Dictionary<string, object>), "DepartureCoords", "Acars.Models.Client.FlightPlan.DepartureCoords#LatLonPoint", b1 =>
                        {
                            b1.IsRequired();

                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("departure_coords_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("departure_coords_longitude");
                        });

                    b.ComplexProperty(typeof(System.Collections.Generic.Dictionary<string, object>), "TOC", "Acars.Models.Client.FlightPlan.TOC#LatLonPoint", b1 =>
                        {
                            b1.IsRequired();

                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("toc_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("toc_longitude");
                        });

                    b.ComplexProperty(typeof(System.Collections.Generic.Dictionary<string, object>), "TOD", "Acars.Models.Client.FlightPlan.TOD#LatLonPoint", b1 =>
                        {
                            b1.IsRequired();

                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("tod_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("tod_longitude");
                        });

                    b.HasKey("Id")
                        .HasName("pk_flight_plans");

                    b.ToTable("flight_plans", (string)null);
                });

            modelBuilder.Entity("Acars.Models.Client.LogItem", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    b.Property<string>("Context")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("context");

                    b.Property<DateTimeOffset>("CreatedAt")
                        .HasColumnType("TEXT")
                        .HasColumnName("created_at");

                    b.Property<int>("Index")
                        .HasColumnType("INTEGER")
                        .HasColumnName("index");

                    b.Property<string>("Log")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("log");

                    b.Property<int?>("PirepId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("pirep_id");

                    b.Property<int>("Type")
                        .HasColumnType("INTEGER")
                        .HasColumnName("type");

                    b.HasKey("Id")
                        .HasName("pk_log_item");

                    b.HasIndex("PirepId")
                        .HasDatabaseName("ix_log_item_pirep_id");

                    b.ToTable("log_item", (string)null);
                });

            modelBuilder.Entity("Acars.Models.Client.Pirep", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    b.Property<bool>("Above10K")
                        .HasColumnType("INTEGER")
                        .HasColumnName("above10k");

                    b.Property<bool>("Above18K")
                        .HasColumnType("INTEGER")
                        .HasColumnName("above18k");

                    b.Property<int?>("AircraftId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("aircraft_id");

                    b.Property<int?>("AirlineId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("airline_id");

                    b.Property<string>("AltIcao")
                        .IsRequired()
                        .HasMaxLength(8)
                        .HasColumnType("TEXT")
                        .HasColumnName("alt_icao");

                    b.Property<DateTimeOffset>("ApproachTime")
                        .HasColumnType("TEXT")
                        .HasColumnName("approach_time");

                    b.Property<DateTimeOffset>("ApproachTimeSystem")
                        .HasColumnType("TEXT")
                        .HasColumnName("approach_time_system");

                    b.Property<string>("ArrivalGate")
                        .HasColumnType("TEXT")
                        .HasColumnName("arrival_gate");

                    b.Property<string>("ArrivalIcao")
                        .IsRequired()
                        .HasMaxLength(8)
                        .HasColumnType("TEXT")
                        .HasColumnName("arrival_icao");

                    b.Property<string>("ArrivalRunway")
                        .HasColumnType("TEXT")
                        .HasColumnName("arrival_runway");

                    b.Property<DateTimeOffset>("BlocksOffTime")
                        .HasColumnType("TEXT")
                        .HasColumnName("blocks_off_time");

                    b.Property<DateTimeOffset>("BlocksOffTimeSystem")
                        .HasColumnType("TEXT")
                        .HasColumnName("blocks_off_time_system");

                    b.Property<DateTimeOffset>("BlocksOnTime")
                        .HasColumnType("TEXT")
                        .HasColumnName("blocks_on_time");

                    b.Property<DateTimeOffset>("BlocksOnTimeSystem")
                        .HasColumnType("TEXT")
                        .HasColumnName("blocks_on_time_system");

                    b.Property<DateTimeOffset>("BoardingTime")
                        .HasColumnType("TEXT")
                        .HasColumnName("boarding_time");

                    b.Property<DateTimeOffset>("BoardingTimeSystem")
                        .HasColumnType("TEXT")
                        .HasColumnName("boarding_time_system");

                    b.Property<DateTime>("CreatedOn")
                        .HasColumnType("TEXT")
                        .HasColumnName("created_on");

                    b.Property<string>("DepartureGate")
                        .HasColumnType("TEXT")
                        .HasColumnName("departure_gate");

                    b.Property<string>("DepartureIcao")
                        .IsRequired()
                        .HasMaxLength(8)
                        .HasColumnType("TEXT")
                        .HasColumnName("departure_icao");

                    b.Property<string>("DepartureRunway")
                        .HasColumnType("TEXT")
                        .HasColumnName("departure_runway");

                    b.Property<bool>("DirectTakeoff")
                        .HasColumnType("INTEGER")
                        .HasColumnName("direct_takeoff");

                    b.PrimitiveCollection<string>("EngineStartStates")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("engine_start_states");

                    b.Property<string>("Features")
                        .HasColumnType("TEXT")
                        .HasColumnName("features");

                    b.Property<string>("Flags")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("flags");

                    b.Property<int?>("FlightId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("flight_id");

                    b.Property<int>("FlightLevel")
                        .HasColumnType("INTEGER")
                        .HasColumnName("flight_level");

                    b.Property<int>("FlightNumber")
                        .HasColumnType("INTEGER")
                        .HasColumnName("flight_number");

                    b.Property<int?>("FlightPlanId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("flight_plan_id");

                    b.Property<string>("FlightType")
                        .IsRequired()
                        .HasMaxLength(20)
                        .HasColumnType("TEXT")
                        .HasColumnName("flight_type");

                    b.Property<double?>("FuelAtApproach")
                        .HasColumnType("REAL")
                        .HasColumnName("fuel_at_approach");

                    b.Property<double?>("FuelAtLanding")
                        .HasColumnType("REAL")
                        .HasColumnName("fuel_at_landing");

                    b.Property<double?>("FuelAtTakeOff")
                        .HasColumnType("REAL")
                        .HasColumnName("fuel_at_take_off");

                    b.Property<double?>("FuelBlocksOff")
                        .HasColumnType("REAL")
                        .HasColumnName("fuel_blocks_off");

                    b.Property<double?>("FuelBlocksOn")
                        .HasColumnType("REAL")
                        .HasColumnName("fuel_blocks_on");

                    b.Property<bool>("IgnoreLightsRules")
                        .HasColumnType("INTEGER")
                        .HasColumnName("ignore_lights_rules");

                    b.Property<double>("InitialAltitude")
                        .HasColumnType("REAL")
                        .HasColumnName("initial_altitude");

                    b.Property<bool>("IsResuming")
                        .HasColumnType("INTEGER")
                        .HasColumnName("is_resuming");

                    b.Property<DateTimeOffset>("LandedTime")
                        .HasColumnType("TEXT")
                        .HasColumnName("landed_time");

                    b.Property<DateTimeOffset>("LandedTimeSystem")
                        .HasColumnType("TEXT")
                        .HasColumnName("landed_time_system");

                    b.Property<double>("LandingRate")
                        .HasColumnType("REAL")
                        .HasColumnName("landing_rate");

                    b.Property<string>("LastUpdateTimes")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("last_update_times");

                    b.Property<int>("LogCounter")
                        .HasColumnType("INTEGER")
                        .HasColumnName("log_counter");

                    b.Property<DateTime>("ModifiedOn")
                        .HasColumnType("TEXT")
                        .HasColumnName("modified_on");

                    b.Property<string>("Notes")
                        .IsRequired()
                        .HasMaxLength(1000)
                        .HasColumnType("TEXT")
                        .HasColumnName("notes");

                    b.Property<int>("OrderCounter")
                        .HasColumnType("INTEGER")
                        .HasColumnName("order_counter");

                    b.Property<int>("PlannedFlightTime")
                        .HasColumnType("INTEGER")
                        .HasColumnName("planned_flight_time");

                    b.Property<int>("PreviousState")
                        .HasColumnType("INTEGER")
                        .HasColumnName("previous_state");

                    b.Property<string>("RemoteFlightId")
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("remote_flight_id");

                    b.Property<string>("RemoteId")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("remote_id");

                    b.Property<string>("Route")
                        .HasMaxLength(200)
                        .HasColumnType("TEXT")
                        .HasColumnName("route");

                    b.Property<string>("RouteCode")
                        .HasMaxLength(10)
                        .HasColumnType("TEXT")
                        .HasColumnName("route_code");

                    b.Property<string>("RouteLeg")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(10)
                        .HasColumnType("TEXT")
                        .HasColumnName("route_leg")
                        .HasDefaultValue("");

                    b.Property<int>("SimType")
                        .HasColumnType("INTEGER")
                        .HasColumnName("sim_type");

                    b.Property<string>("SourceName")
                        .IsRequired()
                        .HasMaxLength(255)
                        .HasColumnType("TEXT")
                        .HasColumnName("source_name");

                    b.Property<DateTimeOffset>("StartTime")
                        .HasColumnType("TEXT")
                        .HasColumnName("start_time");

                    b.Property<DateTimeOffset>("StartTimeSystem")
                        .HasColumnType("TEXT")
                        .HasColumnName("start_time_system");

                    b.Property<bool>("StartedWithBrakes")
                        .HasColumnType("INTEGER")
                        .HasColumnName("started_with_brakes");

                    b.Property<int>("State")
                        .HasColumnType("INTEGER")
                        .HasColumnName("state");

                    b.Property<DateTimeOffset>("TakeoffTime")
                        .HasColumnType("TEXT")
                        .HasColumnName("takeoff_time");

                    b.Property<DateTimeOffset>("TakeoffTimeSystem")
                        .HasColumnType("TEXT")
                        .HasColumnName("takeoff_time_system");

                    b.Property<DateTimeOffset>("TaxiOutTime")
                        .HasColumnType("TEXT")
                        .HasColumnName("taxi_out_time");

                    b.Property<DateTimeOffset>("TaxiOutTimeSystem")
                        .HasColumnType("TEXT")
                        .HasColumnName("taxi_out_time_system");

                    b.Property<double>("ThresholdDistance")
                        .HasColumnType("REAL")
                        .HasColumnName("threshold_distance");

                    b.Property<bool>("TodPauseCompleted")
                        .HasColumnType("INTEGER")
                        .HasColumnName("tod_pause_completed");

                    b.Property<int>("TodPauseDistance")
                        .HasColumnType("INTEGER")
                        .HasColumnName("tod_pause_distance");

                    b.Property<bool>("TodPauseOn")
                        .HasColumnType("INTEGER")
                        .HasColumnName("tod_pause_on");

                    b.Property<bool>("UseRealTime")
                        .HasColumnType("INTEGER")
                        .HasColumnName("use_real_time");

                    b.ComplexProperty(typeof(System.Collections.Generic.Dictionary<string, object>), "PauseLocation", "Acars.Models.Client.Pirep.PauseLocation#LatLonPoint", b1 =>
                        {
                            b1.IsRequired();

                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("pause_location_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("pause_location_longitude");
                        });

                    b.HasKey("Id")
                        .HasName("pk_pireps");

                    b.HasIndex("AircraftId")
                        .HasDatabaseName("ix_pireps_aircraft_id");

                    b.HasIndex("AirlineId")
                        .HasDatabaseName("ix_pireps_airline_id");

                    b.HasIndex("FlightId")
                        .HasDatabaseName("ix_pireps_flight_id");

                    b.HasIndex("FlightPlanId")
                        .HasDatabaseName("ix_pireps_flight_plan_id");

                    b.ToTable("pireps", (string)null);
                });

            modelBuilder.Entity("Acars.Models.Client.PirepField", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    b.Property<bool>("Exported")
                        .HasColumnType("INTEGER")
                        .HasColumnName("exported");

                    b.Property<bool>("FromFlight")
                        .HasColumnType("INTEGER")
                        .HasColumnName("from_flight");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("name")
                        .HasJsonPropertyName("name");

                    b.Property<int?>("PirepId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("pirep_id");

                    b.Property<int>("RemoteId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("remote_id")
                        .HasJsonPropertyName("id");

                    b.Property<bool>("Required")
                        .HasColumnType("INTEGER")
                        .HasColumnName("required")
                        .HasJsonPropertyName("required");

                    b.Property<string>("Slug")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("slug")
                        .HasJsonPropertyName("slug");

                    b.Property<string>("Value")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("value");

                    b.HasKey("Id")
                        .HasName("pk_pirep_fields");

                    b.HasIndex("PirepId")
                        .HasDatabaseName("ix_pirep_fields_pirep_id");

                    b.ToTable("pirep_fields", (string)null);
                });

            modelBuilder.Entity("Acars.Models.Client.SimBrief", b =>
                {
                    b.Property<string>("Id")
                        .HasMaxLength(250)
                        .HasColumnType("TEXT")
                        .HasColumnName("id")
                        .HasJsonPropertyName("id");

                    b.Property<int>("AircraftId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("aircraft_id")
                        .HasJsonPropertyName("aircraft_id");

                    b.Property<string>("Url")
                        .IsRequired()
                        .HasMaxLength(250)
                        .HasColumnType("TEXT")
                        .HasColumnName("url")
                        .HasJsonPropertyName("url");

                    b.HasKey("Id")
                        .HasName("pk_sim_brief");

                    b.ToTable("sim_brief", (string)null);

                    b.HasAnnotation("Relational:JsonPropertyName", "simbrief");
                });

            modelBuilder.Entity("Acars.Models.Client.Violation", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    b.Property<int>("Count")
                        .HasColumnType("INTEGER")
                        .HasColumnName("count");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(255)
                        .HasColumnType("TEXT")
                        .HasColumnName("name");

                    b.Property<int?>("PirepId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("pirep_id");

                    b.Property<int>("Points")
                        .HasColumnType("INTEGER")
                        .HasColumnName("points");

                    b.Property<string>("RemoteId")
                        .HasMaxLength(36)
                        .HasColumnType("TEXT")
                        .HasColumnName("remote_id");

                    b.Property<string>("ViolationDetails")
                        .HasMaxLength(255)
                        .HasColumnType("TEXT")
                        .HasColumnName("violation_details");

                    b.Property<DateTime>("ViolationTime")
                        .HasColumnType("TEXT")
                        .HasColumnName("violation_time");

                    b.HasKey("Id")
                        .HasName("pk_violation");

                    b.HasIndex("PirepId")
                        .HasDatabaseName("ix_violation_pirep_id");

                    b.ToTable("violation", (string)null);
                });

            modelBuilder.Entity("Acars.Models.Database.DbVersion", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    b.Property<DateTime>("CreatedOn")
                        .HasColumnType("TEXT")
                        .HasColumnName("created_on");

                    b.Property<int>("CurrentVersion")
                        .HasColumnType("INTEGER")
                        .HasColumnName("current_version");

                    b.Property<string>("Key")
                        .IsRequired()
                        .HasMaxLength(15)
                        .HasColumnType("TEXT")
                        .HasColumnName("key");

                    b.HasKey("Id")
                        .HasName("pk_version");

                    b.ToTable("version", (string)null);
                });

            modelBuilder.Entity("Acars.Models.SimObjects.Airport", b =>
                {
                    b.Property<string>("Id")
                        .HasMaxLength(6)
                        .HasColumnType("TEXT")
                        .HasColumnName("id");

                    b.Property<double>("Altitude")
                        .HasColumnType("REAL")
                        .HasColumnName("altitude");

                    b.Property<Geometry>("Bounds")
                        .HasColumnType("GEOMETRY")
                        .HasColumnName("bounds")
                        .HasAnnotation("Sqlite:Srid", 4326);

                    b.Property<string>("City")
                        .HasMaxLength(200)
                        .IsUnicode(true)
                        .HasColumnType("TEXT")
                        .HasColumnName("city");

                    b.Property<string>("Country")
                        .HasMaxLength(100)
                        .IsUnicode(true)
                        .HasColumnType("TEXT")
                        .HasColumnName("country");

                    b.Property<string>("FaaCode")
                        .HasMaxLength(8)
                        .HasColumnType("TEXT")
                        .HasColumnName("faa_code");

                    b.Property<string>("IATA")
                        .IsRequired()
                        .HasMaxLength(8)
                        .HasColumnType("TEXT")
                        .HasColumnName("iata");

                    b.Property<string>("ICAO")
                        .IsRequired()
                        .HasMaxLength(8)
                        .HasColumnType("TEXT")
                        .HasColumnName("icao");

                    b.Property<bool>("IsAddonAirport")
                        .HasColumnType("INTEGER")
                        .HasColumnName("is_addon_airport");

                    b.Property<double>("MagVar")
                        .HasColumnType("REAL")
                        .HasColumnName("mag_var");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(255)
                        .IsUnicode(true)
                        .HasColumnType("TEXT")
                        .HasColumnName("name");

                    b.Property<Point>("Point")
                        .HasColumnType("POINT")
                        .HasColumnName("point")
                        .HasAnnotation("Sqlite:Srid", 4326);

                    b.Property<string>("SceneryFilePath")
                        .HasMaxLength(500)
                        .IsUnicode(true)
                        .HasColumnType("TEXT")
                        .HasColumnName("scenery_file_path");

                    b.Property<string>("SceneryName")
                        .HasMaxLength(255)
                        .IsUnicode(true)
                        .HasColumnType("TEXT")
                        .HasColumnName("scenery_name");

                    b.Property<string>("State")
                        .HasMaxLength(50)
                        .IsUnicode(true)
                        .HasColumnType("TEXT")
                        .HasColumnName("state");

                    b.Property<double>("TransitionAltitude")
                        .HasColumnType("REAL")
                        .HasColumnName("transition_altitude");

                    b.Property<double>("TransitionLevel")
                        .HasColumnType("REAL")
                        .HasColumnName("transition_level");

                    b.ComplexProperty(typeof(System.Collections.Generic.Dictionary<string, object>), "Location", "Acars.Models.SimObjects.Airport.Location#LatLonPoint", b1 =>
                        {
                            b1.IsRequired();

                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("location_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("location_longitude");
                        });

                    b.HasKey("Id")
                        .HasName("pk_airport");

                    b.HasIndex("Bounds")
                        .HasDatabaseName("ix_airport_bounds");

                    b.HasIndex("Point")
                        .HasDatabaseName("ix_airport_point");

                    b.ToTable("airport", (string)null);
                });

            modelBuilder.Entity("Acars.Models.SimObjects.Gate", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    b.Property<Geometry>("Bounds")
                        .HasColumnType("GEOMETRY")
                        .HasColumnName("bounds")
                        .HasAnnotation("Sqlite:Srid", 4326);

                    b.Property<double>("HeadingTrue")
                        .HasColumnType("REAL")
                        .HasColumnName("heading_true");

                    b.Property<string>("ICAO")
                        .IsRequired()
                        .HasMaxLength(8)
                        .HasColumnType("TEXT")
                        .HasColumnName("icao");

                    b.Property<double>("MagVar")
                        .HasColumnType("REAL")
                        .HasColumnName("mag_var");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("name");

                    b.Property<Point>("Point")
                        .HasColumnType("POINT")
                        .HasColumnName("point")
                        .HasAnnotation("Sqlite:Srid", 4326);

                    b.Property<double>("Radius")
                        .HasColumnType("REAL")
                        .HasColumnName("radius");

                    b.Property<int>("Type")
                        .HasColumnType("INTEGER")
                        .HasColumnName("type");

                    b.ComplexProperty(typeof(System.Collections.Generic.Dictionary<string, object>), "Location", "Acars.Models.SimObjects.Gate.Location#LatLonPoint", b1 =>
                        {
                            b1.IsRequired();

                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("location_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("location_longitude");
                        });

                    b.HasKey("Id")
                        .HasName("pk_gate");

                    b.HasIndex("ICAO")
                        .HasDatabaseName("ix_gate_icao");

                    b.HasIndex("Point")
                        .HasDatabaseName("ix_gate_point");

                    b.ToTable("gate", (string)null);
                });

            modelBuilder.Entity("Acars.Models.SimObjects.Helipad", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    b.Property<string>("AirportId")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("airport_id");

                    b.Property<double>("AltitudeFeet")
                        .HasColumnType("REAL")
                        .HasColumnName("altitude_feet");

                    b.Property<Geometry>("Bounds")
                        .HasColumnType("GEOMETRY")
                        .HasColumnName("bounds")
                        .HasAnnotation("Sqlite:Srid", 4326);

                    b.Property<bool>("Closed")
                        .HasColumnType("INTEGER")
                        .HasColumnName("closed");

                    b.Property<double>("HeadingTrue")
                        .HasColumnType("REAL")
                        .HasColumnName("heading_true");

                    b.Property<string>("ICAO")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasColumnName("icao");

                    b.Property<double>("Length")
                        .HasColumnType("REAL")
                        .HasColumnName("length");

                    b.Property<double>("MagVar")
                        .HasColumnType("REAL")
                        .HasColumnName("mag_var");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(255)
                        .HasColumnType("TEXT")
                        .HasColumnName("name");

                    b.Property<Point>("Point")
                        .HasColumnType("POINT")
                        .HasColumnName("point")
                        .HasAnnotation("Sqlite:Srid", 4326);

                    b.Property<int>("Surface")
                        .HasColumnType("INTEGER")
                        .HasColumnName("surface");

                    b.Property<int>("Type")
                        .HasColumnType("INTEGER")
                        .HasColumnName("type");

                    b.Property<double>("Width")
                        .HasColumnType("REAL")
                        .HasColumnName("width");

                    b.ComplexProperty(typeof(System.Collections.Generic.Dictionary<string, object>), "Location", "Acars.Models.SimObjects.Helipad.Location#LatLonPoint", b1 =>
                        {
                            b1.IsRequired();

                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("location_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("location_longitude");
                        });

                    b.HasKey("Id")
                        .HasName("pk_helipad");

                    b.HasIndex("AirportId")
                        .HasDatabaseName("ix_helipad_airport_id");

                    b.HasIndex("ICAO")
                        .HasDatabaseName("ix_helipad_icao");

                    b.HasIndex("Point")
                        .HasDatabaseName("ix_helipad_point");

                    b.ToTable("helipad", (string)null);
                });

            modelBuilder.Entity("Acars.Models.SimObjects.Runway", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    b.Property<Geometry>("Bounds")
                        .HasColumnType("GEOMETRY")
                        .HasColumnName("bounds")
                        .HasAnnotation("Sqlite:Srid", 4326);

                    b.Property<bool>("ClosedForLanding")
                        .HasColumnType("INTEGER")
                        .HasColumnName("closed_for_landing");

                    b.Property<bool>("ClosedForTakeoff")
                        .HasColumnType("INTEGER")
                        .HasColumnName("closed_for_takeoff");

                    b.Property<double>("HeadingMagnetic")
                        .HasColumnType("REAL")
                        .HasColumnName("heading_magnetic");

                    b.Property<string>("ICAO")
                        .IsRequired()
                        .HasMaxLength(8)
                        .HasColumnType("TEXT")
                        .HasColumnName("icao");

                    b.Property<double>("Length")
                        .HasColumnType("REAL")
                        .HasColumnName("length");

                    b.Property<double>("MagVar")
                        .HasColumnType("REAL")
                        .HasColumnName("mag_var");

                    b.Property<Point>("Point")
                        .HasColumnType("POINT")
                        .HasColumnName("point")
                        .HasAnnotation("Sqlite:Srid", 4326);

                    b.Property<int>("Surface")
                        .HasColumnType("INTEGER")
                        .HasColumnName("surface");

                    b.Property<double>("ThresholdOffset")
                        .HasColumnType("REAL")
                        .HasColumnName("threshold_offset");

                    b.Property<double>("Width")
                        .HasColumnType("REAL")
                        .HasColumnName("width");

                    b.ComplexProperty(typeof(System.Collections.Generic.Dictionary<string, object>), "Location", "Acars.Models.SimObjects.Runway.Location#LatLonPoint", b1 =>
                        {
                            b1.IsRequired();

                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("location_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("location_longitude");
                        });

                    b.ComplexProperty(typeof(System.Collections.Generic.Dictionary<string, object>), "RunwayID", "Acars.Models.SimObjects.Runway.RunwayID#RunwayId", b1 =>
                        {
                            b1.IsRequired();

                            b1.Property<int>("Designator")
                                .HasColumnType("INTEGER")
                                .HasColumnName("runway_id_designator");

                            b1.Property<byte>("Number")
                                .HasColumnType("INTEGER")
                                .HasColumnName("runway_id_number");
                        });

                    b.ComplexProperty(typeof(System.Collections.Generic.Dictionary<string, object>), "StartLocation", "Acars.Models.SimObjects.Runway.StartLocation#LatLonPoint", b1 =>
                        {
                            b1.IsRequired();

                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("start_location_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("start_location_longitude");
                        });

                    b.ComplexProperty(typeof(System.Collections.Generic.Dictionary<string, object>), "ThresholdLocation", "Acars.Models.SimObjects.Runway.ThresholdLocation#LatLonPoint", b1 =>
                        {
                            b1.IsRequired();

                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("threshold_location_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("threshold_location_longitude");
                        });

                    b.HasKey("Id")
                        .HasName("pk_runways");

                    b.HasIndex("ICAO")
                        .HasDatabaseName("ix_runways_icao");

                    b.HasIndex("Point")
                        .HasDatabaseName("ix_runways_point");

                    b.ToTable("runways", (string)null);
                });

            modelBuilder.Entity("Acars.Models.Client.AcarsTelemetryPoint", b =>
                {
                    b.HasOne("Acars.Models.Client.Pirep", null)
                        .WithMany("Acars")
                        .HasForeignKey("PirepId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired()
                        .HasConstraintName("fk_acars_pireps_pirep_id");
                });

            modelBuilder.Entity("Acars.Models.Client.Aircraft", b =>
                {
                    b.HasOne("Acars.Models.Client.Flight", null)
                        .WithMany("AircraftList")
                        .HasForeignKey("FlightId")
                        .HasConstraintName("fk_aircraft_flights_flight_id");
                });

            modelBuilder.Entity("Acars.Models.Client.Fare", b =>
                {
                    b.HasOne("Acars.Models.Client.Pirep", null)
                        .WithMany("Fares")
                        .HasForeignKey("PirepId")
                        .HasConstraintName("fk_fares_pireps_pirep_id");
                });

            modelBuilder.Entity("Acars.Models.Client.Field", b =>
                {
                    b.HasOne("Acars.Models.Client.FlightPlan", null)
                        .WithMany("FlightPlanFields")
                        .HasForeignKey("FlightPlanId")
                        .HasConstraintName("fk_fields_flight_plans_flight_plan_id");

                    b.HasOne("Acars.Models.Client.Pirep", null)
                        .WithMany("Fields")
                        .HasForeignKey("PirepId")
                        .HasConstraintName("fk_fields_pireps_pirep_id");
                });

            modelBuilder.Entity("Acars.Models.Client.Flight", b =>
                {
                    b.HasOne("Acars.Models.Client.SimBrief", "SimBrief")
                        .WithMany()
                        .HasForeignKey("SimBriefId")
                        .HasConstraintName("fk_flights_sim_brief_sim_brief_id");

                    b.Navigation("SimBrief");
                });

            modelBuilder.Entity("Acars.Models.Client.LogItem", b =>
                {
                    b.HasOne("Acars.Models.Client.Pirep", null)
                        .WithMany("DisplayLogs")
                        .HasForeignKey("PirepId")
                        .HasConstraintName("fk_log_item_pireps_pirep_id");
                });

            modelBuilder.Entity("Acars.Models.Client.Pirep", b =>
                {
                    b.HasOne("Acars.Models.Client.Aircraft", "Aircraft")
                        .WithMany()
                        .HasForeignKey("AircraftId")
                        .HasConstraintName("fk_pireps_aircraft_aircraft_id");

                    b.HasOne("Acars.Models.Client.Airline", "Airline")
                        .WithMany()
                        .HasForeignKey("AirlineId")
                        .HasConstraintName("fk_pireps_airlines_airline_id");

                    b.HasOne("Acars.Models.Client.Flight", "Flight")
                        .WithMany()
                        .HasForeignKey("FlightId")
                        .HasConstraintName("fk_pireps_flights_flight_id");

                    b.HasOne("Acars.Models.Client.FlightPlan", "FlightPlan")
                        .WithMany()
                        .HasForeignKey("FlightPlanId")
                        .HasConstraintName("fk_pireps_flight_plans_flight_plan_id");

                    b.Navigation("Aircraft");

                    b.Navigation("Airline");

                    b.Navigation("Flight");

                    b.Navigation("FlightPlan");
                });

            modelBuilder.Entity("Acars.Models.Client.PirepField", b =>
                {
                    b.HasOne("Acars.Models.Client.Pirep", null)
                        .WithMany("PirepFields")
                        .HasForeignKey("PirepId")
                        .HasConstraintName("fk_pirep_fields_pireps_pirep_id");
                });

            modelBuilder.Entity("Acars.Models.Client.Violation", b =>
                {
                    b.HasOne("Acars.Models.Client.Pirep", null)
                        .WithMany("RuleViolations")
                        .HasForeignKey("PirepId")
                        .HasConstraintName("fk_violation_pireps_pirep_id");
                });

            modelBuilder.Entity("Acars.Models.SimObjects.Gate", b =>
                {
                    b.HasOne("Acars.Models.SimObjects.Airport", "Airport")
                        .WithMany("Gates")
                        .HasForeignKey("ICAO")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired()
                        .HasConstraintName("fk_gate_airport_icao");

                    b.Navigation("Airport");
                });

            modelBuilder.Entity("Acars.Models.SimObjects.Helipad", b =>
                {
                    b.HasOne("Acars.Models.SimObjects.Airport", "Airport")
                        .WithMany("Helipads")
                        .HasForeignKey("AirportId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired()
                        .HasConstraintName("fk_helipad_airport_airport_id");

                    b.Navigation("Airport");
                });

            modelBuilder.Entity("Acars.Models.SimObjects.Runway", b =>
                {
                    b.HasOne("Acars.Models.SimObjects.Airport", "Airport")
                        .WithMany("Runways")
                        .HasForeignKey("ICAO")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired()
                        .HasConstraintName("fk_runways_airport_icao");

                    b.Navigation("Airport");
                });

            modelBuilder.Entity("Acars.Models.Client.Flight", b =>
                {
                    b.Navigation("AircraftList");
                });

            modelBuilder.Entity("Acars.Models.Client.FlightPlan", b =>
                {
                    b.Navigation("FlightPlanFields");
                });

            modelBuilder.Entity("Acars.Models.Client.Pirep", b =>
                {
                    b.Navigation("Acars");

                    b.Navigation("DisplayLogs");

                    b.Navigation("Fares");

                    b.Navigation("Fields");

                    b.Navigation("PirepFields");

                    b.Navigation("RuleViolations");
                });

            modelBuilder.Entity("Acars.Models.SimObjects.Airport", b =>
                {
                    b.Navigation("Gates");

                    b.Navigation("Helipads");

                    b.Navigation("Runways");
                });
#pragma warning restore 612, 618
        }
    }
}
