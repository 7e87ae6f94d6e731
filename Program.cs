/*
 * Wires a SQLite-backed booking API. The context, unit of work and booking use case are registered
 * per request scope. The schema is created once at startup. Each endpoint hands its request to the
 * booking use case.
 */
using BravaVan.Application.Interfaces;
using BravaVan.Application.UseCases;
using BravaVan.Domain.Entities;
using BravaVan.Infrastructure.Persistance;
using BravaVan.Infrastructure.Persistance.UnitOfWorks;
using BravaVan.Infrastructure.Persistence.Interfaces.UnitOfWorks;
using Microsoft.EntityFrameworkCore;

var builder = WebApplication.CreateBuilder(args);
// The SQLite connection string is read from the "BravaVan" entry under ConnectionStrings in
// configuration.
builder.Services.AddDbContext<BravaVanDbContext>(
    options => options.UseSqlite(builder.Configuration.GetConnectionString("BravaVan")));
builder.Services.AddScoped<IBravaVanUnitOfWork, BravaVanUnitOfWork>();
builder.Services.AddScoped<IBookingUseCase, BookingUseCase>();
var app = builder.Build();

// A temporary scope is needed because the context is registered as scoped and is meant to be
// resolved inside a scope.
using (var scope = app.Services.CreateScope())
    scope.ServiceProvider.GetRequiredService<BravaVanDbContext>().Database.EnsureCreated();

app.MapPost("/bookings", (Booking booking, IBookingUseCase bookings) =>
{
    // A body without a nested customer takes the single-argument overload; otherwise the nested
    // customer is passed along as the second argument.
    if (booking.Customer == null)
        bookings.AddBooking(booking);
    else
        bookings.AddBooking(booking, booking.Customer);
    // BookingId has been filled in by the save, so the location points at the new row, e.g.
    // /bookings/7.
    return Results.Created($"/bookings/{booking.BookingId}", booking);
});
app.MapGet("/bookings", (IBookingUseCase bookings) => bookings.GetAllBookings());
app.MapGet("/bookings/today", (IBookingUseCase bookings) => bookings.GetTodaysBookings());
// A null result fails the type pattern and becomes a 404.
app.MapGet("/bookings/{id:int}", (int id, IBookingUseCase bookings) =>
    bookings.GetBooking(id) is Booking booking ? Results.Ok(booking) : Results.NotFound());
// UpdateBooking returns nothing, so the endpoint answers with an empty 200 response.
app.MapPut("/bookings/{id:int}", (int id, Booking booking, IBookingUseCase bookings) =>
    bookings.UpdateBooking(id, booking));
app.MapDelete("/bookings/{id:int}", (int id, IBookingUseCase bookings) => bookings.DeleteBooking(id));

app.Run();
