using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;
using BravaVan.Infrastructure.Persistence.Interfaces;

namespace BravaVan.Infrastructure.Persistance.Repositories;

public abstract class RepositoryBase<TEntity>(DbContext _dbContext) : IRepository<TEntity>
    where TEntity : class
{
    protected DbSet<TEntity> _set = _dbContext.Set<TEntity>();

    /// <summary>
    /// Only starts tracking the entity; nothing is written until the context saves changes.
    /// </summary>
    public void Add(TEntity entity)
        => _set.Add(entity);

    /// <summary>
    /// Tracks a stored entity as unchanged, so it is neither inserted nor updated on save.
    /// </summary>
    public void Attach(TEntity entity)
        => _set.Attach(entity);

    /// <summary>
    /// Only marks the entity for deletion; the row goes when the context saves changes.
    /// </summary>
    public void Remove(TEntity entity)
        => _set.Remove(entity);

    public IEnumerable<TEntity> GetAll(
        Expression<Func<TEntity, bool>> filter = null,
        Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>> orderBy = null,
        string includes = null)
    {
        IQueryable<TEntity> resultSet = _set;

        if(!string.IsNullOrEmpty(includes))
        {
            // Includes are navigation paths separated by ';', so "A;B" loads both and empty pieces
            // are dropped.
            string[] includesProperties = includes.Split([';'], StringSplitOptions.RemoveEmptyEntries);
            foreach (string includeProperty in includesProperties)
                resultSet = resultSet.Include(includeProperty);
        }

        if (filter != null)
            resultSet = resultSet.Where(filter);

        // The query is deferred: it runs when enumerated, while the context is alive.
        return orderBy != null ? orderBy(resultSet) : resultSet;
    }

    /// <summary>
    /// Checks tracked entities before querying, and yields null when no row matches.
    /// </summary>
    public TEntity GetById(object entityId)
        => _set.Find(entityId);
}
