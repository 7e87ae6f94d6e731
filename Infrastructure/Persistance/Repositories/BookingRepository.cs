/*
 * Gives booking data access on top of the generic repository and adds one query for bookings whose
 * start falls on today's date.
 */
using Microsoft.EntityFrameworkCore;
using BravaVan.Domain.Entities;
using BravaVan.Infrastructure.Persistence.Interfaces;
using BravaVan.Infrastructure.Persistence.Interfaces.Repositories;

namespace BravaVan.Infrastructure.Persistance.Repositories
{
    public class BookingRepository : RepositoryBase<Booking>, IBookingRepository
    {
        public BookingRepository(DbContext _dbContext) : base(_dbContext) { }

        /// <summary>
        /// Compares only the date part of Start with the local current date. Results are unordered
        /// and carry no related data, and the query runs when it is enumerated.
        /// </summary>
        public IEnumerable<Booking> GetTodaysBookings()
            => GetAll(
                filter: b => b.Start.Date == DateTime.Today
            );
    }
}
