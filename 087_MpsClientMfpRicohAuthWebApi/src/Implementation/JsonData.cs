/*
 * Holds plain data types for Ricoh job events. A RicohJobEvent bundles an access token, the job
 * data with its printing and scanning details, and per-page events. RicohPage describes one page
 * by size, plex and color mode, with value equality and a canonical string signature, so equal
 * pages can be grouped.
 */
using System;
using System.Collections.Generic;

namespace Mps.Client.Mfp.Ricoh.Auth.WebApi.Implementation
{
    public class JobData
    {
        public string id { get; set; }
        public JobInnerData data { get; set; }
        public DateTime date { get; set; }

        public string subscriptionId { get; set; }
    }

    public class JobInnerData
    {
        public int copies { get; set; }
        public JobDataPrintingInfo printingInfo { get; set; }
        public JobDataScanningInfo scanningInfo { get; set; }

        public string jobId { get; set; }
        public string eventDetail { get; set; }
        public string jobStatus { get; set; }
        public bool defactoJobEnd { get; set; }
    }

    public class JobDataPrintingInfo
    {
        public int printedCopies { get; set; }
        public string jobStatus { get; set; }
        public string trayInUse { get; set; }
    }

    public class JobDataScanningInfo
    {
        public int resetOriginalCount { get; set; }
        public int scannedCount { get; set; }

        public string jobStatus { get; set; }
        public int scannedSheetCount { get; set; }
    }

    public class RicohJobEvent
    {
        public string AccessToken { get; set; }
        public JobData JobData { get; set; }
        public IList<PageEvent> PageEvents { get; set; }
    }
    public class RicohPage
    {
        /// <summary>
        /// Plex uses 1 and 2 and Color uses 3 and 4, so the two sets of values never overlap; a
        /// default page is simplex, mono and of size "Unknown".
        /// </summary>
        public const int DUPLEX = 2;
        public const int SIMPLEX = 1;
        public const int COLOR = 3;
        public const int MONO = 4;

        public string Size { get; set; } = "Unknown";
        public int Plex { get; set; } = SIMPLEX;
        public int Color { get; set; } = MONO;

        public RicohPage() { }

        public RicohPage(string size, int color, int plex)
        {
            Color = color;
            Plex = plex;
            Size = size;
        }

        /// <summary>
        /// Builds a signature from the size plus "Color" and "Duplex" when they apply, sorted so
        /// that insertion order does not matter. A color duplex "A4" page gives "A4,Color,Duplex",
        /// and a default page gives "Unknown". The size is always added, so the array is never
        /// empty and its last index is valid.
        /// </summary>
        public override string ToString()
        {
            string sig = "";

            var list = new List<string>();

            if (Color == COLOR)
            {
                list.Add("Color");
            }

            if (Plex == DUPLEX)
            {
                list.Add("Duplex");
            }

            list.Add(Size);

            var sigOrder = list.ToArray();
            Array.Sort(sigOrder);

            for (var i = 0; i < sigOrder.Length - 1; i++)
            {
                sig += sigOrder[i] + ",";
            }

            sig += sigOrder[sigOrder.Length - 1];

            return sig;
        }

        /// <summary>
        /// Compares the three fields through the static object Equals, so two null sizes count as
        /// equal.
        /// </summary>
        public bool Equals(RicohPage obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            return Equals(obj.Color, Color) && Equals(obj.Plex, Plex) && Equals(obj.Size, Size);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            // The exact type check means an instance of a derived type never equals a RicohPage.
            if (obj.GetType() != typeof(RicohPage))
            {
                return false;
            }
            return Equals((RicohPage)obj);
        }

        public override int GetHashCode()
        {
            // Uses the same three fields as Equals, so equal pages hash alike. Plex and Color hash
            // to their own int values; for a default page that part is 1 ^ 4 = 5, XORed with the
            // size hash times 397.
            return Size.GetHashCode()*397 ^ Plex.GetHashCode() ^ Color.GetHashCode();
        }
    }

    public class PageEvent
    {
        public string colorMode { get; set; }
        public string userId { get; set; }
        public string duplexMode { get; set; }
        public string paperKind { get; set; }
        public string paperSize { get; set; }
        public int    countType { get; set;  }
        public int    sendCount { get; set; }
        public int    sendTime { get; set; }
        public int    count { get; set; }
    }
}
