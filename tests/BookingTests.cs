/*
 * Exercises the booking use case, repository and unit of work against an in-memory SQLite database
 * shared by every context through one open connection. Each step builds fresh contexts for writing
 * and for checking, so assertions read what was actually saved rather than objects still tracked.
 * Bookings are mostly created through a helper that always supplies a customer.
 */
using BravaVan.Application.UseCases;
using BravaVan.Domain.Entities;
using BravaVan.Infrastructure.Persistance;
using BravaVan.Infrastructure.Persistance.Repositories;
using BravaVan.Infrastructure.Persistance.UnitOfWorks;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace BravaVan.Tests;

// Each call of Context() is one request's scope in Program.cs, over one in-memory database.
public sealed class BookingTests : IDisposable
{
    /// <summary>
    /// An in-memory SQLite database lives only while this connection is open; xUnit creates a new
    /// class instance per test, so each test starts with an empty database.
    /// </summary>
    private readonly SqliteConnection _connection = new("Data Source=:memory:");

    public BookingTests()
    {
        _connection.Open();
        // The schema must exist before any use case touches the tables.
        Context().Database.EnsureCreated();
    }

    public void Dispose() => _connection.Dispose();

    private BravaVanDbContext Context()
        => new(new DbContextOptionsBuilder<BravaVanDbContext>().UseSqlite(_connection).Options);

    /// <summary>
    /// Each use case gets its own unit of work and context, as one request would.
    /// </summary>
    private BookingUseCase UseCase() => new(new BravaVanUnitOfWork(Context()));

    private Booking Book(DateTime start, Customer customer = null)
    {
        var booking = new Booking { Start = start };
        // A null customer is replaced by a new one, so every call goes through the two-argument
        // AddBooking.
        UseCase().AddBooking(booking, customer ?? new Customer());
        return booking;
    }

    [Fact]
    public void NewCustomerAndBookingAreSavedTogether()
    {
        int id = Book(DateTime.Today).BookingId;

        using var context = Context();
        // Zero would mean the save assigned no key.
        Assert.NotEqual(0, id);
        Assert.Single(context.Customers);
        Assert.NotNull(context.Bookings.Include(b => b.Customer).Single(b => b.BookingId == id).Customer);
    }

    [Fact]
    public void GetBookingFindsStoredBookingAndNullForUnknownId()
    {
        var start = new DateTime(2026, 5, 1, 9, 30, 0);
        int id = Book(start).BookingId;

        Assert.Equal(start, UseCase().GetBooking(id).Start);
        // Only one booking exists, so the next id is unknown and must give null.
        Assert.Null(UseCase().GetBooking(id + 1));
    }

    [Fact]
    public void AllBookingsAreListed()
    {
        Book(DateTime.Today);
        Book(DateTime.Today.AddDays(3));

        Assert.Equal(2, UseCase().GetAllBookings().Count());
    }

    [Fact]
    public void TodaysBookingsAreThoseStartingOnTodaysDateAtAnyHour()
    {
        // Boundaries: midnight today and 23:59 today count; midnight tomorrow and one tick before
        // today's midnight do not.
        int early = Book(DateTime.Today).BookingId;
        int late = Book(DateTime.Today.AddHours(23).AddMinutes(59)).BookingId;
        Book(DateTime.Today.AddDays(1));
        Book(DateTime.Today.AddTicks(-1));

        Assert.Equal([early, late], UseCase().GetTodaysBookings().Select(b => b.BookingId).Order());
    }

    [Fact]
    public void RollbackDiscardsPendingChanges()
    {
        using var unitOfWork = new BravaVanUnitOfWork(Context());
        unitOfWork.CustomerRepository.Add(new Customer());
        // Rollback drops the pending customer, so the following Commit has nothing to write.
        unitOfWork.Rollback();
        unitOfWork.Commit();

        Assert.Empty(Context().Customers);
    }

    [Fact]
    public void GetAllFiltersOrdersAndLoadsSemicolonSeparatedIncludes()
    {
        Book(DateTime.Today.AddDays(2));
        Book(DateTime.Today.AddDays(1));
        Book(DateTime.Today.AddDays(-1));

        // The leading and trailing semicolons produce empty segments that GetAll is expected to
        // ignore.
        var bookings = new BookingRepository(Context()).GetAll(
            b => b.Start > DateTime.Today, q => q.OrderBy(b => b.Start), ";Customer;").ToList();

        // Yesterday's booking is filtered out, and the other two come back in ascending start
        // order although they were inserted in reverse.
        Assert.Equal([DateTime.Today.AddDays(1), DateTime.Today.AddDays(2)], bookings.Select(b => b.Start));
        Assert.All(bookings, b => Assert.NotNull(b.Customer));
    }

    [Fact]
    public void ExistingCustomerIsOnlyAttached()
    {
        var customer = Book(DateTime.Today).Customer;
        // The second customer carries only the existing key, so it must be attached rather than
        // inserted; Assert.Single checks that no new row appeared.
        int id = Book(DateTime.Today, new Customer { CustomerId = customer.CustomerId }).BookingId;

        using var context = Context();
        Assert.Single(context.Customers);
        Assert.Equal(customer.CustomerId, context.Bookings.Include(b => b.Customer).Single(b => b.BookingId == id).Customer.CustomerId);
    }

    [Fact]
    public void BookingWithoutCustomerIsSaved()
    {
        var booking = new Booking { Start = DateTime.Today };
        UseCase().AddBooking(booking);

        // With no customer given, the booking's customer navigation loads as null.
        Assert.Null(Context().Bookings.Include(b => b.Customer).Single(b => b.BookingId == booking.BookingId).Customer);
    }

    [Fact]
    public void UpdateStoresNewStart()
    {
        int id = Book(DateTime.Today).BookingId;
        // The replacement booking is detached and carries only the new start; it is matched by id.
        UseCase().UpdateBooking(id, new Booking { Start = DateTime.Today.AddDays(5) });

        Assert.Equal(DateTime.Today.AddDays(5), UseCase().GetBooking(id).Start);
    }

    [Fact]
    public void DeleteRemovesBooking()
    {
        int id = Book(DateTime.Today).BookingId;
        UseCase().DeleteBooking(id);

        Assert.Null(UseCase().GetBooking(id));
    }
}
