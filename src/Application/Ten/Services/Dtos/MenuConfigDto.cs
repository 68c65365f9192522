/*
 * Two menu flags, both false on a new instance.
 */
namespace PribeVik.Application.Ten.Services.Dtos;

public class MenuConfigDto
{
    public bool Hidden { get; set; }
    public bool Collapsed { get; set; }
}
