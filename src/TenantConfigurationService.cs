/*
 * Seeds a tenant's modules and screens from ModuleDictionary, looking each one up by Code within
 * the tenant and adding it only if it is missing, so a rerun adds nothing. A new module is saved
 * on its own first, and the screens of each module are saved together at the end of that module's
 * pass. Progress goes to the console.
 */
using Microsoft.EntityFrameworkCore;
using PribeVik.Application.Ten.Interfaces;
using PribeVik.Common.Dictionaries;
using PribeVik.Domain.Entities.Core;

namespace PribeVik.Persistence
{
    public class TenantConfigurationService : ITenantConfigurationService
    {
        private readonly ApplicationDbContext _context;

        public TenantConfigurationService(ApplicationDbContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Adds the modules and screens of ModuleDictionary that the tenant does not have yet,
        /// matched by Code.
        /// </summary>
        public async Task SeedModulesAndScreens(long tenantId)
        {
            Console.WriteLine($"Seeding Modules and Screens for Tenant ID: {tenantId}");
            // Counts added modules and screens together; when it is zero, for example on a second
            // run where every code already exists, the skip message is printed.
            var added = 0;

            foreach (var moduleData in ModuleDictionary.GetModules())
            {
                var module = await _context.Modules
                    .FirstOrDefaultAsync(m => m.Code == moduleData.Code && m.TenantId == tenantId);
                if (module == null)
                {
                    module = new Module { Name = moduleData.Name, Code = moduleData.Code, TenantId = tenantId, IsActive = true };
                    await _context.Modules.AddAsync(module);
                    // The module's id is needed by its screens, so it is saved first.
                    await _context.SaveChangesAsync();
                    added++;
                }

                foreach (var screenData in moduleData.Screens)
                {
                    // Screen codes are matched across the whole tenant, not within this module, so
                    // a code that already exists under another module is skipped here.
                    if (await _context.Screens.AnyAsync(s => s.Code == screenData.Code && s.TenantId == tenantId))
                    {
                        continue;
                    }

                    // For an existing module, module.Id is its stored id; for a new one, it was
                    // filled in by the save just after that module was added.
                    await _context.Screens.AddAsync(new Screen { Name = screenData.Name, Code = screenData.Code, ModuleId = module.Id, TenantId = tenantId, IsActive = true });
                    added++;
                }

                // Writes this module's pending screens; when every screen already existed, nothing
                // is pending and no row is written.
                await _context.SaveChangesAsync();
            }

            Console.WriteLine(added == 0
                ? $"Modules and Screens already exist for Tenant ID: {tenantId}. Skipping."
                : $"Modules and Screens seeded for Tenant ID: {tenantId}. Added: {added}");
        }
    }
}
