/*
 * Repository contracts per entity; only bookings add a query of their own, for today's bookings.
 */
using BravaVan.Domain.Entities;

namespace BravaVan.Infrastructure.Persistence.Interfaces.Repositories;

public interface ICustomerRepository : IRepository<Customer>
{
}

public interface IBookingRepository : IRepository<Booking>
{
    IEnumerable<Booking> GetTodaysBookings();
}
