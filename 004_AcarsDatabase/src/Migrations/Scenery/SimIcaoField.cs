using System;
using Acars.Database.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using NetTopologySuite.Geometries;

namespace Acars.Database.Migrations.Scenery
{
    /// <summary>
    /// Brings the database to the model the snapshot holds; its target model is the snapshot's.
    /// </summary>
    [DbContext(typeof(SceneryDbContext))]
    [Migration("20260219223920_SimIcaoField")]
    public partial class SimIcaoField : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AlterColumn<double>(
                name: "threshold_location_longitude",
                table: "runways",
                type: "REAL",
                nullable: false,
                defaultValue: 0.0,
                oldClrType: typeof(double),
                oldType: "REAL",
                oldNullable: true);

            migrationBuilder.AlterColumn<double>(
                name: "threshold_location_latitude",
                table: "runways",
                type: "REAL",
                nullable: false,
                defaultValue: 0.0,
                oldClrType: typeof(double),
                oldType: "REAL",
                oldNullable: true);

            migrationBuilder.AlterColumn<double>(
                name: "start_location_longitude",
                table: "runways",
                type: "REAL",
                nullable: false,
                defaultValue: 0.0,
                oldClrType: typeof(double),
                oldType: "REAL",
                oldNullable: true);

            migrationBuilder.AlterColumn<double>(
                name: "start_location_latitude",
                table: "runways",
                type: "REAL",
                nullable: false,
                defaultValue: 0.0,
                oldClrType: typeof(double),
                oldType: "REAL",
                oldNullable: true);

            migrationBuilder.AlterColumn<byte>(
                name: "runway_id_number",
                table: "runways",
                type: "INTEGER",
                nullable: false,
                defaultValue: (byte)0,
                oldClrType: typeof(byte),
                oldType: "INTEGER",
                oldNullable: true);

            migrationBuilder.AlterColumn<int>(
                name: "runway_id_designator",
                table: "runways",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0,
                oldClrType: typeof(int),
                oldType: "INTEGER",
                oldNullable: true);

            migrationBuilder.AlterColumn<double>(
                name: "location_longitude",
                table: "runways",
                type: "REAL",
                nullable: false,
                defaultValue: 0.0,
                oldClrType: typeof(double),
                oldType: "REAL",
                oldNullable: true);

            migrationBuilder.AlterColumn<double>(
                name: "location_latitude",
                table: "runways",
                type: "REAL",
                nullable: false,
                defaultValue: 0.0,
                oldClrType: typeof(double),
                oldType: "REAL",
                oldNullable: true);

            migrationBuilder.AlterColumn<double>(
                name: "location_longitude",
                table: "helipads",
                type: "REAL",
                nullable: false,
                defaultValue: 0.0,
                oldClrType: typeof(double),
                oldType: "REAL",
                oldNullable: true);

            migrationBuilder.AlterColumn<double>(
                name: "location_latitude",
                table: "helipads",
                type: "REAL",
                nullable: false,
                defaultValue: 0.0,
                oldClrType: typeof(double),
                oldType: "REAL",
                oldNullable: true);

            migrationBuilder.AlterColumn<double>(
                name: "location_longitude",
                table: "gates",
                type: "REAL",
                nullable: false,
                defaultValue: 0.0,
                oldClrType: typeof(double),
                oldType: "REAL",
                oldNullable: true);

            migrationBuilder.AlterColumn<double>(
                name: "location_latitude",
                table: "gates",
                type: "REAL",
                nullable: false,
                defaultValue: 0.0,
                oldClrType: typeof(double),
                oldType: "REAL",
                oldNullable: true);

            migrationBuilder.AlterColumn<double>(
                name: "location_longitude",
                table: "airports",
                type: "REAL",
                nullable: false,
                defaultValue: 0.0,
                oldClrType: typeof(double),
                oldType: "REAL",
                oldNullable: true);

            migrationBuilder.AlterColumn<double>(
                name: "location_latitude",
                table: "airports",
                type: "REAL",
                nullable: false,
                defaultValue: 0.0,
                oldClrType: typeof(double),
                oldType: "REAL",
                oldNullable: true);

            migrationBuilder.AddColumn<string>(
                name: "sim_icao",
                table: "airports",
                type: "TEXT",
                maxLength: 8,
                nullable: false,
                defaultValue: "");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "sim_icao",
                table: "airports");

            migrationBuilder.AlterColumn<double>(
                name: "threshold_location_longitude",
                table: "runways",
                type: "REAL",
                nullable: true,
                oldClrType: typeof(double),
                oldType: "REAL");

            migrationBuilder.AlterColumn<double>(
                name: "threshold_location_latitude",
                table: "runways",
                type: "REAL",
                nullable: true,
                oldClrType: typeof(double),
                oldType: "REAL");

            migrationBuilder.AlterColumn<double>(
                name: "start_location_longitude",
                table: "runways",
                type: "REAL",
                nullable: true,
                oldClrType: typeof(double),
                oldType: "REAL");

            migrationBuilder.AlterColumn<double>(
                name: "start_location_latitude",
                table: "runways",
                type: "REAL",
                nullable: true,
                oldClrType: typeof(double),
                oldType: "REAL");

            migrationBuilder.AlterColumn<byte>(
                name: "runway_id_number",
                table: "runways",
                type: "INTEGER",
                nullable: true,
                oldClrType: typeof(byte),
                oldType: "INTEGER");

            migrationBuilder.AlterColumn<int>(
                name: "runway_id_designator",
                table: "runways",
                type: "INTEGER",
                nullable: true,
                oldClrType: typeof(int),
                oldType: "INTEGER");

            migrationBuilder.AlterColumn<double>(
                name: "location_longitude",
                table: "runways",
                type: "REAL",
                nullable: true,
                oldClrType: typeof(double),
                oldType: "REAL");

            migrationBuilder.AlterColumn<double>(
                name: "location_latitude",
                table: "runways",
                type: "REAL",
                nullable: true,
                oldClrType: typeof(double),
                oldType: "REAL");

            migrationBuilder.AlterColumn<double>(
                name: "location_longitude",
                table: "helipads",
                type: "REAL",
                nullable: true,
                oldClrType: typeof(double),
                oldType: "REAL");

            migrationBuilder.AlterColumn<double>(
                name: "location_latitude",
                table: "helipads",
                type: "REAL",
                nullable: true,
                oldClrType: typeof(double),
                oldType: "REAL");

            migrationBuilder.AlterColumn<double>(
                name: "location_longitude",
                table: "gates",
                type: "REAL",
                nullable: true,
                oldClrType: typeof(double),
                oldType: "REAL");

            migrationBuilder.AlterColumn<double>(
                name: "location_latitude",
                table: "gates",
                type: "REAL",
                nullable: true,
                oldClrType: typeof(double),
                oldType: "REAL");

            migrationBuilder.AlterColumn<double>(
                name: "location_longitude",
                table: "airports",
                type: "REAL",
                nullable: true,
                oldClrType: typeof(double),
                oldType: "REAL");

            migrationBuilder.AlterColumn<double>(
                name: "location_latitude",
                table: "airports",
                type: "REAL",
                nullable: true,
                oldClrType: typeof(double),
                oldType: "REAL");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "10.0.3");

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

                    b.Property<string>("SimIcao")
                        .IsRequired()
                        .HasMaxLength(8)
                        .HasColumnType("TEXT")
                        .HasColumnName("sim_icao");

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

                    b.ComplexProperty(typeof(Dictionary<string, object>), "Location", "Acars.Models.SimObjects.Airport.Location#LatLonPoint", b1 =>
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
                        .HasName("pk_airports");

                    b.HasIndex("Bounds")
                        .HasDatabaseName("ix_airports_bounds");

                    b.HasIndex("Point")
                        .HasDatabaseName("ix_airports_point");

                    b.ToTable("airports", (string)null);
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

                    b.ComplexProperty(typeof(Dictionary<string, object>), "Location", "Acars.Models.SimObjects.Gate.Location#LatLonPoint", b1 =>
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
                        .HasName("pk_gates");

                    b.HasIndex("ICAO")
                        .HasDatabaseName("ix_gates_icao");

                    b.HasIndex("Point")
                        .HasDatabaseName("ix_gates_point");

                    b.ToTable("gates", (string)null);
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

                    b.ComplexProperty(typeof(Dictionary<string, object>), "Location", "Acars.Models.SimObjects.Helipad.Location#LatLonPoint", b1 =>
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
                        .HasName("pk_helipads");

                    b.HasIndex("AirportId")
                        .HasDatabaseName("ix_helipads_airport_id");

                    b.HasIndex("ICAO")
                        .HasDatabaseName("ix_helipads_icao");

                    b.HasIndex("Point")
                        .HasDatabaseName("ix_helipads_point");

                    b.ToTable("helipads", (string)null);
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

                    b.ComplexProperty(typeof(Dictionary<string, object>), "Location", "Acars.Models.SimObjects.Runway.Location#LatLonPoint", b1 =>
                        {
                            b1.IsRequired();

                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("location_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("location_longitude");
                        });

                    b.ComplexProperty(typeof(Dictionary<string, object>), "RunwayID", "Acars.Models.SimObjects.Runway.RunwayID#RunwayId", b1 =>
                        {
                            b1.IsRequired();

                            b1.Property<int>("Designator")
                                .HasColumnType("INTEGER")
                                .HasColumnName("runway_id_designator");

                            b1.Property<byte>("Number")
                                .HasColumnType("INTEGER")
                                .HasColumnName("runway_id_number");
                        });

                    b.ComplexProperty(typeof(Dictionary<string, object>), "StartLocation", "Acars.Models.SimObjects.Runway.StartLocation#LatLonPoint", b1 =>
                        {
                            b1.IsRequired();

                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("start_location_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("start_location_longitude");
                        });

                    b.ComplexProperty(typeof(Dictionary<string, object>), "ThresholdLocation", "Acars.Models.SimObjects.Runway.ThresholdLocation#LatLonPoint", b1 =>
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

            modelBuilder.Entity("Acars.Models.SimObjects.Gate", b =>
                {
                    b.HasOne("Acars.Models.SimObjects.Airport", "Airport")
                        .WithMany("Gates")
                        .HasForeignKey("ICAO")
                        .HasConstraintName("fk_gates_airports_icao")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Airport");
                });

            modelBuilder.Entity("Acars.Models.SimObjects.Helipad", b =>
                {
                    b.HasOne("Acars.Models.SimObjects.Airport", "Airport")
                        .WithMany("Helipads")
                        .HasForeignKey("AirportId")
                        .HasConstraintName("fk_helipads_airports_airport_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Airport");
                });

            modelBuilder.Entity("Acars.Models.SimObjects.Runway", b =>
                {
                    b.HasOne("Acars.Models.SimObjects.Airport", "Airport")
                        .WithMany("Runways")
                        .HasForeignKey("ICAO")
                        .HasConstraintName("fk_runways_airports_icao")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Airport");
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
