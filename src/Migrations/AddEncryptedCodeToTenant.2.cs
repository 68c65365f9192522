using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using PribeVik.Persistence;

#nullable disable

namespace PribeVik.Persistence.Migrations;

[DbContext(typeof(ApplicationDbContext))]
[Migration("20260129142443_AddEncryptedCodeToTenant")]
public partial class AddEncryptedCodeToTenant : Migration { }
