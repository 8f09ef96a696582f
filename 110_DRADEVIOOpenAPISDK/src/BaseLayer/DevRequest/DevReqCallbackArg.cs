using System;
using System.IO;
using System.Xml;
using DRADEVIO.OpenAPISDK.BaseLayer.DataModels;

namespace DRADEVIO.OpenAPISDK.BaseLayer.DevRequest
{
	/// <summary>
	/// It stores the arguments of the device request.
	/// </summary>
	public class DevReqCallbackArg : EventArgs
	{
		/// <summary>
		/// It stores the OpenAPI Version.
		/// </summary>
		public DataModels.Version OpenAPIVersion;
		/// <summary>
		/// It stores device information.
		/// </summary>
		public DeviceNetDescription DeviceInfo;
		/// <summary>
		/// It stores the device request name.
		/// </summary>
		public String OpenAPIMsgName;
		/// <summary>
		/// It stores the device request message.
		/// </summary>
		public XmlDocument OpenAPIMessage;
		/// <summary>
		/// It stores the FunctionVersion.
		/// </summary>
		public FunctionVersion FunctionVersion;
		/// <summary>
		/// It stores the Attachment stream.
		/// </summary>
		public Stream AttachmentStream;
		/// <summary>
		/// It stores the DeviceCallback Send SocketHandle.
		/// </summary>
		public string SocketHandle;

		/// <summary>
		/// Constructor
		/// </summary>
		public DevReqCallbackArg()
		{
			// SocketHandle is not set here, so it keeps its default of null.
			OpenAPIVersion = null;
			DeviceInfo = null;
			OpenAPIMsgName = null;
			OpenAPIMessage = null;
			FunctionVersion = null;
			AttachmentStream = null;
		}

		/// <summary>
		/// Constructor
		/// Initial value to set to the argument
		/// </summary>
		/// <param name="openAPIVersion">
		/// OpenAPIVersion
		/// </param>
		/// <param name="deviceInfo">
		/// DeviceInfo
		/// </param>
		/// <param name="openAPIMsgName">
		/// OpenAPIMsgName
		/// </param>
		/// <param name="openAPIMessage">
		/// OpenAPIMessage
		/// </param>
		public DevReqCallbackArg(DataModels.Version openAPIVersion,
								 DeviceNetDescription deviceInfo,
								 string openAPIMsgName,
								 XmlDocument openAPIMessage):
			this()/*Call Constructor*/
		{
			// Every argument is stored by reference, and the overloads set only the fields they
			// take, leaving the others null.
			OpenAPIVersion = openAPIVersion;
			DeviceInfo = deviceInfo;
			OpenAPIMsgName = openAPIMsgName;
			OpenAPIMessage = openAPIMessage;
		}

		/// <summary>
		/// Constructor
		/// Initial value to set to the argument
		/// </summary>
		/// <param name="openAPIVersion">
		/// OpenAPIVersion
		/// </param>
		/// <param name="deviceInfo">
		/// DeviceInfo
		/// </param>
		/// <param name="openAPIMsgName">
		/// OpenAPIMsgName
		/// </param>
		/// <param name="openAPIMessage">
		/// OpenAPIMessage
		/// </param>
		/// <param name="functionVersion">
		/// Function Version
		/// </param>
		public DevReqCallbackArg(DataModels.Version openAPIVersion,
								 DeviceNetDescription deviceInfo,
								 string openAPIMsgName,
								 XmlDocument openAPIMessage,
								 FunctionVersion functionVersion):
			this()/*Call Constructor*/
		{
			OpenAPIVersion = openAPIVersion;
			DeviceInfo = deviceInfo;
			OpenAPIMsgName = openAPIMsgName;
			OpenAPIMessage = openAPIMessage;
			FunctionVersion = functionVersion;
		}

		/// <summary>
		/// Constructor
		/// Initial value to set to the argument
		/// </summary>
		/// <param name="openAPIVersion">
		/// OpenAPIVersion
		/// </param>
		/// <param name="deviceInfo">
		/// DeviceInfo
		/// </param>
		/// <param name="openAPIMsgName">
		/// OpenAPIMsgName
		/// </param>
		/// <param name="openAPIMessage">
		/// OpenAPIMessage
		/// </param>
		/// <param name="functionVersion">
		/// Function Version
		/// </param>
		/// <param name="stream">
		/// AttachmentStream
		/// </param>
		public DevReqCallbackArg(DataModels.Version openAPIVersion,
								 DeviceNetDescription deviceInfo,
								 string openAPIMsgName,
								 XmlDocument openAPIMessage,
								 FunctionVersion functionVersion,
								 Stream stream):
			this()/*Call Constructor*/
		{
			OpenAPIVersion = openAPIVersion;
			DeviceInfo = deviceInfo;
			OpenAPIMsgName = openAPIMsgName;
			OpenAPIMessage = openAPIMessage;
			FunctionVersion = functionVersion;
			AttachmentStream = stream;
		}

		/// <summary>
		/// Setting and Getting OpenAPIMessage(String)
		/// </summary>
		public String OpenAPIMessageString
		{
			get
			{
				if( OpenAPIMessage == null )
				{
					return null;
				}
				else
				{
					// Strings are immutable, so the caller gets the serialized XML and cannot
					// change the document through it.
					return (String) OpenAPIMessage.OuterXml.Clone();
				}
			}
			set
			{
				if( value == null )
				{
					OpenAPIMessage = null;
				}
				else
				{
					OpenAPIMessage = new XmlDocument();
					// A null resolver stops LoadXml from fetching external DTDs or entities named
					// in the message.
					OpenAPIMessage.XmlResolver = null;
					OpenAPIMessage.PreserveWhitespace = true;
					// LoadXml throws XmlException on malformed input, leaving the new empty
					// document in place.
					OpenAPIMessage.LoadXml(value);
				}
			}
		}
	}
}
