/*
 * Unit of work exposing customer and booking repositories, so changes to both can commit together.
 */
using BravaVan.Infrastructure.Persistence.Interfaces.Repositories;

namespace BravaVan.Infrastructure.Persistence.Interfaces.UnitOfWorks;

public interface IBravaVanUnitOfWork : IUnitOfWork
{
    ICustomerRepository CustomerRepository { get; }

    IBookingRepository BookingRepository { get; }
}
