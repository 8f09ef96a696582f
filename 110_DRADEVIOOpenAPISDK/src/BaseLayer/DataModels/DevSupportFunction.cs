using DRADEVIO.OpenAPISDK.Common;
using DRADEVIO.OpenAPISDK.Common.SdkException;

namespace DRADEVIO.OpenAPISDK.BaseLayer.DataModels
{
	/// <summary>
	/// It represents support function information.
	/// </summary>
	internal class DevSupportFunction
	{
		/// <summary>
		/// It initializes each member
		/// </summary>
		public DevSupportFunction()
		{
		}
		/// <summary>
		/// Store m_Enable int
		/// </summary>
		private int m_Enable;
		
        /// <summary>
        /// The accessor method for m_Enable.
        /// </summary>
		public int Enable
		{
			get
			{
				// Both values are plain ints that default to 0, and the setters do not check their
				// range.
				return m_Enable;
			}
			set
			{
				m_Enable = value;
			}
		}

		/// <summary>
		/// Store m_FunctionName int
		/// </summary>
		private int m_FunctionName;
		
        /// <summary>
        /// The accessor method for m_FunctionName.
        /// </summary>
		public int FunctionName
		{
			get
			{
				return m_FunctionName;
			}
			set
			{
				m_FunctionName = value;
			}
		}
	}
}
