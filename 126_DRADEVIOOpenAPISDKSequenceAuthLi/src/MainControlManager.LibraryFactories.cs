/*
 * Builds ready-to-use controller instances, one private factory per versioned MessageAuth and
 * MessageAuthBrowser library, inside the partial MainControlManager class. Each factory traces its
 * own name, fills that version's AddressInfo with the IP and MAC address held in the shared
 * m_Configuration, and constructs the version's MainControlManager with it. It then initializes
 * the instance in a fixed order: the common library setting first, only when the configuration has
 * one, and then the device communication setting built from the caller's argument. Each version
 * receives its settings through its own Convert ToMessage classes, and no factory stores the
 * instance it returns.
 */
using System;
using System.Reflection;
using Global = DRADEVIO.OpenAPISDK.SequenceCommonLibrary.Global;

using Cmn = DRADEVIO.OpenAPISDK.CommonLibrary;
using System.Diagnostics;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
    /// <summary>
    /// The main control manager calss which control this library.
    /// </summary>
    public partial class MainControlManager : IDisposable
    {
        /// <summary>
        /// Creates the MessageAuth library programmatically.
        /// </summary>
        /// <param name="dcs">The parameter of the DeviceCommunicationSettingClass.</param>
        /// <returns>Returns the MessageAuth library.</returns>
        private MessageAuth4_12Library.MainControlManager CreateMessageAuth4_12Library(IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting dcs)
        {
            // MethodBase.GetCurrentMethod().Name gives the enclosing method's name at run time, so
            // this trace reads "Call CreateMessageAuth4_12Library Method" and is tagged with the
            // class's m_MFPLogInfo. The same line in each factory below gives that factory's own
            // name, so the line can be pasted unchanged.
            Cmn.Logging.SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            // The address goes into a new object of the 4.12 library's own AddressInfo type, from
            // MessageAuth4_12Library.IF.AddressInfoNS, because that is the type its
            // MainControlManager constructor takes below. Each factory in this file builds its
            // AddressInfo from the namespace of the library it creates.
            MessageAuth4_12Library.IF.AddressInfoNS.AddressInfo addressInfo = new MessageAuth4_12Library.IF.AddressInfoNS.AddressInfo();
            addressInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            addressInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            // The instance receives its address at construction, before any setting is applied.
            // Both Init calls below then run on this same object.
            MessageAuth4_12Library.MainControlManager mam = new MessageAuth4_12Library.MainControlManager(addressInfo);
            // When the configuration holds no common library setting, the InitCommonLibrarySetting
            // call is skipped and only the device communication setting is applied. The device
            // setting is never skipped.
            if (m_Configuration.CommonLibrarySetting != null)
            {
                // The configuration's common library setting becomes a message through the
                // converter in the V4_12 namespace. Each factory pairs its library with the
                // converter namespace of the same version.
                mam.InitCommonLibrarySetting(MessageAuth.V4_12.Convert.InitCommonLibrarySettingParameter.ToMessage(m_Configuration.CommonLibrarySetting));
            }
            // dcs is not checked here and goes straight into the V4_12 converter. In every factory
            // in this file, this call comes after the optional common setting call.
            mam.InitDeviceCommunicationSetting(MessageAuth.V4_12.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));
            // The caller gets the instance, and nothing in this method keeps a reference to it.
            return mam;
        }
        /// <summary>
        /// Creates the MessageAuth library programmatically.
        /// </summary>
        /// <param name="dcs">The parameter of the DeviceCommunicationSettingClass.</param>
        /// <returns>Returns the MessageAuth library.</returns>
        private MessageAuth4_13Library.MainControlManager CreateMessageAuth4_13Library(IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting dcs)
        {
            // This trace reads "Call CreateMessageAuth4_13Library Method". Every type and
            // converter in this body comes from the 4.13 library and the V4_13 namespace, and the
            // steps run in the same order as in the 4.12 factory.
            Cmn.Logging.SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            MessageAuth4_13Library.IF.AddressInfoNS.AddressInfo addressInfo = new MessageAuth4_13Library.IF.AddressInfoNS.AddressInfo();
            addressInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            addressInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            MessageAuth4_13Library.MainControlManager mam = new MessageAuth4_13Library.MainControlManager(addressInfo);
            // A null common library setting skips only this block. The device communication
            // setting below is still applied to the new instance.
            if (m_Configuration.CommonLibrarySetting != null)
            {
                mam.InitCommonLibrarySetting(MessageAuth.V4_13.Convert.InitCommonLibrarySettingParameter.ToMessage(m_Configuration.CommonLibrarySetting));
            }
            mam.InitDeviceCommunicationSetting(MessageAuth.V4_13.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));
            return mam;
        }
        /// <summary>
        /// Creates the MessageAuth library programmatically.
        /// </summary>
        /// <param name="dcs">The parameter of the DeviceCommunicationSettingClass.</param>
        /// <returns>Returns the MessageAuth library.</returns>
        private MessageAuth5_0Library.MainControlManager CreateMessageAuth5_0Library(IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting dcs)
        {
            // Same steps as the factories above, bound to MessageAuth5_0Library for construction
            // and to MessageAuth.V5_0.Convert for both setting messages.
            Cmn.Logging.SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            MessageAuth5_0Library.IF.AddressInfoNS.AddressInfo addressInfo = new MessageAuth5_0Library.IF.AddressInfoNS.AddressInfo();
            // The IP and MAC address come from m_Configuration.AddressInfo, the source every
            // factory in this file reads. Instances built from the same configuration therefore
            // get the same address values.
            addressInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            addressInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            MessageAuth5_0Library.MainControlManager mam = new MessageAuth5_0Library.MainControlManager(addressInfo);
            if (m_Configuration.CommonLibrarySetting != null)
            {
                mam.InitCommonLibrarySetting(MessageAuth.V5_0.Convert.InitCommonLibrarySettingParameter.ToMessage(m_Configuration.CommonLibrarySetting));
            }
            mam.InitDeviceCommunicationSetting(MessageAuth.V5_0.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));
            return mam;
        }
        /// <summary>
        /// Creates the MessageAuth library programmatically.
        /// </summary>
        /// <param name="dcs">The parameter of the DeviceCommunicationSettingClass.</param>
        /// <returns>Returns the MessageAuth library.</returns>
        private MessageAuth5_1Library.MainControlManager CreateMessageAuth5_1Library(IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting dcs)
        {
            // Traces "Call CreateMessageAuth5_1Library Method" and then builds the 5.1 instance
            // from the MessageAuth5_1Library types.
            Cmn.Logging.SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            MessageAuth5_1Library.IF.AddressInfoNS.AddressInfo addressInfo = new MessageAuth5_1Library.IF.AddressInfoNS.AddressInfo();
            addressInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            addressInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            MessageAuth5_1Library.MainControlManager mam = new MessageAuth5_1Library.MainControlManager(addressInfo);
            if (m_Configuration.CommonLibrarySetting != null)
            {
                mam.InitCommonLibrarySetting(MessageAuth.V5_1.Convert.InitCommonLibrarySettingParameter.ToMessage(m_Configuration.CommonLibrarySetting));
            }
            // The device communication setting goes through MessageAuth.V5_1.Convert, the
            // converter paired with the 5.1 library, and is applied after the optional common
            // setting.
            mam.InitDeviceCommunicationSetting(MessageAuth.V5_1.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));
            return mam;
        }
        /// <summary>
        /// Creates the MessageAuthBrowser 1.0 library. 
        /// </summary>
        /// <param name="dcs">The DeviceCommunicationSetting.</param>
        /// <returns>Returns MessageAuthBrowser 1.0 library.</returns>
        private MessageAuthBrowser1_0Library.MainControlManager CreateMessageAuthBrowser1_0Library(IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting dcs)
        {
            // The browser factories follow the same sequence as the MessageAuth ones but convert
            // settings through MessageAuthBrowser namespaces. Here MessageAuthBrowser.V1_0 pairs
            // with MessageAuthBrowser1_0Library.
            Cmn.Logging.SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            MessageAuthBrowser1_0Library.IF.AddressInfoNS.AddressInfo addressInfo = new MessageAuthBrowser1_0Library.IF.AddressInfoNS.AddressInfo();
            addressInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            addressInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            // The constructor receives the address info filled just above. The setting calls below
            // then configure this object in place.
            MessageAuthBrowser1_0Library.MainControlManager mam = new MessageAuthBrowser1_0Library.MainControlManager(addressInfo);
            if (m_Configuration.CommonLibrarySetting != null)
            {
                mam.InitCommonLibrarySetting(MessageAuthBrowser.V1_0.Convert.InitCommonLibrarySettingParameter.ToMessage(m_Configuration.CommonLibrarySetting));

            }
            mam.InitDeviceCommunicationSetting(MessageAuthBrowser.V1_0.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));

            // Returned with both settings applied, or with only the device setting when the
            // configuration lacks a common one.
            return mam;
        }

        /// <summary>
        /// Creates the MessageAuthBrowser 1.1 library. 
        /// </summary>
        /// <param name="dcs">The DeviceCommunicationSetting.</param>
        /// <returns>Returns MessageAuthBrowser 1.1 library.</returns>
        private MessageAuthBrowser1_1Library.MainControlManager CreateMessageAuthBrowser1_1Library(IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting dcs)
        {
            // Traces "Call CreateMessageAuthBrowser1_1Library Method". The body matches the 1.0
            // factory, with 1.1 types and the V1_1 converters.
            Cmn.Logging.SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            MessageAuthBrowser1_1Library.IF.AddressInfoNS.AddressInfo addressInfo = new MessageAuthBrowser1_1Library.IF.AddressInfoNS.AddressInfo();
            addressInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            addressInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            MessageAuthBrowser1_1Library.MainControlManager mam = new MessageAuthBrowser1_1Library.MainControlManager(addressInfo);
            // As in each factory here, the common setting is optional and comes first, and the
            // device setting follows unconditionally.
            if (m_Configuration.CommonLibrarySetting != null)
            {
                mam.InitCommonLibrarySetting(MessageAuthBrowser.V1_1.Convert.InitCommonLibrarySettingParameter.ToMessage(m_Configuration.CommonLibrarySetting));

            }
            mam.InitDeviceCommunicationSetting(MessageAuthBrowser.V1_1.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));

            return mam;
        }
        /// <summary>
        /// Creates the MessageAuthBrowser 1.5 library. 
        /// </summary>
        /// <param name="dcs">The DeviceCommunicationSetting.</param>
        /// <returns>Returns MessageAuthBrowser 1.5 library.</returns>
        private MessageAuthBrowser1_5Library.MainControlManager CreateMessageAuthBrowser1_5Library(IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting dcs)
        {
            // Builds the 1.5 browser instance, and its trace text is "Call
            // CreateMessageAuthBrowser1_5Library Method".
            Cmn.Logging.SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            MessageAuthBrowser1_5Library.IF.AddressInfoNS.AddressInfo addressInfo = new MessageAuthBrowser1_5Library.IF.AddressInfoNS.AddressInfo();
            addressInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            addressInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            MessageAuthBrowser1_5Library.MainControlManager mam = new MessageAuthBrowser1_5Library.MainControlManager(addressInfo);
            if (m_Configuration.CommonLibrarySetting != null)
            {
                // Converted by MessageAuthBrowser.V1_5.Convert. Only the converter and library
                // namespaces differ from the neighbouring factories.
                mam.InitCommonLibrarySetting(MessageAuthBrowser.V1_5.Convert.InitCommonLibrarySettingParameter.ToMessage(m_Configuration.CommonLibrarySetting));

            }
            mam.InitDeviceCommunicationSetting(MessageAuthBrowser.V1_5.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));

            return mam;
        }
        /// <summary>
        /// Creates the MessageAuthBrowser 3.5 library. 
        /// </summary>
        /// <param name="dcs">The DeviceCommunicationSetting.</param>
        /// <returns>Returns MessageAuthBrowser 3.5 library.</returns>
        private MessageAuthBrowser3_5Library.MainControlManager CreateMessageAuthBrowser3_5Library(IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting dcs)
        {
            // From this factory on, the browser versions jump from the 1.x line to the 3.x line.
            // The steps stay identical, and only the MessageAuthBrowser3_5Library types and V3_5
            // converters change.
            Cmn.Logging.SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            MessageAuthBrowser3_5Library.IF.AddressInfoNS.AddressInfo addressInfo = new MessageAuthBrowser3_5Library.IF.AddressInfoNS.AddressInfo();
            addressInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            addressInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            MessageAuthBrowser3_5Library.MainControlManager mam = new MessageAuthBrowser3_5Library.MainControlManager(addressInfo);
            if (m_Configuration.CommonLibrarySetting != null)
            {
                mam.InitCommonLibrarySetting(MessageAuthBrowser.V3_5.Convert.InitCommonLibrarySettingParameter.ToMessage(m_Configuration.CommonLibrarySetting));

            }
            // dcs is passed on unchecked, as in every factory here, so its handling rests with the
            // V3_5 converter and the new instance's InitDeviceCommunicationSetting.
            mam.InitDeviceCommunicationSetting(MessageAuthBrowser.V3_5.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));

            return mam;
        }
        /// <summary>
        /// Creates the MessageAuthBrowser 3.6 library. 
        /// </summary>
        /// <param name="dcs">The DeviceCommunicationSetting.</param>
        /// <returns>Returns MessageAuthBrowser 3.6 library.</returns>
        private MessageAuthBrowser3_6Library.MainControlManager CreateMessageAuthBrowser3_6Library(IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting dcs)
        {
            // Traces "Call CreateMessageAuthBrowser3_6Library Method" before any object is
            // created. The trace therefore appears even if a later step throws.
            Cmn.Logging.SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            MessageAuthBrowser3_6Library.IF.AddressInfoNS.AddressInfo addressInfo = new MessageAuthBrowser3_6Library.IF.AddressInfoNS.AddressInfo();
            addressInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            addressInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            // Built from the 3.6 AddressInfo filled above. Both Init calls below target this 3.6
            // instance, through the V3_6 converters.
            MessageAuthBrowser3_6Library.MainControlManager mam = new MessageAuthBrowser3_6Library.MainControlManager(addressInfo);
            if (m_Configuration.CommonLibrarySetting != null)
            {
                mam.InitCommonLibrarySetting(MessageAuthBrowser.V3_6.Convert.InitCommonLibrarySettingParameter.ToMessage(m_Configuration.CommonLibrarySetting));

            }
            mam.InitDeviceCommunicationSetting(MessageAuthBrowser.V3_6.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));

            return mam;
        }
        /// <summary>
        /// Creates the MessageAuthBrowser 3.7 library. 
        /// </summary>
        /// <param name="dcs">The DeviceCommunicationSetting.</param>
        /// <returns>Returns MessageAuthBrowser 3.7 library.</returns>
        private MessageAuthBrowser3_7Library.MainControlManager CreateMessageAuthBrowser3_7Library(IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting dcs)
        {
            // Creates the 3.7 browser library with the same address, optional common setting and
            // device setting steps as the other factories.
            Cmn.Logging.SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            MessageAuthBrowser3_7Library.IF.AddressInfoNS.AddressInfo addressInfo = new MessageAuthBrowser3_7Library.IF.AddressInfoNS.AddressInfo();
            addressInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            addressInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            MessageAuthBrowser3_7Library.MainControlManager mam = new MessageAuthBrowser3_7Library.MainControlManager(addressInfo);
            if (m_Configuration.CommonLibrarySetting != null)
            {
                // The common library setting reaches the 3.7 library through
                // MessageAuthBrowser.V3_7.Convert. When m_Configuration.CommonLibrarySetting is
                // null, this call does not happen.
                mam.InitCommonLibrarySetting(MessageAuthBrowser.V3_7.Convert.InitCommonLibrarySettingParameter.ToMessage(m_Configuration.CommonLibrarySetting));

            }
            mam.InitDeviceCommunicationSetting(MessageAuthBrowser.V3_7.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));

            return mam;
        }
        /// <summary>
        /// Creates the MessageAuthBrowser 4.0 library. 
        /// </summary>
        /// <param name="dcs">The DeviceCommunicationSetting.</param>
        /// <returns>Returns MessageAuthBrowser 4.0 library.</returns>
        private MessageAuthBrowser4_0Library.MainControlManager CreateMessageAuthBrowser4_0Library(IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting dcs)
        {
            // First of the 4.x browser factories. Its trace reads "Call
            // CreateMessageAuthBrowser4_0Library Method", and its types come from
            // MessageAuthBrowser4_0Library.
            Cmn.Logging.SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            MessageAuthBrowser4_0Library.IF.AddressInfoNS.AddressInfo addressInfo = new MessageAuthBrowser4_0Library.IF.AddressInfoNS.AddressInfo();
            addressInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            addressInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            MessageAuthBrowser4_0Library.MainControlManager mam = new MessageAuthBrowser4_0Library.MainControlManager(addressInfo);
            if (m_Configuration.CommonLibrarySetting != null)
            {
                mam.InitCommonLibrarySetting(MessageAuthBrowser.V4_0.Convert.InitCommonLibrarySettingParameter.ToMessage(m_Configuration.CommonLibrarySetting));

            }
            // Runs whether or not the common setting was applied, so a 4.0 instance always
            // receives a device communication setting before it is returned.
            mam.InitDeviceCommunicationSetting(MessageAuthBrowser.V4_0.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));

            return mam;
        }
        /// <summary>
        /// Creates the MessageAuthBrowser 4.1 library. 
        /// </summary>
        /// <param name="dcs">The DeviceCommunicationSetting.</param>
        /// <returns>Returns MessageAuthBrowser 4.1 library.</returns>
        private MessageAuthBrowser4_1Library.MainControlManager CreateMessageAuthBrowser4_1Library(IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting dcs)
        {
            // Same construction path for the 4.1 browser library, using its own AddressInfo type
            // and the V4_1 converters.
            Cmn.Logging.SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            MessageAuthBrowser4_1Library.IF.AddressInfoNS.AddressInfo addressInfo = new MessageAuthBrowser4_1Library.IF.AddressInfoNS.AddressInfo();
            addressInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            addressInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            MessageAuthBrowser4_1Library.MainControlManager mam = new MessageAuthBrowser4_1Library.MainControlManager(addressInfo);
            // The null check reads m_Configuration each time a factory runs. Whether this block
            // executes therefore depends on the configuration's state at the moment of the call.
            if (m_Configuration.CommonLibrarySetting != null)
            {
                mam.InitCommonLibrarySetting(MessageAuthBrowser.V4_1.Convert.InitCommonLibrarySettingParameter.ToMessage(m_Configuration.CommonLibrarySetting));

            }
            mam.InitDeviceCommunicationSetting(MessageAuthBrowser.V4_1.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));

            return mam;
        }   
        /// <summary>
        /// Creates the MessageAuthBrowser 4.2 library. 
        /// </summary>
        /// <param name="dcs">The DeviceCommunicationSetting.</param>
        /// <returns>Returns MessageAuthBrowser 4.2 library.</returns>
        private MessageAuthBrowser4_2Library.MainControlManager CreateMessageAuthBrowser4_2Library(IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting dcs)
        {
            // Traces "Call CreateMessageAuthBrowser4_2Library Method" and then builds the 4.2
            // instance in the shared order: address, construction, optional common setting, device
            // setting.
            Cmn.Logging.SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            MessageAuthBrowser4_2Library.IF.AddressInfoNS.AddressInfo addressInfo = new MessageAuthBrowser4_2Library.IF.AddressInfoNS.AddressInfo();
            addressInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            addressInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            MessageAuthBrowser4_2Library.MainControlManager mam = new MessageAuthBrowser4_2Library.MainControlManager(addressInfo);
            if (m_Configuration.CommonLibrarySetting != null)
            {
                mam.InitCommonLibrarySetting(MessageAuthBrowser.V4_2.Convert.InitCommonLibrarySettingParameter.ToMessage(m_Configuration.CommonLibrarySetting));
            }
            mam.InitDeviceCommunicationSetting(MessageAuthBrowser.V4_2.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));
            // The 4.2 instance goes back to the caller, and this class keeps no field referring to
            // it here.
            return mam;
        }
        /// <summary>
        /// Creates the MessageAuthBrowser 4.5 library. 
        /// </summary>
        /// <param name="dcs">The DeviceCommunicationSetting.</param>
        /// <returns>Returns MessageAuthBrowser 4.5 library.</returns>
        private MessageAuthBrowser4_5Library.MainControlManager CreateMessageAuthBrowser4_5Library(IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting dcs)
        {
            // The factory for browser library 4.5 follows the same steps. The 4.x browser
            // factories in this file cover 4.0, 4.1, 4.2, 4.5, 4.7, 4.8, 4.9 and 4.10.
            Cmn.Logging.SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            MessageAuthBrowser4_5Library.IF.AddressInfoNS.AddressInfo addressInfo = new MessageAuthBrowser4_5Library.IF.AddressInfoNS.AddressInfo();
            addressInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            // The MAC address is assigned alongside the IP address from the same configuration
            // object, so both fields of the 4.5 AddressInfo are set before construction.
            addressInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            MessageAuthBrowser4_5Library.MainControlManager mam = new MessageAuthBrowser4_5Library.MainControlManager(addressInfo);
            if (m_Configuration.CommonLibrarySetting != null)
            {
                mam.InitCommonLibrarySetting(MessageAuthBrowser.V4_5.Convert.InitCommonLibrarySettingParameter.ToMessage(m_Configuration.CommonLibrarySetting));
            }
            mam.InitDeviceCommunicationSetting(MessageAuthBrowser.V4_5.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));
            return mam;
        }

        /// <summary>
        /// Creates the MessageAuthBrowser 4.7 library. 
        /// </summary>
        /// <param name="dcs">The DeviceCommunicationSetting.</param>
        /// <returns>Returns MessageAuthBrowser 4.7 library.</returns>
        private MessageAuthBrowser4_7Library.MainControlManager CreateMessageAuthBrowser4_7Library(IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting dcs)
        {
            // Traces "Call CreateMessageAuthBrowser4_7Library Method". The address object is built
            // immediately after, with no blank line, but the steps are the same.
            Cmn.Logging.SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);
            MessageAuthBrowser4_7Library.IF.AddressInfoNS.AddressInfo addressInfo = new MessageAuthBrowser4_7Library.IF.AddressInfoNS.AddressInfo();
            addressInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            addressInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            MessageAuthBrowser4_7Library.MainControlManager mam = new MessageAuthBrowser4_7Library.MainControlManager(addressInfo);
            if (m_Configuration.CommonLibrarySetting != null)
            {
                mam.InitCommonLibrarySetting(MessageAuthBrowser.V4_7.Convert.InitCommonLibrarySettingParameter.ToMessage(m_Configuration.CommonLibrarySetting));
            }
            // Device communication setting for 4.7, converted by MessageAuthBrowser.V4_7.Convert
            // and applied last, after the optional common setting.
            mam.InitDeviceCommunicationSetting(MessageAuthBrowser.V4_7.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));
            return mam;
        }
        /// <summary>
        /// Creates the MessageAuthBrowser 4.8 library. 
        /// </summary>
        /// <param name="dcs">The DeviceCommunicationSetting.</param>
        /// <returns>Returns MessageAuthBrowser 4.8 library.</returns>
        private MessageAuthBrowser4_8Library.MainControlManager CreateMessageAuthBrowser4_8Library(IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting dcs)
        {
            // Builds the 4.8 browser library. All of its types and converters come from the 4.8
            // and V4_8 namespaces.
            Cmn.Logging.SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);
            MessageAuthBrowser4_8Library.IF.AddressInfoNS.AddressInfo addressInfo = new MessageAuthBrowser4_8Library.IF.AddressInfoNS.AddressInfo();
            addressInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            addressInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            MessageAuthBrowser4_8Library.MainControlManager mam = new MessageAuthBrowser4_8Library.MainControlManager(addressInfo);
            // When the configuration carries a common library setting, it is converted for 4.8 and
            // applied before the device setting. When it is null, this block is skipped.
            if (m_Configuration.CommonLibrarySetting != null)
            {
                mam.InitCommonLibrarySetting(MessageAuthBrowser.V4_8.Convert.InitCommonLibrarySettingParameter.ToMessage(m_Configuration.CommonLibrarySetting));
            }
            mam.InitDeviceCommunicationSetting(MessageAuthBrowser.V4_8.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));
            return mam;
        }
        /// <summary>
        /// Creates the MessageAuthBrowser 4.9 library. 
        /// </summary>
        /// <param name="dcs">The DeviceCommunicationSetting.</param>
        /// <returns>Returns MessageAuthBrowser 4.9 library.</returns>
        private MessageAuthBrowser4_9Library.MainControlManager CreateMessageAuthBrowser4_9Library(IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting dcs)
        {
            // Traces "Call CreateMessageAuthBrowser4_9Library Method" and follows the shared
            // sequence for the 4.9 library.
            Cmn.Logging.SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);
            MessageAuthBrowser4_9Library.IF.AddressInfoNS.AddressInfo addressInfo = new MessageAuthBrowser4_9Library.IF.AddressInfoNS.AddressInfo();
            addressInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            addressInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            MessageAuthBrowser4_9Library.MainControlManager mam = new MessageAuthBrowser4_9Library.MainControlManager(addressInfo);
            if (m_Configuration.CommonLibrarySetting != null)
            {
                mam.InitCommonLibrarySetting(MessageAuthBrowser.V4_9.Convert.InitCommonLibrarySettingParameter.ToMessage(m_Configuration.CommonLibrarySetting));
            }
            // Applies the caller's dcs to the 4.9 instance through the V4_9 converter. This is the
            // last step before the return.
            mam.InitDeviceCommunicationSetting(MessageAuthBrowser.V4_9.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));
            return mam;
        }

        /// <summary>
        /// Creates the MessageAuthBrowser 4.10 library. 
        /// </summary>
        /// <param name="dcs">The DeviceCommunicationSetting.</param>
        /// <returns>Returns MessageAuthBrowser 4.10 library.</returns>
        private MessageAuthBrowser4_10Library.MainControlManager CreateMessageAuthBrowser4_10Library(IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting dcs)
        {
            // Last factory in the file, for browser library 4.10. Its trace reads "Call
            // CreateMessageAuthBrowser4_10Library Method", and its types come from
            // MessageAuthBrowser4_10Library.
            Cmn.Logging.SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);
            MessageAuthBrowser4_10Library.IF.AddressInfoNS.AddressInfo addressInfo = new MessageAuthBrowser4_10Library.IF.AddressInfoNS.AddressInfo();
            addressInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            addressInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            MessageAuthBrowser4_10Library.MainControlManager mam = new MessageAuthBrowser4_10Library.MainControlManager(addressInfo);
            if (m_Configuration.CommonLibrarySetting != null)
            {
                // The 4.10 common setting goes through MessageAuthBrowser.V4_10.Convert. The
                // namespace suffix V4_10 matches the library name's 4_10.
                mam.InitCommonLibrarySetting(MessageAuthBrowser.V4_10.Convert.InitCommonLibrarySettingParameter.ToMessage(m_Configuration.CommonLibrarySetting));
            }
            mam.InitDeviceCommunicationSetting(MessageAuthBrowser.V4_10.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));
            // Returned with its settings applied, like every factory here. The caller decides what
            // happens to the instance from this point on.
            return mam;
        }
    }
}
