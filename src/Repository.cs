using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using PribeVik.Application.Common.Interfaces;
using PribeVik.Application.Iam.Interfaces;
using PribeVik.Domain.Common;

namespace PribeVik.Persistence
{
    /// <summary>
    /// Repository over whichever context DependencyInjection hands it, relational or document store.
    /// </summary>
    public class Repository<T> : IRepository<T> where T : class
    {
        private readonly DbContext _context;
        private readonly ICurrentUserService _currentUserService;

        public Repository(DbContext context, ICurrentUserService currentUserService)
        {
            _context = context;
            _currentUserService = currentUserService;
        }

        /// <summary>
        /// Lists the matches of the caller's filter; tenant records are limited to the current
        /// tenant's. With neither filter, every row is listed.
        /// </summary>
        public Task<List<T>> GetAllAsync(Expression<Func<T, bool>>? filter = null)
        {
            Expression<Func<T, bool>>? tenantFilter = null;
            if (typeof(ITenant).IsAssignableFrom(typeof(T)))
            {
                var tenantId = _currentUserService.TenantId;
                tenantFilter = e => EF.Property<long>(e, "TenantId") == tenantId;
            }

            IQueryable<T> query = _context.Set<T>();
            var combined = ExpressionCombiner.Combine(tenantFilter!, filter!);
            if (combined != null)
            {
                query = query.Where(combined);
            }

            return query.ToListAsync();
        }

        /// <summary>
        /// Adds and saves through the context, so that its audit and tenant stamps apply.
        /// </summary>
        public async Task<T> AddAsync(T entity)
        {
            await _context.Set<T>().AddAsync(entity);
            await _context.SaveChangesAsync();
            return entity;
        }
    }
}
