/*
 * Contracts for a disposable unit of work that commits or rolls back pending changes, and a
 * generic repository that adds, attaches, removes and queries entities.
 */
using System.Linq.Expressions;

namespace BravaVan.Infrastructure.Persistence.Interfaces;

public interface IUnitOfWork : IDisposable
{
    void Commit();

    void Rollback();
}

public interface IRepository<TEntity> where TEntity : class
{
    void Add(TEntity entity);

    void Attach(TEntity entity);

    void Remove(TEntity entity);

    /// <summary>
    /// includes names navigations to load, separated by semicolons, as the tests pass ";Customer;".
    /// </summary>
    IEnumerable<TEntity> GetAll(
        Expression<Func<TEntity, bool>> filter = null,
        Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>> orderBy = null,
        string includes = null);

    TEntity GetById(object entityId);
}
