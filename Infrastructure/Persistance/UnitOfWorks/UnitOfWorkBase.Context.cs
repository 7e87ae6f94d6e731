/*
 * Holds the database context that derived units of work receive once, at construction, and share.
 */
namespace BravaVan.Infrastructure.Persistance.UnitOfWorks;

public abstract partial class UnitOfWorkBase
{
    protected readonly BravaVanDbContext _dbContext;

    protected UnitOfWorkBase(BravaVanDbContext dbContext) => _dbContext = dbContext;
}
