using System.ComponentModel;

namespace PribeVik.Common.Enums;

/// <summary>
/// The roles seeded for every tenant; each Description is the stored role name.
/// </summary>
public enum RolesEnum
{
    [Description("Super Admin")]
    SuperAdmin,
    [Description("Admin")]
    Admin,
    [Description("Dealer")]
    Dealer,
    [Description("Accountant")]
    Accountant
}
