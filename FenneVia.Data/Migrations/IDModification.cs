/*
 * Switches VPensionerVerificationLogs.VPensionerId between an int and a nullable string, with Down
 * undoing Up.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace FenneVia.Data.Migrations
{
    public partial class IDModification : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing int values become their text form, and the column now accepts null.
            migrationBuilder.AlterColumn<string>(
                name: "VPensionerId",
                table: "VPensionerVerificationLogs",
                nullable: true,
                oldClrType: typeof(int));
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Restores a required int column, so null or non-numeric text left in any row makes
            // the conversion fail.
            migrationBuilder.AlterColumn<int>(
                name: "VPensionerId",
                table: "VPensionerVerificationLogs",
                nullable: false,
                oldClrType: typeof(string),
                oldNullable: true);
        }
    }
}
