using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace PribeVik.Persistence.Migrations
{
    /// <inheritdoc />
    public partial class fmsupdate : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Every foreign key from Payment and PaymentAllocation to the tables and columns
            // removed below is dropped first. SQL Server refuses to drop a referenced table, or a
            // column that a constraint still uses.
            migrationBuilder.DropForeignKey(
                name: "FK_Fms_Payment_Crm_Customer_PartyId",
                schema: "Fms",
                table: "Payment");

            migrationBuilder.DropForeignKey(
                name: "FK_Fms_Payment_Fms_BankAccount_BankAccountId",
                schema: "Fms",
                table: "Payment");

            migrationBuilder.DropForeignKey(
                name: "FK_Fms_Payment_Fms_PaymentClearingStatus_PaymentClearingStatusId",
                schema: "Fms",
                table: "Payment");

            migrationBuilder.DropForeignKey(
                name: "FK_Fms_Payment_Fms_PaymentInstrumentMethod_PaymentInstrumentMethodId",
                schema: "Fms",
                table: "Payment");

            migrationBuilder.DropForeignKey(
                name: "FK_Fms_Payment_Fms_PaymentMethod_PaymentMethodId",
                schema: "Fms",
                table: "Payment");

            migrationBuilder.DropForeignKey(
                name: "FK_Fms_Payment_Fms_PaymentStatus_PaymentStatusId",
                schema: "Fms",
                table: "Payment");

            migrationBuilder.DropForeignKey(
                name: "FK_Fms_PaymentAllocation_Esm_Voucher_VoucherId",
                schema: "Fms",
                table: "PaymentAllocation");

            // BankAccount is dropped before BankAccountType, and GL_JournalLine before GL_Account
            // and GL_Journal. This is because the child tables reference the parents, so dropping
            // a parent first fails while any reference remains.
            migrationBuilder.DropTable(
                name: "BankAccount",
                schema: "Fms");

            migrationBuilder.DropTable(
                name: "GL_JournalLine",
                schema: "Fms");

            migrationBuilder.DropTable(
                name: "PaymentClearingStatus",
                schema: "Fms");

            migrationBuilder.DropTable(
                name: "PaymentInstrumentMethod",
                schema: "Fms");

            migrationBuilder.DropTable(
                name: "PaymentStatus",
                schema: "Fms");

            migrationBuilder.DropTable(
                name: "BankAccountType",
                schema: "Fms");

            migrationBuilder.DropTable(
                name: "GL_Account",
                schema: "Fms");

            // GL_Journal goes before GL_Period and the journal source and status lookups, which it
            // references. Those lookups are dropped only after no table refers to them.
            migrationBuilder.DropTable(
                name: "GL_Journal",
                schema: "Fms");

            migrationBuilder.DropTable(
                name: "GlAccountType",
                schema: "Fms");

            migrationBuilder.DropTable(
                name: "GL_Period",
                schema: "Fms");

            migrationBuilder.DropTable(
                name: "GlJournalSourceType",
                schema: "Fms");

            migrationBuilder.DropTable(
                name: "GlJournalStatus",
                schema: "Fms");

            migrationBuilder.DropTable(
                name: "GlPeriodStatus",
                schema: "Fms");

            // Each index on Payment is dropped before its column. SQL Server will not drop a
            // column that an index covers.
            migrationBuilder.DropIndex(
                name: "IX_Fms_Payment_BankAccountId",
                schema: "Fms",
                table: "Payment");

            migrationBuilder.DropIndex(
                name: "IX_Fms_Payment_PartyId",
                schema: "Fms",
                table: "Payment");

            migrationBuilder.DropIndex(
                name: "IX_Fms_Payment_PaymentClearingStatusId",
                schema: "Fms",
                table: "Payment");

            migrationBuilder.DropIndex(
                name: "IX_Fms_Payment_PaymentInstrumentMethodId",
                schema: "Fms",
                table: "Payment");

            migrationBuilder.DropIndex(
                name: "IX_Fms_Payment_PaymentStatusId",
                schema: "Fms",
                table: "Payment");

            // Dropping these columns permanently discards amounts, bank, cheque, clearing,
            // currency and party data held on payments. Rolling forward again does not restore
            // them.
            migrationBuilder.DropColumn(
                name: "Amount",
                schema: "Fms",
                table: "Payment");

            migrationBuilder.DropColumn(
                name: "BankAccountId",
                schema: "Fms",
                table: "Payment");

            migrationBuilder.DropColumn(
                name: "BankName",
                schema: "Fms",
                table: "Payment");

            migrationBuilder.DropColumn(
                name: "ChequeDate",
                schema: "Fms",
                table: "Payment");

            migrationBuilder.DropColumn(
                name: "ChequeNo",
                schema: "Fms",
                table: "Payment");

            migrationBuilder.DropColumn(
                name: "ClearingDate",
                schema: "Fms",
                table: "Payment");

            migrationBuilder.DropColumn(
                name: "CurrencyCode",
                schema: "Fms",
                table: "Payment");

            migrationBuilder.DropColumn(
                name: "IsCredit",
                schema: "Fms",
                table: "Payment");

            migrationBuilder.DropColumn(
                name: "PartyId",
                schema: "Fms",
                table: "Payment");

            migrationBuilder.DropColumn(
                name: "PaymentClearingStatusId",
                schema: "Fms",
                table: "Payment");

            migrationBuilder.DropColumn(
                name: "PaymentDate",
                schema: "Fms",
                table: "Payment");

            migrationBuilder.DropColumn(
                name: "PaymentInstrumentMethodId",
                schema: "Fms",
                table: "Payment");

            migrationBuilder.DropColumn(
                name: "PaymentStatusId",
                schema: "Fms",
                table: "Payment");

            migrationBuilder.DropColumn(
                name: "TransactionRef",
                schema: "Fms",
                table: "Payment");

            // VoucherId becomes optional again because each allocation is tied to a booking. The
            // voucher foreign key was dropped at the start because SQL Server cannot alter a
            // column that a foreign key still references.
            migrationBuilder.AlterColumn<long>(
                name: "VoucherId",
                schema: "Fms",
                table: "PaymentAllocation",
                type: "bigint",
                nullable: true,
                oldClrType: typeof(long),
                oldType: "bigint");

            // Existing allocation rows get BookingId 0. Unless a Booking with Id 0 exists, the
            // foreign key added below to Esm.Booking fails, so allocations need real booking ids
            // before this runs on a populated database.
            migrationBuilder.AddColumn<long>(
                name: "BookingId",
                schema: "Fms",
                table: "PaymentAllocation",
                type: "bigint",
                nullable: false,
                defaultValue: 0L);

            // Payment rows whose PaymentMethodId is null become 0 here, and 0 must exist as a
            // PaymentMethod Id or the foreign key added below fails to create. Clear or map those
            // rows before rolling back.
            migrationBuilder.AlterColumn<long>(
                name: "PaymentMethodId",
                schema: "Fms",
                table: "Payment",
                type: "bigint",
                nullable: false,
                defaultValue: 0L,
                oldClrType: typeof(long),
                oldType: "bigint",
                oldNullable: true);

            // Widening to nvarchar(max) loses no data, but the column stays non-nullable, so it
            // still rejects nulls.
            migrationBuilder.AlterColumn<string>(
                name: "Name",
                schema: "Fms",
                table: "Payment",
                type: "nvarchar(max)",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(200)",
                oldMaxLength: 200);

            // The index on BookingId is created before the foreign key. Then the key has index
            // support for lookups and for cascading deletes from bookings.
            migrationBuilder.CreateIndex(
                name: "IX_Fms_PaymentAllocation_BookingId",
                schema: "Fms",
                table: "PaymentAllocation",
                column: "BookingId");

            // Deleting a PaymentMethod cascades to its payments.
            migrationBuilder.AddForeignKey(
                name: "FK_Fms_Payment_Fms_PaymentMethod_PaymentMethodId",
                schema: "Fms",
                table: "Payment",
                column: "PaymentMethodId",
                principalSchema: "Fms",
                principalTable: "PaymentMethod",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // Deleting a booking cascades to its allocations.
            migrationBuilder.AddForeignKey(
                name: "FK_Fms_PaymentAllocation_Esm_Booking_BookingId",
                schema: "Fms",
                table: "PaymentAllocation",
                column: "BookingId",
                principalSchema: "Esm",
                principalTable: "Booking",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // No onDelete is given for the voucher key, so a voucher that still has allocations
            // cannot be deleted.
            migrationBuilder.AddForeignKey(
                name: "FK_Fms_PaymentAllocation_Esm_Voucher_VoucherId",
                schema: "Fms",
                table: "PaymentAllocation",
                column: "VoucherId",
                principalSchema: "Esm",
                principalTable: "Voucher",
                principalColumn: "Id");
        }
    }
}
