using System.Runtime.Serialization;

namespace Mps.Client.Mfp.Deployment
{
    [DataContract]
    public class GenericResponse
    {
        [DataMember]
        public bool Success { get; set; }
    }

    [DataContract]
    public class GetBooleanResponse
    {
        [DataMember]
        public bool Value { get; set; }
    }
}
