/*
 * Customer use case implementation with no fields or methods of its own.
 */
using BravaVan.Application.Interfaces;

namespace BravaVan.Application.UseCases
{
    public class CustomerUseCase: ICustomerUseCase
    {
        public CustomerUseCase() { }
    }
}
