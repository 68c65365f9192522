using System.Linq.Expressions;

namespace PribeVik.Application.Common.Interfaces;

/// <summary>
/// Reads and writes one record type through the context it is registered over. Reads of tenant
/// records see only the current tenant's rows.
/// </summary>
public interface IRepository<T> where T : class
{
    Task<List<T>> GetAllAsync(Expression<Func<T, bool>>? filter = null);
    Task<T> AddAsync(T entity);
}
