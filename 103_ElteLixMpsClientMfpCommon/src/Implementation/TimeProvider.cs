using System;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace ElteLix.Mps.Client.Mfp.Common.Implementation
{
	public class TimeProvider : ITimeProvider
	{
		public DateTime Now => DateTime.Now;
	}
}
