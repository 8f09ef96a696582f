using System;

namespace Mps.Client.Mfp.WebHost.Interfaces
{
    public interface IDateTimeHelper
    {
        DateTime GetDateTimeNow();
    }
}
