/*
 * Adds customer and booking repository access to the base unit of work's commit, rollback and
 * dispose behaviour, exposing both repositories as read-only properties.
 */
using BravaVan.Infrastructure.Persistence.Interfaces.Repositories;
using BravaVan.Infrastructure.Persistence.Interfaces.UnitOfWorks;

namespace BravaVan.Infrastructure.Persistance.UnitOfWorks;

public class BravaVanUnitOfWork : UnitOfWorkBase, IBravaVanUnitOfWork
{
    public ICustomerRepository CustomerRepository { get; }

    public IBookingRepository BookingRepository { get; }
}
