/*
 * Creation timestamp; the property is not nullable.
 */
namespace PribeVik.Domain.Common;

public interface IHasCreationTime
{
    DateTime CreatedDate { get; set; }
}
