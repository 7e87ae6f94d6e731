/*
 * Declares the booking operations the HTTP endpoints call, including two AddBooking overloads,
 * with and without a separate customer; the customer use case declares no members.
 */
using BravaVan.Domain.Entities;

namespace BravaVan.Application.Interfaces;

public interface IBookingUseCase
{
    void AddBooking(Booking booking, Customer customer);

    Booking GetBooking(int bookingId);

    IEnumerable<Booking> GetAllBookings();

    IEnumerable<Booking> GetTodaysBookings();

    void AddBooking(Booking booking);

    void UpdateBooking(int bookingId, Booking booking);

    void DeleteBooking(int bookingId);
}

public interface ICustomerUseCase
{
}
