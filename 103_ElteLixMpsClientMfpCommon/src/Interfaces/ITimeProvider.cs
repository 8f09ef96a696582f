using System;

namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	public interface ITimeProvider
	{
		DateTime Now { get; }
	}
}
