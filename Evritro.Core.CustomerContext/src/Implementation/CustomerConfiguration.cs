using Evritro.Core.CustomerContext.Interfaces;

namespace Evritro.Core.CustomerContext.Implementation
{
    public class CustomerConfiguration : ICustomerContextConfiguration
    {
        public bool Enabled { get; set; }

        public ICustomerEntity DefaultCustomer { get; set; }
    }
}
