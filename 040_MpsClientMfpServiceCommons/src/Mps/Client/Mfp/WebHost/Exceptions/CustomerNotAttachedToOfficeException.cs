/*
 * Exception type with the parameterless, message and message-plus-inner-exception constructors,
 * each passing its arguments to the base Exception.
 */
using System;

namespace Mps.Client.Mfp.WebHost.Exceptions;

public class CustomerNotAttachedToOfficeException : Exception
{
	public CustomerNotAttachedToOfficeException()
	{
	}

	public CustomerNotAttachedToOfficeException(string message) : base(message)
	{
	}

	public CustomerNotAttachedToOfficeException(string message, Exception innerException) : base(message, innerException)
	{
	}
}
