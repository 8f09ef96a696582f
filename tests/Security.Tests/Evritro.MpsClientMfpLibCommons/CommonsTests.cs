using System;
using System.Net;
using System.Security.Cryptography;
using Evritro.Core.CustomerContext.Implementation;
using Evritro.MpsClientMfpLibCommons.Commons.Implementation;
using Evritro.MpsClientMfpLibCommons.Commons.Interface;
using Evritro.MpsClientMfpLibCommons.Commons.Utilities.Implementation;
using Xunit;

namespace Security.Tests.LibCommons
{
    public class CustomerEntityValidatorTests
    {
        [Fact]
        public void Only_a_customer_whose_id_parses_as_a_guid_is_valid()
        {
            var validator = new CustomerEntityValidator();

            Assert.True(validator.Validate(new CustomerEntity(Guid.NewGuid()), out var reason));
            Assert.Equal("Customer valid.", reason);
            // The empty-guid fallback customer still validates.
            Assert.True(validator.Validate(new CustomerEntity(Guid.Empty), out _));

            Assert.False(validator.Validate(null, out reason));
            Assert.Equal("Customer not allowed to be null or empty", reason);
            Assert.False(validator.Validate(new Customer("  "), out reason));
            Assert.Equal("Customer not allowed to be null or empty", reason);
            Assert.False(validator.Validate(new Customer("customer-1"), out reason));
            Assert.Equal("Customer id must be a valid Guid", reason);
        }

        [Fact]
        public void Customer_entity_keeps_a_lowercase_id_and_only_non_empty_asset_and_user_ids()
        {
            var id = Guid.NewGuid();
            var customer = new CustomerEntity(id, "asset-1", "");

            Assert.Equal(id.ToString("D").ToLowerInvariant(), customer.Id);
            Assert.Equal("asset-1", customer.GetAdditionalDataByKey("assetid"));
            Assert.Null(customer.GetAdditionalDataByKey("userid"));
        }
    }

    public class HostIpAddressResolverTests
    {
        private class FakeDns : IDnsHelper
        {
            public Func<string, IPHostEntry> Lookup = name => throw new InvalidOperationException("no lookup expected");
            public int Lookups;
            public string GetHostName() => "this-host";
            public IPHostEntry GetHostEntry(string hostname) { Lookups++; return Lookup(hostname); }
        }

        [Fact]
        public void Ip_validator_accepts_any_ip_literal_and_rejects_names_and_null()
        {
            Assert.True(IpAddressValidator.ValidateIPv4("127.0.0.1"));
            Assert.True("::1".IsValidIPv4Address());
            Assert.False(IpAddressValidator.ValidateIPv4("localhost"));
            Assert.False(IpAddressValidator.ValidateIPv4(null));
        }

        [Fact]
        public void Literal_addresses_skip_dns_and_names_resolve_to_the_first_ipv4_address()
        {
            var dns = new FakeDns();
            var resolver = new HostIpAddressResolver(dns);

            Assert.Equal("127.0.0.1", resolver.GetIPAddressFromIpOrHostname("127.0.0.1"));
            Assert.Equal("::1", resolver.GetIPAddressFromIpOrHostname("::1"));
            Assert.Equal(0, dns.Lookups);

            dns.Lookup = name => new IPHostEntry { HostName = name, AddressList = new[] { IPAddress.IPv6Loopback, IPAddress.Parse("127.0.0.2"), IPAddress.Parse("127.0.0.3") } };
            Assert.Equal("127.0.0.2", resolver.GetLocalHostIpAddress());

            dns.Lookup = name => new IPHostEntry { AddressList = new[] { IPAddress.IPv6Loopback } };
            Assert.Null(resolver.GetIPAddressFromIpOrHostname("v6-only"));

            dns.Lookup = name => throw new System.Net.Sockets.SocketException();
            Assert.Null(resolver.GetIPAddressFromIpOrHostname("unknown-host"));
        }
    }

    public class SimpleAesEncryptorTests
    {
        [Fact]
        public void Encrypt_and_decrypt_round_trip_and_no_salt_means_the_default_one()
        {
            Assert.True(SimpleAesEncryptor.Encrypt("secret text", "salt-one", out var cipher));
            Assert.NotEqual("secret text", cipher);
            Convert.FromBase64String(cipher);

            SimpleAesEncryptor.Encrypt("secret text", "salt-two", out var otherCipher);
            Assert.NotEqual(cipher, otherCipher);

            // No salt: the default one, not the one the previous call gave.
            SimpleAesEncryptor.Encrypt("secret text", null, out var defaultCipher);
            Assert.NotEqual(otherCipher, defaultCipher);
            Assert.True(SimpleAesEncryptor.Decrypt(defaultCipher, string.Empty, out var plain));
            Assert.Equal("secret text", plain);
            Assert.True(SimpleAesEncryptor.Decrypt(cipher, "salt-one", out plain));
            Assert.Equal("secret text", plain);

            Assert.ThrowsAny<CryptographicException>(() => SimpleAesEncryptor.Decrypt(cipher, "salt-two", out _));
        }
    }
}
