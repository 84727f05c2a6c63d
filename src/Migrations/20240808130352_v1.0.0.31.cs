/*
 * Creates and removes a MySQL schema of seven tables. Up first sets the database's default
 * character set. It then creates ApiUserInfos, then BaseEntitys, whose three audit columns point
 * to ApiUserInfos, then five tables whose Id is both their primary key and a foreign key to
 * BaseEntitys.Id, and last all the indexes. Each table is created after every table it references,
 * and Down drops them so that no table goes while another still points to it. A row in any of the
 * five tables can exist only beside a BaseEntitys row with the same Id, and is deleted with it.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Bralaria.Express.Sf.DbContexts.SfExpressDb;

#nullable disable

namespace Bralaria.Express.Sf.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SfExpressDbContext))]
    [Migration("20240808130352_v1.0.0.31")]
    public partial class v10031 : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Makes utf8mb4 the database default, so a column created later without a charset of
            // its own still stores four-byte UTF-8 characters; every table and text column below
            // also repeats the annotation.
            migrationBuilder.AlterDatabase()
                .Annotation("MySql:CharSet", "utf8mb4");

            // Id columns here and throughout hold a Guid in its 36-character text form (32 hex
            // digits and 4 hyphens); the ascii_general_ci collation keeps that at one byte per
            // character, so a key takes 36 bytes instead of up to 144 under utf8mb4.
            migrationBuilder.CreateTable(
                name: "ApiUserInfos",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false, collation: "ascii_general_ci"),
                    UserName = table.Column<string>(type: "longtext", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4")
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ApiUserInfos", x => x.Id);
                })
                .Annotation("MySql:CharSet", "utf8mb4");

            // Each row of the five tables below has its partner row here with the same Id,
            // carrying a soft-delete flag (0 by default), who created, updated and deleted it, and
            // when. MySQL fills CreatedTime on insert and sets UpdatedTime on insert and again on
            // every update of the row; the ComputedColumn annotation marks UpdatedTime as
            // generated by the database. These timestamp columns keep whole seconds only, and
            // MySQL converts them through the session time zone.
            migrationBuilder.CreateTable(
                name: "BaseEntitys",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false, collation: "ascii_general_ci"),
                    Deleted = table.Column<bool>(type: "tinyint(1)", nullable: false, defaultValue: false),
                    DeletedTime = table.Column<DateTime>(type: "timestamp", nullable: true),
                    DeletedById = table.Column<Guid>(type: "char(36)", nullable: true, collation: "ascii_general_ci"),
                    UpdatedById = table.Column<Guid>(type: "char(36)", nullable: true, collation: "ascii_general_ci"),
                    CreatedById = table.Column<Guid>(type: "char(36)", nullable: true, collation: "ascii_general_ci"),
                    CreatedTime = table.Column<DateTime>(type: "timestamp", nullable: false, defaultValueSql: "CURRENT_TIMESTAMP"),
                    UpdatedTime = table.Column<DateTime>(type: "timestamp", nullable: false, defaultValueSql: "CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP")
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.ComputedColumn)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_BaseEntitys", x => x.Id);
                    // The three audit columns are nullable, so a row may name no user. Because no
                    // delete action is given, MySQL refuses to delete an ApiUserInfos row while
                    // any BaseEntitys row still names it in one of these columns.
                    table.ForeignKey(
                        name: "FK_BaseEntitys_ApiUserInfos_CreatedById",
                        column: x => x.CreatedById,
                        principalTable: "ApiUserInfos",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_BaseEntitys_ApiUserInfos_DeletedById",
                        column: x => x.DeletedById,
                        principalTable: "ApiUserInfos",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_BaseEntitys_ApiUserInfos_UpdatedById",
                        column: x => x.UpdatedById,
                        principalTable: "ApiUserInfos",
                        principalColumn: "Id");
                })
                .Annotation("MySql:CharSet", "utf8mb4");

            // WaybillNo is varchar(255) rather than longtext, as most text here is, because it
            // gets a unique index and MySQL cannot index a longtext column without a prefix
            // length. At 4 bytes a character, 255 characters take at most 1020 bytes, under
            // InnoDB's 3072-byte key limit.
            migrationBuilder.CreateTable(
                name: "ExpressInfo",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false, collation: "ascii_general_ci"),
                    OrderId = table.Column<Guid>(type: "char(36)", nullable: false, collation: "ascii_general_ci"),
                    WaybillNo = table.Column<string>(type: "varchar(255)", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4")
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ExpressInfo", x => x.Id);
                    // An insert here fails unless the BaseEntitys row with the same Id already
                    // exists, so the base row must be written first. Cascade makes deleting that
                    // BaseEntitys row delete this one too. The same holds for each of the other
                    // four tables with this kind of key.
                    table.ForeignKey(
                        name: "FK_ExpressInfo_BaseEntitys_Id",
                        column: x => x.Id,
                        principalTable: "BaseEntitys",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                })
                .Annotation("MySql:CharSet", "utf8mb4");

            // ExpireTime is datetime(6), unlike the timestamp columns elsewhere: it keeps
            // microseconds and is stored as given, with no time-zone conversion.
            migrationBuilder.CreateTable(
                name: "ExpressPdfDownLoadUrls",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false, collation: "ascii_general_ci"),
                    Url = table.Column<string>(type: "longtext", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    ExpireTime = table.Column<DateTime>(type: "datetime(6)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ExpressPdfDownLoadUrls", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ExpressPdfDownLoadUrls_BaseEntitys_Id",
                        column: x => x.Id,
                        principalTable: "BaseEntitys",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                })
                .Annotation("MySql:CharSet", "utf8mb4");

            // TimeStamp is the only date column here; LastTime and BookTime are plain text.
            // RequestId is a Guid column, so a request id must be a Guid before a row can be
            // stored. None of these text columns is indexed, so a search by OrderNo or WaybillNo
            // reads the whole table.
            migrationBuilder.CreateTable(
                name: "OrderStateInfos",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false, collation: "ascii_general_ci"),
                    TimeStamp = table.Column<DateTime>(type: "timestamp", nullable: false),
                    RequestId = table.Column<Guid>(type: "char(36)", nullable: false, collation: "ascii_general_ci"),
                    OrderNo = table.Column<string>(type: "longtext", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    WaybillNo = table.Column<string>(type: "longtext", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    OrderStateCode = table.Column<string>(type: "longtext", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    OrderStateDesc = table.Column<string>(type: "longtext", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    EmpCode = table.Column<string>(type: "longtext", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    EmpPhone = table.Column<string>(type: "longtext", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    NetCode = table.Column<string>(type: "longtext", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    LastTime = table.Column<string>(type: "longtext", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    BookTime = table.Column<string>(type: "longtext", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    CarrierCode = table.Column<string>(type: "longtext", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4")
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OrderStateInfos", x => x.Id);
                    table.ForeignKey(
                        name: "FK_OrderStateInfos_BaseEntitys_Id",
                        column: x => x.Id,
                        principalTable: "BaseEntitys",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                })
                .Annotation("MySql:CharSet", "utf8mb4");

            // AcceptTime is the only date column here and, unlike the others, may be null. OrderId
            // is text here, while in ExpressInfo it is a Guid, and no foreign key links the two.
            // SfId is a text column of its own, so the row's Id stays the Guid shared with
            // BaseEntitys.
            migrationBuilder.CreateTable(
                name: "WaybillRouteInfos",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false, collation: "ascii_general_ci"),
                    Mailno = table.Column<string>(type: "longtext", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    AcceptAddress = table.Column<string>(type: "longtext", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    ReasonName = table.Column<string>(type: "longtext", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    OrderId = table.Column<string>(type: "longtext", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    AcceptTime = table.Column<DateTime>(type: "timestamp", nullable: true),
                    Remark = table.Column<string>(type: "longtext", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    OpCode = table.Column<string>(type: "longtext", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    OpDescription = table.Column<string>(type: "longtext", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    Status = table.Column<string>(type: "longtext", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    SfId = table.Column<string>(type: "longtext", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    ReasonCode = table.Column<string>(type: "longtext", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4")
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_WaybillRouteInfos", x => x.Id);
                    table.ForeignKey(
                        name: "FK_WaybillRouteInfos_BaseEntitys_Id",
                        column: x => x.Id,
                        principalTable: "BaseEntitys",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                })
                .Annotation("MySql:CharSet", "utf8mb4");

            // This table is created after ExpressPdfDownLoadUrls because ExpressPdfDownLoadUrlId
            // points there. That column is nullable, so an info row can exist with no download URL
            // linked. WaybillNo is varchar(255) for its unique index, as in ExpressInfo.
            migrationBuilder.CreateTable(
                name: "ExpressPdfInfos",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "char(36)", nullable: false, collation: "ascii_general_ci"),
                    WaybillNo = table.Column<string>(type: "varchar(255)", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    ClientCode = table.Column<string>(type: "longtext", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    RequestId = table.Column<string>(type: "longtext", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    TemplateCode = table.Column<string>(type: "longtext", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    SfDataId = table.Column<string>(type: "longtext", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    PdfUnionId = table.Column<string>(type: "longtext", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    PdfPageId = table.Column<string>(type: "longtext", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    FileType = table.Column<string>(type: "longtext", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    FileName = table.Column<string>(type: "longtext", nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    ExpressPdfDownLoadUrlId = table.Column<Guid>(type: "char(36)", nullable: true, collation: "ascii_general_ci")
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ExpressPdfInfos", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ExpressPdfInfos_BaseEntitys_Id",
                        column: x => x.Id,
                        principalTable: "BaseEntitys",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // The name is cut with a tilde to 64 characters, MySQL's identifier limit; in
                    // full it would be 65 characters. A later migration that drops or changes this
                    // key has to use the cut name. With no delete action given, a download URL row
                    // cannot be deleted while an info row points to it.
                    table.ForeignKey(
                        name: "FK_ExpressPdfInfos_ExpressPdfDownLoadUrls_ExpressPdfDownLoadUrl~",
                        column: x => x.ExpressPdfDownLoadUrlId,
                        principalTable: "ExpressPdfDownLoadUrls",
                        principalColumn: "Id");
                })
                .Annotation("MySql:CharSet", "utf8mb4");

            // InnoDB needs an index on each foreign-key column and would add one itself. These
            // three indexes give the audit columns' indexes known names.
            migrationBuilder.CreateIndex(
                name: "IX_BaseEntitys_CreatedById",
                table: "BaseEntitys",
                column: "CreatedById");

            migrationBuilder.CreateIndex(
                name: "IX_BaseEntitys_DeletedById",
                table: "BaseEntitys",
                column: "DeletedById");

            migrationBuilder.CreateIndex(
                name: "IX_BaseEntitys_UpdatedById",
                table: "BaseEntitys",
                column: "UpdatedById");

            // Allows at most one ExpressInfo row per OrderId.
            migrationBuilder.CreateIndex(
                name: "IX_ExpressInfo_OrderId",
                table: "ExpressInfo",
                column: "OrderId",
                unique: true);

            // WaybillNo is nullable, and a MySQL unique index lets any number of rows hold NULL,
            // so uniqueness binds only rows that have a waybill number.
            migrationBuilder.CreateIndex(
                name: "IX_ExpressInfo_WaybillNo",
                table: "ExpressInfo",
                column: "WaybillNo",
                unique: true);

            // Serves the foreign key to ExpressPdfDownLoadUrls; it is not unique, so several info
            // rows may share one download URL row.
            migrationBuilder.CreateIndex(
                name: "IX_ExpressPdfInfos_ExpressPdfDownLoadUrlId",
                table: "ExpressPdfInfos",
                column: "ExpressPdfDownLoadUrlId");

            // Only one ExpressPdfInfos row may hold a given waybill number, so a repeated push for
            // the same waybill has to update its row rather than add a second one.
            migrationBuilder.CreateIndex(
                name: "IX_ExpressPdfInfos_WaybillNo",
                table: "ExpressPdfInfos",
                column: "WaybillNo",
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a table also removes its indexes and its own foreign keys, so none of these
            // are dropped separately.
            migrationBuilder.DropTable(
                name: "ExpressInfo");

            // ExpressPdfInfos is dropped before ExpressPdfDownLoadUrls, since its foreign key
            // still points there.
            migrationBuilder.DropTable(
                name: "ExpressPdfInfos");

            migrationBuilder.DropTable(
                name: "OrderStateInfos");

            migrationBuilder.DropTable(
                name: "WaybillRouteInfos");

            migrationBuilder.DropTable(
                name: "ExpressPdfDownLoadUrls");

            // BaseEntitys goes only after all five tables whose Id points to it are gone.
            migrationBuilder.DropTable(
                name: "BaseEntitys");

            // Dropped last, because the audit columns of BaseEntitys point here.
            migrationBuilder.DropTable(
                name: "ApiUserInfos");
        }
    }
}
