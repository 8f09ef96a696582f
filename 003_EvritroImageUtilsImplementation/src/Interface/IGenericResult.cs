using System;

namespace Evritro.Image.Utils.Interface
{
    public interface IGenericResult
    {
        bool Success { get; set; }
        string Error { get; set; }
        Exception Exception { get; set; }
    }
}
