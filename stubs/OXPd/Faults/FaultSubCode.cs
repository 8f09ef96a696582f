// Stand-in for the HP OXPd SDK: the fault sub-codes an OXPd agent answers with, in the SDK's faults namespace.
[assembly: System.Runtime.Serialization.ContractNamespace("urn:oxpd:faults", ClrNamespace = "OXPd.Faults")]

namespace OXPd.Faults
{
    public enum FaultSubCode
    {
        InvalidParameter,
        InvalidParameters,
        InternalError
    }
}
