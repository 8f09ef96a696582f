/*
 * Implements IDateTimeHelper by returning the machine's local current time, not UTC.
 */
using Mps.Client.Mfp.WebHost.Interfaces;
using System;

namespace Mps.Client.Mfp.WebHost.Implementation
{
    internal class DateTimeHelper : IDateTimeHelper
    {
        public DateTime GetDateTimeNow()
        {
            return DateTime.Now;
        }
    }
}
