using System;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifySMBFBInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// Report parameter of RptExtNotifySMBFBInfo method (DevReq)
    /// </summary>
    public class SMBFBInfoNotificationReport : AuthDevReport
    {
        /// <summary>
        /// user ID
        /// </summary>
        private string m_UserID;
        /// <summary>
        /// custom authentication setting ID
        /// </summary>
        private string m_CustomValueID;
        /// <summary>
        /// Custom authentication setting changes since the last authentication
        /// </summary>
        private IF.Common.ValueListListNS.ValueList[] m_ValueListList;
        /// <summary>
        /// Home directory of SFTP/SMB
        /// </summary>
        private string m_Scan;
        /// <summary>
        /// Access ID of home directory
        /// </summary>
        private string m_AccesID;
        /// <summary>
        /// Password of home directory
        /// </summary>
        private string m_Password;
        /// <summary>
        /// RptNotifySMBFBInfo instance
        /// </summary>
        private RptNotifySMBFBInfo m_BaseObject;

        /// <summary>
        /// Initialize a new instance of the SMBFBInfoNotificationReport class
        /// </summary>
        /// <param name="report">IF Report</param>
        public SMBFBInfoNotificationReport(RptNotifySMBFBInfo report)
        {
            //Set value of name.
            m_MessageName = "DevRptExtNotifySMBFBInfo";
            //parse report to class variable
            this.Parse(report);
        }

        /// <summary>
        /// Convert to RptExtNotifySMBFBInfo class instance
        /// </summary>
        /// <returns>RptExtNotifySMBFBInfo class instance</returns>
        public IF.RptNotifySMBFBInfoNS.RptNotifySMBFBInfo ToRptNotifySMBFBInfo()
        {
            // Always builds every section, even when Parse saw no matching element. Unset fields
            // go out as null inside empty elements.
            RptNotifySMBFBInfo AuthReport = new IF.RptNotifySMBFBInfoNS.RptNotifySMBFBInfo();

            //Set DeviceInformation class instance
            AuthReport.DeviceInformation = new IF.RptNotifySMBFBInfoNS.DeviceInformation();
            // The device ID travels in the MAC address field inherited from the base report, and
            // Parse reads it back from that same field.
            AuthReport.DeviceInformation.DeviceID = m_MacAddress;

            //Set ApplicationRegistration class instance
            AuthReport.ApplicationRegistration = new IF.RptNotifySMBFBInfoNS.ApplicationRegistration();
            AuthReport.ApplicationRegistration.Node = m_MfpNode;


            //Set User class instance
            AuthReport.User = new IF.RptNotifySMBFBInfoNS.User();
            AuthReport.User.ID = m_UserID;

            //Set CustomValue class instance
            AuthReport.CustomAuthValue = new IF.Common.CustomValueNS.CustomValue();
            AuthReport.CustomAuthValue.ID = m_CustomValueID;
            // ValueListList is wrapped only when a list exists, so an absent list produces no
            // wrapper element.
            if (m_ValueListList != null)
            {
                AuthReport.CustomAuthValue.ValueListList = new IF.Common.ValueListListNS.ValueListList();
                // This is the same array reference that Parse stored, not a copy.
                AuthReport.CustomAuthValue.ValueListList.ValueList = m_ValueListList;
            }

            //Set HomeDirectories class instance
            AuthReport.HomeDirectories = new IF.RptNotifySMBFBInfoNS.HomeDirectories();
            AuthReport.HomeDirectories.Scan = m_Scan;
            AuthReport.HomeDirectories.AccessID = m_AccesID;
            AuthReport.HomeDirectories.Password = m_Password;

            //Return RptExtNotifySMBFBInfo class instance
            return AuthReport;
        }

        /// <summary>
        /// Parse RptExtNotifySMBFBInfo class instance
        /// </summary>
        /// <param name="source">RptExtNotifySMBFBInfo class instance</param>
        public void Parse(RptNotifySMBFBInfo source)
        {
            //When the argument is null
            if (source == null)
            {
                //Argument exception error
                throw new ArgumentNullException("source");
            }
            //Save base object.
            m_BaseObject = source;

            //MfpNode, MacAdress Setting
            if (source.ApplicationRegistration != null)
            {
                // Node and device ID are stored in the base report fields. The event args
                // therefore hold both the constructor addresses and these parsed values.
                m_MfpNode = source.ApplicationRegistration.Node;
            }
            if (source.DeviceInformation != null)
            {
                // The device ID goes into the MAC address field, which ToRptNotifySMBFBInfo sends
                // back out.
                m_MacAddress = source.DeviceInformation.DeviceID;
            }
            //Check null.
            if (source.User != null)
            {
                //Set user ID.
                m_UserID = source.User.ID;
            }

            //Check null.
            if (source.CustomAuthValue != null)
            {
                //Set custom value ID.
                m_CustomValueID = source.CustomAuthValue.ID;
                //Set Custom value list.
                m_ValueListList = source.CustomAuthValue.ValueListList != null ? source.CustomAuthValue.ValueListList.ValueList : null;
            }

            //Check null.
            if (source.HomeDirectories != null)
            {
                //Set Scan.
                m_Scan = source.HomeDirectories.Scan;
                //Set AccessID
                m_AccesID = source.HomeDirectories.AccessID;
                //Set Password.
                m_Password = source.HomeDirectories.Password;
            }
        }

        #region Property

        /// <summary>
        /// Gets userID
        /// </summary>
        public string UserID
        {
            get { return m_UserID; }
        }
        /// <summary>
        /// Gets custom authentication setting ID
        /// </summary>
        public string CustomValueID
        {
            get { return m_CustomValueID; }
        }
        /// <summary>
        /// Gets custom authentication setting changes since the last authentication
        /// </summary>
        public IF.Common.ValueListListNS.ValueList[] ValueListList
        {
            get { return m_ValueListList; }
        }
        /// <summary>
        /// Gets home directory of SFTP/SMB
        /// </summary>
        public string Scan
        {
            get { return m_Scan; }
        }
        /// <summary>
        /// Gets access ID of home directory
        /// </summary>
        public string AccesID
        {
            // The misspelled name AccesID is public, so renaming it changes the API.
            get { return m_AccesID; }
        }
        /// <summary>
        /// Gets password of home directory
        /// </summary>
        public string Password
        {
            // The home folder password is kept and returned as plain text.
            get { return m_Password; }
        }
        /// <summary>
        /// Gets RptNotifySMBFBInfo instance
        /// </summary>
        public RptNotifySMBFBInfo BaseObject
        {
            get { return m_BaseObject; }
        }
        #endregion

    }
}
