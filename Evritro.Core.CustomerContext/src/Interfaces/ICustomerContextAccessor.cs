namespace Evritro.Core.CustomerContext.Interfaces
{
    public interface ICustomerContextAccessor
    {
        /// <summary>
        /// The innermost open context of the current call flow, else the default context, else null.
        /// </summary>
        ICustomerContext Context { get; }
    }
}
