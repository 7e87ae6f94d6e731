/*
 * Adds customer and booking repository access over one DbContext, and a commit that saves it, to
 * the base unit of work's rollback and dispose behaviour, exposing both repositories as read-only
 * properties.
 */
using BravaVan.Infrastructure.Persistance.Repositories;
using BravaVan.Infrastructure.Persistence.Interfaces.Repositories;
using BravaVan.Infrastructure.Persistence.Interfaces.UnitOfWorks;

namespace BravaVan.Infrastructure.Persistance.UnitOfWorks;

public class BravaVanUnitOfWork : UnitOfWorkBase, IBravaVanUnitOfWork
{
    public BravaVanUnitOfWork(BravaVanDbContext dbContext) : base(dbContext)
    {
        CustomerRepository = new CustomerRepository(dbContext);
        BookingRepository = new BookingRepository(dbContext);
    }

    public override void Commit() => _dbContext.SaveChanges();

    public ICustomerRepository CustomerRepository { get; }

    public IBookingRepository BookingRepository { get; }
}
