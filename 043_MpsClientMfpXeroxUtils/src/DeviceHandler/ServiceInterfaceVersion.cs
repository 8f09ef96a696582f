namespace Mps.Client.Mfp.Xerox.Utils.DeviceHandler
{
    /// <summary>
    /// Interface version of a device web service; UnknownServiceVersion stands for a version that
    /// could not be read. Equal numbers make equal versions.
    /// </summary>
    public class ServiceInterfaceVersion
    {
        public static readonly ServiceInterfaceVersion UnknownServiceVersion = new ServiceInterfaceVersion(0, 0, 0);

        public ServiceInterfaceVersion(int majorVersion, int minorVersion, int revision)
        {
            MajorVersion = majorVersion;
            MinorVersion = minorVersion;
            Revision = revision;
        }

        public int MajorVersion { get; private set; }
        public int MinorVersion { get; private set; }
        public int Revision { get; private set; }
        public int RevisionVersion => Revision;

        public override bool Equals(object obj)
        {
            var other = obj as ServiceInterfaceVersion;
            return other != null && other.MajorVersion == MajorVersion && other.MinorVersion == MinorVersion && other.Revision == Revision;
        }

        public override int GetHashCode()
        {
            return (MajorVersion * 397 ^ MinorVersion) * 397 ^ Revision;
        }

        public static bool operator ==(ServiceInterfaceVersion a, ServiceInterfaceVersion b)
        {
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(ServiceInterfaceVersion a, ServiceInterfaceVersion b)
        {
            return !(a == b);
        }

        public override string ToString()
        {
            return MajorVersion + "." + MinorVersion + "." + Revision;
        }
    }
}
