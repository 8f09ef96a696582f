/*
 * Holds one copy job's details: asset, user, paper size, duplex flag, finishing options,
 * transaction counts and pages in the order AddPage is called. The constructor creates the page
 * list, counts object and finishing list, so none is null on a new instance.
 */
using Mps.Client.Mfp.Xerox.Utils.Interface;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using System;
using System.Collections.Generic;

namespace Mps.Client.Mfp.Xerox.Utils.Implementation
{
    public class XeroxCopyJob : ICopyJob
    {
        public Guid AssetId { get; set; }
        public string Username { get; set; } = string.Empty;

        public string PaperSize { get; set; } = string.Empty;

        public bool Duplex { get; set; }

        public List<string> Finishing { get; set; }

        public DocumentTransactionCounts CopyJobCounts { get; set; }

        /// <summary>
        /// A public field that AddPage appends to; callers can also change it directly.
        /// </summary>
        public List<XeroxPage> ListOfPages;

        public XeroxCopyJob()
        {
            ListOfPages = new List<XeroxPage>();
            CopyJobCounts = new DocumentTransactionCounts();
            Finishing = new List<string>();
		}

		public void AddPage(XeroxPage page)
        {
            ListOfPages.Add(page);
        }
    }
}
