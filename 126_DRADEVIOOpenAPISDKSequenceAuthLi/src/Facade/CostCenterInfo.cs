using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.CommonLibrary;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
	/// <summary>
	/// 料金負担部門 情報クラス
	/// </summary>
	public class CostCenterInfo
	{
		/// <summary>
        /// 料金負担部門 ID
		/// </summary>
		private string m_CostCenterID;
		/// <summary>
        /// 料金負担部門 名称
		/// </summary>
		private string m_CostCenterName;
		/// <summary>
        /// 部門カウンタ情報再取得方式
		/// </summary>
		private bool m_CostCenterReconfigureSetting;

		#region 初期化処理
		/// <summary>
        /// 料金負担部門 情報クラスのコンストラクタ
		/// </summary>
		public CostCenterInfo()
		{
			// The ID starts empty, not null, while the name starts null, so callers must handle
			// both.
			m_CostCenterID = string.Empty;
			m_CostCenterName = null;
			// Reconfigure setting defaults to true.
			m_CostCenterReconfigureSetting = true;
		}
		#endregion

		#region(プロパティ)
		/// <summary>
        /// 料金負担部門 ID
		/// </summary>
		public string CostCenterID
		{
			get
			{
				return m_CostCenterID;
			}
			set
			{
				m_CostCenterID = value;
			}
		}
		/// <summary>
        /// 料金負担部門 名称
		/// </summary>
		public string CostCenterName
		{
			get
			{
				return m_CostCenterName;
			}
			set
			{
				m_CostCenterName = value;
			}
		}
		/// <summary>
        /// 部門カウンタ情報再取得方式
		/// </summary>
		public bool CostCenterReconfigureSetting
		{
			get
			{
				return m_CostCenterReconfigureSetting;
			}
			set
			{
				m_CostCenterReconfigureSetting = value;
			}
		}
		#endregion
	}
}
