using System;

namespace Evritro.Mps.SecurePullPrint.iMFP.DataService
{
    /// <summary>
    /// Marker attributes with no members of their own.
    /// </summary>
    public static class HttpAttributes
    {
        /// <summary>
        /// Marks a parameter as read from the request body.
        /// </summary>
        public class FromBodyAttribute : System.Attribute
        {
        }

        /// <summary>
        /// Application side HttpGet attribute
        /// </summary>
        public class HttpGetAttribute : System.Attribute
        {
        }

        /// <summary>
        /// Application side Post attribute
        /// </summary>
        public class HttpPostAttribute : System.Attribute
        {
        }

        /// <summary>
        /// Application side Delete attribute
        /// </summary>
        public class HttpDeleteAttribute : System.Attribute
        {
        }

        /// <summary>
        /// Application side Route attribute
        /// </summary>
        public class RouteAttribute : System.Attribute
        {
            /// <summary>
            /// Accepts a route template but keeps nothing from it.
            /// </summary>
            public RouteAttribute(string template)
            {
            }
        }
    }
}
