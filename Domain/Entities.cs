/*
 * Booking and customer records kept by the database context; a booking may reference one customer.
 */
namespace BravaVan.Domain.Entities;

public class Booking
{
    public int BookingId { get; set; }

    public DateTime Start { get; set; }

    public Customer Customer { get; set; }
}

public class Customer
{
    public int CustomerId { get; set; }
}
