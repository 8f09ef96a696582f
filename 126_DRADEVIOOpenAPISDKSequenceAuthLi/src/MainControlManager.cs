using System;
using System.Net;
using System.Reflection;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Logging;
using DRADEVIO.OpenAPISDK.CommonLibrary.Util;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResultNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.AddressInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceFunctionInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.JobInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ProcessStatusNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.AuthTokenInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.AddressBookCommonInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.AddressAuthorityQueryResultNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DestinationInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.AddressBasicInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.AddressDetailInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.AddressListNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.AddressNumberListNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.EnabledInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonPropertyInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.PrintAttributeInfoNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.UserInfoNS;
using SFunc = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.SequenceFunction;
using SAFunc = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.SequenceAuthFunction;
using MessageAuth1_0 = DRADEVIO.OpenAPISDK.MessageAuth1_0Library;
using MessageAuth1_1 = DRADEVIO.OpenAPISDK.MessageAuth1_1Library;
using MessageAuth2_0 = DRADEVIO.OpenAPISDK.MessageAuth2_0Library;
using MessageAuth2_1 = DRADEVIO.OpenAPISDK.MessageAuth2_1Library;
using MessageAuth2_5 = DRADEVIO.OpenAPISDK.MessageAuth2_5Library;
using MessageAuth3_5 = DRADEVIO.OpenAPISDK.MessageAuth3_5Library;
using MessageAuth3_6 = DRADEVIO.OpenAPISDK.MessageAuth3_6Library;
using MessageAuth3_7 = DRADEVIO.OpenAPISDK.MessageAuth3_7Library;
using MessageAuth4_0 = DRADEVIO.OpenAPISDK.MessageAuth4_0Library;
using MessageAuth4_1 = DRADEVIO.OpenAPISDK.MessageAuth4_1Library;
using MessageAuth4_2 = DRADEVIO.OpenAPISDK.MessageAuth4_2Library;
using MessageAuth4_5 = DRADEVIO.OpenAPISDK.MessageAuth4_5Library;
using MessageAuth4_6 = DRADEVIO.OpenAPISDK.MessageAuth4_6Library;
using MessageAuth4_7 = DRADEVIO.OpenAPISDK.MessageAuth4_7Library;
using MessageAuth4_8 = DRADEVIO.OpenAPISDK.MessageAuth4_8Library;
using MessageAuth4_9 = DRADEVIO.OpenAPISDK.MessageAuth4_9Library;
using MessageAuth4_10 = DRADEVIO.OpenAPISDK.MessageAuth4_10Library;
using MessageAuth4_11 = DRADEVIO.OpenAPISDK.MessageAuth4_11Library;
using MCA1_0 = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V1_0;
using MCA1_1 = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V1_1;
using MCA2_0 = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V2_0;
using MCA2_1 = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V2_1;
using MCA2_5 = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V2_5;
using MCA3_5 = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V3_5;
using MCA3_6 = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V3_6;
using MCA3_7 = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V3_7;
using MCA4_0 = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_0;
using MCA4_1 = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_1;
using MCA4_2 = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_2;
using MCA4_5 = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_5;
using MCA4_6 = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_6;
using MCA4_7 = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_7;
using MCA4_8 = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_8;
using MCA4_9 = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_9;
using MCA4_10 = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_10;
using MCA4_11 = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_11;
using MCA4_12 = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_12;
using MCA4_13 = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_13;
using MCA5_0 = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_0;
using MCA5_1 = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V5_1;
using MCA1_0Browser = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V1_0;
using MCA1_1Browser = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V1_1;
using MCA1_5Browser = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V1_5;
using MCA3_5Browser = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V3_5;
using MCA3_6Browser = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V3_6;
using MCA3_7Browser = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V3_7;
using MCA4_0Browser = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_0;
using MCA4_1Browser = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_1;
using MCA4_2Browser = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_2;
using MCA4_5Browser = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_5;
using MCA4_7Browser = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_7;
using MCA4_8Browser = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_8;
using MCA4_9Browser = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_9;
using MCA4_10Browser = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_10;
using MCA4_11Browser = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11;
using MCA4_13Browser = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_13;
using MCA5_0Browser = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_0;
using MCA5_1Browser = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.SequenceFunction.Function.getUserInfo.V1_0.Convert;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.SequenceFunction.Function.getUserInfo.V1_0;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.SequenceFunction.Function.getUserInfo.V1_1;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
    /// <summary>
    /// Interface manager class
    /// </summary>
    public partial class MainControlManager : IDisposable
    {
        #region private method
        /// <summary>
        /// Creating MessageAuth 1.0 Library interface manager class
        /// </summary>
        /// <param name="dcs">Communication settings for device connection(After conversion)</param>
        /// <returns>1.0 Library interface manager class</returns>
        private MessageAuth1_0.MainControlManager CreateMessageAuth1_0Library(DeviceCommunicationSetting dcs)
        {
            // The logged name comes from reflection on the running method. Renaming this method
            // therefore changes the trace text. Any log filter that matches
            // "CreateMessageAuth1_0Library" has to be updated with it.
            SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            // Generating a connection destination definition
            MessageAuth1_0.IF.AddressInfoNS.AddressInfo connectInfo = new MessageAuth1_0.IF.AddressInfoNS.AddressInfo();
            // AddressInfo is read from m_Configuration without a null check. If it is null, this
            // line throws before any manager is built and nothing is returned. Each version
            // library defines its own AddressInfo type, so the address is copied field by field
            // rather than one object being shared across versions.
            connectInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            // The hardware address goes into the same connection definition as the network
            // address. Both must be set before the constructor below, because the manager receives
            // connectInfo only at construction. Nothing here changes them afterwards.
            connectInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            //Generated 1.0 communication class                        
            MessageAuth1_0.MainControlManager mainControlManager = new MessageAuth1_0.MainControlManager(connectInfo);
            // Only the shared library settings are optional. When CommonLibrarySetting is null,
            // InitCommonLibrarySetting is never called, so this manager keeps whatever state its
            // own constructor set up. The device communication setting below is applied either
            // way. This check must stay ahead of that call so the common settings are always in
            // place before the device settings arrive.
            if (m_Configuration.CommonLibrarySetting != null)
            {
                //The common setting of the message
                mainControlManager.InitCommonLibrarySetting(new MCA1_0.Convert.InitCommonLibrarySettingParameter()
                                                                       .ToMessage(m_Configuration.CommonLibrarySetting));
            }
            //Device communication message setting
            mainControlManager.InitDeviceCommunicationSetting(new MCA1_0.Convert.InitDeviceCommunicationSettingParameter()
                                                                            .ToMessage(dcs));

            //Returns the context that is passed to the processing part
            return mainControlManager;
        }
        /// <summary>
        /// Creating MessageAuth 1.1 Library interface manager class
        /// </summary>
        /// <param name="dcs">Communication settings for device connection(After conversion)</param>
        /// <returns>1.1 Library interface manager class</returns>
        private MessageAuth1_1.MainControlManager CreateMessageAuth1_1Library(DeviceCommunicationSetting dcs)
        {
            // The trace text is built from the method name at run time, so it always matches the
            // version-specific method that was actually selected.
            SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            // Generating a connection destination definition
            MessageAuth1_1.IF.AddressInfoNS.AddressInfo connectInfo = new MessageAuth1_1.IF.AddressInfoNS.AddressInfo();
            // The address is copied unchanged from m_Configuration. It is not validated or parsed
            // here, so a malformed value first fails inside the 1.1 library, not in this method.
            connectInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            // Set together with the network address before construction. A null here is passed
            // through to the 1.1 connection definition as it stands.
            connectInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            //Generated 1.1 communication class                        
            MessageAuth1_1.MainControlManager mainControlManager = new MessageAuth1_1.MainControlManager(connectInfo);
            // The 1.1 converters, like those for 1.0, are created with new before ToMessage is
            // called. From 2.0 on, ToMessage is called on the converter type itself. Keep that
            // form when copying a block between version groups, or it will not compile. A null
            // CommonLibrarySetting skips this step entirely.
            if (m_Configuration.CommonLibrarySetting != null)
            {
                //The common setting of the message
                mainControlManager.InitCommonLibrarySetting(new MCA1_1.Convert.InitCommonLibrarySettingParameter()
                                                                       .ToMessage(m_Configuration.CommonLibrarySetting));
            }
            //Device communication message setting
            mainControlManager.InitDeviceCommunicationSetting(new MCA1_1.Convert.InitDeviceCommunicationSettingParameter()
                                                                            .ToMessage(dcs));

            //Returns the context that is passed to the processing part
            return mainControlManager;
        }
        /// <summary>
        /// Creating MessageAuth 2.0 Library interface manager class
        /// </summary>
        /// <param name="dcs">Communication settings for device connection(After conversion)</param>
        /// <returns>2.0 Library interface manager class</returns>
        private MessageAuth2_0.MainControlManager CreateMessageAuth2_0Library(DeviceCommunicationSetting dcs)
        {
            // Traced before any configuration is read, so the entry is logged even when the
            // address lookup below throws.
            SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            // Generating a connection destination definition
            MessageAuth2_0.IF.AddressInfoNS.AddressInfo connectInfo = new MessageAuth2_0.IF.AddressInfoNS.AddressInfo();
            // This reads m_Configuration.AddressInfo again instead of taking it as a parameter.
            // Every version builder therefore targets whatever address the configuration holds at
            // the moment it is called.
            connectInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            // Copied with the network address into the 2.0-specific AddressInfo type. That type
            // cannot be swapped with another version's type.
            connectInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            //Generated 2.0 communication class                        
            MessageAuth2_0.MainControlManager mainControlManager = new MessageAuth2_0.MainControlManager(connectInfo);
            // From this version on, the converters are used through the type, without an instance.
            // A null CommonLibrarySetting skips the shared settings. The device communication
            // settings are still applied afterwards, in that fixed order.
            if (m_Configuration.CommonLibrarySetting != null)
            {
                //The common setting of the message
                mainControlManager.InitCommonLibrarySetting(MCA2_0.Convert.InitCommonLibrarySettingParameter
                                            .ToMessage(m_Configuration.CommonLibrarySetting));
            }
            //Device communication message setting
            mainControlManager.InitDeviceCommunicationSetting(MCA2_0.Convert.InitDeviceCommunicationSettingParameter
                                            .ToMessage(dcs));

            //Returns the context that is passed to the processing part
            return mainControlManager;
        }
        /// <summary>
        /// Creating MessageAuth 2.1 Library interface manager class
        /// </summary>
        /// <param name="dcs">Communication settings for device connection(After conversion)</param>
        /// <returns>2.1 Library interface manager class</returns>
        private MessageAuth2_1.MainControlManager CreateMessageAuth2_1Library(DeviceCommunicationSetting dcs)
        {
            // The trace names the 2.1 builder, which shows in the log which protocol version was
            // chosen for the device.
            SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            // Generating a connection destination definition
            MessageAuth2_1.IF.AddressInfoNS.AddressInfo connectInfo = new MessageAuth2_1.IF.AddressInfoNS.AddressInfo();
            // Null configuration parts are not guarded here. Only CommonLibrarySetting is checked
            // for null in this method.
            connectInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            // Must be assigned before the manager is constructed, because connectInfo is passed in
            // only once.
            connectInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            //Generated 2.1 communication class                        
            MessageAuth2_1.MainControlManager mainControlManager = new MessageAuth2_1.MainControlManager(connectInfo);
            // The shared settings are optional. The device communication settings below are not,
            // and they are applied even when this block is skipped.
            if (m_Configuration.CommonLibrarySetting != null)
            {
                //The common setting of the message
                mainControlManager.InitCommonLibrarySetting(MCA2_1.Convert.InitCommonLibrarySettingParameter
                                            .ToMessage(m_Configuration.CommonLibrarySetting));
            }
            //Device communication message setting
            mainControlManager.InitDeviceCommunicationSetting(MCA2_1.Convert.InitDeviceCommunicationSettingParameter
                                            .ToMessage(dcs));

            //Returns the context that is passed to the processing part
            return mainControlManager;
        }
        /// <summary>
        /// Creating MessageAuth 2.5 Library interface manager class
        /// </summary>
        /// <param name="dcs">Communication settings for device connection(After conversion)</param>
        /// <returns>2.5 Library interface manager class</returns>
        private MessageAuth2_5.MainControlManager CreateMessageAuth2_5Library(DeviceCommunicationSetting dcs)
        {
            // Logs entry into the 2.5 builder using the method name found by reflection.
            SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            // Generating a connection destination definition
            MessageAuth2_5.IF.AddressInfoNS.AddressInfo connectInfo = new MessageAuth2_5.IF.AddressInfoNS.AddressInfo();
            // The value is taken from the configuration as it stands, and the 2.5 connection
            // definition receives it unchanged.
            connectInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            // Paired with the network address. Both end up in the single connectInfo passed to the
            // constructor.
            connectInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            //Generated 2.5 communication class                        
            MessageAuth2_5.MainControlManager mainControlManager = new MessageAuth2_5.MainControlManager(connectInfo);
            // When the shared settings are absent, the 2.5 manager gets only the device
            // communication settings.
            if (m_Configuration.CommonLibrarySetting != null)
            {
                //The common setting of the message
                mainControlManager.InitCommonLibrarySetting(MCA2_5.Convert.InitCommonLibrarySettingParameter
                                            .ToMessage(m_Configuration.CommonLibrarySetting));
            }
            //Device communication message setting
            mainControlManager.InitDeviceCommunicationSetting(MCA2_5.Convert.InitDeviceCommunicationSettingParameter
                                            .ToMessage(dcs));

            //Returns the context that is passed to the processing part
            return mainControlManager;
        }
        /// <summary>
        /// Creating MessageAuth 3.5 Library interface manager class
        /// </summary>
        /// <param name="dcs">Communication settings for device connection(After conversion)</param>
        /// <returns>3.5 Library interface manager class</returns>
        private MessageAuth3_5.MainControlManager CreateMessageAuth3_5Library(DeviceCommunicationSetting dcs)
        {
            // Traced first, so the log records that the 3.5 builder was reached even if
            // construction fails afterwards.
            SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            // Generating a connection destination definition
            MessageAuth3_5.IF.AddressInfoNS.AddressInfo connectInfo = new MessageAuth3_5.IF.AddressInfoNS.AddressInfo();
            // A null AddressInfo in the configuration throws here with a NullReferenceException.
            connectInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            // Copied into the 3.5-specific type. The version libraries do not share an AddressInfo
            // definition.
            connectInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            //Generated 3.5 communication class                        
            MessageAuth3_5.MainControlManager mainControlManager = new MessageAuth3_5.MainControlManager(connectInfo);
            // Skipped for a null setting. The 3.5 converter is only called when there is something
            // to convert.
            if (m_Configuration.CommonLibrarySetting != null)
            {
                //The common setting of the message
                mainControlManager.InitCommonLibrarySetting(MCA3_5.Convert.InitCommonLibrarySettingParameter
                                            .ToMessage(m_Configuration.CommonLibrarySetting));
            }
            //Device communication message setting
            mainControlManager.InitDeviceCommunicationSetting(MCA3_5.Convert.InitDeviceCommunicationSettingParameter
                                            .ToMessage(dcs));

            //Returns the context that is passed to the processing part
            return mainControlManager;
        }
        /// <summary>
        /// Creating MessageAuth 3.6 Library interface manager class
        /// </summary>
        /// <param name="dcs">Communication settings for device connection(After conversion)</param>
        /// <returns>3.6 Library interface manager class</returns>
        private MessageAuth3_6.MainControlManager CreateMessageAuth3_6Library(DeviceCommunicationSetting dcs)
        {
            // The method name in the trace identifies the 3.6 path.
            SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            // Generating a connection destination definition
            MessageAuth3_6.IF.AddressInfoNS.AddressInfo connectInfo = new MessageAuth3_6.IF.AddressInfoNS.AddressInfo();
            // The connection definition is built fresh on each call, so managers never share one
            // instance.
            connectInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            // Set before construction, like the network address.
            connectInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;

            //Generated communication class                        
            MessageAuth3_6.MainControlManager mainControlManager = new MessageAuth3_6.MainControlManager(connectInfo);
            // Order matters here: shared settings come first and device communication settings
            // last, matching every other version.
            if (m_Configuration.CommonLibrarySetting != null)
            {
                //The common setting of the message
                mainControlManager.InitCommonLibrarySetting(MCA3_6.Convert.InitCommonLibrarySettingParameter
                                            .ToMessage(m_Configuration.CommonLibrarySetting));
            }
            //Device communication message setting
            mainControlManager.InitDeviceCommunicationSetting(MCA3_6.Convert.InitDeviceCommunicationSettingParameter
                                            .ToMessage(dcs));

            //Returns the context that is passed to the processing part
            return mainControlManager;
        }
        /// <summary>
        /// Creating MessageAuth 3.7 Library interface manager class
        /// </summary>
        /// <param name="dcs">Communication settings for device connection(After conversion)</param>
        /// <returns>3.7 Library interface manager class</returns>
        private MessageAuth3_7.MainControlManager CreateMessageAuth3_7Library(DeviceCommunicationSetting dcs)
        {
            // Logs the call to the 3.7 builder.
            SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            // Generating a connection destination definition
            MessageAuth3_7.IF.AddressInfoNS.AddressInfo connectInfo = new MessageAuth3_7.IF.AddressInfoNS.AddressInfo();
            // Copied unchanged from the configuration.
            connectInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            // Completes the connection definition handed to the 3.7 constructor.
            connectInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            //Generated communication class                        
            MessageAuth3_7.MainControlManager mainControlManager = new MessageAuth3_7.MainControlManager(connectInfo);
            // A null shared setting means the 3.7 converter for it is never invoked.
            if (m_Configuration.CommonLibrarySetting != null)
            {
                //The common setting of the message
                mainControlManager.InitCommonLibrarySetting(MCA3_7.Convert.InitCommonLibrarySettingParameter
                                            .ToMessage(m_Configuration.CommonLibrarySetting));
            }
            //Device communication message setting
            mainControlManager.InitDeviceCommunicationSetting(MCA3_7.Convert.InitDeviceCommunicationSettingParameter
                                            .ToMessage(dcs));

            //Returns the context that is passed to the processing part
            return mainControlManager;
        }

        /// <summary>
        /// Creating MessageAuth 4.0 Library interface manager class
        /// </summary>
        /// <param name="dcs">Communication settings for device connection(After conversion)</param>
        /// <returns>4.0 Library interface manager class</returns>
        private MessageAuth4_0.MainControlManager CreateMessageAuth4_0Library(DeviceCommunicationSetting dcs)
        {
            // Logs entry to the 4.0 builder by reflected method name.
            SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            // Generating a connection destination definition
            MessageAuth4_0.IF.AddressInfoNS.AddressInfo connectInfo = new MessageAuth4_0.IF.AddressInfoNS.AddressInfo();
            // Read directly from m_Configuration, which is expected to hold AddressInfo by the
            // time a version is chosen.
            connectInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            // Both address fields must be filled before the 4.0 manager is created.
            connectInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            //Generated 4.0 communication class                        
            MessageAuth4_0.MainControlManager mainControlManager = new MessageAuth4_0.MainControlManager(connectInfo);
            // Optional step. The device communication settings follow unconditionally.
            if (m_Configuration.CommonLibrarySetting != null)
            {
                //The common setting of the message
                mainControlManager.InitCommonLibrarySetting(MCA4_0.Convert.InitCommonLibrarySettingParameter
                                            .ToMessage(m_Configuration.CommonLibrarySetting));
            }
            //Device communication message setting
            mainControlManager.InitDeviceCommunicationSetting(MCA4_0.Convert.InitDeviceCommunicationSettingParameter
                                            .ToMessage(dcs));

            //Returns the context that is passed to the processing part
            return mainControlManager;
        }
        /// <summary>
        /// Creating MessageAuth 4.1 Library interface manager class
        /// </summary>
        /// <param name="dcs">Communication settings for device connection(After conversion)</param>
        /// <returns>4.1 Library interface manager class</returns>
        private MessageAuth4_1.MainControlManager CreateMessageAuth4_1Library(DeviceCommunicationSetting dcs)
        {
            // Trace for the 4.1 path.
            SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            // Generating a connection destination definition
            MessageAuth4_1.IF.AddressInfoNS.AddressInfo connectInfo = new MessageAuth4_1.IF.AddressInfoNS.AddressInfo();
            // Copied into the 4.1 AddressInfo type without validation.
            connectInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            // Goes into the same definition as the network address before construction.
            connectInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            //Generated 4.1 communication class                        
            MessageAuth4_1.MainControlManager mainControlManager = new MessageAuth4_1.MainControlManager(connectInfo);
            // Applied only when present, and always before the device communication settings.
            if (m_Configuration.CommonLibrarySetting != null)
            {
                //The common setting of the message
                mainControlManager.InitCommonLibrarySetting(MCA4_1.Convert.InitCommonLibrarySettingParameter
                                            .ToMessage(m_Configuration.CommonLibrarySetting));
            }
            //Device communication message setting
            mainControlManager.InitDeviceCommunicationSetting(MCA4_1.Convert.InitDeviceCommunicationSettingParameter
                                            .ToMessage(dcs));

            //Returns the context that is passed to the processing part
            return mainControlManager;
        }
        /// <summary>
        /// Creating MessageAuth 4.2 Library interface manager class
        /// </summary>
        /// <param name="dcs">Communication settings for device connection(After conversion)</param>
        /// <returns>4.2 Library interface manager class</returns>
        private MessageAuth4_2.MainControlManager CreateMessageAuth4_2Library(DeviceCommunicationSetting dcs)
        {
            // Trace for the 4.2 path. The name is taken from the running method.
            SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            // Generating a connection destination definition
            MessageAuth4_2.IF.AddressInfoNS.AddressInfo connectInfo = new MessageAuth4_2.IF.AddressInfoNS.AddressInfo();
            // The network address is taken from the configuration as it stands.
            connectInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            // Set before the 4.2 constructor receives connectInfo.
            connectInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            //Generated 4.2 communication class                        
            MessageAuth4_2.MainControlManager mainControlManager = new MessageAuth4_2.MainControlManager(connectInfo);
            // A null shared setting leaves the 4.2 manager with only the device settings applied.
            if (m_Configuration.CommonLibrarySetting != null)
            {
                //The common setting of the message
                mainControlManager.InitCommonLibrarySetting(MCA4_2.Convert.InitCommonLibrarySettingParameter
                                            .ToMessage(m_Configuration.CommonLibrarySetting));
            }
            //Device communication message setting
            mainControlManager.InitDeviceCommunicationSetting(MCA4_2.Convert.InitDeviceCommunicationSettingParameter
                                            .ToMessage(dcs));

            //Returns the context that is passed to the processing part
            return mainControlManager;
        }
        /// <summary>
        /// Creating MessageAuth 4.5 Library interface manager class
        /// </summary>
        /// <param name="dcs">Communication settings for device connection(After conversion)</param>
        /// <returns>4.5 Library interface manager class</returns>
        private MessageAuth4_5.MainControlManager CreateMessageAuth4_5Library(DeviceCommunicationSetting dcs)
        {
            // Logs entry into the 4.5 builder.
            SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            // Generating a connection destination definition
            MessageAuth4_5.IF.AddressInfoNS.AddressInfo connectInfo = new MessageAuth4_5.IF.AddressInfoNS.AddressInfo();
            // Copied into the 4.5-specific type, which is distinct from the types of other
            // versions.
            connectInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            // Completes the connection definition before construction.
            connectInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            //Generated 4.5 communication class                        
            MessageAuth4_5.MainControlManager mainControlManager = new MessageAuth4_5.MainControlManager(connectInfo);
            // Shared settings are converted with the 4.5 converter, and only when they are
            // present.
            if (m_Configuration.CommonLibrarySetting != null)
            {
                //The common setting of the message
                mainControlManager.InitCommonLibrarySetting(MCA4_5.Convert.InitCommonLibrarySettingParameter
                                            .ToMessage(m_Configuration.CommonLibrarySetting));
            }
            //Device communication message setting
            mainControlManager.InitDeviceCommunicationSetting(MCA4_5.Convert.InitDeviceCommunicationSettingParameter
                                            .ToMessage(dcs));

            //Returns the context that is passed to the processing part
            return mainControlManager;
        }
        /// <summary>
        /// Creating MessageAuth 4.6 Library interface manager class
        /// </summary>
        /// <param name="dcs">Communication settings for device connection(After conversion)</param>
        /// <returns>4.6 Library interface manager class</returns>
        private MessageAuth4_6.MainControlManager CreateMessageAuth4_6Library(DeviceCommunicationSetting dcs)
        {
            // Logs entry into the 4.6 builder.
            SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            // Generating a connection destination definition
            MessageAuth4_6.IF.AddressInfoNS.AddressInfo connectInfo = new MessageAuth4_6.IF.AddressInfoNS.AddressInfo();
            // A null AddressInfo throws here, before any 4.6 manager exists.
            connectInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            // Set together with the network address.
            connectInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            //Generated 4.6 communication class                        
            MessageAuth4_6.MainControlManager mainControlManager = new MessageAuth4_6.MainControlManager(connectInfo);
            // Optional. The order of shared settings first, then device settings, is kept.
            if (m_Configuration.CommonLibrarySetting != null)
            {
                //The common setting of the message
                mainControlManager.InitCommonLibrarySetting(MCA4_6.Convert.InitCommonLibrarySettingParameter
                                            .ToMessage(m_Configuration.CommonLibrarySetting));
            }
            //Device communication message setting
            mainControlManager.InitDeviceCommunicationSetting(MCA4_6.Convert.InitDeviceCommunicationSettingParameter
                                            .ToMessage(dcs));

            //Returns the context that is passed to the processing part
            return mainControlManager;
        }
        /// <summary>
        /// Creating MessageAuth 4.7 Library interface manager class
        /// </summary>
        /// <param name="dcs">Communication settings for device connection(After conversion)</param>
        /// <returns>4.7 Library interface manager class</returns>
        private MessageAuth4_7.MainControlManager CreateMessageAuth4_7Library(DeviceCommunicationSetting dcs)
        {
            // Trace for the 4.7 path.
            SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            // Generating a connection destination definition
            MessageAuth4_7.IF.AddressInfoNS.AddressInfo connectInfo = new MessageAuth4_7.IF.AddressInfoNS.AddressInfo();
            // Copied unchanged into the 4.7 definition.
            connectInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            // Must precede construction, because the manager gets connectInfo only in its
            // constructor.
            connectInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            //Generated 4.7 communication class                        
            MessageAuth4_7.MainControlManager mainControlManager = new MessageAuth4_7.MainControlManager(connectInfo);
            // Skipped for a null setting. The device communication settings are still applied.
            if (m_Configuration.CommonLibrarySetting != null)
            {
                //The common setting of the message
                mainControlManager.InitCommonLibrarySetting(MCA4_7.Convert.InitCommonLibrarySettingParameter
                                            .ToMessage(m_Configuration.CommonLibrarySetting));
            }
            //Device communication message setting
            mainControlManager.InitDeviceCommunicationSetting(MCA4_7.Convert.InitDeviceCommunicationSettingParameter
                                            .ToMessage(dcs));

            //Returns the context that is passed to the processing part
            return mainControlManager;
        }
        /// <summary>
        /// Creating MessageAuth 4.8 Library interface manager class
        /// </summary>
        /// <param name="dcs">Communication settings for device connection(After conversion)</param>
        /// <returns>4.8 Library interface manager class</returns>
        private MessageAuth4_8.MainControlManager CreateMessageAuth4_8Library(DeviceCommunicationSetting dcs)
        {
            // Trace for the 4.8 path.
            SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            // Generating a connection destination definition
            MessageAuth4_8.IF.AddressInfoNS.AddressInfo connectInfo = new MessageAuth4_8.IF.AddressInfoNS.AddressInfo();
            // Taken from the configuration at call time.
            connectInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            // Completes the 4.8 connection definition.
            connectInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            //Generated 4.8 communication class                        
            MessageAuth4_8.MainControlManager mainControlManager = new MessageAuth4_8.MainControlManager(connectInfo);
            // Shared settings are applied only when present, and before the device settings.
            if (m_Configuration.CommonLibrarySetting != null)
            {
                //The common setting of the message
                mainControlManager.InitCommonLibrarySetting(MCA4_8.Convert.InitCommonLibrarySettingParameter
                                            .ToMessage(m_Configuration.CommonLibrarySetting));
            }
            //Device communication message setting
            mainControlManager.InitDeviceCommunicationSetting(MCA4_8.Convert.InitDeviceCommunicationSettingParameter
                                            .ToMessage(dcs));

            //Returns the context that is passed to the processing part
            return mainControlManager;
        }
        /// <summary>
        /// Creating MessageAuth 4.9 Library interface manager class
        /// </summary>
        /// <param name="dcs">Communication settings for device connection(After conversion)</param>
        /// <returns>4.9 Library interface manager class</returns>
        private MessageAuth4_9.MainControlManager CreateMessageAuth4_9Library(DeviceCommunicationSetting dcs)
        {
            // Trace for the 4.9 path.
            SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            // Generating a connection destination definition
            MessageAuth4_9.IF.AddressInfoNS.AddressInfo connectInfo = new MessageAuth4_9.IF.AddressInfoNS.AddressInfo();
            // Copied into the 4.9-specific AddressInfo.
            connectInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            // Set before the manager is constructed.
            connectInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            //Generated 4.9 communication class                        
            MessageAuth4_9.MainControlManager mainControlManager = new MessageAuth4_9.MainControlManager(connectInfo);
            // A null shared setting skips the 4.9 conversion entirely.
            if (m_Configuration.CommonLibrarySetting != null)
            {
                //The common setting of the message
                mainControlManager.InitCommonLibrarySetting(MCA4_9.Convert.InitCommonLibrarySettingParameter
                                            .ToMessage(m_Configuration.CommonLibrarySetting));
            }
            //Device communication message setting
            mainControlManager.InitDeviceCommunicationSetting(MCA4_9.Convert.InitDeviceCommunicationSettingParameter
                                            .ToMessage(dcs));

            //Returns the context that is passed to the processing part
            return mainControlManager;
        }

        /// <summary>
        /// Creating MessageAuth 4.10 Library interface manager class
        /// </summary>
        /// <param name="dcs">Communication settings for device connection(After conversion)</param>
        /// <returns>4.10 Library interface manager class</returns>
        private MessageAuth4_10.MainControlManager CreateMessageAuth4_10Library(DeviceCommunicationSetting dcs)
        {
            // Trace for the 4.10 path. The reflected name distinguishes it from the 4.1 builder in
            // the log.
            SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            // Generating a connection destination definition
            MessageAuth4_10.IF.AddressInfoNS.AddressInfo connectInfo = new MessageAuth4_10.IF.AddressInfoNS.AddressInfo();
            // Read from the configuration without a null check.
            connectInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            // Paired with the network address in connectInfo.
            connectInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            //Generated 4.10 communication class                        
            MessageAuth4_10.MainControlManager mainControlManager = new MessageAuth4_10.MainControlManager(connectInfo);
            // Optional step, kept ahead of the device communication settings.
            if (m_Configuration.CommonLibrarySetting != null)
            {
                //The common setting of the message
                mainControlManager.InitCommonLibrarySetting(MCA4_10.Convert.InitCommonLibrarySettingParameter
                                            .ToMessage(m_Configuration.CommonLibrarySetting));
            }
            //Device communication message setting
            mainControlManager.InitDeviceCommunicationSetting(MCA4_10.Convert.InitDeviceCommunicationSettingParameter
                                            .ToMessage(dcs));

            //Returns the context that is passed to the processing part
            return mainControlManager;
        }
        /// <summary>
        /// Creating MessageAuth 4.11 Library interface manager class
        /// </summary>
        /// <param name="dcs">Communication settings for device connection(After conversion)</param>
        /// <returns>4.11 Library interface manager class</returns>
        private MessageAuth4_11.MainControlManager CreateMessageAuth4_11Library(DeviceCommunicationSetting dcs)
        {
            // Trace for the 4.11 path.
            SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            // Generating a connection destination definition
            MessageAuth4_11.IF.AddressInfoNS.AddressInfo connectInfo = new MessageAuth4_11.IF.AddressInfoNS.AddressInfo();
            // Copied unchanged into the 4.11 definition.
            connectInfo.IPAddress = m_Configuration.AddressInfo.IPAddress;
            // Must be set before the 4.11 constructor runs.
            connectInfo.MacAddress = m_Configuration.AddressInfo.MacAddress;
            //Generated 4.11 communication class                        
            MessageAuth4_11.MainControlManager mainControlManager = new MessageAuth4_11.MainControlManager(connectInfo);
            // Applied only when present. The device settings that follow are always applied.
            if (m_Configuration.CommonLibrarySetting != null)
            {
                //The common setting of the message
                mainControlManager.InitCommonLibrarySetting(MCA4_11.Convert.InitCommonLibrarySettingParameter
                                            .ToMessage(m_Configuration.CommonLibrarySetting));
            }
            //Device communication message setting
            mainControlManager.InitDeviceCommunicationSetting(MCA4_11.Convert.InitDeviceCommunicationSettingParameter
                                            .ToMessage(dcs));

            //Returns the context that is passed to the processing part
            return mainControlManager;
        }
        #endregion
    }

}
