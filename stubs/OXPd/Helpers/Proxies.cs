// Stand-in for the HP OXPd SDK: the client proxies of a device's OXPd web services; each call is sent to the device's service address.
using OXPd.Common;
using OXPd.Domain.ServiceDiscovery;
using OXPd.Service.Accessories;
using OXPd.Service.Authentication;
using OXPd.Service.Authorization;
using OXPd.Service.DeviceInfo;
using OXPd.Service.Statistics;
using OXPd.Service.UIConfiguration;

namespace OXPd.Helpers
{
    public interface IUIConfigurationProxy
    {
        string GetDefaultApplication();

        void SetDefaultApplication(string id);

        TopLevelButtonRecord[] GetTopLevelButtonRecords();

        void RegisterTopLevelButton(TopLevelButtonRecord record);

        void UnregisterTopLevelButton(string id);

        KeyValuePair[] GetUIAttributes();

        UIProfile GetUIProfile();
    }

    public class UIConfigurationProxyFactory
    {
        public IUIConfigurationProxy CreateProxy(OXPdDiscoveryTree discoveryTree, string deviceAddress, string password = null)
        {
            return new UIConfigurationProxy(new DeviceServiceClient(discoveryTree, "UIConfiguration", password));
        }

        private sealed class UIConfigurationProxy : IUIConfigurationProxy
        {
            private readonly DeviceServiceClient _client;

            public UIConfigurationProxy(DeviceServiceClient client)
            {
                _client = client;
            }

            public string GetDefaultApplication() => _client.Call<string>("GetDefaultApplication");

            public void SetDefaultApplication(string id) => _client.Call("SetDefaultApplication", "id", id);

            public TopLevelButtonRecord[] GetTopLevelButtonRecords() => _client.Call<TopLevelButtonRecord[]>("GetTopLevelButtonRecords") ?? new TopLevelButtonRecord[0];

            public void RegisterTopLevelButton(TopLevelButtonRecord record) => _client.Call("RegisterTopLevelButton", "record", record);

            public void UnregisterTopLevelButton(string id) => _client.Call("UnregisterTopLevelButton", "id", id);

            public KeyValuePair[] GetUIAttributes() => _client.Call<KeyValuePair[]>("GetUIAttributes") ?? new KeyValuePair[0];

            public UIProfile GetUIProfile() => _client.Call<UIProfile>("GetUIProfile");
        }
    }

    public interface IAuthenticationProxy
    {
        void ReserveAuthenticationContext(string authenticationAgentId);

        void ReleaseAuthenticationContext(string authenticationContextId);

        AuthenticationAgentRecord GetAuthenticationAgentRecord(string id);

        AuthenticationAgentRecord[] GetAuthenticationAgentRecords();

        void RegisterAuthenticationAgent(AuthenticationAgentRecord record);

        void UnregisterAuthenticationAgent(string id);
    }

    public class AuthenticationProxyFactory
    {
        public IAuthenticationProxy CreateProxy(OXPdDiscoveryTree discoveryTree, string deviceAddress, string password = null)
        {
            return new AuthenticationProxy(new DeviceServiceClient(discoveryTree, "Authentication", password));
        }

        private sealed class AuthenticationProxy : IAuthenticationProxy
        {
            private readonly DeviceServiceClient _client;

            public AuthenticationProxy(DeviceServiceClient client)
            {
                _client = client;
            }

            public void ReserveAuthenticationContext(string authenticationAgentId) => _client.Call("ReserveAuthenticationContext", "authenticationAgentId", authenticationAgentId);

            public void ReleaseAuthenticationContext(string authenticationContextId) => _client.Call("ReleaseAuthenticationContext", "authenticationContextId", authenticationContextId);

            public AuthenticationAgentRecord GetAuthenticationAgentRecord(string id) => _client.Call<AuthenticationAgentRecord>("GetAuthenticationAgentRecord", "id", id);

            public AuthenticationAgentRecord[] GetAuthenticationAgentRecords() => _client.Call<AuthenticationAgentRecord[]>("GetAuthenticationAgentRecords") ?? new AuthenticationAgentRecord[0];

            public void RegisterAuthenticationAgent(AuthenticationAgentRecord record) => _client.Call("RegisterAuthenticationAgent", "record", record);

            public void UnregisterAuthenticationAgent(string id) => _client.Call("UnregisterAuthenticationAgent", "id", id);
        }
    }

    public interface IAuthorizationProxy
    {
        ProxyConfiguration GetConfiguration();

        void SetConfiguration(ProxyConfiguration configuration);

        Permission[] GetPermissions(string languageCode);
    }

    public class AuthorizationProxyFactory
    {
        public IAuthorizationProxy CreateProxy(OXPdDiscoveryTree discoveryTree, string deviceAddress, string password = null)
        {
            return new AuthorizationProxy(new DeviceServiceClient(discoveryTree, "Authorization", password));
        }

        private sealed class AuthorizationProxy : IAuthorizationProxy
        {
            private readonly DeviceServiceClient _client;

            public AuthorizationProxy(DeviceServiceClient client)
            {
                _client = client;
            }

            public ProxyConfiguration GetConfiguration() => _client.Call<ProxyConfiguration>("GetConfiguration");

            public void SetConfiguration(ProxyConfiguration configuration) => _client.Call("SetConfiguration", "configuration", configuration);

            public Permission[] GetPermissions(string languageCode) => _client.Call<Permission[]>("GetPermissions", "languageCode", languageCode);
        }
    }

    public interface IStatisticsProxy
    {
        StatisticsAgentRecord[] GetStatisticsAgentRecords();

        void RegisterStatisticsAgent(StatisticsAgentRecord record);

        void UnregisterStatisticsAgent(string id);
    }

    public class StatisticsProxyFactory
    {
        public IStatisticsProxy CreateProxy(OXPdDiscoveryTree discoveryTree, string deviceAddress, string password = null)
        {
            return new StatisticsProxy(new DeviceServiceClient(discoveryTree, "Statistics", password));
        }

        private sealed class StatisticsProxy : IStatisticsProxy
        {
            private readonly DeviceServiceClient _client;

            public StatisticsProxy(DeviceServiceClient client)
            {
                _client = client;
            }

            public StatisticsAgentRecord[] GetStatisticsAgentRecords() => _client.Call<StatisticsAgentRecord[]>("GetStatisticsAgentRecords") ?? new StatisticsAgentRecord[0];

            public void RegisterStatisticsAgent(StatisticsAgentRecord record) => _client.Call("RegisterStatisticsAgent", "record", record);

            public void UnregisterStatisticsAgent(string id) => _client.Call("UnregisterStatisticsAgent", "id", id);
        }
    }

    public interface IQuotaProxy
    {
        Service.Quota.ProxyConfiguration GetConfiguration();

        void SetConfiguration(Service.Quota.ProxyConfiguration configuration);
    }

    public class QuotaProxyFactory
    {
        public IQuotaProxy CreateProxy(OXPdDiscoveryTree discoveryTree, string deviceAddress, string password = null)
        {
            return new QuotaProxy(new DeviceServiceClient(discoveryTree, "Quota", password));
        }

        private sealed class QuotaProxy : IQuotaProxy
        {
            private readonly DeviceServiceClient _client;

            public QuotaProxy(DeviceServiceClient client)
            {
                _client = client;
            }

            public Service.Quota.ProxyConfiguration GetConfiguration() => _client.Call<Service.Quota.ProxyConfiguration>("GetConfiguration");

            public void SetConfiguration(Service.Quota.ProxyConfiguration configuration) => _client.Call("SetConfiguration", "configuration", configuration);
        }
    }

    public interface IDeviceInfoProxy
    {
        CustomerInfo GetCustomerInfo();

        ManufacturerInfo GetManufacturerInfo();
    }

    public class DeviceInfoProxyFactory
    {
        public IDeviceInfoProxy CreateProxy(OXPdDiscoveryTree discoveryTree, string deviceAddress, string password = null)
        {
            return new DeviceInfoProxy(new DeviceServiceClient(discoveryTree, "DeviceInfo", password));
        }

        private sealed class DeviceInfoProxy : IDeviceInfoProxy
        {
            private readonly DeviceServiceClient _client;

            public DeviceInfoProxy(DeviceServiceClient client)
            {
                _client = client;
            }

            public CustomerInfo GetCustomerInfo() => _client.Call<CustomerInfo>("GetCustomerInfo");

            public ManufacturerInfo GetManufacturerInfo() => _client.Call<ManufacturerInfo>("GetManufacturerInfo");
        }
    }

    public interface ICertificateManagementProxy
    {
        byte[][] ExportCertificates();

        void ImportCertificate(byte[] certificate);

        void RemoveCertificate(byte[] certificate);
    }

    public class CertificateManagementProxyFactory
    {
        public ICertificateManagementProxy CreateProxy(OXPdDiscoveryTree discoveryTree, string deviceAddress, string password = null)
        {
            return new CertificateManagementProxy(new DeviceServiceClient(discoveryTree, "Certificates", password));
        }

        private sealed class CertificateManagementProxy : ICertificateManagementProxy
        {
            private readonly DeviceServiceClient _client;

            public CertificateManagementProxy(DeviceServiceClient client)
            {
                _client = client;
            }

            public byte[][] ExportCertificates() => _client.Call<byte[][]>("ExportCertificates") ?? new byte[0][];

            public void ImportCertificate(byte[] certificate) => _client.Call("ImportCertificate", "certificate", certificate);

            public void RemoveCertificate(byte[] certificate) => _client.Call("RemoveCertificate", "certificate", certificate);
        }
    }

    public interface IAccessoriesProxy
    {
        OwnedAccessoryRecord[] GetOwnedAccessoryRecords();

        void RegisterOwnedAccessory(OwnedAccessoryRecord record);

        void UnregisterAccessory(ushort vendorId, ushort productId, string serialNumber);
    }

    public class AccessoriesProxyFactory
    {
        public IAccessoriesProxy CreateProxy(OXPdDiscoveryTree discoveryTree, string deviceAddress, string password = null)
        {
            return new AccessoriesProxy(new DeviceServiceClient(discoveryTree, "Accessories", password));
        }

        private sealed class AccessoriesProxy : IAccessoriesProxy
        {
            private readonly DeviceServiceClient _client;

            public AccessoriesProxy(DeviceServiceClient client)
            {
                _client = client;
            }

            public OwnedAccessoryRecord[] GetOwnedAccessoryRecords() => _client.Call<OwnedAccessoryRecord[]>("GetOwnedAccessoryRecords") ?? new OwnedAccessoryRecord[0];

            public void RegisterOwnedAccessory(OwnedAccessoryRecord record) => _client.Call("RegisterOwnedAccessory", "record", record);

            public void UnregisterAccessory(ushort vendorId, ushort productId, string serialNumber) =>
                _client.Call("UnregisterAccessory", "vendorId", vendorId, "productId", productId, "serialNumber", serialNumber);
        }
    }
}
