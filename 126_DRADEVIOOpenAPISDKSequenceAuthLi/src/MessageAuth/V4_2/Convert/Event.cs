/*
 * Converts between version 4.2 message-auth types and SequenceAuthLibrary IF types, with one
 * static class per operation. Each method fills a two-column string table and creates an empty
 * output object. It then passes the table, the input and the output to a fresh
 * Common.CopyValue().CopyTo and returns the output. The left column names a message-auth member
 * and the right column the matching IF member. CopyTo's first argument is false wherever the input
 * is a message-auth object and true wherever it is an IF object; the column order never changes.
 * Event classes carry device requests inward and IF responses outward. NotifyAuthenticate,
 * UserLogout and the Init classes only convert IF objects outward.
 */
using System;
using MessageAuthV42 = DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuth.V4_2.Convert
{
    #region カスタム機能認証対象

    #region ローカルアプリケーション

    #region probrm2 EventGetUserConfiguration

    /// <summary>
    /// Converts the GetUserConfiguration exchange. ToReqSdkIF turns the incoming DevReqExt request
    /// into the IF request, and ToResMessage turns the IF response back into the DevResExt
    /// response. Both are static, so no instance state is involved.
    /// </summary>
    internal class EventGetUserConfigurationParameter
    {
        private EventGetUserConfigurationParameter()
        {
            //外部から初期化されないようにprivate宣言
        }

        #region MessageAuthToIF
        /// <summary>
        /// Builds a new IF request from a DevReqExt request. It passes false to CopyTo, which is
        /// the value used throughout this file when the input is the message-auth object and the
        /// output is the IF object. The IF-to-message methods use true with the same column order.
        /// </summary>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserConfigurationNS.ReqGetUserConfiguration ToReqSdkIF(MessageAuthV42.DevReqExtGetUserConfigurationNS.DevReqExtGetUserConfiguration input)
        {
            // Each row is {message-auth path, IF path}, written as TypeName.Member, and every row
            // in this file pairs members of the same name. The trailing numbers are only row
            // indexes, 0 to 3 here. These are plain strings, so the compiler does not check them:
            // renaming a member on either type without editing its row here will not fail the
            // build.
            string[,] pairList = { 
                                     {"DevReqExtGetUserConfiguration.ApplicationRegistration", "ReqGetUserConfiguration.ApplicationRegistration"}, //0
                                     {"DevReqExtGetUserConfiguration.DeviceInformation"      , "ReqGetUserConfiguration.DeviceInformation"}, //1
                                     {"DevReqExtGetUserConfiguration.User"                   , "ReqGetUserConfiguration.User"}, //2
                                     {"DevReqExtGetUserConfiguration.Track"                  , "ReqGetUserConfiguration.Track"}, //3
                                 };
            // A new, empty IF request is constructed on every call, so the object returned is
            // never one handed out by an earlier call.
            IF.ReqGetUserConfigurationNS.ReqGetUserConfiguration output = new SequenceAuthLibrary.IF.ReqGetUserConfigurationNS.ReqGetUserConfiguration();
            // A CopyValue instance is created for this single call and then dropped. The flag,
            // table, input and output are all it receives here.
            new Common.CopyValue().CopyTo(false, pairList, input, output);
            return output;
        }

        #endregion

        #region IFToMessageAuth
        /// <summary>
        /// Reverse direction: builds a DevResExt response from an IF response and passes true to
        /// CopyTo. Only Result, DefaultApplicationInfo and MyPanelInfo are named, so this table
        /// shares no rows with the request table above.
        /// </summary>
        public static MessageAuthV42.DevResExtGetUserConfigurationNS.DevResExtGetUserConfiguration ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserConfigurationNS.ResGetUserConfiguration input)
        {
            // Rows keep the message-auth name on the left and the IF name on the right, even
            // though the IF object is now the input.
            string[,] pairList = {
                                     {"DevResExtGetUserConfiguration.Result"           , "ResGetUserConfiguration.Result"},          //0
                                     {"DevResExtGetUserConfiguration.DefaultApplicationInfo", "ResGetUserConfiguration.DefaultApplicationInfo"}, //1
                                     {"DevResExtGetUserConfiguration.MyPanelInfo"      , "ResGetUserConfiguration.MyPanelInfo"},      //2
                                 };
            MessageAuthV42.DevResExtGetUserConfigurationNS.DevResExtGetUserConfiguration output = new MessageAuthV42.DevResExtGetUserConfigurationNS.DevResExtGetUserConfiguration();
            new Common.CopyValue().CopyTo(true, pairList, input, output);
            return output;
        }
        #endregion
    }

    #endregion

    #region probrm2 EventNotifyCloseScreen

    /// <summary>
    /// Covers the close-screen report, which arrives as DevRptExt and becomes an IF Rpt object.
    /// This class has no response converter, only the inward direction.
    /// </summary>
    internal class EventNotifyCloseScreenParameter
    {
        private EventNotifyCloseScreenParameter()
        {
            //外部から初期化されないようにprivate宣言
        }

        #region MessageAuthToIF
        /// <summary>
        /// Copies application registration, device information, user and close info into a new IF
        /// report. The method keeps the ToReqSdkIF name even though its types are Rpt rather than
        /// Req.
        /// </summary>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptNotifyCloseScreenNS.RptNotifyCloseScreen ToReqSdkIF(MessageAuthV42.DevRptExtNotifyCloseScreenNS.DevRptExtNotifyCloseScreen input)
        {
            string[,] pairList = { 
                                     {"DevRptExtNotifyCloseScreen.ApplicationRegistration", "RptNotifyCloseScreen.ApplicationRegistration"}, //0
                                     {"DevRptExtNotifyCloseScreen.DeviceInformation"      , "RptNotifyCloseScreen.DeviceInformation"}, //1
                                     {"DevRptExtNotifyCloseScreen.User"                   , "RptNotifyCloseScreen.User"}, //2
                                     {"DevRptExtNotifyCloseScreen.CloseInfo"              , "RptNotifyCloseScreen.CloseInfo"}, //3
                                 };
            IF.RptNotifyCloseScreenNS.RptNotifyCloseScreen output = new IF.RptNotifyCloseScreenNS.RptNotifyCloseScreen();
            new Common.CopyValue().CopyTo(false, pairList, input, output);
            return output;
        }

        #endregion
    }

    #endregion

    #region probrm2 EventNotifyCounter

    /// <summary>
    /// Converts the counter notification, which has the largest table in this file: fourteen
    /// request rows inward and three response rows outward.
    /// </summary>
    internal class EventNotifyCounterParameter
    {
        private EventNotifyCounterParameter()
        {
            //外部から初期化されないようにprivate宣言
        }

        #region MessageAuthToIF
        /// <summary>
        /// Follows the same pattern as the other ToReqSdkIF methods: false flag, message-auth
        /// object as input, fresh IF object as output.
        /// </summary>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ReqNotifyCounter ToReqSdkIF(MessageAuthV42.DevReqExtNotifyCounterNS.DevReqExtNotifyCounter input)
        {
            // Rows run from 0 to 13. For example, row 12 names DevReqExtNotifyCounter.Counter
            // together with ReqNotifyCounter.Counter. AnyParameterList and NotifyJobInfo are
            // listed the same way as the single-valued members, so however CopyTo treats list or
            // nested members applies to them too.
            string[,] pairList = { 
                                     {"DevReqExtNotifyCounter.ApplicationRegistration", "ReqNotifyCounter.ApplicationRegistration"}, //0
                                     {"DevReqExtNotifyCounter.DeviceInformation"      , "ReqNotifyCounter.DeviceInformation"}, //1
                                     {"DevReqExtNotifyCounter.User"                   , "ReqNotifyCounter.User"}, //2
                                     {"DevReqExtNotifyCounter.ServerDownFlag"         , "ReqNotifyCounter.ServerDownFlag"}, //3
                                     {"DevReqExtNotifyCounter.CacheCustomAuthSetting" , "ReqNotifyCounter.CacheCustomAuthSetting"}, //4
                                     {"DevReqExtNotifyCounter.NotifyCounterID"        , "ReqNotifyCounter.NotifyCounterID"}, //5
                                     {"DevReqExtNotifyCounter.NotifyJobInfo"          , "ReqNotifyCounter.NotifyJobInfo"}, //6
                                     {"DevReqExtNotifyCounter.UnitSize"               , "ReqNotifyCounter.UnitSize"}, //7
                                     {"DevReqExtNotifyCounter.Track"                  , "ReqNotifyCounter.Track"}, //8
                                     {"DevReqExtNotifyCounter.AnyParameterList"       , "ReqNotifyCounter.AnyParameterList"}, //9
                                     {"DevReqExtNotifyCounter.UserName"               , "ReqNotifyCounter.UserName"}, //10
                                     {"DevReqExtNotifyCounter.FileName"               , "ReqNotifyCounter.FileName"}, //11
                                     {"DevReqExtNotifyCounter.Counter"                , "ReqNotifyCounter.Counter"}, //12
                                     {"DevReqExtNotifyCounter.Account"                , "ReqNotifyCounter.Account"}, //13
                                 };
            IF.ReqNotifyCounterNS.ReqNotifyCounter output = new SequenceAuthLibrary.IF.ReqNotifyCounterNS.ReqNotifyCounter();
            new Common.CopyValue().CopyTo(false, pairList, input, output);
            return output;
        }
        #endregion

        #region IFToMessageAuth
        /// <summary>
        /// Builds the counter response from three IF members: Result, User and NotifyJobInfo. User
        /// and NotifyJobInfo also appear in the request table, so both pass into the IF layer and
        /// back out.
        /// </summary>
        public static MessageAuthV42.DevResExtNotifyCounterNS.DevResExtNotifyCounter ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyCounterNS.ResNotifyCounter input)
        {
            string[,] pairList = {
                                     {"DevResExtNotifyCounter.Result"           , "ResNotifyCounter.Result"},          //0
                                     {"DevResExtNotifyCounter.User"             , "ResNotifyCounter.User"},            //1
                                     {"DevResExtNotifyCounter.NotifyJobInfo"    , "ResNotifyCounter.NotifyJobInfo"}, //2
                                 };
            MessageAuthV42.DevResExtNotifyCounterNS.DevResExtNotifyCounter output = new MessageAuthV42.DevResExtNotifyCounterNS.DevResExtNotifyCounter();
            new Common.CopyValue().CopyTo(true, pairList, input, output);
            return output;
        }
        #endregion
    }

    #endregion

    #region probrm2 EventNotifyLogout

    /// <summary>
    /// Converts the logout notification: three identity rows inward and a single Result row
    /// outward.
    /// </summary>
    internal class EventNotifyLogoutParameter
    {
        private EventNotifyLogoutParameter()
        {
            //外部から初期化されないようにprivate宣言
        }

        #region MessageAuthToIF
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyLogoutNS.ReqNotifyLogout ToReqSdkIF(MessageAuthV42.DevReqExtNotifyLogoutNS.DevReqExtNotifyLogout input)
        {
            // Only the identity members are named: application registration, device information
            // and user.
            string[,] pairList = { 
                                     {"DevReqExtNotifyLogout.ApplicationRegistration"     , "ReqNotifyLogout.ApplicationRegistration"},  //0
                                     {"DevReqExtNotifyLogout.DeviceInformation"           , "ReqNotifyLogout.DeviceInformation"},        //1
                                     {"DevReqExtNotifyLogout.User"                        , "ReqNotifyLogout.User"},                     //2
                                 };
            IF.ReqNotifyLogoutNS.ReqNotifyLogout output = new SequenceAuthLibrary.IF.ReqNotifyLogoutNS.ReqNotifyLogout();
            new Common.CopyValue().CopyTo(false, pairList, input, output);
            return output;
        }
        #endregion

        #region IFToMessageAuth
        /// <summary>
        /// Uses the same outward pattern with a true flag; the response carries nothing besides
        /// Result.
        /// </summary>
        public static MessageAuthV42.DevResExtNotifyLogoutNS.DevResExtNotifyLogout ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyLogoutNS.ResNotifyLogout input)
        {
            // A one-row table, with row 0 naming Result on both sides.
            string[,] pairList = {
                                     {"DevResExtNotifyLogout.Result"                        , "ResNotifyLogout.Result"},                //0
                                 };
            MessageAuthV42.DevResExtNotifyLogoutNS.DevResExtNotifyLogout output = new MessageAuthV42.DevResExtNotifyLogoutNS.DevResExtNotifyLogout();
            new Common.CopyValue().CopyTo(true, pairList, input, output);
            return output;
        }
        #endregion
    }

    #endregion

    #region probrm2 EventNotifyScreenData

    /// <summary>
    /// Converts the screen data notification. The request carries screen, control values and
    /// language code alongside the identity rows, while the response names only Result.
    /// </summary>
    internal class EventNotifyScreenDataParameter
    {
        private EventNotifyScreenDataParameter()
        {
            //外部から初期化されないようにprivate宣言
        }

        #region MessageAuthToIF
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyScreenDataNS.ReqNotifyScreenData ToReqSdkIF(MessageAuthV42.DevReqExtNotifyScreenDataNS.DevReqExtNotifyScreenData input)
        {
            // Unlike every other Event request table in this file, this one has no User row. Rows
            // 2 to 4 are Screen, ControlValueList and Langcode.
            string[,] pairList = { 
                                     {"DevReqExtNotifyScreenData.ApplicationRegistration"     , "ReqNotifyScreenData.ApplicationRegistration"}, //0
                                     {"DevReqExtNotifyScreenData.DeviceInformation"           , "ReqNotifyScreenData.DeviceInformation"}, //1
                                     {"DevReqExtNotifyScreenData.Screen"                      , "ReqNotifyScreenData.Screen"}, //2
                                     {"DevReqExtNotifyScreenData.ControlValueList"            , "ReqNotifyScreenData.ControlValueList"}, //3
                                     {"DevReqExtNotifyScreenData.Langcode"                    , "ReqNotifyScreenData.Langcode"}, //4
                                 };
            IF.ReqNotifyScreenDataNS.ReqNotifyScreenData output = new SequenceAuthLibrary.IF.ReqNotifyScreenDataNS.ReqNotifyScreenData();
            new Common.CopyValue().CopyTo(false, pairList, input, output);
            return output;
        }
        #endregion

        #region IFToMessageAuth
        public static MessageAuthV42.DevResExtNotifyScreenDataNS.DevResExtNotifyScreenData ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResNotifyScreenDataNS.ResNotifyScreenData input)
        {
            // Result is the only member named for the outgoing screen data response.
            string[,] pairList = {
                                     {"DevResExtNotifyScreenData.Result"           , "ResNotifyScreenData.Result"},          //0
                                 };
            MessageAuthV42.DevResExtNotifyScreenDataNS.DevResExtNotifyScreenData output = new MessageAuthV42.DevResExtNotifyScreenDataNS.DevResExtNotifyScreenData();
            new Common.CopyValue().CopyTo(true, pairList, input, output);
            return output;
        }
        #endregion
    }

    #endregion

    #region probrm2 EventReturnCounterTicket

    /// <summary>
    /// Converts the counter ticket return. The response method is written before the request method
    /// here, but the two are independent static methods, so their order does not matter.
    /// </summary>
    internal class EventReturnCounterTicketParameter
    {
        private EventReturnCounterTicketParameter()
        {
            //外部から初期化されないようにprivate宣言
        }

        #region IFToMessageAuth
        /// <summary>
        /// Builds the outgoing response with a true flag from the IF response's User and Result.
        /// </summary>
        public static MessageAuthV42.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResReturnCounterTicketNS.ResReturnCounterTicket input)
        {
            // User is row 0 and Result row 1, the reverse of their order in the NotifyCounter
            // response table.
            string[,] pairList = {
                                     {"DevResExtReturnCounterTicket.User"            , "ResReturnCounterTicket.User"},   //0
                                     {"DevResExtReturnCounterTicket.Result"          , "ResReturnCounterTicket.Result"}, //1
                                 };
            MessageAuthV42.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket output = new MessageAuthV42.DevResExtReturnCounterTicketNS.DevResExtReturnCounterTicket();
            new Common.CopyValue().CopyTo(true, pairList, input, output);
            return output;
        }
        #endregion

        #region MessageAuthToIF
        /// <summary>
        /// Builds the IF request with NotifyCounterID and CounterTicket after the identity rows.
        /// NotifyCounterID is also named in the NotifyCounter request, so both operations use a
        /// member of that name.
        /// </summary>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket ToReqSdkIF(MessageAuthV42.DevReqExtReturnCounterTicketNS.DevReqExtReturnCounterTicket input)
        {
            string[,] pairList = { 
                                     {"DevReqExtReturnCounterTicket.ApplicationRegistration", "ReqReturnCounterTicket.ApplicationRegistration"}, //0
                                     {"DevReqExtReturnCounterTicket.DeviceInformation"      , "ReqReturnCounterTicket.DeviceInformation"}, //1
                                     {"DevReqExtReturnCounterTicket.User"                   , "ReqReturnCounterTicket.User"}, //2
                                     {"DevReqExtReturnCounterTicket.NotifyCounterID"        , "ReqReturnCounterTicket.NotifyCounterID"}, //3
                                     {"DevReqExtReturnCounterTicket.CounterTicket"          , "ReqReturnCounterTicket.CounterTicket"}, //4
                                 };
            IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket output = new SequenceAuthLibrary.IF.ReqReturnCounterTicketNS.ReqReturnCounterTicket();
            new Common.CopyValue().CopyTo(false, pairList, input, output);
            return output;
        }
        #endregion
    }

    #endregion

    #region probrm2 EventSetDefaultApplication

    /// <summary>
    /// Converts setting the default application. DefaultApplicationInfo goes inward with the
    /// request, and the GetUserConfiguration response sends a member of the same name outward.
    /// </summary>
    internal class EventSetDefaultApplicationParameter
    {
        private EventSetDefaultApplicationParameter()
        {
            //外部から初期化されないようにprivate宣言
        }

        #region MessageAuthToIF
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication ToReqSdkIF(MessageAuthV42.DevReqExtSetDefaultApplicationNS.DevReqExtSetDefaultApplication input)
        {
            // Six rows, 0 to 5. Langcode is row 5 here but row 3 in the SetMyPanelInfo table, so
            // row positions carry no shared meaning across operations.
            string[,] pairList = { 
                                     {"DevReqExtSetDefaultApplication.ApplicationRegistration", "ReqSetDefaultApplication.ApplicationRegistration"}, //0
                                     {"DevReqExtSetDefaultApplication.DeviceInformation"      , "ReqSetDefaultApplication.DeviceInformation"}, //1
                                     {"DevReqExtSetDefaultApplication.User"                   , "ReqSetDefaultApplication.User"}, //2
                                     {"DevReqExtSetDefaultApplication.DefaultApplicationInfo" , "ReqSetDefaultApplication.DefaultApplicationInfo"}, //3
                                     {"DevReqExtSetDefaultApplication.Track"                  , "ReqSetDefaultApplication.Track"}, //4
                                     {"DevReqExtSetDefaultApplication.Langcode"               , "ReqSetDefaultApplication.Langcode"}, //5
                                 };
            IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication output = new SequenceAuthLibrary.IF.ReqSetDefaultApplicationNS.ReqSetDefaultApplication();
            new Common.CopyValue().CopyTo(false, pairList, input, output);
            return output;
        }
        #endregion

        #region IFToMessageAuth
        /// <summary>
        /// Builds the outgoing response from Result and Message, with the true flag used for the
        /// IF-to-message direction.
        /// </summary>
        public static MessageAuthV42.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetDefaultApplicationNS.ResSetDefaultApplication input)
        {
            // This is the only Event response table in this file that names Message.
            string[,] pairList = {
                                     {"DevResExtSetDefaultApplication.Result"          , "ResSetDefaultApplication.Result"},           //0
                                     {"DevResExtSetDefaultApplication.Message"         , "ResSetDefaultApplication.Message"},          //1
                                 };
            MessageAuthV42.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication output = new MessageAuthV42.DevResExtSetDefaultApplicationNS.DevResExtSetDefaultApplication();
            new Common.CopyValue().CopyTo(true, pairList, input, output);
            return output;
        }
        #endregion
    }

    #endregion

    #region probrm2 EventSetMyPanelInfo

    /// <summary>
    /// Converts saving MyPanelInfo. The request carries the panel info after the identity rows and
    /// language code, and the response names only Result.
    /// </summary>
    internal class EventSetMyPanelInfoParameter
    {
        private EventSetMyPanelInfoParameter()
        {
            //外部から初期化されないようにprivate宣言
        }

        #region MessageAuthToIF
        /// <summary>
        /// Builds the IF request with the same false flag as the other inward methods.
        /// </summary>
        public static DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS.ReqSetMyPanelInfo ToReqSdkIF(MessageAuthV42.DevReqExtSetMyPanelInfoNS.DevReqExtSetMyPanelInfo input)
        {
            // MyPanelInfo is row 4, after Langcode. GetUserConfiguration's response names a
            // MyPanelInfo member too.
            string[,] pairList = { 
                                     {"DevReqExtSetMyPanelInfo.ApplicationRegistration"     , "ReqSetMyPanelInfo.ApplicationRegistration"}, //0
                                     {"DevReqExtSetMyPanelInfo.DeviceInformation"           , "ReqSetMyPanelInfo.DeviceInformation"}, //1
                                     {"DevReqExtSetMyPanelInfo.User"                        , "ReqSetMyPanelInfo.User"}, //2
                                     {"DevReqExtSetMyPanelInfo.Langcode"                    , "ReqSetMyPanelInfo.Langcode"}, //3
                                     {"DevReqExtSetMyPanelInfo.MyPanelInfo"                 , "ReqSetMyPanelInfo.MyPanelInfo"}, //4
                                 };
            IF.ReqSetMyPanelInfoNS.ReqSetMyPanelInfo output = new SequenceAuthLibrary.IF.ReqSetMyPanelInfoNS.ReqSetMyPanelInfo();
            new Common.CopyValue().CopyTo(false, pairList, input, output);
            return output;
        }
        #endregion

        #region IFToMessageAuth
        /// <summary>
        /// Result is the only member named for the outgoing MyPanelInfo response.
        /// </summary>
        public static MessageAuthV42.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo ToResMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResSetMyPanelInfoNS.ResSetMyPanelInfo input)
        {
            string[,] pairList = {
                                     {"DevResExtSetMyPanelInfo.Result"     , "ResSetMyPanelInfo.Result"},          //0
                                 };
            MessageAuthV42.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo output = new MessageAuthV42.DevResExtSetMyPanelInfoNS.DevResExtSetMyPanelInfo();
            new Common.CopyValue().CopyTo(true, pairList, input, output);
            return output;
        }
        #endregion
    }

    #endregion

    #endregion

    #region サーバ連携アプリケーション

    #region probrm3 InitCommonLibrarySetting

    /// <summary>
    /// Converts common library settings from the IF type to the message-auth type of the same name.
    /// Unlike the Event classes, its constructor is public, though the conversion method is static
    /// and needs no instance.
    /// </summary>
    internal class InitCommonLibrarySettingParameter
    {

        public InitCommonLibrarySettingParameter()
        {
        }

        #region IFToMessageAuth
        #region IF→Mess
        /// <summary>
        /// Converts in one direction only, passing true because the input is the IF object.
        /// </summary>
        public static DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.CommonLibrarySettingNS.CommonLibrarySetting ToMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting input)
        {
            // Both columns start with CommonLibrarySetting because the two types share a name and
            // differ only by namespace. LogInfo and CheckDataInfo are named, and the rows carry no
            // index comments.
            string[,] pairList = { 
                                     {"CommonLibrarySetting.LogInfo"             , "CommonLibrarySetting.LogInfo"},
                                     {"CommonLibrarySetting.CheckDataInfo"       , "CommonLibrarySetting.CheckDataInfo"},
                                 };
            DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.CommonLibrarySettingNS.CommonLibrarySetting output = new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.CommonLibrarySettingNS.CommonLibrarySetting();
            new Common.CopyValue().CopyTo(true, pairList, input, output);
            return output;
        }
        #endregion
        #endregion
    }
    #endregion

    #region probrm4 InitDeviceCommunicationSetting

    /// <summary>
    /// Converts device communication settings from IF to message-auth form. It is the only
    /// converter in this file that sets members by hand after CopyTo.
    /// </summary>
    internal class InitDeviceCommunicationSettingParameter
    {
        public InitDeviceCommunicationSettingParameter()
        {
        }

        #region IFToMessageAuth
        #region IF→Mess
        public static DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting input)
        {
            // SendSetting, ReceiveSetting and FunctionVersionSetting are named for the
            // table-driven copy.
            string[,] pairList = { 
                                     {"DeviceCommunicationSetting.SendSetting" , "DeviceCommunicationSetting.SendSetting"},
                                     {"DeviceCommunicationSetting.ReceiveSetting" , "DeviceCommunicationSetting.ReceiveSetting"},
                                     {"DeviceCommunicationSetting.FunctionVersionSetting"                      , "DeviceCommunicationSetting.FunctionVersionSetting"},
                                 };
            DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting output = new DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting();
            // The copy must run before the assignments below, which read output.SendSetting and
            // output.ReceiveSetting and so rely on CopyTo having created them.
            new Common.CopyValue().CopyTo(true, pairList, input, output);
            // Each guard checks only the input side. When input.SendSetting is set,
            // output.SendSetting must be non-null after CopyTo, or the assignment throws a
            // NullReferenceException. A null input setting skips the assignment and leaves the
            // output setting as CopyTo left it.
            if (input.SendSetting != null)
            {
                // SslProtocolType is assigned directly after the copy, so the output keeps the
                // input's value regardless of what CopyTo wrote to that member.
                output.SendSetting.SslProtocolType = input.SendSetting.SslProtocolType;
            }
            if (input.ReceiveSetting != null)
            {
                // Same step for the receive side, run whether or not the send side was present.
                output.ReceiveSetting.SslProtocolType = input.ReceiveSetting.SslProtocolType;
            }
            return output;
        }
        #endregion

        #endregion
    }

    #endregion

    #region probrm2 NotifyAuthenticate

    /// <summary>
    /// Builds the outgoing authentication notification from an IF request. Only the IF-to-message
    /// direction exists here.
    /// </summary>
    internal class NotifyAuthenticateParameter
    {
        private NotifyAuthenticateParameter()
        {
            //外部から初期化されないようにprivate宣言
        }

        #region IFToMessageAuth
        /// <summary>
        /// The result type is the AppReqExt message, so this is an outgoing request rather than a
        /// response. It passes true because the input is the IF object.
        /// </summary>
        public static DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.AppReqExtNotifyAuthenticateNS.AppReqExtNotifyAuthenticate ToReqMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyAuthenticateNS.ReqNotifyAuthenticate input)
        {
            // Eleven rows, 0 to 10. Alongside the identity and user rows they name
            // ConfirmConnectType, AuthenticationState, AuthParameterList and UserDataInfo.
            // AnyParameterList is named the same way as in the NotifyCounter request.
            string[,] pairList = { 
                                     {"AppReqExtNotifyAuthenticate.ApplicationRegistration", "ReqNotifyAuthenticate.ApplicationRegistration"}, //0
                                     {"AppReqExtNotifyAuthenticate.AuthenticationDevice", "ReqNotifyAuthenticate.AuthenticationDevice"}, //1
                                     {"AppReqExtNotifyAuthenticate.ConfirmConnectType", "ReqNotifyAuthenticate.ConfirmConnectType"}, //2
                                     {"AppReqExtNotifyAuthenticate.AuthenticationState", "ReqNotifyAuthenticate.AuthenticationState"}, //3
                                     {"AppReqExtNotifyAuthenticate.User", "ReqNotifyAuthenticate.User"}, //4
                                     {"AppReqExtNotifyAuthenticate.Track", "ReqNotifyAuthenticate.Track"}, //5
                                     {"AppReqExtNotifyAuthenticate.Message", "ReqNotifyAuthenticate.Message"}, //6
                                     {"AppReqExtNotifyAuthenticate.UserInformation", "ReqNotifyAuthenticate.UserInformation"}, //7
                                     {"AppReqExtNotifyAuthenticate.AnyParameterList"          , "ReqNotifyAuthenticate.AnyParameterList"}, //8
                                     {"AppReqExtNotifyAuthenticate.AuthParameterList", "ReqNotifyAuthenticate.AuthParameterList"}, //9
                                     {"AppReqExtNotifyAuthenticate.UserDataInfo", "ReqNotifyAuthenticate.UserDataInfo"}, //10
                                 };
            IF.ReqNotifyAuthenticateNS.ReqNotifyAuthenticate input2 = input;
            MessageAuthV42.AppReqExtNotifyAuthenticateNS.AppReqExtNotifyAuthenticate output = new MessageAuthV42.AppReqExtNotifyAuthenticateNS.AppReqExtNotifyAuthenticate();
            new Common.CopyValue().CopyTo(true, pairList, input2, output);
            return output;
        }
        #endregion
    }

    #endregion

    #region probrm3 UserLogout

    /// <summary>
    /// Builds the outgoing user logout message from an IF request, with the single IF-to-message
    /// method this class has.
    /// </summary>
    internal class UserLogoutParameter
    {
        private UserLogoutParameter()
        {
            //外部から初期化されないようにprivate宣言
        }

        #region IFToMessageAuth
        public static DRADEVIO.OpenAPISDK.MessageAuth4_2Library.IF.AppReqExtUserLogoutNS.AppReqExtUserLogout ToReqMessage(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqUserLogoutNS.ReqUserLogout input)
        {
            // Only ApplicationRegistration is named, which makes this the smallest request table
            // in the file.
            string[,] pairList = { 
                                     {"AppReqExtUserLogout.ApplicationRegistration",  "ReqUserLogout.ApplicationRegistration"}, //0
                                 };
            IF.ReqUserLogoutNS.ReqUserLogout input2 = input;
            MessageAuthV42.AppReqExtUserLogoutNS.AppReqExtUserLogout output = new MessageAuthV42.AppReqExtUserLogoutNS.AppReqExtUserLogout();
            new Common.CopyValue().CopyTo(true, pairList, input2, output);
            return output;
        }
        #endregion
    }

    #endregion
    #endregion
    #endregion
}
