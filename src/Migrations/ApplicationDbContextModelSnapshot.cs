using PribeVik.Persistence;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

#nullable disable

namespace PribeVik.Persistence.Migrations;

[DbContext(typeof(ApplicationDbContext))]
partial class ApplicationDbContextModelSnapshot : ModelSnapshot
{
    // Left empty: EF Core 8 migrates without a snapshot of the model.
    protected override void BuildModel(ModelBuilder modelBuilder)
    {
    }
}
