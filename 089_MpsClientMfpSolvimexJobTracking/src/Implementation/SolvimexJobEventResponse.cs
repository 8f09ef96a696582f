/*
 * Data shapes of a device job event: the job-level JobData with its printing and scanning totals,
 * the per-page PageEvent list, and SolvimexPage, the converted page. BeaconConversionHelper reads
 * PageEvents to build pages and, when present, JobData to set copies and sheets.
 */
using System;
using System.Collections.Generic;

namespace Mps.Client.Mfp.Solvimex.JobTracking.Implementation
{
    public class JobData
    {
        public string Id { get; set; }
        public JobInnerData Data { get; set; }
        public DateTime Date { get; set; }
        public string SubscriptionId { get; set; }
    }

    public class JobInnerData
    {
        /// <summary>
        /// BeaconConversionHelper does not read this Copies value; copy and fax copies come from
        /// PrintingInfo.PrintedCopies.
        /// </summary>
        public int Copies { get; set; }
        public JobDataPrintingInfo PrintingInfo { get; set; }
        public JobDataScanningInfo ScanningInfo { get; set; }
        public string JobId { get; set; }
        public string EventDetail { get; set; }
        public string JobStatus { get; set; }
        public bool DefactoJobEnd { get; set; }
    }

    public class JobDataPrintingInfo
    {
        /// <summary>
        /// Used as Copies for copy jobs, and with a floor of 1 for fax-send jobs.
        /// </summary>
        public int PrintedCopies { get; set; }
        public string JobStatus { get; set; }
        public string TrayInUse { get; set; }
        /// <summary>
        /// Taken directly as Sheets for copy jobs.
        /// </summary>
        public int TotalSheets { get; set; }
    }

    public class JobDataScanningInfo
    {
        public int ResetOriginalCount { get; set; }
        /// <summary>
        /// Basis of Sheets for scan and fax-send jobs, halved and rounded up when the job is
        /// duplex.
        /// </summary>
        public int ScannedCount { get; set; }
        public string JobStatus { get; set; }
        public int ScannedSheetCount { get; set; }
    }

    public class SolvimexJobEvent
    {
        public string AccessToken { get; set; }
        /// <summary>
        /// Null means there is no job-level data, and the helper derives copies and sheets from the
        /// pages alone.
        /// </summary>
        public JobData JobData { get; set; }
        public IList<PageEvent> PageEvents { get; set; }
    }

    /// <summary>
    /// A converted page. Plex holds DUPLEX or SIMPLEX and Color holds COLOR or MONO, defaulting to
    /// simplex, mono and size "Unknown".
    /// </summary>
    public class SolvimexPage
    {
        //Constants
        public const int DUPLEX = 2;
        public const int SIMPLEX = 1;
        public const int COLOR = 3;
        public const int MONO = 4;

        public string Size { get; set; } = "Unknown";
        public int Plex { get; set; } = SIMPLEX;
        public int Color { get; set; } = MONO;

        public SolvimexPage()
        {
        }

        public SolvimexPage(string size, int color, int plex)
        {
            Color = color;
            Plex = plex;
            Size = size;
        }

        /// <summary>
        /// Lists "Color" and "Duplex" only when they apply, adds Size, sorts the fields and joins
        /// them with commas. A colour duplex A4 page gives "A4,Color,Duplex" and a plain Letter
        /// page gives "Letter".
        /// </summary>
        public override string ToString()
        {
            string stringToReturn = string.Empty;
            List<string> listOfFields = new List<string>();
            if (Color == COLOR)
            {
                listOfFields.Add("Color");
            }
            if (Plex == DUPLEX)
            {
                listOfFields.Add("Duplex");
            }

            listOfFields.Add(Size);
            string[] fields = listOfFields.ToArray();
            Array.Sort(fields);
            // Every field but the last gets a trailing comma; Size is always added, so fields has
            // at least one element.
            for (int count = 0; count < fields.Length - 1; count++)
            {
                stringToReturn += $@"{fields[count]},";
            }
            stringToReturn += fields[fields.Length - 1];
            return stringToReturn;
        }

        public bool Equals(SolvimexPage solvimexPage)
        {
            if (solvimexPage == null) return false;
            if (ReferenceEquals(this, solvimexPage)) return true;

            // Value equality on Color, Plex and Size, where the ints compare by value and Size
            // compares as a string.
            return Equals(solvimexPage.Color, Color) && Equals(solvimexPage.Plex, Plex) && Equals(solvimexPage.Size, Size);
        }

        /// <summary>
        /// Matches the exact type only, so a subclass instance never equals a SolvimexPage.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (obj.GetType() != typeof(SolvimexPage)) return false;
            return Equals((SolvimexPage)obj);
        }

        /// <summary>
        /// Combines the same three fields as Equals, so equal pages hash alike: Size's hash times
        /// 397, XOR Plex, then XOR Color. unchecked lets the multiplication wrap instead of
        /// throwing.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int result = Size.GetHashCode();
                result = (result * 397) ^ Plex;
                result = result ^ Color;
                return result;
            }
        }
    }

    /// <summary>
    /// Raw per-page report. Conversion reads only PaperSize, ColorMode and DuplexMode, and logs
    /// CountType and Count.
    /// </summary>
    public class PageEvent
    {
        public string ColorMode { get; set; }
        public string UserId { get; set; }
        public string DuplexMode { get; set; }
        public string PaperKind { get; set; }
        public string PaperSize { get; set; }
        public int CountType { get; set; }
        public int SendCount { get; set; }
        public int SendTime { get; set; }
        public int Count { get; set; }
    }
}
