using System.ComponentModel;
using System.Reflection;

namespace PribeVik.Common.Helpers;

public static class EnumHelper
{
    /// <summary>
    /// The value's [Description], or its name when it has none.
    /// </summary>
    public static string DescriptionAttr(Enum value)
    {
        var field = value.GetType().GetField(value.ToString());
        return field?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? value.ToString();
    }
}
