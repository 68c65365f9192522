/*
 * Reshapes the Fms payment schema and adds ledger and bank tables. EF Core runs Up to apply the
 * change and Down to revert it. Up removes PaymentAllocation's link to Esm.Booking, changes the
 * Name, PaymentMethodId and VoucherId columns, and adds fourteen Payment columns. It then creates
 * thirteen tables in the Fms schema, with each referenced table created before the table that
 * points at it, and adds seven Payment and PaymentAllocation foreign keys last. Down undoes these
 * steps in mirrored order: keys first, then tables with dependents before the tables they
 * reference, then indexes, then columns. Data in removed columns is not recovered by either
 * direction.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace PribeVik.Persistence.Migrations
{
    /// <inheritdoc />
    public partial class fmsupdate : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The exact reverse of Down: the keys and the index that Down adds back go first, so
            // that BookingId can be dropped and the other columns altered.
            migrationBuilder.DropForeignKey(
                name: "FK_Fms_Payment_Fms_PaymentMethod_PaymentMethodId",
                schema: "Fms",
                table: "Payment");

            // Once this key and the BookingId column are gone, allocations no longer record a
            // booking. Running Down later restores the column with 0 in every row, not the former
            // values.
            migrationBuilder.DropForeignKey(
                name: "FK_Fms_PaymentAllocation_Esm_Booking_BookingId",
                schema: "Fms",
                table: "PaymentAllocation");

            // VoucherId changes from nullable to NOT NULL below, and SQL Server will not alter a
            // column while a foreign key uses it. The key is added back under the same name as the
            // last step of Up.
            migrationBuilder.DropForeignKey(
                name: "FK_Fms_PaymentAllocation_Esm_Voucher_VoucherId",
                schema: "Fms",
                table: "PaymentAllocation");

            // The index on BookingId must go before the column, because SQL Server refuses to drop
            // a column that an index still covers.
            migrationBuilder.DropIndex(
                name: "IX_Fms_PaymentAllocation_BookingId",
                schema: "Fms",
                table: "PaymentAllocation");

            // Every BookingId value in PaymentAllocation is discarded here.
            migrationBuilder.DropColumn(
                name: "BookingId",
                schema: "Fms",
                table: "PaymentAllocation");

            // Narrowing from nvarchar(max) to nvarchar(200) makes SQL Server reject the change if
            // any existing Name is longer than 200 characters. For example, a 250-character name
            // blocks the whole migration until it is shortened.
            migrationBuilder.AlterColumn<string>(
                name: "Name",
                schema: "Fms",
                table: "Payment",
                type: "nvarchar(200)",
                maxLength: 200,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(max)");

            // Existing PaymentMethodId values are kept. Payments may now have no method. The key
            // re-added later has no onDelete, so it becomes NoAction, where Down's version
            // cascaded.
            migrationBuilder.AlterColumn<long>(
                name: "PaymentMethodId",
                schema: "Fms",
                table: "Payment",
                type: "bigint",
                nullable: true,
                oldClrType: typeof(long),
                oldType: "bigint");

            // Allocations without a voucher get VoucherId 0, which the voucher key added at the end
            // refuses: such rows need a real voucher before this runs on a populated database.
            migrationBuilder.AlterColumn<long>(
                name: "VoucherId",
                schema: "Fms",
                table: "PaymentAllocation",
                type: "bigint",
                nullable: false,
                defaultValue: 0L,
                oldClrType: typeof(long),
                oldType: "bigint",
                oldNullable: true);

            // Adding a NOT NULL column to a table with rows needs a default, so every existing
            // payment gets Amount 0. With decimal(18,2), two of the eighteen digits sit after the
            // point: 1234.567 is stored as 1234.57, and the largest whole part has sixteen digits.
            migrationBuilder.AddColumn<decimal>(
                name: "Amount",
                schema: "Fms",
                table: "Payment",
                type: "decimal(18,2)",
                nullable: false,
                defaultValue: 0m);

            // Nullable, so existing payments get NULL here. SQL Server skips foreign key checks on
            // NULL, which lets the BankAccount key added later succeed on old rows.
            migrationBuilder.AddColumn<long>(
                name: "BankAccountId",
                schema: "Fms",
                table: "Payment",
                type: "bigint",
                nullable: true);

            // Free text with no length limit. It is not tied to the BankAccount table.
            migrationBuilder.AddColumn<string>(
                name: "BankName",
                schema: "Fms",
                table: "Payment",
                type: "nvarchar(max)",
                nullable: true);

            // Nullable datetime2, so old payments have no cheque date.
            migrationBuilder.AddColumn<DateTime>(
                name: "ChequeDate",
                schema: "Fms",
                table: "Payment",
                type: "datetime2",
                nullable: true);

            // Kept as text rather than a number, so a cheque number keeps leading zeros, for
            // example "00123" stays five characters.
            migrationBuilder.AddColumn<string>(
                name: "ChequeNo",
                schema: "Fms",
                table: "Payment",
                type: "nvarchar(max)",
                nullable: true);

            // Nullable, unlike PaymentDate, so a payment can exist without a clearing date.
            migrationBuilder.AddColumn<DateTime>(
                name: "ClearingDate",
                schema: "Fms",
                table: "Payment",
                type: "datetime2",
                nullable: true);

            // NOT NULL with no length limit. Existing rows receive the defaultValue given here,
            // since a NOT NULL column added to a populated table must have one.
            migrationBuilder.AddColumn<string>(
                name: "CurrencyCode",
                schema: "Fms",
                table: "Payment",
                type: "nvarchar(max)",
                nullable: false,
                defaultValue: "");

            // Existing payments read as IsCredit false after this runs, because SQL Server fills
            // the new bit column from the default.
            migrationBuilder.AddColumn<bool>(
                name: "IsCredit",
                schema: "Fms",
                table: "Payment",
                type: "bit",
                nullable: false,
                defaultValue: false);

            // PartyId points across schemas, to Crm.Customer, through the key added near the end
            // of Up.
            migrationBuilder.AddColumn<long>(
                name: "PartyId",
                schema: "Fms",
                table: "Payment",
                type: "bigint",
                nullable: true);

            // Nullable reference to the PaymentClearingStatus table created below. The key is
            // added only after that table exists.
            migrationBuilder.AddColumn<long>(
                name: "PaymentClearingStatusId",
                schema: "Fms",
                table: "Payment",
                type: "bigint",
                nullable: true);

            // The default is DateTime.MinValue, which datetime2 can hold and the older datetime
            // type cannot. Every pre-existing payment takes that value until it is updated.
            migrationBuilder.AddColumn<DateTime>(
                name: "PaymentDate",
                schema: "Fms",
                table: "Payment",
                type: "datetime2",
                nullable: false,
                defaultValue: new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified));

            // Nullable link to PaymentInstrumentMethod, separate from the existing PaymentMethodId
            // link.
            migrationBuilder.AddColumn<long>(
                name: "PaymentInstrumentMethodId",
                schema: "Fms",
                table: "Payment",
                type: "bigint",
                nullable: true);

            // Nullable link to the PaymentStatus table created below.
            migrationBuilder.AddColumn<long>(
                name: "PaymentStatusId",
                schema: "Fms",
                table: "Payment",
                type: "bigint",
                nullable: true);

            // Nullable free-text reference with no length limit.
            migrationBuilder.AddColumn<string>(
                name: "TransactionRef",
                schema: "Fms",
                table: "Payment",
                type: "nvarchar(max)",
                nullable: true);

            // The status and type tables come first because GL_Period, GL_Journal, GL_Account and
            // BankAccount declare foreign keys to them in their CreateTable calls. SQL Server
            // needs the referenced table to exist when the key is created.
            migrationBuilder.CreateTable(
                name: "GlPeriodStatus",
                schema: "Fms",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // On SQL Server the identity seed and step "1, 1" make the first row Id 1,
                    // then 2, and so on. The primary key is what the GL_Period key refers to.
                    table.PrimaryKey("PK_GlPeriodStatus", x => x.Id);
                });

            // Referenced by GL_Journal.GlJournalStatusId, so it must exist before GL_Journal
            // below.
            migrationBuilder.CreateTable(
                name: "GlJournalStatus",
                schema: "Fms",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // Id is the target of the GL_Journal status key.
                    table.PrimaryKey("PK_GlJournalStatus", x => x.Id);
                });

            // Referenced by GL_Journal.GlJournalSourceTypeId.
            migrationBuilder.CreateTable(
                name: "GlJournalSourceType",
                schema: "Fms",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // Id is the target of the GL_Journal source type key.
                    table.PrimaryKey("PK_GlJournalSourceType", x => x.Id);
                });

            // Created after GlPeriodStatus and before GL_Journal, which references it. Unlike the
            // lookup tables, this table has no Name column.
            migrationBuilder.CreateTable(
                name: "GL_Period",
                schema: "Fms",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    GlPeriodStatusId = table.Column<long>(type: "bigint", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // Id is what GL_Journal.GlPeriodId points to.
                    table.PrimaryKey("PK_GL_Period", x => x.Id);
                    // No onDelete is given, so EF uses NoAction. Deleting a GlPeriodStatus row
                    // that any period still uses is refused. GlPeriodStatusId is NOT NULL, so
                    // every period needs a status.
                    table.ForeignKey(
                        name: "FK_Fms_GL_Period_Fms_GlPeriodStatus_GlPeriodStatusId",
                        column: x => x.GlPeriodStatusId,
                        principalSchema: "Fms",
                        principalTable: "GlPeriodStatus",
                        principalColumn: "Id");
                });

            // Referenced by GL_Account, so it is created before that table.
            migrationBuilder.CreateTable(
                name: "GlAccountType",
                schema: "Fms",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // Id is the target of GL_Account.GlAccountTypeId.
                    table.PrimaryKey("PK_GlAccountType", x => x.Id);
                });

            // This table needs GL_Period, GlJournalSourceType and GlJournalStatus to exist
            // already. All three key columns are NOT NULL, so each journal must name a period, a
            // source type and a status.
            migrationBuilder.CreateTable(
                name: "GL_Journal",
                schema: "Fms",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    GlPeriodId = table.Column<long>(type: "bigint", nullable: false),
                    GlJournalSourceTypeId = table.Column<long>(type: "bigint", nullable: false),
                    GlJournalStatusId = table.Column<long>(type: "bigint", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // Id is referenced by GL_JournalLine.GlJournalId.
                    table.PrimaryKey("PK_GL_Journal", x => x.Id);
                    // NoAction: a period that still has journals cannot be deleted.
                    table.ForeignKey(
                        name: "FK_Fms_GL_Journal_Fms_GL_Period_GlPeriodId",
                        column: x => x.GlPeriodId,
                        principalSchema: "Fms",
                        principalTable: "GL_Period",
                        principalColumn: "Id");
                    // NoAction: a source type in use by a journal cannot be deleted.
                    table.ForeignKey(
                        name: "FK_Fms_GL_Journal_Fms_GlJournalSourceType_GlJournalSourceTypeId",
                        column: x => x.GlJournalSourceTypeId,
                        principalSchema: "Fms",
                        principalTable: "GlJournalSourceType",
                        principalColumn: "Id");
                    // NoAction: a journal status in use cannot be deleted.
                    table.ForeignKey(
                        name: "FK_Fms_GL_Journal_Fms_GlJournalStatus_GlJournalStatusId",
                        column: x => x.GlJournalStatusId,
                        principalSchema: "Fms",
                        principalTable: "GlJournalStatus",
                        principalColumn: "Id");
                });

            // Created before GL_JournalLine, whose GlAccountId refers to it.
            migrationBuilder.CreateTable(
                name: "GL_Account",
                schema: "Fms",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    GlAccountTypeId = table.Column<long>(type: "bigint", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // Id is the target of GL_JournalLine.GlAccountId.
                    table.PrimaryKey("PK_GL_Account", x => x.Id);
                    // NoAction: deleting an account type that any account uses is refused.
                    table.ForeignKey(
                        name: "FK_Fms_GL_Account_Fms_GlAccountType_GlAccountTypeId",
                        column: x => x.GlAccountTypeId,
                        principalSchema: "Fms",
                        principalTable: "GlAccountType",
                        principalColumn: "Id");
                });

            // Referenced by BankAccount, so it must precede that table.
            migrationBuilder.CreateTable(
                name: "BankAccountType",
                schema: "Fms",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // Id is the target of BankAccount.BankAccountTypeId.
                    table.PrimaryKey("PK_BankAccountType", x => x.Id);
                });

            // Target of the Payment.PaymentStatusId key added near the end of Up.
            migrationBuilder.CreateTable(
                name: "PaymentStatus",
                schema: "Fms",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // Id is what Payment.PaymentStatusId points to.
                    table.PrimaryKey("PK_PaymentStatus", x => x.Id);
                });

            // Target of the Payment.PaymentInstrumentMethodId key.
            migrationBuilder.CreateTable(
                name: "PaymentInstrumentMethod",
                schema: "Fms",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // Id is what Payment.PaymentInstrumentMethodId points to.
                    table.PrimaryKey("PK_PaymentInstrumentMethod", x => x.Id);
                });

            // Target of the Payment.PaymentClearingStatusId key.
            migrationBuilder.CreateTable(
                name: "PaymentClearingStatus",
                schema: "Fms",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // Id is what Payment.PaymentClearingStatusId points to.
                    table.PrimaryKey("PK_PaymentClearingStatus", x => x.Id);
                });

            // Created after both GL_Journal and GL_Account because each line must reference one of
            // each. Both columns are NOT NULL.
            migrationBuilder.CreateTable(
                name: "GL_JournalLine",
                schema: "Fms",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    GlJournalId = table.Column<long>(type: "bigint", nullable: false),
                    GlAccountId = table.Column<long>(type: "bigint", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // Identity primary key, like the other new tables.
                    table.PrimaryKey("PK_GL_JournalLine", x => x.Id);
                    // NoAction: a journal that still has lines cannot be deleted until its lines
                    // are removed.
                    table.ForeignKey(
                        name: "FK_Fms_GL_JournalLine_Fms_GL_Journal_GlJournalId",
                        column: x => x.GlJournalId,
                        principalSchema: "Fms",
                        principalTable: "GL_Journal",
                        principalColumn: "Id");
                    // NoAction: an account used by any journal line cannot be deleted.
                    table.ForeignKey(
                        name: "FK_Fms_GL_JournalLine_Fms_GL_Account_GlAccountId",
                        column: x => x.GlAccountId,
                        principalSchema: "Fms",
                        principalTable: "GL_Account",
                        principalColumn: "Id");
                });

            // Created after BankAccountType, and before the Payment.BankAccountId key that refers
            // to it.
            migrationBuilder.CreateTable(
                name: "BankAccount",
                schema: "Fms",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    BankAccountTypeId = table.Column<long>(type: "bigint", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // Id is what Payment.BankAccountId points to.
                    table.PrimaryKey("PK_BankAccount", x => x.Id);
                    // NoAction: a bank account type still used by an account cannot be deleted.
                    table.ForeignKey(
                        name: "FK_Fms_BankAccount_Fms_BankAccountType_BankAccountTypeId",
                        column: x => x.BankAccountTypeId,
                        principalSchema: "Fms",
                        principalTable: "BankAccountType",
                        principalColumn: "Id");
                });

            // SQL Server does not index foreign key columns by itself. Each key column gets a
            // non-unique index here, which serves joins and the lookup SQL Server makes when a
            // referenced row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_Fms_GL_Period_GlPeriodStatusId",
                schema: "Fms",
                table: "GL_Period",
                column: "GlPeriodStatusId");

            // Non-unique, so many journals can share one period.
            migrationBuilder.CreateIndex(
                name: "IX_Fms_GL_Journal_GlPeriodId",
                schema: "Fms",
                table: "GL_Journal",
                column: "GlPeriodId");

            // Supports lookups of journals by source type.
            migrationBuilder.CreateIndex(
                name: "IX_Fms_GL_Journal_GlJournalSourceTypeId",
                schema: "Fms",
                table: "GL_Journal",
                column: "GlJournalSourceTypeId");

            // Supports lookups of journals by status.
            migrationBuilder.CreateIndex(
                name: "IX_Fms_GL_Journal_GlJournalStatusId",
                schema: "Fms",
                table: "GL_Journal",
                column: "GlJournalStatusId");

            // Non-unique, so many accounts can share a type.
            migrationBuilder.CreateIndex(
                name: "IX_Fms_GL_Account_GlAccountTypeId",
                schema: "Fms",
                table: "GL_Account",
                column: "GlAccountTypeId");

            // Supports fetching all lines of one journal.
            migrationBuilder.CreateIndex(
                name: "IX_Fms_GL_JournalLine_GlJournalId",
                schema: "Fms",
                table: "GL_JournalLine",
                column: "GlJournalId");

            // Supports fetching all lines posted to one account.
            migrationBuilder.CreateIndex(
                name: "IX_Fms_GL_JournalLine_GlAccountId",
                schema: "Fms",
                table: "GL_JournalLine",
                column: "GlAccountId");

            // Supports lookups of bank accounts by type.
            migrationBuilder.CreateIndex(
                name: "IX_Fms_BankAccount_BankAccountTypeId",
                schema: "Fms",
                table: "BankAccount",
                column: "BankAccountTypeId");

            // The Payment indexes come before the Payment keys below. They are non-unique, so many
            // payments can share a bank account, and NULLs are allowed.
            migrationBuilder.CreateIndex(
                name: "IX_Fms_Payment_BankAccountId",
                schema: "Fms",
                table: "Payment",
                column: "BankAccountId");

            // Supports finding payments by party.
            migrationBuilder.CreateIndex(
                name: "IX_Fms_Payment_PartyId",
                schema: "Fms",
                table: "Payment",
                column: "PartyId");

            // Supports finding payments by clearing status.
            migrationBuilder.CreateIndex(
                name: "IX_Fms_Payment_PaymentClearingStatusId",
                schema: "Fms",
                table: "Payment",
                column: "PaymentClearingStatusId");

            // Supports finding payments by instrument method.
            migrationBuilder.CreateIndex(
                name: "IX_Fms_Payment_PaymentInstrumentMethodId",
                schema: "Fms",
                table: "Payment",
                column: "PaymentInstrumentMethodId");

            // Supports finding payments by status.
            migrationBuilder.CreateIndex(
                name: "IX_Fms_Payment_PaymentStatusId",
                schema: "Fms",
                table: "Payment",
                column: "PaymentStatusId");

            // The keys are added only after every referenced table exists. SQL Server checks
            // existing rows when a key is added, and the new Payment columns are still NULL for
            // old rows, so these checks pass.
            migrationBuilder.AddForeignKey(
                name: "FK_Fms_Payment_Crm_Customer_PartyId",
                schema: "Fms",
                table: "Payment",
                column: "PartyId",
                principalSchema: "Crm",
                principalTable: "Customer",
                principalColumn: "Id");

            // NoAction: a bank account referenced by a payment cannot be deleted.
            migrationBuilder.AddForeignKey(
                name: "FK_Fms_Payment_Fms_BankAccount_BankAccountId",
                schema: "Fms",
                table: "Payment",
                column: "BankAccountId",
                principalSchema: "Fms",
                principalTable: "BankAccount",
                principalColumn: "Id");

            // NoAction: a clearing status still used by a payment cannot be deleted.
            migrationBuilder.AddForeignKey(
                name: "FK_Fms_Payment_Fms_PaymentClearingStatus_PaymentClearingStatusId",
                schema: "Fms",
                table: "Payment",
                column: "PaymentClearingStatusId",
                principalSchema: "Fms",
                principalTable: "PaymentClearingStatus",
                principalColumn: "Id");

            // NoAction: an instrument method in use by a payment cannot be deleted.
            migrationBuilder.AddForeignKey(
                name: "FK_Fms_Payment_Fms_PaymentInstrumentMethod_PaymentInstrumentMethodId",
                schema: "Fms",
                table: "Payment",
                column: "PaymentInstrumentMethodId",
                principalSchema: "Fms",
                principalTable: "PaymentInstrumentMethod",
                principalColumn: "Id");

            // Same name as the key dropped at the start of Up, but without onDelete. Deleting a
            // PaymentMethod that payments use is now refused instead of deleting those payments.
            migrationBuilder.AddForeignKey(
                name: "FK_Fms_Payment_Fms_PaymentMethod_PaymentMethodId",
                schema: "Fms",
                table: "Payment",
                column: "PaymentMethodId",
                principalSchema: "Fms",
                principalTable: "PaymentMethod",
                principalColumn: "Id");

            // NoAction: a payment status in use cannot be deleted.
            migrationBuilder.AddForeignKey(
                name: "FK_Fms_Payment_Fms_PaymentStatus_PaymentStatusId",
                schema: "Fms",
                table: "Payment",
                column: "PaymentStatusId",
                principalSchema: "Fms",
                principalTable: "PaymentStatus",
                principalColumn: "Id");

            // Restored after VoucherId became NOT NULL. The key has the same name and the same
            // NoAction behavior it had before Up.
            migrationBuilder.AddForeignKey(
                name: "FK_Fms_PaymentAllocation_Esm_Voucher_VoucherId",
                schema: "Fms",
                table: "PaymentAllocation",
                column: "VoucherId",
                principalSchema: "Esm",
                principalTable: "Voucher",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // All seven keys go first. SQL Server will not drop a table that a foreign key still
            // references, and the voucher key must be gone before VoucherId's nullability can
            // change.
            migrationBuilder.DropForeignKey(
                name: "FK_Fms_Payment_Crm_Customer_PartyId",
                schema: "Fms",
                table: "Payment");

            // Must be gone before BankAccount is dropped below.
            migrationBuilder.DropForeignKey(
                name: "FK_Fms_Payment_Fms_BankAccount_BankAccountId",
                schema: "Fms",
                table: "Payment");

            // Must be gone before PaymentClearingStatus is dropped.
            migrationBuilder.DropForeignKey(
                name: "FK_Fms_Payment_Fms_PaymentClearingStatus_PaymentClearingStatusId",
                schema: "Fms",
                table: "Payment");

            // Must be gone before PaymentInstrumentMethod is dropped.
            migrationBuilder.DropForeignKey(
                name: "FK_Fms_Payment_Fms_PaymentInstrumentMethod_PaymentInstrumentMethodId",
                schema: "Fms",
                table: "Payment");

            // Dropped so PaymentMethodId can turn NOT NULL below. It is re-added later with
            // cascade delete.
            migrationBuilder.DropForeignKey(
                name: "FK_Fms_Payment_Fms_PaymentMethod_PaymentMethodId",
                schema: "Fms",
                table: "Payment");

            // Must be gone before PaymentStatus is dropped.
            migrationBuilder.DropForeignKey(
                name: "FK_Fms_Payment_Fms_PaymentStatus_PaymentStatusId",
                schema: "Fms",
                table: "Payment");

            // Dropped so VoucherId can become nullable. It is re-added as the last step of Down.
            migrationBuilder.DropForeignKey(
                name: "FK_Fms_PaymentAllocation_Esm_Voucher_VoucherId",
                schema: "Fms",
                table: "PaymentAllocation");

            // Dependent tables are dropped before the tables they reference. BankAccount goes
            // before BankAccountType because its key points there.
            migrationBuilder.DropTable(
                name: "BankAccount",
                schema: "Fms");

            // Goes before GL_Journal and GL_Account, which its two keys reference.
            migrationBuilder.DropTable(
                name: "GL_JournalLine",
                schema: "Fms");

            // The three payment lookup tables can be dropped now that the Payment keys to them are
            // gone.
            migrationBuilder.DropTable(
                name: "PaymentClearingStatus",
                schema: "Fms");

            migrationBuilder.DropTable(
                name: "PaymentInstrumentMethod",
                schema: "Fms");

            migrationBuilder.DropTable(
                name: "PaymentStatus",
                schema: "Fms");

            // Safe to drop only after BankAccount, whose key referenced it, is gone.
            migrationBuilder.DropTable(
                name: "BankAccountType",
                schema: "Fms");

            // Dropped before GlAccountType, which it references.
            migrationBuilder.DropTable(
                name: "GL_Account",
                schema: "Fms");

            // Dropped before GL_Period, GlJournalSourceType and GlJournalStatus, which it
            // references.
            migrationBuilder.DropTable(
                name: "GL_Journal",
                schema: "Fms");

            // Dropped now that GL_Account no longer exists.
            migrationBuilder.DropTable(
                name: "GlAccountType",
                schema: "Fms");

            // Dropped after GL_Journal and before GlPeriodStatus.
            migrationBuilder.DropTable(
                name: "GL_Period",
                schema: "Fms");

            // Safe now that GL_Journal is gone.
            migrationBuilder.DropTable(
                name: "GlJournalSourceType",
                schema: "Fms");

            // Safe now that GL_Journal is gone.
            migrationBuilder.DropTable(
                name: "GlJournalStatus",
                schema: "Fms");

            // Dropped last among the new tables because GL_Period, removed just above, referenced
            // it.
            migrationBuilder.DropTable(
                name: "GlPeriodStatus",
                schema: "Fms");

            // The Payment indexes go before their columns, since SQL Server refuses to drop a
            // column that an index still covers.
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

            // Dropping these columns discards their data. Re-running Up brings back defaults, such
            // as Amount 0 and IsCredit false, not the old values.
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

            // Turns VoucherId back to nullable. Existing values are unchanged, so this step cannot
            // fail on data.
            migrationBuilder.AlterColumn<long>(
                name: "VoucherId",
                schema: "Fms",
                table: "PaymentAllocation",
                type: "bigint",
                nullable: true,
                oldClrType: typeof(long),
                oldType: "bigint");

            // Every existing allocation gets BookingId 0, because a NOT NULL column added to a
            // populated table needs a default. The former booking links are not recovered.
            migrationBuilder.AddColumn<long>(
                name: "BookingId",
                schema: "Fms",
                table: "PaymentAllocation",
                type: "bigint",
                nullable: false,
                defaultValue: 0L);

            // When the column turns NOT NULL, rows with a NULL method take the 0 default. The
            // cascade key added below then checks every row, including those zeros, against
            // PaymentMethod.Id.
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

            // Widening back to nvarchar(max) keeps every existing Name intact.
            migrationBuilder.AlterColumn<string>(
                name: "Name",
                schema: "Fms",
                table: "Payment",
                type: "nvarchar(max)",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(200)",
                oldMaxLength: 200);

            // Recreated before the BookingId key, which is added just below.
            migrationBuilder.CreateIndex(
                name: "IX_Fms_PaymentAllocation_BookingId",
                schema: "Fms",
                table: "PaymentAllocation",
                column: "BookingId");

            // Restores cascade delete: removing a PaymentMethod also deletes the payments that
            // reference it, unlike the NoAction key Up creates.
            migrationBuilder.AddForeignKey(
                name: "FK_Fms_Payment_Fms_PaymentMethod_PaymentMethodId",
                schema: "Fms",
                table: "Payment",
                column: "PaymentMethodId",
                principalSchema: "Fms",
                principalTable: "PaymentMethod",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // Cascade delete removes a booking's allocations along with it. The existing check on
            // this key covers the 0 values written by the AddColumn above, so it passes only if a
            // Booking with that Id exists or the table is empty.
            migrationBuilder.AddForeignKey(
                name: "FK_Fms_PaymentAllocation_Esm_Booking_BookingId",
                schema: "Fms",
                table: "PaymentAllocation",
                column: "BookingId",
                principalSchema: "Esm",
                principalTable: "Booking",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // Added last, after VoucherId is nullable again. NULL vouchers pass the check, and
            // deletion uses NoAction as before.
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
