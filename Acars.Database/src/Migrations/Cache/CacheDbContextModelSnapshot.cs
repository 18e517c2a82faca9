/*
 * Describes the CacheDbContext model as EF Core migration tooling last recorded it, with
 * snake_case names for a version table and a kvps table. When a new migration is added, the
 * tooling compares the current model against this description, so any drift here changes what the
 * next migration generates. Both tables map to TEXT and INTEGER columns only, which matches the
 * SQLite provider. The Kvp table is keyed by its name, and each entry holds a required value and
 * an optional expiration.
 */
using Acars.Database.Context;
using Acars.Models.Database;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Acars.Database.Migrations.Cache
{
    [DbContext(typeof(CacheDbContext))]
    partial class CacheDbContextModelSnapshot : ModelSnapshot
    {
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "9.0.0");

            modelBuilder.Entity("Acars.Models.Database.DbVersion", b =>
                {
                    // Id is generated on insert.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("id");

                    // The SQLite provider stores DateTime values as TEXT.
                    b.Property<DateTime>("CreatedOn")
                        .HasColumnType("TEXT")
                        .HasColumnName("created_on");

                    b.Property<int>("CurrentVersion")
                        .HasColumnType("INTEGER")
                        .HasColumnName("current_version");

                    // Key is required and capped at 15 characters.
                    b.Property<string>("Key")
                        .IsRequired()
                        .HasMaxLength(15)
                        .HasColumnType("TEXT")
                        .HasColumnName("key");

                    b.HasKey("Id")
                        .HasName("pk_version");

                    // The null schema argument means the table gets no schema qualifier.
                    b.ToTable("version", (string?)null);
                });

            modelBuilder.Entity("Acars.Models.Database.Kvp", b =>
                {
                    // Name carries no IsRequired call because, as the primary key, it is required
                    // anyway; it is capped at 64 characters.
                    b.Property<string>("Name")
                        .HasMaxLength(64)
                        .HasColumnType("TEXT")
                        .HasColumnName("name")
                        .HasAnnotation("Relational:JsonPropertyName", "name");

                    // Expiration is nullable, so a row may have no expiration value.
                    b.Property<DateTimeOffset?>("Expiration")
                        .HasColumnType("TEXT")
                        .HasColumnName("expiration");

                    // Value is required and capped at 255 characters.
                    b.Property<string>("Value")
                        .IsRequired()
                        .HasMaxLength(255)
                        .HasColumnType("TEXT")
                        .HasColumnName("value")
                        .HasAnnotation("Relational:JsonPropertyName", "value");

                    b.HasKey("Name")
                        .HasName("pk_kvps");

                    b.ToTable("kvps", (string?)null);
                });
#pragma warning restore 612, 618
        }
    }
}
