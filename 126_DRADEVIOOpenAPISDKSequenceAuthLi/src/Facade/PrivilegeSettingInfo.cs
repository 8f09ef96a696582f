using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
	/// <summary>
	/// Privilege information management class
	/// </summary>
	public class PrivilegeSettingInfo
	{
		/// <summary>
		/// Whether to allow operation of the management menu
		/// </summary>
		private bool m_AdminPrivilege;

		/// <summary>
		/// Whether to allow set of a box administrator
		/// </summary>
		private bool m_BoxAdminPrivilege;

		/// <summary>
		/// Default Constructor
		/// </summary>
		public PrivilegeSettingInfo()
		{
			// Both privileges default to off. FunctionLimitationInfo creates one of these, and
			// only Parse or the caller can turn them on.
			this.m_AdminPrivilege = false;
			this.m_BoxAdminPrivilege = false;
		}

		/// <summary>
		/// Whether to allow operation of the management menu
		/// </summary>
		public bool AdminPrivilege
		{
			get { return this.m_AdminPrivilege; }
			set { this.m_AdminPrivilege = value; }
		}

		/// <summary>
		/// Whether to allow set of a box administrator
		/// </summary>
		public bool BoxAdminPrivilege
		{
			get { return this.m_BoxAdminPrivilege; }
			set { this.m_BoxAdminPrivilege = value; }
		}
	}
}
