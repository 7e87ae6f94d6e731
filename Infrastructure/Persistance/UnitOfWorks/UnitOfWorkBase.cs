/*
 * Rollback delegates to DiscardChanges on _dbContext, while Commit and Dispose are virtual with
 * empty bodies, so derived units of work supply any commit or cleanup work by overriding them.
 */
using BravaVan.Infrastructure.Persistence.Interfaces;

namespace BravaVan.Infrastructure.Persistance.UnitOfWorks;

public abstract partial class UnitOfWorkBase : IUnitOfWork
{
 
    public virtual void Commit()
    {
    }

    public virtual void Rollback() => _dbContext.DiscardChanges();

    #region Implementation of IDisposable

    public virtual void Dispose()
    {
        
    }

    #endregion
}
