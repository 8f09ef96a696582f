using System;
using System.Collections.Generic;
using Evritro.Core.CustomerContext.Interfaces;

namespace Evritro.Core.CustomerContext.Implementation
{
    public class Customer : ICustomerEntity
    {
        private readonly Dictionary<string, string> _additionalData = new Dictionary<string, string>();

        public Customer(string id)
        {
            Id = id;
        }

        public Customer(Guid id)
            : this(id.ToString())
        {
        }

        public string Id { get; }

        public virtual string GetAdditionalDataByKey(string key)
        {
            return _additionalData.TryGetValue(key, out var value) ? value : null;
        }

        public virtual void SetAdditionalDataByKey(string key, string value)
        {
            _additionalData[key] = value;
        }
    }
}
