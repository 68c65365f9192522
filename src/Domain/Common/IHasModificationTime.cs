/*
 * Modification time; null until the record is modified.
 */
namespace PribeVik.Domain.Common;

public interface IHasModificationTime
{
    DateTime? ModifiedDate { get; set; }
}
