/*
 * Describes the whole MySQL schema for SfExpressDbContext as it stands after the latest migration;
 * EF Core compares it with the current model to work out what the next migration must change.
 * BuildModel runs in two passes. First it sets model-wide annotations and declares each entity's
 * columns, keys, indexes and tables. Only after every entity exists does it wire the
 * relationships. BaseEntity holds the shared Id, audit and delete columns in its own table, and
 * each of the five derived entities keeps only its own columns in a separate table keyed by the
 * same Id.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Bralaria.Express.Sf.DbContexts.SfExpressDb;

#nullable disable

namespace Bralaria.Express.Sf.Migrations
{
    /// <summary>
    /// Migration tooling uses this attribute to pick the snapshot that belongs to this context when
    /// a project has more than one context.
    /// </summary>
    [DbContext(typeof(SfExpressDbContext))]
    internal class SfExpressDbContextModelSnapshot : ModelSnapshot
    {
        /// <summary>
        /// Entities are named by string rather than by CLR type, so this model stays readable even
        /// if an entity class is renamed or removed; keep the string names in step with the real
        /// types.
        /// </summary>
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // MySQL limits identifiers to 64 characters, so EF shortens longer index and foreign
            // key names it derives to fit.
            modelBuilder
                .HasAnnotation("ProductVersion", "8.0.5")
                .HasAnnotation("Relational:MaxIdentifierLength", 64);

            // Sets MySQL auto-increment as the model-wide value generation strategy; every key
            // here is a Guid, so ValueGeneratedOnAdd leaves Id values to EF when an entity is
            // added.
            MySqlModelBuilderExtensions.AutoIncrementColumns(modelBuilder);

            modelBuilder.Entity("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.ApiUserInfo", b =>
                {
                    // char(36) stores the Guid in its 36-character text form, hyphens included.
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("char(36)");

                    // longtext has no length limit but cannot be a plain index key in MySQL;
                    // indexed strings elsewhere use varchar(255) instead.
                    b.Property<string>("UserName")
                        .HasColumnType("longtext");

                    b.HasKey("Id");

                    b.ToTable("ApiUserInfos");
                });

            modelBuilder.Entity("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.BaseEntity", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("char(36)");

                    b.Property<Guid?>("CreatedById")
                        .HasColumnType("char(36)");

                    // When CreatedTime still holds DateTime's default, EF leaves it out of the
                    // INSERT and reads back the value that CURRENT_TIMESTAMP produced.
                    b.Property<DateTime>("CreatedTime")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("timestamp")
                        .HasDefaultValueSql("CURRENT_TIMESTAMP");

                    // With a false default, a row inserted without an explicit value starts as not
                    // deleted.
                    b.Property<bool>("Deleted")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("tinyint(1)")
                        .HasDefaultValue(false);

                    b.Property<Guid?>("DeletedById")
                        .HasColumnType("char(36)");

                    // Nullable, unlike CreatedTime and UpdatedTime, so a row can carry no
                    // DeletedTime at all.
                    b.Property<DateTime?>("DeletedTime")
                        .HasColumnType("timestamp");

                    b.Property<Guid?>("UpdatedById")
                        .HasColumnType("char(36)");

                    // MySQL rewrites this column on every UPDATE of the row, and
                    // ValueGeneratedOnAddOrUpdate makes EF never send it and reload it after each
                    // save.
                    b.Property<DateTime>("UpdatedTime")
                        .ValueGeneratedOnAddOrUpdate()
                        .HasColumnType("timestamp")
                        .HasDefaultValueSql("CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP");

                    // Marks UpdatedTime as computed by the database, so Pomelo keeps the ON UPDATE
                    // clause in the column definition instead of treating it as an ordinary
                    // default.
                    MySqlPropertyBuilderExtensions.UseMySqlComputedColumn(b.Property<DateTime>("UpdatedTime"));

                    b.HasKey("Id");

                    // MySQL needs an index on each foreign key column; these three back the audit
                    // references to ApiUserInfo set up further down.
                    b.HasIndex("CreatedById");

                    b.HasIndex("DeletedById");

                    b.HasIndex("UpdatedById");

                    b.ToTable("BaseEntitys");

                    // Table-per-type: loading any derived entity joins its own table to
                    // BaseEntitys on Id, and a query over BaseEntity itself may join all five
                    // derived tables.
                    b.UseTptMappingStrategy();
                });

            modelBuilder.Entity("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.ExpressInfo", b =>
                {
                    // Inherits Id and every audit column from BaseEntity; only OrderId and
                    // WaybillNo live in the ExpressInfo table.
                    b.HasBaseType("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.BaseEntity");

                    b.Property<Guid>("OrderId")
                        .HasColumnType("char(36)");

                    b.Property<string>("WaybillNo")
                        .HasColumnType("varchar(255)");

                    // At most one ExpressInfo row per OrderId; inserting a second row with the
                    // same OrderId fails with a duplicate-key error.
                    b.HasIndex("OrderId")
                        .IsUnique();

                    // WaybillNo must be varchar(255) to take part in this unique index. MySQL
                    // unique indexes allow many NULLs, so rows without a waybill do not clash.
                    b.HasIndex("WaybillNo")
                        .IsUnique();

                    // A null schema keeps the table in the connection's default database.
                    b.ToTable("ExpressInfo", (string)null);
                });

            modelBuilder.Entity("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.ExpressPdfDownLoadUrl", b =>
                {
                    b.HasBaseType("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.BaseEntity");

                    // datetime(6) keeps microseconds and applies no time zone conversion, unlike
                    // the timestamp columns used elsewhere.
                    b.Property<DateTime>("ExpireTime")
                        .HasColumnType("datetime(6)");

                    b.Property<string>("Url")
                        .HasColumnType("longtext");

                    b.ToTable("ExpressPdfDownLoadUrls", (string)null);
                });

            modelBuilder.Entity("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.ExpressPdfInfo", b =>
                {
                    b.HasBaseType("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.BaseEntity");

                    b.Property<string>("ClientCode")
                        .HasColumnType("longtext");

                    // Nullable, so the link to a download URL is optional, and several
                    // ExpressPdfInfo rows may point at the same URL row.
                    b.Property<Guid?>("ExpressPdfDownLoadUrlId")
                        .HasColumnType("char(36)");

                    b.Property<string>("FileName")
                        .HasColumnType("longtext");

                    b.Property<string>("FileType")
                        .HasColumnType("longtext");

                    b.Property<string>("PdfPageId")
                        .HasColumnType("longtext");

                    b.Property<string>("PdfUnionId")
                        .HasColumnType("longtext");

                    b.Property<string>("RequestId")
                        .HasColumnType("longtext");

                    b.Property<string>("SfDataId")
                        .HasColumnType("longtext");

                    b.Property<string>("TemplateCode")
                        .HasColumnType("longtext");

                    b.Property<string>("WaybillNo")
                        .HasColumnType("varchar(255)");

                    b.HasIndex("ExpressPdfDownLoadUrlId");

                    // Uniqueness is per table: the same WaybillNo may appear once here and once in
                    // ExpressInfo.
                    b.HasIndex("WaybillNo")
                        .IsUnique();

                    b.ToTable("ExpressPdfInfos", (string)null);
                });

            modelBuilder.Entity("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.OrderStateInfo", b =>
                {
                    b.HasBaseType("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.BaseEntity");

                    // BookTime and LastTime are stored as text, so the database compares and sorts
                    // them as strings, not as times.
                    b.Property<string>("BookTime")
                        .HasColumnType("longtext");

                    b.Property<string>("CarrierCode")
                        .HasColumnType("longtext");

                    b.Property<string>("EmpCode")
                        .HasColumnType("longtext");

                    b.Property<string>("EmpPhone")
                        .HasColumnType("longtext");

                    b.Property<string>("LastTime")
                        .HasColumnType("longtext");

                    b.Property<string>("NetCode")
                        .HasColumnType("longtext");

                    b.Property<string>("OrderNo")
                        .HasColumnType("longtext");

                    b.Property<string>("OrderStateCode")
                        .HasColumnType("longtext");

                    b.Property<string>("OrderStateDesc")
                        .HasColumnType("longtext");

                    // RequestId is a Guid column here but a longtext column on ExpressPdfInfo.
                    b.Property<Guid>("RequestId")
                        .HasColumnType("char(36)");

                    b.Property<DateTime>("TimeStamp")
                        .HasColumnType("timestamp");

                    // Stored as longtext with no index, so, unlike the two WaybillNo columns
                    // above, duplicates are allowed here.
                    b.Property<string>("WaybillNo")
                        .HasColumnType("longtext");

                    b.ToTable("OrderStateInfos", (string)null);
                });

            modelBuilder.Entity("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.WaybillRouteInfo", b =>
                {
                    b.HasBaseType("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.BaseEntity");

                    b.Property<string>("AcceptAddress")
                        .HasColumnType("longtext");

                    // Nullable timestamp, so a route record can be saved without an AcceptTime.
                    b.Property<DateTime?>("AcceptTime")
                        .HasColumnType("timestamp");

                    b.Property<string>("Mailno")
                        .HasColumnType("longtext");

                    b.Property<string>("OpCode")
                        .HasColumnType("longtext");

                    b.Property<string>("OpDescription")
                        .HasColumnType("longtext");

                    b.Property<string>("OrderId")
                        .HasColumnType("longtext");

                    b.Property<string>("ReasonCode")
                        .HasColumnType("longtext");

                    b.Property<string>("ReasonName")
                        .HasColumnType("longtext");

                    b.Property<string>("Remark")
                        .HasColumnType("longtext");

                    b.Property<string>("SfId")
                        .HasColumnType("longtext");

                    b.Property<string>("Status")
                        .HasColumnType("longtext");

                    b.ToTable("WaybillRouteInfos", (string)null);
                });

            // Second pass: every entity now exists, so relationships can name any of them.
            modelBuilder.Entity("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.BaseEntity", b =>
                {
                    // All three audit links point to ApiUserInfo with no inverse collection. Their
                    // keys are nullable and no delete behaviour is set, so the optional default
                    // applies: EF nulls the keys on tracked rows, and the database constraint does
                    // not cascade.
                    b.HasOne("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.ApiUserInfo", "CreatedBy")
                        .WithMany()
                        .HasForeignKey("CreatedById");

                    b.HasOne("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.ApiUserInfo", "DeletedBy")
                        .WithMany()
                        .HasForeignKey("DeletedById");

                    b.HasOne("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.ApiUserInfo", "UpdatedBy")
                        .WithMany()
                        .HasForeignKey("UpdatedById");

                    b.Navigation("CreatedBy");

                    b.Navigation("DeletedBy");

                    b.Navigation("UpdatedBy");
                });

            modelBuilder.Entity("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.ExpressInfo", b =>
                {
                    // Ties each ExpressInfo row to its BaseEntitys row through the shared Id;
                    // deleting the base row cascades to this one.
                    b.HasOne("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.BaseEntity", null)
                        .WithOne()
                        .HasForeignKey("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.ExpressInfo", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.ExpressPdfDownLoadUrl", b =>
                {
                    b.HasOne("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.BaseEntity", null)
                        .WithOne()
                        .HasForeignKey("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.ExpressPdfDownLoadUrl", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.ExpressPdfInfo", b =>
                {
                    // Optional many-to-one link through the nullable ExpressPdfDownLoadUrlId,
                    // reachable through the ExpressPdfDownLoadUrl navigation.
                    b.HasOne("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.ExpressPdfDownLoadUrl", "ExpressPdfDownLoadUrl")
                        .WithMany()
                        .HasForeignKey("ExpressPdfDownLoadUrlId");

                    // Same shared-Id cascade link to BaseEntitys as the other derived tables.
                    b.HasOne("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.BaseEntity", null)
                        .WithOne()
                        .HasForeignKey("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.ExpressPdfInfo", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ExpressPdfDownLoadUrl");
                });

            modelBuilder.Entity("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.OrderStateInfo", b =>
                {
                    // Deleting the BaseEntitys row also removes the matching OrderStateInfos row.
                    b.HasOne("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.BaseEntity", null)
                        .WithOne()
                        .HasForeignKey("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.OrderStateInfo", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.WaybillRouteInfo", b =>
                {
                    // Deleting the BaseEntitys row also removes the matching WaybillRouteInfos
                    // row.
                    b.HasOne("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.BaseEntity", null)
                        .WithOne()
                        .HasForeignKey("Bralaria.Express.Sf.DbContexts.SfExpressDb.Entities.WaybillRouteInfo", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });
#pragma warning restore 612, 618
        }
    }
}
