// Stand-in for Microsoft.Owin.Security (DataProtection): the data-protection contracts and the app-wide provider slot of the OWIN app.
using Owin;

namespace Microsoft.Owin.Security.DataProtection
{
    public interface IDataProtector
    {
        byte[] Protect(byte[] userData);

        byte[] Unprotect(byte[] protectedData);
    }

    public interface IDataProtectionProvider
    {
        IDataProtector Create(params string[] purposes);
    }

    public static class AppBuilderExtensions
    {
        private const string ProviderKey = "security.DataProtectionProvider";

        public static void SetDataProtectionProvider(this IAppBuilder app, IDataProtectionProvider dataProtectionProvider)
        {
            app.Properties[ProviderKey] = dataProtectionProvider;
        }

        public static IDataProtectionProvider GetDataProtectionProvider(this IAppBuilder app)
        {
            return app.Properties.TryGetValue(ProviderKey, out var value) ? value as IDataProtectionProvider : null;
        }

        public static IDataProtector CreateDataProtector(this IAppBuilder app, params string[] purposes)
        {
            return app.GetDataProtectionProvider()?.Create(purposes);
        }
    }
}
