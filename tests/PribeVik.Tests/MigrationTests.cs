/*
 * Replays the Up operations of every migration in id order into a table-to-columns map with
 * nullability, then requires that map to equal the tables and columns the context's relational
 * model maps. It ends by checking that the full SQL script contains two expected statements.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using PribeVik.Persistence;

namespace PribeVik.Tests;

public class MigrationTests
{
    [Fact]
    public void TheChainInIdOrderBuildsExactlyTheTablesAndColumnsTheContextMaps()
    {
        using var context = new ApplicationDbContext(
            new DbContextOptionsBuilder<ApplicationDbContext>().UseSqlServer("Server=localhost;Database=PribeVik").Options,
            new CurrentUserService());
        var migrations = context.GetService<IMigrationsAssembly>();

        // Table ("Schema.Name") to its columns and whether each is nullable, as the chain leaves them.
        var schema = new Dictionary<string, Dictionary<string, bool>>();
        // Sorting by key, the migration id, replays the chain in the order the migrator applies
        // it, so a later alter or drop finds the table an earlier migration created.
        foreach (var (_, type) in migrations.Migrations.OrderBy(m => m.Key))
        {
            foreach (var operation in migrations.CreateMigration(type, context.Database.ProviderName!).UpOperations)
            {
                // Any other operation, such as indexes, keys, renames or raw SQL, passes without
                // effect; a rename would therefore surface as a mismatch with the model.
                switch (operation)
                {
                    case CreateTableOperation table:
                        // Add throws if a table is created twice, which fails the test.
                        schema.Add($"{table.Schema}.{table.Name}", table.Columns.ToDictionary(c => c.Name, c => c.IsNullable));
                        break;
                    case DropTableOperation table:
                        // Remove returns false for a table that was never created, so dropping an
                        // unknown table fails.
                        Assert.True(schema.Remove($"{table.Schema}.{table.Name}"));
                        break;
                    case AddColumnOperation column:
                        // The indexer throws if the table was never created, and Add throws if the
                        // column already exists.
                        schema[$"{column.Schema}.{column.Table}"].Add(column.Name, column.IsNullable);
                        break;
                    case AlterColumnOperation column:
                        Assert.True(schema[$"{column.Schema}.{column.Table}"].ContainsKey(column.Name));
                        // Only nullability is tracked, so a changed column type is not compared.
                        schema[$"{column.Schema}.{column.Table}"][column.Name] = column.IsNullable;
                        break;
                    case DropColumnOperation column:
                        Assert.True(schema[$"{column.Schema}.{column.Table}"].Remove(column.Name));
                        break;
                }
            }
        }

        var model = context.Model.GetRelationalModel().Tables
            .ToDictionary(t => $"{t.Schema}.{t.Name}", t => t.Columns.ToDictionary(c => c.Name, c => c.IsNullable));
        // Comparing the sorted table names catches both missing and extra tables.
        Assert.Equal(model.Keys.Order(), schema.Keys.Order());
        foreach (var (table, columns) in model)
        {
            // Columns are compared as name-and-nullability pairs sorted by name, so a missing or
            // extra column, or a difference in nullability, fails.
            Assert.Equal(columns.OrderBy(c => c.Key), schema[table].OrderBy(c => c.Key));
        }

        // With no arguments the script runs from an empty database to the last migration, with
        // every migration's SQL in sequence.
        var script = context.GetService<IMigrator>().GenerateScript();
        Assert.Contains("CREATE TABLE [Fms].[GL_JournalLine]", script);
        Assert.Contains("CREATE UNIQUE INDEX [IX_Esm_BasePriceRule_TenantId_PlotSizeId_PlotUseTypeId] ON [Esm].[BasePriceRule] ([TenantId], [PlotSizeId], [PlotUseTypeId]) WHERE [IsActive] = 1", script);
    }
}
