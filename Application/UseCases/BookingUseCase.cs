/*
 * Carries out booking operations by delegating to the repositories of one unit of work passed in
 * through the constructor. Each write method changes repository state and then calls Commit once.
 * The read methods return repository results directly, without committing.
 */
using BravaVan.Application.Interfaces;
using BravaVan.Domain.Entities;
using BravaVan.Infrastructure.Persistence.Interfaces.UnitOfWorks;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace BravaVan.Application.UseCases
{
    public class BookingUseCase: IBookingUseCase
    {
        private readonly IBravaVanUnitOfWork _unitOfWork;
        public BookingUseCase(IBravaVanUnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }


        public void AddBooking(Booking booking, Customer customer)
        {
            booking.Customer = customer;
            // A CustomerId of 0 marks a new customer to add. Any other id is attached as an
            // existing customer, so it is linked rather than added again.
            if (customer.CustomerId == 0)
            {
                _unitOfWork.CustomerRepository.Add(customer);
            }
            else
            {
                _unitOfWork.CustomerRepository.Attach(customer);
            }
            _unitOfWork.BookingRepository.Add(booking);
            // A single commit saves the customer and the booking together.
            _unitOfWork.Commit();
        }
        public Booking GetBooking(int bookingId)
        {
            return _unitOfWork.BookingRepository.GetById(bookingId);
        }
        public IEnumerable<Booking> GetAllBookings()
        {
            return _unitOfWork.BookingRepository.GetAll();
        }
        public IEnumerable<Booking> GetTodaysBookings()
        {
            return _unitOfWork.BookingRepository.GetTodaysBookings();
        }
        public void AddBooking(Booking booking)
        {
            _unitOfWork.BookingRepository.Add(booking);
            _unitOfWork.Commit();
        }

        public void UpdateBooking(int bookingId, Booking booking)
        {
            // Only Start is copied onto the stored booking, and every other field of the argument
            // is ignored.
            _unitOfWork.BookingRepository.GetById(bookingId).Start = booking.Start;
            _unitOfWork.Commit();
        }

        public void DeleteBooking(int bookingId)
        {
            // The booking is loaded by id first, so that the entity itself is passed to Remove.
            _unitOfWork.BookingRepository.Remove(_unitOfWork.BookingRepository.GetById(bookingId));
            _unitOfWork.Commit();
        }
    }
}
