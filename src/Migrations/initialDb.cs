/*
 * Creates the starting SQL Server layout for this application's database and can remove it again.
 * Up first ensures six schemas exist, then creates the tables so that every table a foreign key
 * points at already exists, and finally adds the indexes on foreign-key columns. Down drops the
 * same tables, removing each dependent table before the tables it references. Almost every table
 * shares one set of base columns: an identity bigint Id, IsActive and IsDeleted flags, a required
 * CreatedDate and, except for Tenant and Country, a required TenantId. EF Core calls Up when the
 * migration is applied and Down when it is reverted. The two methods share no state and only have
 * to agree on table names and order.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace PribeVik.Persistence.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ApplicationDbContext))]
    [Migration("20260119120000_initialDb")]
    public partial class initialDb : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Up starts with every EnsureSchema call because each CreateTable below names its
            // schema, and SQL Server rejects a table in a schema that does not exist yet.
            // EnsureSchema only creates a schema that is missing, so a database that already has
            // Iam does not make this step fail.
            migrationBuilder.EnsureSchema(
                name: "Iam");

            // Core receives Module, Screen, Country and Document. Screen's foreign key to Module
            // stays inside this schema.
            migrationBuilder.EnsureSchema(
                name: "Core");

            // Ten receives Tenant and its two configuration tables. Tenant itself has no TenantId
            // column, unlike nearly every other table created here.
            migrationBuilder.EnsureSchema(
                name: "Ten");

            // Esm receives most of the tables, including the block, plot file, booking, voucher
            // and pricing tables. It must exist before Block, the first table created.
            migrationBuilder.EnsureSchema(
                name: "Esm");

            // Fms receives PaymentMethod, Payment and PaymentAllocation. PaymentAllocation's
            // foreign keys reach across into Esm.Booking and Esm.Voucher, so Esm must also exist
            // by then.
            migrationBuilder.EnsureSchema(
                name: "Fms");

            // Crm receives customer data and its lookup tables. Esm.Booking and Crm.Customer are
            // joined by a cross-schema foreign key, so both schemas have to be in place before
            // Booking is created.
            migrationBuilder.EnsureSchema(
                name: "Crm");

            // Block comes early because BlockStreet references it. The identity annotation "1, 1"
            // means seed 1 and increment 1: the first three inserted rows get Id 1, 2 and 3. A
            // rolled-back insert still uses up its value, so gaps such as 1, 2, 4 can appear. An
            // insert can only supply its own Id while IDENTITY_INSERT is on for the table.
            migrationBuilder.CreateTable(
                name: "Block",
                schema: "Esm",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // No clustering option is given, so SQL Server makes this primary key
                    // clustered by default. Rows are therefore stored in Id order.
                    table.PrimaryKey("PK_Block", x => x.Id);
                });

            // CustomerType is a Crm lookup with a required Name. Name has no default, so every
            // insert must provide a non-null value.
            migrationBuilder.CreateTable(
                name: "CustomerType",
                schema: "Crm",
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
                    // Nothing in this migration references CustomerType. Customer has no
                    // CustomerTypeId column here.
                    table.PrimaryKey("PK_CustomerType", x => x.Id);
                });

            // PlotUseType carries an IsSellable flag next to its Name. PlotFile and BasePriceRule
            // both store a PlotUseTypeId, but only PlotFile's column is backed by a foreign key.
            migrationBuilder.CreateTable(
                name: "PlotUseType",
                schema: "Esm",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    IsSellable = table.Column<bool>(type: "bit", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // PlotFile's foreign key to this table uses the default NoAction rule. A
                    // PlotUseType row therefore cannot be hard-deleted while any PlotFile row
                    // still points at its Id.
                    table.PrimaryKey("PK_PlotUseType", x => x.Id);
                });

            // PlotSize has only the shared base columns here. PlotFile references it through a
            // foreign key, while BasePriceRule stores PlotSizeId as a plain number.
            migrationBuilder.CreateTable(
                name: "PlotSize",
                schema: "Esm",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // The same NoAction rule applies here: deleting a PlotSize row fails while a
                    // PlotFile row still refers to it.
                    table.PrimaryKey("PK_PlotSize", x => x.Id);
                });

            // PlotFileStatus is a Name lookup. PlotFile.PlotFileStatusId is non-nullable, so at
            // least one status row has to exist before the first plot file can be inserted.
            migrationBuilder.CreateTable(
                name: "PlotFileStatus",
                schema: "Esm",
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
                    // A status row in use by any PlotFile cannot be hard-deleted.
                    table.PrimaryKey("PK_PlotFileStatus", x => x.Id);
                });

            // Land has only the shared base columns. No column in this migration points to it or
            // from it.
            migrationBuilder.CreateTable(
                name: "Land",
                schema: "Esm",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // Because nothing references Land, Down can drop it at any point after
                    // creation without a constraint error.
                    table.PrimaryKey("PK_Land", x => x.Id);
                });

            // BlockStreet depends on Block through BlockId, which is required. So BlockStreet must
            // follow Block in Up and be dropped before Block in Down.
            migrationBuilder.CreateTable(
                name: "BlockStreet",
                schema: "Esm",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    BlockId = table.Column<long>(type: "bigint", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // The primary key is created before the foreign key inside the same
                    // CreateTable. EF emits both as part of one CREATE TABLE statement.
                    table.PrimaryKey("PK_BlockStreet", x => x.Id);
                    // No onDelete argument is given, so the rule is ReferentialAction.NoAction:
                    // SQL Server refuses to delete a Block that still has BlockStreet rows. The
                    // constraint ignores IsDeleted, so a soft-deleted BlockStreet row still blocks
                    // the delete and still counts as a valid reference.
                    table.ForeignKey(
                        name: "FK_Esm_BlockStreet_Esm_Block_BlockId",
                        column: x => x.BlockId,
                        principalSchema: "Esm",
                        principalTable: "Block",
                        principalColumn: "Id");
                });

            // RelationshipType is a Name lookup. CustomerRelationship in this migration references
            // only Customer, so nothing here points at this table.
            migrationBuilder.CreateTable(
                name: "RelationshipType",
                schema: "Crm",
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
                    // With no dependents, a RelationshipType row can be hard-deleted freely as far
                    // as this schema is concerned.
                    table.PrimaryKey("PK_RelationshipType", x => x.Id);
                });

            // Customer is the principal for CustomerRelationship, CustomerContact, CustomerAddress
            // and Esm.Booking. All four of those foreign keys use NoAction, so a Customer row can
            // only be hard-deleted after every one of those rows is gone.
            migrationBuilder.CreateTable(
                name: "Customer",
                schema: "Crm",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // Customer holds only the shared base columns here. Its descriptive data lives
                    // in the contact, address and relationship tables that hang off this key.
                    table.PrimaryKey("PK_Customer", x => x.Id);
                });

            // User is a reserved word in SQL Server. EF brackets it as [Iam].[User] in the SQL it
            // generates, and any hand-written query must quote it the same way. Email, UserName,
            // their normalized copies, FirstName and LastName are all required. SecurityStamp and
            // PasswordHash are the only nullable columns, so a user row can exist without a
            // password hash.
            migrationBuilder.CreateTable(
                name: "User",
                schema: "Iam",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Email = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    UserName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    NormalizedEmail = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    NormalizedUserName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    FirstName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    LastName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    EmailConfirmed = table.Column<bool>(type: "bit", nullable: false),
                    SecurityStamp = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    PasswordHash = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // No unique index is placed on Email, UserName or their normalized forms here,
                    // so the database itself does not reject two users with the same value. As
                    // nvarchar(max) columns, they could not serve as index key columns anyway.
                    table.PrimaryKey("PK_User", x => x.Id);
                });

            // PlotFile has four required foreign keys. A plot file can only be inserted once its
            // BlockStreet, PlotFileStatus, PlotSize and PlotUseType rows exist. StreetNo is
            // required and is stored as text, not as a number.
            migrationBuilder.CreateTable(
                name: "PlotFile",
                schema: "Esm",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    BlockStreetId = table.Column<long>(type: "bigint", nullable: false),
                    PlotFileStatusId = table.Column<long>(type: "bigint", nullable: false),
                    PlotSizeId = table.Column<long>(type: "bigint", nullable: false),
                    PlotUseTypeId = table.Column<long>(type: "bigint", nullable: false),
                    StreetNo = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // PlotFile is itself a principal for Booking. Its Id is therefore referenced
                    // both by a foreign key and by the unique index on Booking.PlotFileId.
                    table.PrimaryKey("PK_PlotFile", x => x.Id);
                    // A plot file reaches its Block only through its BlockStreet; there is no
                    // direct BlockId column. With NoAction, a street cannot be deleted while plot
                    // files use it.
                    table.ForeignKey(
                        name: "FK_Esm_PlotFile_Esm_BlockStreet_BlockStreetId",
                        column: x => x.BlockStreetId,
                        principalSchema: "Esm",
                        principalTable: "BlockStreet",
                        principalColumn: "Id");
                    // This is the default NoAction rule again. Changing a plot file's status means
                    // updating PlotFileStatusId to another existing status Id; an Id that does not
                    // exist fails the insert or update.
                    table.ForeignKey(
                        name: "FK_Esm_PlotFile_Esm_PlotFileStatus_PlotFileStatusId",
                        column: x => x.PlotFileStatusId,
                        principalSchema: "Esm",
                        principalTable: "PlotFileStatus",
                        principalColumn: "Id");
                    // Every plot file must name an existing PlotSize row. A size in use cannot be
                    // removed.
                    table.ForeignKey(
                        name: "FK_Esm_PlotFile_Esm_PlotSize_PlotSizeId",
                        column: x => x.PlotSizeId,
                        principalSchema: "Esm",
                        principalTable: "PlotSize",
                        principalColumn: "Id");
                    // This is the last of PlotFile's four constraints. Together they require all
                    // four lookup tables to be seeded before any PlotFile insert succeeds.
                    table.ForeignKey(
                        name: "FK_Esm_PlotFile_Esm_PlotUseType_PlotUseTypeId",
                        column: x => x.PlotUseTypeId,
                        principalSchema: "Esm",
                        principalTable: "PlotUseType",
                        principalColumn: "Id");
                });

            // PaymentPlanConfig holds only the shared base columns, and no foreign key in this
            // migration points at it.
            migrationBuilder.CreateTable(
                name: "PaymentPlanConfig",
                schema: "Esm",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // Having no dependents, PaymentPlanConfig can be dropped anywhere in Down's
                    // order.
                    table.PrimaryKey("PK_PaymentPlanConfig", x => x.Id);
                });

            // Dealer holds only the shared base columns. Nothing here links a dealer to bookings
            // or customers.
            migrationBuilder.CreateTable(
                name: "Dealer",
                schema: "Esm",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // Dealer stands alone in this schema, so Down can drop it without constraint
                    // errors.
                    table.PrimaryKey("PK_Dealer", x => x.Id);
                });

            // BookingStatus is a Name lookup. Booking has no BookingStatusId column here, so no
            // row references it yet at the database level.
            migrationBuilder.CreateTable(
                name: "BookingStatus",
                schema: "Esm",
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
                    // Same shape as the other Name lookups: identity key, required Name, shared
                    // flags and TenantId.
                    table.PrimaryKey("PK_BookingStatus", x => x.Id);
                });

            // CustomerRelationship has a required CustomerId. Many relationship rows may point at
            // one customer, since the index created on CustomerId later is not unique.
            migrationBuilder.CreateTable(
                name: "CustomerRelationship",
                schema: "Crm",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CustomerId = table.Column<long>(type: "bigint", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // The key of this table is its own identity, not the CustomerId. Nothing
                    // prevents repeated rows for the same customer.
                    table.PrimaryKey("PK_CustomerRelationship", x => x.Id);
                    // NoAction: a Customer with relationship rows cannot be hard-deleted until
                    // those rows are removed first.
                    table.ForeignKey(
                        name: "FK_Crm_CustomerRelationship_Crm_Customer_CustomerId",
                        column: x => x.CustomerId,
                        principalSchema: "Crm",
                        principalTable: "Customer",
                        principalColumn: "Id");
                });

            // VoucherType is a Name lookup referenced by Voucher.VoucherTypeId. It must be seeded
            // before vouchers are inserted.
            migrationBuilder.CreateTable(
                name: "VoucherType",
                schema: "Esm",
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
                    // A VoucherType in use by any Voucher cannot be hard-deleted.
                    table.PrimaryKey("PK_VoucherType", x => x.Id);
                });

            // VoucherStatus is a Name lookup referenced by Voucher.VoucherStatusId, which is also
            // required.
            migrationBuilder.CreateTable(
                name: "VoucherStatus",
                schema: "Esm",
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
                    // Like VoucherType, this row is locked against hard deletion while vouchers
                    // point at it.
                    table.PrimaryKey("PK_VoucherStatus", x => x.Id);
                });

            // Booking joins one PlotFile to one Customer, and both ids are required. It is the
            // principal for Voucher, PaymentAllocation and BookingOwnership, so it must come after
            // PlotFile and Customer and before those three.
            migrationBuilder.CreateTable(
                name: "Booking",
                schema: "Esm",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    PlotFileId = table.Column<long>(type: "bigint", nullable: false),
                    CustomerId = table.Column<long>(type: "bigint", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // Booking's Id is referenced from two schemas: Esm (Voucher, BookingOwnership)
                    // and Fms (PaymentAllocation).
                    table.PrimaryKey("PK_Booking", x => x.Id);
                    // Combined with the unique index on PlotFileId created below, each plot file
                    // can have at most one Booking row. A second booking for plot file 7 fails
                    // with a duplicate-key error even if the first booking has IsDeleted set,
                    // because the index has no filter.
                    table.ForeignKey(
                        name: "FK_Esm_Booking_Esm_PlotFile_PlotFileId",
                        column: x => x.PlotFileId,
                        principalSchema: "Esm",
                        principalTable: "PlotFile",
                        principalColumn: "Id");
                    // This is a cross-schema reference from Esm into Crm. A customer may hold many
                    // bookings, since the CustomerId index is not unique.
                    table.ForeignKey(
                        name: "FK_Esm_Booking_Crm_Customer_CustomerId",
                        column: x => x.CustomerId,
                        principalSchema: "Crm",
                        principalTable: "Customer",
                        principalColumn: "Id");
                });

            // Role is a Name lookup in Iam, joined to User through UserRole.
            migrationBuilder.CreateTable(
                name: "Role",
                schema: "Iam",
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
                    // With NoAction on UserRole, a role that is still assigned to any user cannot
                    // be hard-deleted.
                    table.PrimaryKey("PK_Role", x => x.Id);
                });

            // Tenant is one of the two tables without a TenantId column. Its text settings
            // (TenantCode, PrimaryDomain, DataIsolationMode, Locale, Region, TimeZone) are all
            // required nvarchar(max), and the database does not limit which values they hold.
            // CreatedBy is a nullable bigint with no foreign key.
            migrationBuilder.CreateTable(
                name: "Tenant",
                schema: "Ten",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    TenantCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    PrimaryDomain = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DataIsolationMode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Locale = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Region = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    TimeZone = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CreatedBy = table.Column<long>(type: "bigint", nullable: true),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    // Only TenantThemeConfiguration and TenantConfiguration declare a foreign key
                    // to this Id. Every other TenantId column in this migration is a plain bigint
                    // that the database does not check against Tenant.
                    table.PrimaryKey("PK_Tenant", x => x.Id);
                });

            // Module carries a Name and a Code and is the principal for Screen. Code is not unique
            // at the database level here.
            migrationBuilder.CreateTable(
                name: "Module",
                schema: "Core",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // A Module with Screen rows cannot be hard-deleted, because Screen's foreign
                    // key uses NoAction.
                    table.PrimaryKey("PK_Module", x => x.Id);
                });

            // PremiumMode is a Name lookup. No column in this migration references it.
            migrationBuilder.CreateTable(
                name: "PremiumMode",
                schema: "Esm",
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
                    // PremiumMode stands alone here, so Down may drop it before or after any other
                    // table.
                    table.PrimaryKey("PK_PremiumMode", x => x.Id);
                });

            // FeatureType has both Name and Code, both required. No table in this migration
            // references it.
            migrationBuilder.CreateTable(
                name: "FeatureType",
                schema: "Esm",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // FeatureType has no dependents, so its place in Down's order does not matter.
                    table.PrimaryKey("PK_FeatureType", x => x.Id);
                });

            // Voucher hangs off Booking and two lookups, all required. So a booking, a status and
            // a type must all exist before a voucher can be inserted.
            migrationBuilder.CreateTable(
                name: "Voucher",
                schema: "Esm",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    BookingId = table.Column<long>(type: "bigint", nullable: false),
                    VoucherStatusId = table.Column<long>(type: "bigint", nullable: false),
                    VoucherTypeId = table.Column<long>(type: "bigint", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // Voucher's Id is referenced by PaymentAllocation.VoucherId, so it must exist
                    // before PaymentAllocation is created.
                    table.PrimaryKey("PK_Voucher", x => x.Id);
                    // NoAction: a Booking with vouchers cannot be hard-deleted. The cascade from
                    // Booking to PaymentAllocation does not reach Voucher, so the delete stops
                    // here.
                    table.ForeignKey(
                        name: "FK_Esm_Voucher_Esm_Booking_BookingId",
                        column: x => x.BookingId,
                        principalSchema: "Esm",
                        principalTable: "Booking",
                        principalColumn: "Id");
                    // A voucher's status is changed by updating this id to another existing
                    // VoucherStatus row.
                    table.ForeignKey(
                        name: "FK_Esm_Voucher_Esm_VoucherStatus_VoucherStatusId",
                        column: x => x.VoucherStatusId,
                        principalSchema: "Esm",
                        principalTable: "VoucherStatus",
                        principalColumn: "Id");
                    // This is the last of the three constraints. Each of them uses the default
                    // NoAction rule.
                    table.ForeignKey(
                        name: "FK_Esm_Voucher_Esm_VoucherType_VoucherTypeId",
                        column: x => x.VoucherTypeId,
                        principalSchema: "Esm",
                        principalTable: "VoucherType",
                        principalColumn: "Id");
                });

            // PaymentMethod is a Name lookup in Fms and the principal for Payment, through a
            // cascading foreign key.
            migrationBuilder.CreateTable(
                name: "PaymentMethod",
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
                    // Deleting a PaymentMethod row succeeds even while payments use it; the
                    // cascade removes those Payment rows along with it.
                    table.PrimaryKey("PK_PaymentMethod", x => x.Id);
                });

            // Map holds only the shared base columns. MapVersion has no column pointing to it in
            // this migration.
            migrationBuilder.CreateTable(
                name: "Map",
                schema: "Esm",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // With no dependents, a Map row can be hard-deleted without constraint errors.
                    table.PrimaryKey("PK_Map", x => x.Id);
                });

            // ContactType is a Name lookup. CustomerContact has no ContactTypeId column here, so
            // nothing references it.
            migrationBuilder.CreateTable(
                name: "ContactType",
                schema: "Crm",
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
                    // This is another stand-alone lookup, dropped in Down without regard to other
                    // tables.
                    table.PrimaryKey("PK_ContactType", x => x.Id);
                });

            // AddressType is a Name lookup. Like ContactType, no column in this migration points
            // to it.
            migrationBuilder.CreateTable(
                name: "AddressType",
                schema: "Crm",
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
                    // AddressType has no dependents, so its drop order in Down is free.
                    table.PrimaryKey("PK_AddressType", x => x.Id);
                });

            // Country is the only table besides Tenant without a TenantId column, so its rows are
            // not split by tenant within this table. It carries only Id and the shared flags and
            // date.
            migrationBuilder.CreateTable(
                name: "Country",
                schema: "Core",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    // Nothing in this migration references Country.
                    table.PrimaryKey("PK_Country", x => x.Id);
                });

            // OwnershipRole is a Name lookup. BookingOwnership has no OwnershipRoleId column here.
            migrationBuilder.CreateTable(
                name: "OwnershipRole",
                schema: "Esm",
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
                    // OwnershipRole stands alone, so Down can drop it at any point.
                    table.PrimaryKey("PK_OwnershipRole", x => x.Id);
                });

            // UserRole links User and Role but has its own identity Id instead of a composite key.
            // Neither index on it is unique, so the same (UserId, RoleId) pair can be inserted
            // twice.
            migrationBuilder.CreateTable(
                name: "UserRole",
                schema: "Iam",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    UserId = table.Column<long>(type: "bigint", nullable: false),
                    RoleId = table.Column<long>(type: "bigint", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // The key is the surrogate Id. Removing one assignment means deleting that row
                    // by Id or by its pair of columns.
                    table.PrimaryKey("PK_UserRole", x => x.Id);
                    // NoAction: a user with any UserRole rows cannot be hard-deleted until those
                    // rows are removed.
                    table.ForeignKey(
                        name: "FK_Iam_UserRole_Iam_User_UserId",
                        column: x => x.UserId,
                        principalSchema: "Iam",
                        principalTable: "User",
                        principalColumn: "Id");
                    // NoAction on the role side too. Both principals must outlive their
                    // assignments.
                    table.ForeignKey(
                        name: "FK_Iam_UserRole_Iam_Role_RoleId",
                        column: x => x.RoleId,
                        principalSchema: "Iam",
                        principalTable: "Role",
                        principalColumn: "Id");
                });

            // TenantThemeConfiguration stores AppConfig and LayoutConfig as required nvarchar(max)
            // text, which the database treats as opaque strings.
            migrationBuilder.CreateTable(
                name: "TenantThemeConfiguration",
                schema: "Ten",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AppConfig = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    LayoutConfig = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // Each theme row gets its own identity Id. Several rows may share one
                    // TenantId, since the TenantId index is not unique.
                    table.PrimaryKey("PK_TenantThemeConfiguration", x => x.Id);
                    // This TenantId, unlike most in this migration, is checked against Ten.Tenant.
                    // Inserting a theme row for tenant 5 fails unless Tenant row 5 exists.
                    table.ForeignKey(
                        name: "FK_Ten_TenantThemeConfiguration_Ten_Tenant_TenantId",
                        column: x => x.TenantId,
                        principalSchema: "Ten",
                        principalTable: "Tenant",
                        principalColumn: "Id");
                });

            // TenantConfiguration holds only the shared base columns, with a checked TenantId.
            migrationBuilder.CreateTable(
                name: "TenantConfiguration",
                schema: "Ten",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // Like the theme table, it can hold more than one row per tenant, because
                    // nothing here makes TenantId unique.
                    table.PrimaryKey("PK_TenantConfiguration", x => x.Id);
                    // NoAction: a Tenant cannot be hard-deleted while either configuration table
                    // still has rows for it.
                    table.ForeignKey(
                        name: "FK_Ten_TenantConfiguration_Ten_Tenant_TenantId",
                        column: x => x.TenantId,
                        principalSchema: "Ten",
                        principalTable: "Tenant",
                        principalColumn: "Id");
                });

            // Screen belongs to a Module through a required ModuleId. It carries its own Name and
            // Code, and neither is unique at the database level.
            migrationBuilder.CreateTable(
                name: "Screen",
                schema: "Core",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    ModuleId = table.Column<long>(type: "bigint", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // Screen's Id is not referenced by any table in this migration.
                    table.PrimaryKey("PK_Screen", x => x.Id);
                    // The foreign key stays inside the Core schema, and deleting a Module with
                    // screens fails under NoAction.
                    table.ForeignKey(
                        name: "FK_Core_Screen_Core_Module_ModuleId",
                        column: x => x.ModuleId,
                        principalSchema: "Core",
                        principalTable: "Module",
                        principalColumn: "Id");
                });

            // PremiumRule holds only the shared base columns, with no foreign keys in either
            // direction.
            migrationBuilder.CreateTable(
                name: "PremiumRule",
                schema: "Esm",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // PremiumRule has no dependents, so its position in Down's order is free.
                    table.PrimaryKey("PK_PremiumRule", x => x.Id);
                });

            // PlotFeatures holds only the shared base columns. No column links it to PlotFile or
            // FeatureType in this migration.
            migrationBuilder.CreateTable(
                name: "PlotFeatures",
                schema: "Esm",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // Nothing points at PlotFeatures, so it can be dropped at any point in Down.
                    table.PrimaryKey("PK_PlotFeatures", x => x.Id);
                });

            // PlotFaceDirection is a Name lookup with no references in this migration.
            migrationBuilder.CreateTable(
                name: "PlotFaceDirection",
                schema: "Esm",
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
                    // PlotFaceDirection is a stand-alone lookup, as far as the constraints here
                    // go.
                    table.PrimaryKey("PK_PlotFaceDirection", x => x.Id);
                });

            // PaymentAllocation ties an allocation to a required Booking and an optional Voucher.
            // It is created after both of them.
            migrationBuilder.CreateTable(
                name: "PaymentAllocation",
                schema: "Fms",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    BookingId = table.Column<long>(type: "bigint", nullable: false),
                    VoucherId = table.Column<long>(type: "bigint", nullable: true),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // Allocation rows are keyed by their own identity. A booking may have many of
                    // them, since the BookingId index is not unique.
                    table.PrimaryKey("PK_PaymentAllocation", x => x.Id);
                    // Cascade: deleting a Booking row also deletes its allocation rows in the same
                    // statement. That delete still fails if Voucher or BookingOwnership rows
                    // reference the booking, because those foreign keys use NoAction.
                    table.ForeignKey(
                        name: "FK_Fms_PaymentAllocation_Esm_Booking_BookingId",
                        column: x => x.BookingId,
                        principalSchema: "Esm",
                        principalTable: "Booking",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // VoucherId is nullable. A row with null VoucherId skips the check, while a
                    // non-null value must match an existing Voucher. Under NoAction, a voucher
                    // with allocations pointing at it cannot be hard-deleted.
                    table.ForeignKey(
                        name: "FK_Fms_PaymentAllocation_Esm_Voucher_VoucherId",
                        column: x => x.VoucherId,
                        principalSchema: "Esm",
                        principalTable: "Voucher",
                        principalColumn: "Id");
                });

            // Payment stores a required Name and PaymentMethodId. It has no column linking it to
            // Booking or PaymentAllocation here.
            migrationBuilder.CreateTable(
                name: "Payment",
                schema: "Fms",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    PaymentMethodId = table.Column<long>(type: "bigint", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // A payment row is identified by its own identity Id.
                    table.PrimaryKey("PK_Payment", x => x.Id);
                    // Cascade: removing a PaymentMethod removes every Payment row using it. For
                    // example, deleting method 2 also deletes payments 10 and 11 if both have
                    // PaymentMethodId 2.
                    table.ForeignKey(
                        name: "FK_Fms_Payment_Fms_PaymentMethod_PaymentMethodId",
                        column: x => x.PaymentMethodId,
                        principalSchema: "Fms",
                        principalTable: "PaymentMethod",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // MapVersion holds only the shared base columns. No foreign key ties it to Map in this
            // migration.
            migrationBuilder.CreateTable(
                name: "MapVersion",
                schema: "Esm",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // MapVersion has no dependents, so Down can drop it at any point.
                    table.PrimaryKey("PK_MapVersion", x => x.Id);
                });

            // Document in Core holds only the shared base columns. No table references it here.
            migrationBuilder.CreateTable(
                name: "Document",
                schema: "Core",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // Document stands alone in this schema.
                    table.PrimaryKey("PK_Document", x => x.Id);
                });

            // CustomerContact holds a required CustomerId and otherwise only the shared base
            // columns. A customer may have many contact rows.
            migrationBuilder.CreateTable(
                name: "CustomerContact",
                schema: "Crm",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CustomerId = table.Column<long>(type: "bigint", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // The surrogate Id is the key, so contact rows for one customer are told apart
                    // only by their Id.
                    table.PrimaryKey("PK_CustomerContact", x => x.Id);
                    // NoAction: contacts have to be removed before their customer can be
                    // hard-deleted.
                    table.ForeignKey(
                        name: "FK_Crm_CustomerContact_Crm_Customer_CustomerId",
                        column: x => x.CustomerId,
                        principalSchema: "Crm",
                        principalTable: "Customer",
                        principalColumn: "Id");
                });

            // CustomerAddress mirrors CustomerContact: a required CustomerId and the shared base
            // columns, many rows per customer.
            migrationBuilder.CreateTable(
                name: "CustomerAddress",
                schema: "Crm",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CustomerId = table.Column<long>(type: "bigint", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // Like the contact table, address rows are told apart only by their own
                    // identity Id.
                    table.PrimaryKey("PK_CustomerAddress", x => x.Id);
                    // NoAction: addresses have to be removed before their customer can be
                    // hard-deleted.
                    table.ForeignKey(
                        name: "FK_Crm_CustomerAddress_Crm_Customer_CustomerId",
                        column: x => x.CustomerId,
                        principalSchema: "Crm",
                        principalTable: "Customer",
                        principalColumn: "Id");
                });

            // BookingOwnership hangs off Booking through a required BookingId. Several ownership
            // rows may share one booking.
            migrationBuilder.CreateTable(
                name: "BookingOwnership",
                schema: "Esm",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    BookingId = table.Column<long>(type: "bigint", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // Ownership rows are keyed by their own Id, not by BookingId.
                    table.PrimaryKey("PK_BookingOwnership", x => x.Id);
                    // Under NoAction, an ownership row blocks hard deletion of its booking, even
                    // though the booking's allocations would cascade.
                    table.ForeignKey(
                        name: "FK_Esm_BookingOwnership_Esm_Booking_BookingId",
                        column: x => x.BookingId,
                        principalSchema: "Esm",
                        principalTable: "Booking",
                        principalColumn: "Id");
                });

            // BasePriceRule stores PlotSizeId and PlotUseTypeId as required plain bigint columns.
            // No foreign key or index is declared for them here, so the database accepts any
            // number in them.
            migrationBuilder.CreateTable(
                name: "BasePriceRule",
                schema: "Esm",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    PlotSizeId = table.Column<long>(type: "bigint", nullable: false),
                    PlotUseTypeId = table.Column<long>(type: "bigint", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TenantId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    // BasePriceRule is the last table created. Nothing references it, so Down
                    // drops it first.
                    table.PrimaryKey("PK_BasePriceRule", x => x.Id);
                });

            // SQL Server does not index foreign-key columns on its own, so each foreign-key column
            // gets a non-unique index here. These indexes speed up joins and the checks SQL Server
            // runs when a referenced row is deleted. They come after all tables, because every
            // table they name must already exist.
            migrationBuilder.CreateIndex(
                name: "IX_Esm_BlockStreet_BlockId",
                schema: "Esm",
                table: "BlockStreet",
                column: "BlockId");

            // PlotFile gets one index per foreign-key column: BlockStreetId, PlotFileStatusId,
            // PlotSizeId and PlotUseTypeId each get a separate single-column index.
            migrationBuilder.CreateIndex(
                name: "IX_Esm_PlotFile_BlockStreetId",
                schema: "Esm",
                table: "PlotFile",
                column: "BlockStreetId");

            // This index supports filtering plot files by status and the NoAction check when a
            // status row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_Esm_PlotFile_PlotFileStatusId",
                schema: "Esm",
                table: "PlotFile",
                column: "PlotFileStatusId");

            // Supports the same kind of lookup by PlotSizeId.
            migrationBuilder.CreateIndex(
                name: "IX_Esm_PlotFile_PlotSizeId",
                schema: "Esm",
                table: "PlotFile",
                column: "PlotSizeId");

            // This is the last of the four PlotFile indexes, on PlotUseTypeId.
            migrationBuilder.CreateIndex(
                name: "IX_Esm_PlotFile_PlotUseTypeId",
                schema: "Esm",
                table: "PlotFile",
                column: "PlotUseTypeId");

            // Lets SQL Server find a customer's relationship rows without scanning the table, for
            // example when checking a Customer delete.
            migrationBuilder.CreateIndex(
                name: "IX_Crm_CustomerRelationship_CustomerId",
                schema: "Crm",
                table: "CustomerRelationship",
                column: "CustomerId");

            // This is the only unique index in the migration. Each PlotFileId value may appear in
            // at most one Booking row, whatever its IsActive or IsDeleted flags say.
            migrationBuilder.CreateIndex(
                name: "IX_Esm_Booking_PlotFileId",
                schema: "Esm",
                table: "Booking",
                column: "PlotFileId",
                unique: true);

            // This index is non-unique, so one customer can hold many bookings.
            migrationBuilder.CreateIndex(
                name: "IX_Esm_Booking_CustomerId",
                schema: "Esm",
                table: "Booking",
                column: "CustomerId");

            // Non-unique: a booking may have many vouchers.
            migrationBuilder.CreateIndex(
                name: "IX_Esm_Voucher_BookingId",
                schema: "Esm",
                table: "Voucher",
                column: "BookingId");

            // Supports the NoAction check and lookups by voucher status.
            migrationBuilder.CreateIndex(
                name: "IX_Esm_Voucher_VoucherStatusId",
                schema: "Esm",
                table: "Voucher",
                column: "VoucherStatusId");

            // Supports the NoAction check and lookups by voucher type.
            migrationBuilder.CreateIndex(
                name: "IX_Esm_Voucher_VoucherTypeId",
                schema: "Esm",
                table: "Voucher",
                column: "VoucherTypeId");

            // Non-unique, as are all Iam indexes here, so a user may hold many roles and a pair
            // can repeat.
            migrationBuilder.CreateIndex(
                name: "IX_Iam_UserRole_UserId",
                schema: "Iam",
                table: "UserRole",
                column: "UserId");

            // Supports finding all users that hold a given role.
            migrationBuilder.CreateIndex(
                name: "IX_Iam_UserRole_RoleId",
                schema: "Iam",
                table: "UserRole",
                column: "RoleId");

            // Non-unique, so one tenant may own several theme configuration rows.
            migrationBuilder.CreateIndex(
                name: "IX_Ten_TenantThemeConfiguration_TenantId",
                schema: "Ten",
                table: "TenantThemeConfiguration",
                column: "TenantId");

            // Non-unique, so one tenant may own several configuration rows.
            migrationBuilder.CreateIndex(
                name: "IX_Ten_TenantConfiguration_TenantId",
                schema: "Ten",
                table: "TenantConfiguration",
                column: "TenantId");

            // Supports listing a module's screens and the check on Module deletes.
            migrationBuilder.CreateIndex(
                name: "IX_Core_Screen_ModuleId",
                schema: "Core",
                table: "Screen",
                column: "ModuleId");

            // When a Booking is deleted, the cascade uses this index to find the allocation rows
            // to remove.
            migrationBuilder.CreateIndex(
                name: "IX_Fms_PaymentAllocation_BookingId",
                schema: "Fms",
                table: "PaymentAllocation",
                column: "BookingId");

            // VoucherId is nullable. A non-unique index stores any number of NULL entries, so
            // allocations without a voucher are not limited.
            migrationBuilder.CreateIndex(
                name: "IX_Fms_PaymentAllocation_VoucherId",
                schema: "Fms",
                table: "PaymentAllocation",
                column: "VoucherId");

            // Used by the cascade from PaymentMethod to find the Payment rows to delete.
            migrationBuilder.CreateIndex(
                name: "IX_Fms_Payment_PaymentMethodId",
                schema: "Fms",
                table: "Payment",
                column: "PaymentMethodId");

            // Supports the check on Customer deletes and lookups of a customer's contacts.
            migrationBuilder.CreateIndex(
                name: "IX_Crm_CustomerContact_CustomerId",
                schema: "Crm",
                table: "CustomerContact",
                column: "CustomerId");

            // Supports the same kind of lookup for a customer's addresses.
            migrationBuilder.CreateIndex(
                name: "IX_Crm_CustomerAddress_CustomerId",
                schema: "Crm",
                table: "CustomerAddress",
                column: "CustomerId");

            // This is the last index. BasePriceRule's two id columns get none, since they carry no
            // foreign key.
            migrationBuilder.CreateIndex(
                name: "IX_Esm_BookingOwnership_BookingId",
                schema: "Esm",
                table: "BookingOwnership",
                column: "BookingId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down reverts Up by dropping tables only. DropTable also removes the table's own
            // indexes and foreign keys, so no separate DropIndex or DropForeignKey calls are
            // needed. Each dependent table is dropped before any table it references, which SQL
            // Server requires. The six schemas ensured in Up are left in place. Every row in these
            // tables is lost.
            migrationBuilder.DropTable(
                name: "BasePriceRule",
                schema: "Esm");

            // BookingOwnership must go before Booking, which is dropped further down.
            migrationBuilder.DropTable(
                name: "BookingOwnership",
                schema: "Esm");

            // The two Customer child tables come before Customer itself.
            migrationBuilder.DropTable(
                name: "CustomerAddress",
                schema: "Crm");

            // CustomerContact also has to precede Customer, whose drop comes much later.
            migrationBuilder.DropTable(
                name: "CustomerContact",
                schema: "Crm");

            // Document has no constraints, so its position here is free.
            migrationBuilder.DropTable(
                name: "Document",
                schema: "Core");

            // MapVersion has no constraints either and can be dropped at any point.
            migrationBuilder.DropTable(
                name: "MapVersion",
                schema: "Esm");

            // Payment goes before PaymentMethod, the table its cascading foreign key points at.
            migrationBuilder.DropTable(
                name: "Payment",
                schema: "Fms");

            // PaymentAllocation references both Voucher and Booking, so it is dropped before
            // either of them.
            migrationBuilder.DropTable(
                name: "PaymentAllocation",
                schema: "Fms");

            // PlotFaceDirection is a stand-alone lookup with no ordering constraint.
            migrationBuilder.DropTable(
                name: "PlotFaceDirection",
                schema: "Esm");

            // PlotFeatures has no constraints, so its drop order is free.
            migrationBuilder.DropTable(
                name: "PlotFeatures",
                schema: "Esm");

            // PremiumRule has no constraints, so its drop order is free.
            migrationBuilder.DropTable(
                name: "PremiumRule",
                schema: "Esm");

            // Screen must go before Module, which it references.
            migrationBuilder.DropTable(
                name: "Screen",
                schema: "Core");

            // Both Ten configuration tables must be gone before Tenant is dropped.
            migrationBuilder.DropTable(
                name: "TenantConfiguration",
                schema: "Ten");

            // TenantThemeConfiguration is the second table referencing Tenant, dropped here before
            // it.
            migrationBuilder.DropTable(
                name: "TenantThemeConfiguration",
                schema: "Ten");

            // UserRole goes before both Role and User, its two principals.
            migrationBuilder.DropTable(
                name: "UserRole",
                schema: "Iam");

            // OwnershipRole has no dependents, so it can be dropped at this point.
            migrationBuilder.DropTable(
                name: "OwnershipRole",
                schema: "Esm");

            // Country has no foreign keys in either direction.
            migrationBuilder.DropTable(
                name: "Country",
                schema: "Core");

            // AddressType is unreferenced, so the order is free.
            migrationBuilder.DropTable(
                name: "AddressType",
                schema: "Crm");

            // ContactType is unreferenced, so the order is free.
            migrationBuilder.DropTable(
                name: "ContactType",
                schema: "Crm");

            // Map is dropped here; MapVersion, dropped earlier, has no constraint on it.
            migrationBuilder.DropTable(
                name: "Map",
                schema: "Esm");

            // PaymentMethod can go now that Payment is already dropped.
            migrationBuilder.DropTable(
                name: "PaymentMethod",
                schema: "Fms");

            // Voucher can go once PaymentAllocation is gone, and it must precede Booking,
            // VoucherStatus and VoucherType.
            migrationBuilder.DropTable(
                name: "Voucher",
                schema: "Esm");

            // FeatureType is unreferenced, so its drop order is free.
            migrationBuilder.DropTable(
                name: "FeatureType",
                schema: "Esm");

            // PremiumMode is unreferenced, so its drop order is free.
            migrationBuilder.DropTable(
                name: "PremiumMode",
                schema: "Esm");

            // Module follows Screen, its only dependent.
            migrationBuilder.DropTable(
                name: "Module",
                schema: "Core");

            // Tenant follows both Ten configuration tables that referenced it.
            migrationBuilder.DropTable(
                name: "Tenant",
                schema: "Ten");

            // Role follows UserRole.
            migrationBuilder.DropTable(
                name: "Role",
                schema: "Iam");

            // Booking is dropped only after Voucher, PaymentAllocation and BookingOwnership are
            // gone. It must precede PlotFile and Customer.
            migrationBuilder.DropTable(
                name: "Booking",
                schema: "Esm");

            // VoucherStatus can be dropped once Voucher is gone.
            migrationBuilder.DropTable(
                name: "VoucherStatus",
                schema: "Esm");

            // VoucherType can be dropped once Voucher is gone.
            migrationBuilder.DropTable(
                name: "VoucherType",
                schema: "Esm");

            // CustomerRelationship must precede Customer.
            migrationBuilder.DropTable(
                name: "CustomerRelationship",
                schema: "Crm");

            // BookingStatus has no dependents.
            migrationBuilder.DropTable(
                name: "BookingStatus",
                schema: "Esm");

            // Dealer has no dependents.
            migrationBuilder.DropTable(
                name: "Dealer",
                schema: "Esm");

            // PaymentPlanConfig has no dependents.
            migrationBuilder.DropTable(
                name: "PaymentPlanConfig",
                schema: "Esm");

            // PlotFile follows Booking and must precede its four lookup and street tables.
            migrationBuilder.DropTable(
                name: "PlotFile",
                schema: "Esm");

            // User follows UserRole.
            migrationBuilder.DropTable(
                name: "User",
                schema: "Iam");

            // Customer is dropped only after its relationship, contact, address and booking
            // dependents.
            migrationBuilder.DropTable(
                name: "Customer",
                schema: "Crm");

            // RelationshipType is unreferenced, so its position is free.
            migrationBuilder.DropTable(
                name: "RelationshipType",
                schema: "Crm");

            // BlockStreet follows PlotFile and precedes Block.
            migrationBuilder.DropTable(
                name: "BlockStreet",
                schema: "Esm");

            // Land is unreferenced, so its position is free.
            migrationBuilder.DropTable(
                name: "Land",
                schema: "Esm");

            // PlotFileStatus can be dropped now that PlotFile is gone.
            migrationBuilder.DropTable(
                name: "PlotFileStatus",
                schema: "Esm");

            // PlotSize can be dropped now that PlotFile is gone; BasePriceRule, already dropped,
            // had no constraint on it.
            migrationBuilder.DropTable(
                name: "PlotSize",
                schema: "Esm");

            // PlotUseType follows PlotFile for the same reason.
            migrationBuilder.DropTable(
                name: "PlotUseType",
                schema: "Esm");

            // CustomerType is unreferenced.
            migrationBuilder.DropTable(
                name: "CustomerType",
                schema: "Crm");

            // Block is dropped last, since BlockStreet, its only dependent, is already gone.
            migrationBuilder.DropTable(
                name: "Block",
                schema: "Esm");
        }
    }
}
