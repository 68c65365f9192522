using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace PribeVik.Persistence.Migrations
{
    /// <inheritdoc />
    public partial class initialDb : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Tables are dropped in reverse dependency order: a table that holds a foreign key is
            // dropped before the table it points at, since SQL Server refuses to drop a table
            // still referenced by a foreign key. Any table added later must be placed here before
            // everything it references.
            migrationBuilder.DropTable(
                name: "BasePriceRule",
                schema: "Esm");

            migrationBuilder.DropTable(
                name: "BookingOwnership",
                schema: "Esm");

            migrationBuilder.DropTable(
                name: "CustomerAddress",
                schema: "Crm");

            migrationBuilder.DropTable(
                name: "CustomerContact",
                schema: "Crm");

            migrationBuilder.DropTable(
                name: "Document",
                schema: "Core");

            migrationBuilder.DropTable(
                name: "MapVersion",
                schema: "Esm");

            migrationBuilder.DropTable(
                name: "Payment",
                schema: "Fms");

            migrationBuilder.DropTable(
                name: "PaymentAllocation",
                schema: "Fms");

            migrationBuilder.DropTable(
                name: "PlotFaceDirection",
                schema: "Esm");

            migrationBuilder.DropTable(
                name: "PlotFeatures",
                schema: "Esm");

            migrationBuilder.DropTable(
                name: "PremiumRule",
                schema: "Esm");

            migrationBuilder.DropTable(
                name: "Screen",
                schema: "Core");

            migrationBuilder.DropTable(
                name: "TenantConfiguration",
                schema: "Ten");

            migrationBuilder.DropTable(
                name: "TenantThemeConfiguration",
                schema: "Ten");

            // UserRole goes first because it refers to both Role and User, and those two are
            // dropped further down.
            migrationBuilder.DropTable(
                name: "UserRole",
                schema: "Iam");

            migrationBuilder.DropTable(
                name: "OwnershipRole",
                schema: "Esm");

            migrationBuilder.DropTable(
                name: "Country",
                schema: "Core");

            migrationBuilder.DropTable(
                name: "AddressType",
                schema: "Crm");

            migrationBuilder.DropTable(
                name: "ContactType",
                schema: "Crm");

            migrationBuilder.DropTable(
                name: "Map",
                schema: "Esm");

            migrationBuilder.DropTable(
                name: "PaymentMethod",
                schema: "Fms");

            // Voucher comes before Booking, VoucherStatus and VoucherType, which are dropped after
            // it. A voucher row holds references to all three.
            migrationBuilder.DropTable(
                name: "Voucher",
                schema: "Esm");

            migrationBuilder.DropTable(
                name: "FeatureType",
                schema: "Esm");

            migrationBuilder.DropTable(
                name: "PremiumMode",
                schema: "Esm");

            migrationBuilder.DropTable(
                name: "Module",
                schema: "Core");

            // Tenant is dropped only after its configuration and theme tables. Those tables hold
            // references to it and would otherwise block the drop.
            migrationBuilder.DropTable(
                name: "Tenant",
                schema: "Ten");

            migrationBuilder.DropTable(
                name: "Role",
                schema: "Iam");

            // Booking is dropped only after BookingOwnership, Voucher and the payment tables are
            // gone. Those are the tables that reference bookings.
            migrationBuilder.DropTable(
                name: "Booking",
                schema: "Esm");

            migrationBuilder.DropTable(
                name: "VoucherStatus",
                schema: "Esm");

            migrationBuilder.DropTable(
                name: "VoucherType",
                schema: "Esm");

            migrationBuilder.DropTable(
                name: "CustomerRelationship",
                schema: "Crm");

            migrationBuilder.DropTable(
                name: "BookingStatus",
                schema: "Esm");

            migrationBuilder.DropTable(
                name: "Dealer",
                schema: "Esm");

            migrationBuilder.DropTable(
                name: "PaymentPlanConfig",
                schema: "Esm");

            // PlotFile comes after Booking, and before the plot lookup tables and BlockStreet,
            // which are dropped below.
            migrationBuilder.DropTable(
                name: "PlotFile",
                schema: "Esm");

            migrationBuilder.DropTable(
                name: "User",
                schema: "Iam");

            // Customer is dropped after its address, contact and relationship tables, and after
            // Booking, all of which refer to customers.
            migrationBuilder.DropTable(
                name: "Customer",
                schema: "Crm");

            migrationBuilder.DropTable(
                name: "RelationshipType",
                schema: "Crm");

            migrationBuilder.DropTable(
                name: "BlockStreet",
                schema: "Esm");

            migrationBuilder.DropTable(
                name: "Land",
                schema: "Esm");

            migrationBuilder.DropTable(
                name: "PlotFileStatus",
                schema: "Esm");

            migrationBuilder.DropTable(
                name: "PlotSize",
                schema: "Esm");

            migrationBuilder.DropTable(
                name: "PlotUseType",
                schema: "Esm");

            migrationBuilder.DropTable(
                name: "CustomerType",
                schema: "Crm");

            // Block is last because BlockStreet, dropped just above, refers to it.
            migrationBuilder.DropTable(
                name: "Block",
                schema: "Esm");
        }
    }
}
