using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using PribeVik.Application.Iam.Interfaces;
using PribeVik.Application.Ten.Interfaces;
using Stubs;

namespace PribeVik.Persistence
{
    /// <summary>
    /// The start: wires the back end, brings the relational schema up to date and seeds it.
    /// </summary>
    public static class Program
    {
        public static async Task<int> Main(string[] args)
        {
            var configuration = new ConfigurationBuilder()
                .SetBasePath(AppContext.BaseDirectory)
                .AddJsonFile("appsettings.json")
                .AddEnvironmentVariables()
                .AddCommandLine(args)
                .Build();

            await using var provider = new ServiceCollection().AddBackEnd(configuration).BuildServiceProvider();
            using var scope = provider.CreateScope();
            try
            {
                await MigrateAndSeedAsync(scope.ServiceProvider);
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine($"Start failed: {ex.Message}");
                return 1;
            }
        }

        /// <summary>
        /// AddPersistence, the configuration and the application services that seeding uses. The
        /// setting ConnectionStrings:SqlServerStandIn puts the relational context on SQLite.
        /// </summary>
        public static IServiceCollection AddBackEnd(this IServiceCollection services, IConfiguration configuration)
        {
            services.AddPersistence(configuration);
            services.AddSingleton(configuration);
            services.AddScoped<ICurrentUserService, CurrentUserService>();
            services.AddScoped<IIdentityService, IdentityService>();
            services.AddScoped<ITenantConfigurationService, TenantConfigurationService>();
            services.AddScoped<IRoleScreenPermissionService, RoleScreenPermissionService>();

            var standIn = configuration.GetConnectionString("SqlServerStandIn");
            if (!string.IsNullOrEmpty(standIn))
            {
                services.UseSqlServerStandIn<ApplicationDbContext>(standIn);
            }

            return services;
        }

        /// <summary>
        /// Applies the migrations on SQL Server; on the stand-in, whose SQL they are not, the schema
        /// is created from the model. Then seeds.
        /// </summary>
        public static async Task MigrateAndSeedAsync(IServiceProvider services)
        {
            var context = services.GetRequiredService<ApplicationDbContext>();
            if (context.Database.IsSqlServer())
            {
                await context.Database.MigrateAsync();
            }
            else
            {
                await context.Database.EnsureCreatedAsync();
            }

            await ApplicationDbContextSeed.SeedDataAsync(
                context,
                services.GetRequiredService<IConfiguration>(),
                services.GetRequiredService<ICurrentUserService>(),
                services.GetRequiredService<IIdentityService>(),
                services.GetRequiredService<ITenantConfigurationService>(),
                services.GetRequiredService<IRoleScreenPermissionService>());
        }
    }
}
