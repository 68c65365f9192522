namespace PribeVik.Domain.Common;

/// <summary>
/// Base of every relational record. CreatedDate is stamped on insert when left unset.
/// </summary>
public class BaseEntity
{
    public long Id { get; set; }
    public bool IsActive { get; set; }
    public bool IsDeleted { get; set; }
    public DateTime CreatedDate { get; set; }
}
