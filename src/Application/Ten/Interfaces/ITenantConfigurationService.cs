/*
 * Seeds the Module and Screen rows of a single tenant, given its id.
 */
namespace PribeVik.Application.Ten.Interfaces;

public interface ITenantConfigurationService
{
    Task SeedModulesAndScreens(long tenantId);
}
