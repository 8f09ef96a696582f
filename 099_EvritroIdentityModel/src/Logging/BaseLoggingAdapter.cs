using System;

namespace Evritro.IdentityModel.Logging
{
    /// <summary>
    /// A logger that drops every message, usable wherever an ILoggingAdapter is required but no
    /// output is wanted.
    /// </summary>
    class BaseLoggingAdapter : ILoggingAdapter
    {
        public void LogError(Exception exception, string message)
        {
            //Not doing anything
        }

        public void LogInformation(string message)
        {
            //Not doing anything
        }

        public void LogWarning(string message)
        {
            //Not doing anything
        }
    }
}
