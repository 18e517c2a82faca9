using System;
using System.Collections.Generic;
using Acars.Database.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using NetTopologySuite.Geometries;

#nullable disable

namespace Acars.Database.Migrations.Scenery
{
    [DbContext(typeof(SceneryDbContext))]
    [Migration("20240724141054_Init")]
    partial class Init
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder
                .HasAnnotation("ProductVersion", "8.0.7");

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

                    b.ToTable("version");
                });

            modelBuilder.Entity("BRILEVIO.Scenery.SimObjects.Airport", b =>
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
                        .HasMaxLength(6)
                        .HasColumnType("TEXT")
                        .HasColumnName("faa_code");

                    b.Property<string>("IATA")
                        .IsRequired()
                        .HasMaxLength(6)
                        .HasColumnType("TEXT")
                        .HasColumnName("iata");

                    b.Property<string>("ICAO")
                        .IsRequired()
                        .HasMaxLength(6)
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

                    b.ComplexProperty<Dictionary<string, object>>("Location", "BRILEVIO.Scenery.SimObjects.Airport.Location#LatLonPoint", b1 =>
                        {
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

                    b.ToTable("airports");
                });

            modelBuilder.Entity("BRILEVIO.Scenery.SimObjects.Gate", b =>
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
                        .HasMaxLength(6)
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

                    b.ComplexProperty<Dictionary<string, object>>("Location", "BRILEVIO.Scenery.SimObjects.Gate.Location#LatLonPoint", b1 =>
                        {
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

                    b.ToTable("gates");
                });

            modelBuilder.Entity("BRILEVIO.Scenery.SimObjects.Helipad", b =>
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

                    b.ComplexProperty<Dictionary<string, object>>("Location", "BRILEVIO.Scenery.SimObjects.Helipad.Location#LatLonPoint", b1 =>
                        {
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

                    b.ToTable("helipads");
                });

            modelBuilder.Entity("BRILEVIO.Scenery.SimObjects.Runway", b =>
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
                        .HasMaxLength(6)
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

                    b.ComplexProperty<Dictionary<string, object>>("Location", "BRILEVIO.Scenery.SimObjects.Runway.Location#LatLonPoint", b1 =>
                        {
                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("location_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("location_longitude");
                        });

                    b.ComplexProperty<Dictionary<string, object>>("RunwayID", "BRILEVIO.Scenery.SimObjects.Runway.RunwayID#RunwayId", b1 =>
                        {
                            b1.Property<int>("Designator")
                                .HasColumnType("INTEGER")
                                .HasColumnName("runway_id_designator");

                            b1.Property<byte>("Number")
                                .HasColumnType("INTEGER")
                                .HasColumnName("runway_id_number");
                        });

                    b.ComplexProperty<Dictionary<string, object>>("StartLocation", "BRILEVIO.Scenery.SimObjects.Runway.StartLocation#LatLonPoint", b1 =>
                        {
                            b1.Property<double>("Latitude")
                                .HasColumnType("REAL")
                                .HasColumnName("start_location_latitude");

                            b1.Property<double>("Longitude")
                                .HasColumnType("REAL")
                                .HasColumnName("start_location_longitude");
                        });

                    b.ComplexProperty<Dictionary<string, object>>("ThresholdLocation", "BRILEVIO.Scenery.SimObjects.Runway.ThresholdLocation#LatLonPoint", b1 =>
                        {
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

                    b.ToTable("runways");
                });

            modelBuilder.Entity("BRILEVIO.Scenery.SimObjects.Gate", b =>
                {
                    b.HasOne("BRILEVIO.Scenery.SimObjects.Airport", "Airport")
                        .WithMany("Gates")
                        .HasForeignKey("ICAO")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired()
                        .HasConstraintName("fk_gates_airports_icao");

                    b.Navigation("Airport");
                });

            modelBuilder.Entity("BRILEVIO.Scenery.SimObjects.Helipad", b =>
                {
                    b.HasOne("BRILEVIO.Scenery.SimObjects.Airport", "Airport")
                        .WithMany("Helipads")
                        .HasForeignKey("AirportId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired()
                        .HasConstraintName("fk_helipads_airports_airport_id");

                    b.Navigation("Airport");
                });

            modelBuilder.Entity("BRILEVIO.Scenery.SimObjects.Runway", b =>
                {
                    b.HasOne("BRILEVIO.Scenery.SimObjects.Airport", "Airport")
                        .WithMany("Runways")
                        .HasForeignKey("ICAO")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired()
                        .HasConstraintName("fk_runways_airports_icao");

                    b.Navigation("Airport");
                });

            modelBuilder.Entity("BRILEVIO.Scenery.SimObjects.Airport", b =>
                {
                    b.Navigation("Gates");

                    b.Navigation("Helipads");

                    b.Navigation("Runways");
                });
#pragma warning restore 612, 618
        }
    }
}
