/*
 * Matches a vendor name, ignoring case, against the single vendor given at construction, and hands
 * out handlers from the supplied factory.
 */
using Mps.Client.Mfp.Service.Commons.Interfaces;
using System;

namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    public class VendorSpecificUserMetadataProvider : IVendorSpecificUserMetadataProvider
    {
        private readonly string _supportedVendor;
        private readonly Func<IVendorSpecificUserMetadataHandler> _handlerFactory;

        public VendorSpecificUserMetadataProvider(string supportedVendor, Func<IVendorSpecificUserMetadataHandler> handlerFactory)
        {

            // Lower-cased once here, so a null vendor throws at construction.
            _supportedVendor = supportedVendor.ToLower();
            _handlerFactory = handlerFactory;
        }

        public bool SupportsVendor(string vendorName)
        {
            // A null name returns false because null never equals the stored lower-case string.
            return vendorName?.ToLower() == _supportedVendor;
        }

        public IVendorSpecificUserMetadataHandler GetVendorSpecificHandler()
        {
            return _handlerFactory();
        }
    }
}
