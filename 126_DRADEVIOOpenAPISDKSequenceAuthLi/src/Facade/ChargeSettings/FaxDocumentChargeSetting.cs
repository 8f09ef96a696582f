using System;
using System.Collections;
using System.Globalization;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common;
using FaxDocumentAccount = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.AccountMapNS.FaxDocumentAccount;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.ChargeSettings
{
	/// <summary>
	/// FAX charge settings Collection
	/// </summary>
	public class FaxDocumentChargeSettingCollection : CollectionBase
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public FaxDocumentChargeSettingCollection() : base()
		{
		}

		/// <summary>
		/// Charge settings Add FAX DocumentSize
		/// </summary>
		/// <param name="credit">Charge settings FAX DocumentSize</param>
		/// <returns>Charge FAX settings index has been added to DocumentSize</returns>
		public int Add(FaxDocumentChargeSetting credit)
		{
			// Adding does not check the ID, so two entries may share one document size ID; the
			// indexer then returns only the first one.
			return List.Add(credit);
		}

		/// <summary>
		/// Setting of FAX DocumentSize charges
		/// </summary>
		public FaxDocumentChargeSetting this[int documentSizeID]
		{
			// The index is a document size ID and not a list position. The search is linear and
			// returns null when no entry has that ID.
			get
			{
				foreach(FaxDocumentChargeSetting documentAccount in List)
				{
					if(documentAccount.ID == documentSizeID)
					{
						return documentAccount;
					}
				}
				return null;
			}
		}
	}

	/// <summary>
	/// FAX DocumentSize charges Set
	/// </summary>
	public class FaxDocumentChargeSetting
	{
		/// <summary>
		/// All rates and the ID start at zero, and Parse leaves any field whose source text is null
		/// at its current value.
		/// </summary>
		private int m_ID;
		private decimal m_Standard;
		private decimal m_Fine;
		private decimal m_SuperFine;
		private decimal m_UltraFine;

		/// <summary>
		/// Constructor
		/// </summary>
		public FaxDocumentChargeSetting() : base()
		{
		}

		/// <summary>
		/// Convert to DocumentAccount
		/// </summary>
		/// <returns>Conversion to DocumentAccount</returns>
		public FaxDocumentAccount ToFaxDocumentAccount()
		{
			FaxDocumentAccount status = new FaxDocumentAccount();
			// The ID is written with the current culture but read back with int.Parse in the
			// current culture, so the ID stays consistent on any one host.
			status.ID = m_ID.ToString();
			status.Standard = m_Standard.ToString(CultureInfo.InvariantCulture);
			status.Fine = m_Fine.ToString(CultureInfo.InvariantCulture);
			status.SuperFine = m_SuperFine.ToString(CultureInfo.InvariantCulture);
			status.UltraFine = m_UltraFine.ToString(CultureInfo.InvariantCulture);
			return status;
		}

		/// <summary>
		/// Perform parsing
		/// </summary>
		/// <param name="source">FAX Document charge setting source</param>
		public void Parse(FaxDocumentAccount source)
		{
			if(source == null)
			{
				throw new SDKLibraryArgumentNullException("source");
			}
			if(source.ID != null)
			{
				// ID text that is not an integer, or that lies outside the int range, throws here
				// before any rate is read.
				m_ID = int.Parse(source.ID);
			}
			if(source.Standard != null)
			{
				// Rates are read in invariant culture, matching ToFaxDocumentAccount; for example
				// "12.50" reads as 12.50 on any host.
				m_Standard = decimal.Parse(source.Standard, CultureInfo.InvariantCulture);
			}
			if(source.Fine != null)
			{
				m_Fine = decimal.Parse(source.Fine, CultureInfo.InvariantCulture);
			}
			if(source.SuperFine != null)
			{
				m_SuperFine = decimal.Parse(source.SuperFine, CultureInfo.InvariantCulture);
			}
			if(source.UltraFine != null)
			{
				m_UltraFine = decimal.Parse(source.UltraFine, CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// FAX DocumentSize id
		/// </summary>
		public int ID
		{
			set
			{
				m_ID = value;
			}
			get
			{
				return m_ID;
			}
		}

		/// <summary>
		/// Charge settings Standard charge
		/// </summary>
		public decimal Standard
		{
			set
			{
				m_Standard = value;
			}
			get
			{
				return m_Standard;
			}
		}

		/// <summary>
		/// Charge settings Fine charge
		/// </summary>
		public decimal Fine
		{
			set
			{
				m_Fine = value;
			}
			get
			{
				return m_Fine;
			}
		}

		/// <summary>
		/// Charge settings SuperFine charge
		/// </summary>
		public decimal SuperFine
		{
			set
			{
				m_SuperFine = value;
			}
			get
			{
				return m_SuperFine;
			}
		}

		/// <summary>
		/// Charge settings UltraFine charge
		/// </summary>
		public decimal UltraFine
		{
			set
			{
				m_UltraFine = value;
			}
			get
			{
				return m_UltraFine;
			}
		}
	}
}
