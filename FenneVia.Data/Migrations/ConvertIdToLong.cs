/*
 * Changes the Id primary key of six tables from int to long, keeping each one a non-null SQL
 * Server identity column, and Down changes them back to int. The two AppUsers rows that the model
 * seeds through HasData are deleted first and inserted again after the key change, with keys typed
 * to match the column at that moment. Operations run in the order written, so the deletes must
 * come before the AppUsers column change and the inserts after it. The paired Designer partial
 * holds the model this migration produces, including the seed values that the inserts repeat.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace FenneVia.Data.Migrations
{
    public partial class ConvertIdToLong : Migration
    {
        /// <summary>
        /// Applies the change in three phases: remove the seeded users, widen the six keys, then
        /// restore the seeded users as long-keyed rows.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The key is given as an int because AppUsers.Id is still int when this runs.
            migrationBuilder.DeleteData(
                table: "AppUsers",
                keyColumn: "Id",
                keyValue: 1);

            // Same as above for the second seeded row; rows with other Ids stay in place through
            // the column change.
            migrationBuilder.DeleteData(
                table: "AppUsers",
                keyColumn: "Id",
                keyValue: 2);

            // Annotation and OldAnnotation are both IdentityColumn, so only the column type
            // changes here; identity generation and the non-null rule stay. Every stored int value
            // fits in a long, so widening cannot lose data.
            migrationBuilder.AlterColumn<long>(
                name: "Id",
                table: "VPensionerNOKUpdates",
                nullable: false,
                oldClrType: typeof(int))
                .Annotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn)
                .OldAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

            // Same int-to-long widening for PensionerNoks, with identity generation unchanged.
            migrationBuilder.AlterColumn<long>(
                name: "Id",
                table: "PensionerNoks",
                nullable: false,
                oldClrType: typeof(int))
                .Annotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn)
                .OldAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

            // Same widening for PensionerFingerPrints; its PensionerId column is not touched by
            // this migration.
            migrationBuilder.AlterColumn<long>(
                name: "Id",
                table: "PensionerFingerPrints",
                nullable: false,
                oldClrType: typeof(int))
                .Annotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn)
                .OldAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

            // Same widening for FieldVerificationLogs.
            migrationBuilder.AlterColumn<long>(
                name: "Id",
                table: "FieldVerificationLogs",
                nullable: false,
                oldClrType: typeof(int))
                .Annotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn)
                .OldAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

            // Same widening for FieldEventLogs.
            migrationBuilder.AlterColumn<long>(
                name: "Id",
                table: "FieldEventLogs",
                nullable: false,
                oldClrType: typeof(int))
                .Annotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn)
                .OldAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

            // AppUsers is widened only after its two seeded rows have been deleted, and they are
            // not inserted again until this step is done.
            migrationBuilder.AlterColumn<long>(
                name: "Id",
                table: "AppUsers",
                nullable: false,
                oldClrType: typeof(int))
                .Annotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn)
                .OldAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

            // Values match the HasData entry in the Designer model, with the key now written as 1L
            // to fit the long column. StatesMappedToAgent is inserted as null because the seed
            // entry does not set it.
            migrationBuilder.InsertData(
                table: "AppUsers",
                columns: new[] { "Id", "DateCreated", "DateUpdated", "FirstName", "IsActive", "LastName", "Password", "RoleId", "StatesMappedToAgent", "UserName" },
                values: new object[] { 1L, new DateTime(2021, 7, 12, 11, 36, 8, 584, DateTimeKind.Local).AddTicks(530), new DateTime(2021, 7, 12, 11, 36, 8, 584, DateTimeKind.Local).AddTicks(7515), "Super", true, "Administrator", "36B1B1F125095BA195B97BFFCE9A32B3EA59BD2F71C0BCA4F91138ABA25350A1", 1, null, "admin" });

            // Second seeded row, with the same columns and password value as the first but RoleId
            // 2 and key 2L.
            migrationBuilder.InsertData(
                table: "AppUsers",
                columns: new[] { "Id", "DateCreated", "DateUpdated", "FirstName", "IsActive", "LastName", "Password", "RoleId", "StatesMappedToAgent", "UserName" },
                values: new object[] { 2L, new DateTime(2021, 7, 12, 11, 36, 8, 584, DateTimeKind.Local).AddTicks(8779), new DateTime(2021, 7, 12, 11, 36, 8, 584, DateTimeKind.Local).AddTicks(8785), "Super", true, "Agent", "36B1B1F125095BA195B97BFFCE9A32B3EA59BD2F71C0BCA4F91138ABA25350A1", 2, null, "agent" });
        }

        /// <summary>
        /// Undoes Up in the same order: remove the seeded users, narrow the six keys back to int,
        /// then insert the users again with int keys.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The key is given as a long because AppUsers.Id is still long when this runs.
            migrationBuilder.DeleteData(
                table: "AppUsers",
                keyColumn: "Id",
                keyValue: 1L);

            // Removes the second seeded row under its long key before the column is narrowed.
            migrationBuilder.DeleteData(
                table: "AppUsers",
                keyColumn: "Id",
                keyValue: 2L);

            // Narrowing fails in the database if any stored Id is above int.MaxValue
            // (2,147,483,647); a row with Id 3,000,000,000, for example, would stop the rollback
            // at this step.
            migrationBuilder.AlterColumn<int>(
                name: "Id",
                table: "VPensionerNOKUpdates",
                nullable: false,
                oldClrType: typeof(long))
                .Annotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn)
                .OldAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

            // Same long-to-int narrowing for PensionerNoks, with the same out-of-range limit.
            migrationBuilder.AlterColumn<int>(
                name: "Id",
                table: "PensionerNoks",
                nullable: false,
                oldClrType: typeof(long))
                .Annotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn)
                .OldAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

            // Same narrowing for PensionerFingerPrints.
            migrationBuilder.AlterColumn<int>(
                name: "Id",
                table: "PensionerFingerPrints",
                nullable: false,
                oldClrType: typeof(long))
                .Annotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn)
                .OldAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

            // Same narrowing for FieldVerificationLogs.
            migrationBuilder.AlterColumn<int>(
                name: "Id",
                table: "FieldVerificationLogs",
                nullable: false,
                oldClrType: typeof(long))
                .Annotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn)
                .OldAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

            // Same narrowing for FieldEventLogs.
            migrationBuilder.AlterColumn<int>(
                name: "Id",
                table: "FieldEventLogs",
                nullable: false,
                oldClrType: typeof(long))
                .Annotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn)
                .OldAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

            // AppUsers is narrowed last, while its seeded rows are absent.
            migrationBuilder.AlterColumn<int>(
                name: "Id",
                table: "AppUsers",
                nullable: false,
                oldClrType: typeof(long))
                .Annotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn)
                .OldAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

            // The key is written as an int to match the narrowed column. The DateCreated and
            // DateUpdated values differ from those Up inserts, so an Up then Down round trip
            // changes these two timestamps on the seeded rows.
            migrationBuilder.InsertData(
                table: "AppUsers",
                columns: new[] { "Id", "DateCreated", "DateUpdated", "FirstName", "IsActive", "LastName", "Password", "RoleId", "StatesMappedToAgent", "UserName" },
                values: new object[] { 1, new DateTime(2021, 7, 8, 13, 33, 48, 679, DateTimeKind.Local).AddTicks(4448), new DateTime(2021, 7, 8, 13, 33, 48, 679, DateTimeKind.Local).AddTicks(6062), "Super", true, "Administrator", "36B1B1F125095BA195B97BFFCE9A32B3EA59BD2F71C0BCA4F91138ABA25350A1", 1, null, "admin" });

            // Restores the second seeded row with int key 2 and its own timestamps, which also
            // differ from those in Up.
            migrationBuilder.InsertData(
                table: "AppUsers",
                columns: new[] { "Id", "DateCreated", "DateUpdated", "FirstName", "IsActive", "LastName", "Password", "RoleId", "StatesMappedToAgent", "UserName" },
                values: new object[] { 2, new DateTime(2021, 7, 8, 13, 33, 48, 679, DateTimeKind.Local).AddTicks(8595), new DateTime(2021, 7, 8, 13, 33, 48, 679, DateTimeKind.Local).AddTicks(8605), "Super", true, "Agent", "36B1B1F125095BA195B97BFFCE9A32B3EA59BD2F71C0BCA4F91138ABA25350A1", 2, null, "agent" });
        }
    }
}
