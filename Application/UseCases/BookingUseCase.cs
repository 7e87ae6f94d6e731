using BravaVan.Application.Interfaces;
using BravaVan.Domain.Entities;
using BravaVan.Infrastructure.Persistence.Interfaces.UnitOfWorks;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace BravaVan.Application.UseCases
{
    /// <summary>
    /// Booking operations that work through one unit of work, so the repositories it exposes share
    /// a single commit.
    /// </summary>
    public class BookingUseCase: IBookingUseCase
    {
        private readonly IBravaVanUnitOfWork _context;
        public BookingUseCase(IBravaVanUnitOfWork _unitOfWork)
        {
            _context = _unitOfWork;
        }


        public void AddBooking(Booking booking, Customer customer)
        {
            booking.Customer = customer;
            // An id of 0 marks a customer not yet stored; it is queued for insert, while an
            // existing customer is only attached.
            if (customer.CustomerId == 0)
            {
                _context.CustomerRepository.Add(customer);
            }
            else
            {
                _context.CustomerRepository.Attach(customer);
            }
            // Nothing is written until Commit, so customer and booking are saved together or not
            // at all.
            _context.BookingRepository.Add(booking);
            _context.Commit();
        }
        public Booking GetBooking(int bookingId)
        {
            return _context.BookingRepository.GetById(bookingId);
        }
        public IEnumerable<Booking> GetAllBookings()
        {
            return _context.BookingRepository.GetAll();
        }
        /// <summary>
        /// Which day counts as today is decided by the repository, not here.
        /// </summary>
        public IEnumerable<Booking> GetTodaysBookings()
        {
            return _context.BookingRepository.GetTodaysBookings();
        }
        public void AddBooking(Booking booking)
        {
            _context.BookingRepository.Add(booking);
            _context.Commit();
        }

        public void UpdateBooking(int bookingId, Booking booking)
        {
            _context.BookingRepository.GetById(bookingId).Start = booking.Start;
            _context.Commit();
        }

        public void DeleteBooking(int bookingId)
        {
            _context.BookingRepository.Remove(_context.BookingRepository.GetById(bookingId));
            _context.Commit();
        }
    }
}
