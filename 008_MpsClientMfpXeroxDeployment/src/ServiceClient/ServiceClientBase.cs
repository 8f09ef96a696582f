/*
 * Base for the device web-service clients. It holds the device address, credentials and ports,
 * builds the HTTPS endpoint from the path in sWebserviceLocation, and creates the username token
 * and policy that a subclass attaches to its proxy. A subclass must set sWebserviceLocation before
 * calling BuildUri, as UiConfigClient does in its constructor. The exception helpers turn SOAP
 * faults and format errors into EipSoapException values by reading the fault detail XML, then
 * either log them or check them for a duplicate-certificate message.
 */
using System;
using System.Net;
using System.Text;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Security.Tokens;
using Microsoft.Web.Services3.Addressing;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;

namespace Mps.Client.Mfp.Xerox.Deployment.ServiceClient
{
    public class ServiceClientBase
    {
        protected ILogProvider _logger;

        protected string _address;
        /// <summary>
        /// Private, so subclasses reach the credentials only through CreateUserNameToken.
        /// </summary>
        private string _password;
        private string _username;

        /// <summary>
        /// Only _httpsPort takes part in BuildUri; the value 443 keeps the port out of the URL.
        /// </summary>
        protected int _httpPort;
        protected int _httpsPort;
        protected bool _usePasswordDigest;

        protected const string FMT_URL = "https://{0}/{1}";
        protected const string FMT_URL_PORT = "https://{0}:{1}/{2}";
        protected const string FMT_NOSSL_URL = "http://{0}/{1}";
        protected const string FMT_NOSSL_URL_PORT = "http://{0}:{1}/{2}";

        public string LastError
        {
            get { return _lastError; }
        }
        /// <summary>
        /// Starts empty and is never written in this class; subclasses set it on failure and clear
        /// it on success, and LastError exposes it.
        /// </summary>
        protected string _lastError = "";

        protected string sWebserviceLocation = "";

        /// <summary>
        /// Only stores the values, with no checks and no connection to the device.
        /// </summary>
        public ServiceClientBase(ILogProvider logger, string address, string user, string password, int httpPort, int httpsPort, bool usePasswordDigest)
        {
            _logger = logger;
            _address = address;
            _password = password;
            _username = user;
            _usePasswordDigest = usePasswordDigest;

            _httpPort = httpPort;
            _httpsPort = httpsPort;

        }

        protected Uri BuildUri(string Destination)
        {
            Uri result;

            if (_httpsPort == 443)
                result = new Uri(string.Format(FMT_URL, Destination, sWebserviceLocation));
            else
                result = new Uri(string.Format(FMT_URL_PORT, Destination, _httpsPort, sWebserviceLocation));

            return result;
        }



        protected UsernameToken CreateUserNameToken()
        {
            // A hashed password is the default, and plain text is used only when password digest
            // is turned off.
            PasswordOption option = PasswordOption.SendHashed;

            //set the password option type
            if (!_usePasswordDigest) { option = PasswordOption.SendPlainText; }

            //return the new username token
            return new UsernameToken(_username, _password, option);
        }

        protected Policy CreateClientPolicy()
        {
            //create a policy instance
            Policy result = new Policy();
            //enable password digest assertion
            result.Assertions.Add(new UsernameOverTransportAssertion());
            // The returned policy holds a single assertion, the username token over the transport.
            return result;
        }

        /// <summary>
        /// Only logs and never rethrows or returns anything; exception types other than the three
        /// handled here are dropped without a log entry.
        /// </summary>
        protected void HandleExceptions(Exception Generic)
        {
            //system web service exceptions
            if (Generic is SoapException)
            {
                SoapException soapExc = (SoapException)Generic;

                //parse the details of the SOAP exception
                Exception exUs = ParseSoapException(soapExc);

                LogMessages(exUs);

            }
            else if (Generic is FormatException)
            {
                FormatException forex = (FormatException)Generic;
                Exception exUs = ParseFormatException(forex);

                LogMessages(exUs);

            }
            else if (Generic is WebException)
            {
                WebException webex = (WebException)Generic;
                if (webex.Status == WebExceptionStatus.ProtocolError)
                {
                    // A ContentLength of -1 means the response gave no length, and only in that
                    // case is the SSL hint written to the log.
                    if (webex.Response.ContentLength == -1)
                        _logger.Deployment.Log(Vendor.Mps, (webex.Message + " Verify device SSL settings."));

                }
            }
        }


        /// <summary>
        /// Returns true only when a SOAP fault or a format error parses to an EipSoapException
        /// whose message contains "duplicate certificate"; every other exception yields false.
        /// </summary>
        protected bool IsDuplicateCertificate(Exception Generic)
        {

            //system web service exceptions
            if (Generic is SoapException)
            {
                SoapException soapExc = (SoapException)Generic;

                //parse the details of the SOAP exception
                Exception exUs = ParseSoapException(soapExc);

                if (exUs is EipSoapException)
                {
                    // Lowercasing first makes the match ignore case.
                    if (((EipSoapException)exUs).Message.ToLower().Contains("duplicate certificate"))
                        return true;
                }

            }
            else if (Generic is FormatException)
            {
                FormatException forex = (FormatException)Generic;
                Exception exUs = ParseFormatException(forex);

                if (exUs is EipSoapException)
                {
                    if (((EipSoapException)exUs).Message.ToLower().Contains("duplicate certificate"))
                        return true;
                }

            }

            return false;
        }


        /// <summary>
        /// Replaces the FormatException with a built SOAP fault whose detail holds one
        /// InvalidArgumentException element, so it takes the same parsing path as a real fault; the
        /// text of the original exception is not carried over.
        /// </summary>
        private Exception ParseFormatException(FormatException soapExc)
        {
            XmlDocument docDetail = new XmlDocument();

            XmlNode nodeParent = docDetail.CreateNode(XmlNodeType.Element,
                                                      SoapException.DetailElementName.Name,
                                                      SoapException.DetailElementName.Namespace);

            XmlNode nodeChild = docDetail.CreateNode(XmlNodeType.Element,
                                                     "InvalidArgumentException",
                                                     SoapException.DetailElementName.Namespace);

            nodeParent.AppendChild(nodeChild);

            // The fault code is an empty qualified name and there is no subcode, so
            // HandleSoapException later uses an empty subcode string.
            SoapException soapException = new SoapException("One or more arguments were incorrectly specified.",
                                                            new XmlQualifiedName(""), "", nodeParent);

            return ParseSoapException(soapException);

        }


        protected Exception ParseSoapException(SoapException soapExc)
        {
            // With no detail content there is nothing to parse, so the result carries only the
            // message and the subcode name.
            if (soapExc.Detail == null || soapExc.Detail.InnerXml == null|| soapExc.Detail.InnerXml == "")
            {
                string subCode = "";
                if (soapExc.SubCode != null)
                    subCode = soapExc.SubCode.Code.Name;

                return new EipSoapException(soapExc.Message, subCode);
            }

            //parse the detail element of the web service exception
            XmlDocument xmlUsEx = new XmlDocument();
            try
            {
                // InnerXml loads only if it forms a single well-formed root element; two sibling
                // elements, for example, fail here.
                xmlUsEx.LoadXml(soapExc.Detail.InnerXml);
            }
            catch (Exception)
            {
                try
                {
                    // OuterXml wraps the content in the detail element itself, so a successful
                    // retry has a root named "detail" and lands in that case of
                    // HandleSoapException.
                    xmlUsEx.LoadXml(soapExc.Detail.OuterXml);
                }
                catch (Exception)
                {
                    // The XmlException is returned, not thrown, and it wraps the original fault as
                    // its inner exception.
                    return new XmlException("Unable to parse soap exception detail!", soapExc);
                }
            }
            //handle the exception depending on what type it is
            return HandleSoapException(soapExc, xmlUsEx);
        }

        private Exception HandleSoapException(SoapException soapExc, XmlDocument detailDoc)
        {
            string subCode = "";
            if (soapExc.SubCode != null && soapExc.SubCode.Code != null)
                subCode = soapExc.SubCode.Code.Name;

            string msg = soapExc.Message;

            // The root element's local name selects the result; matching ignores the namespace but
            // is case-sensitive, apart from the two spellings of detail.
            switch (detailDoc.DocumentElement.LocalName)
            {
                case "Detail":
                case "detail":
                    // In this case the raw detail XML is passed on as the third argument of
                    // EipSoapException.
                    if (soapExc.Detail.InnerXml == "")
                    {
                        return new Exception("Invalid \"Detail\" fault element, tag is empty.");
                    }
                    else
                        return new EipSoapException(msg, subCode, soapExc.Detail.InnerXml); //pass the detail XML back out so that the calling app can look for what it wants/doesn't want 

                case "RegistrationExistsException":
                    return new EipSoapException(msg, subCode, string.Format("Registration exists."));

                case "RegistryFullException":
                    return new EipSoapException(msg, subCode);

                case "RegistrationNotFoundException":
                    return new EipSoapException(msg, subCode, string.Format("Registration not found."));

                case "UnsupportedArgumentException":
                    StringBuilder strB = new StringBuilder("Unsupported App Type(s): ");

                    // Each application type's text is followed by a space, so the built text ends
                    // with a trailing space.
                    foreach (XmlElement el in detailDoc.SelectNodes("ApplicationType"))
                    {
                        strB.Append(el.InnerText + " ");
                    }

                    return new EipSoapException(msg, subCode, strB.ToString());

                case "InvalidArgumentException":
                    return new EipSoapException(msg, subCode);

                case "InvalidChecksumException":
                    try
                    {
                        // "//Checksum" searches the entire detail document; a missing node or text
                        // that is not an integer falls to the catch below.
                        int checksum = int.Parse(detailDoc.SelectSingleNode("//Checksum").InnerText);
                        return new EipSoapException(msg, subCode, "Invalid checksum: " + checksum.ToString());
                    }
                    catch (Exception)
                    {
                        return new EipSoapException(msg, subCode, "Invalid checksum (unable to parse).");
                    }

                case "FailedAuthentication":
                    return new EipSoapException(msg, subCode);

                case "InvalidStateException":
                    return new EipSoapException(msg, subCode);

                case "OperationNotSupportedException":
                    return new EipSoapException(msg, subCode);

                // Unknown fault names return the original SoapException unchanged, so callers can
                // get either an EipSoapException or the raw fault.
                default:
                    //dunno about the exception, just return the soapExc to the caller
                    return soapExc;
            }
        }

        private void LogMessages(Exception e)
        {

            // EipSoapException values write three lines (message, subcode and detail); any other
            // exception writes only its message.
            if (e is EipSoapException)
            {
                EipSoapException exOut = (EipSoapException)e;

                _logger.Deployment.Log(Vendor.Mps, ("Message: " + exOut.Message));
                _logger.Deployment.Log(Vendor.Mps, ("SubCode: " + exOut.SubCode));
                _logger.Deployment.Log(Vendor.Mps, ("Detail: " + exOut.Detail));

            }
            else
            {
                _logger.Deployment.Log(Vendor.Mps, ("Message: " + e.Message));
            }
        }


    }
}
