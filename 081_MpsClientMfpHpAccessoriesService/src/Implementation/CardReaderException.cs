/*
 * Exception type carrying only a message, thrown when card decoding fails.
 */
using System;

namespace Mps.Client.Mfp.Hp.AccessoriesService.Implementation
{
	public class CardReaderException : Exception
	{
		public CardReaderException(string message) : base(message){

		}
	}
}
