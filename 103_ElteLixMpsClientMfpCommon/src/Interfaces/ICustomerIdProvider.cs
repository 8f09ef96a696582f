using System;

namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	public interface ICustomerIdProvider
	{
		Guid CustomerId { get; }
	}
}
