/*
 * Declares information, warning and error logging; only error logging also takes an exception.
 */
using System;

namespace Evritro.IdentityModel.Logging
{
    public interface ILoggingAdapter
    {
        void LogInformation(string message);
        void LogWarning(string message);
        void LogError(Exception exception, string message);
    }
}
