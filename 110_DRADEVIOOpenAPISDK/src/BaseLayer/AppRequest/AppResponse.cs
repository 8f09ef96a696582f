using System;
using System.Xml;
using System.IO;

namespace DRADEVIO.OpenAPISDK.BaseLayer.AppRequest 
{
    /// <summary>
    /// It stores the response data.
    /// </summary>
    public class AppResponse
    {
		/// <summary>
		/// It stores OpenAPI message.
		/// </summary>
		public XmlDocument OpenAPIMessage;
		/// <summary>
		/// It stores Attachment.
		/// </summary>
		public Stream AttachStream;

        /// <summary>
        /// The Constructor.<br/>
        /// It initializes all members.
        /// </summary>
		public AppResponse()
		{
			OpenAPIMessage = null;
			AttachStream = null;
		}
	
        /// <summary>
        /// The Constructor.<br/>
        /// It initializes OpenAPIMessage and AttachStream.
        /// </summary>
        /// <param name="openAPIMessage">openAPIMessage</param>
        /// <param name="attachStream">attachStream</param>
		internal AppResponse( XmlDocument openAPIMessage, Stream attachStream ) : this()
		{
			// The document and stream are stored by reference and shared with the caller.
			OpenAPIMessage = openAPIMessage;
			AttachStream = attachStream;
		}
 
        /// <summary>
        /// The Constructor.<br/>
        /// It initializes OpenAPIMessage and AttachStream.
        /// </summary>
        /// <param name="openAPIMessageString">openAPIMessageString</param>
        /// <param name="attachStream">attachStream</param>
		internal AppResponse( String openAPIMessageString, Stream attachStream ) : this()
		{
			// Goes through the property setter, so the string is parsed here and a null string
			// leaves the message null.
			OpenAPIMessageString = openAPIMessageString;
			AttachStream = attachStream;
		}
		
        /// <summary>
        /// It returns and sets XML string of response data.
        /// </summary>
		public String OpenAPIMessageString
		{
			get
			{
				if(OpenAPIMessage==null)
				{
					return null;
				}
				else
				{
					return (String)OpenAPIMessage.OuterXml.Clone();
				}
			}
			set
			{
				if(value==null)
				{
					OpenAPIMessage = null;
				}
				else
				{
					OpenAPIMessage = new XmlDocument();
					// A null resolver stops LoadXml from fetching external DTDs or entities named
					// in the message.
					OpenAPIMessage.XmlResolver = null;
					// Whitespace is kept so that OpenAPIMessageString gives back the text as it
					// was loaded.
					OpenAPIMessage.PreserveWhitespace = true;
					// LoadXml throws XmlException on malformed input, and by then OpenAPIMessage
					// already holds the new empty document.
					OpenAPIMessage.LoadXml(value);
				}
			}
		}
    }
}
