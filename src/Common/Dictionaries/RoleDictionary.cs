using PribeVik.Common.Enums;
using PribeVik.Common.Helpers;

namespace PribeVik.Common.Dictionaries;

public record RoleSeedData(string Name);

public static class RoleDictionary
{
    /// <summary>
    /// One role for each RolesEnum value, named by its Description.
    /// </summary>
    public static List<RoleSeedData> GetRoles() =>
        Enum.GetValues<RolesEnum>().Select(role => new RoleSeedData(EnumHelper.DescriptionAttr(role))).ToList();
}
