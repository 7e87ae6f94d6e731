/*
 * Gives customer data access with no members of its own, so adding, attaching, removing and
 * querying all come from the generic repository base.
 */
using Microsoft.EntityFrameworkCore;
using BravaVan.Domain.Entities;
using BravaVan.Infrastructure.Persistence.Interfaces;
using BravaVan.Infrastructure.Persistence.Interfaces.Repositories;

namespace BravaVan.Infrastructure.Persistance.Repositories
{
    public class CustomerRepository : RepositoryBase<Customer>, ICustomerRepository
    {
        public CustomerRepository(DbContext _dbContext) : base(_dbContext) { }
    }
}
