using Microsoft.EntityFrameworkCore;
using BravaVan.Domain.Entities;

namespace BravaVan.Infrastructure.Persistance;

public class BravaVanDbContext(DbContextOptions<BravaVanDbContext> options) : DbContext(options)
{
    public DbSet<Booking> Bookings { get; set; }

    public DbSet<Customer> Customers { get; set; }

    /// <summary>
    /// Stops tracking every entity, so changes not yet saved are dropped and later reads come
    /// from the database.
    /// </summary>
    public void DiscardChanges() => ChangeTracker.Clear();
}
