namespace Evritro.Exceptions
{
    /// <summary>
    /// Status of a service.
    /// </summary>
    public enum Status
    {
        OK,

        Error
    }
}
