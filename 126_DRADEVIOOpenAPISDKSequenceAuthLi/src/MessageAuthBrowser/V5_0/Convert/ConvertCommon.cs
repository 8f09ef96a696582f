/*
 * Converts between the Browser 5.0 message objects and the SDK interface objects of the
 * authentication sequence, with one small static class per message kind. Every method does the
 * same four steps: it builds a two-column string table that pairs a message property with the SDK
 * property of the same name, creates a fresh target object, hands the flag, table, source and
 * target to CopyValue.CopyTo, and returns the target. ToReqSdkIF and
 * DeviceInfoParameter.ToResSdkIF take a message as input and pass false. ToResMessage takes an SDK
 * object as input and passes true. In every table the message-side name sits in the first column,
 * and nothing is shared between calls because each call creates its own CopyValue.
 */
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_0.Convert
{
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.AppResExtGetDeviceInfoNS;
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevReqExtAuthenticateNS;
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtAuthenticateNS;
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevRptExtAuthenticationStatusNS;
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevRptExtClearUserPropertiesResultNS;
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevReqExtConfirmConnectNS;
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtConfirmConnectNS;
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevReqExtGetAccountMapNS;
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtGetAccountMapNS;
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevReqExtGetControlDataNS;
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtGetControlDataNS;
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevReqExtGetCostCenterResetScreenNS;
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtGetCostCenterResetScreenNS;
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtGetCounterTicketNS;
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevReqExtGetCounterTicketNS;
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevReqExtGetDataNS;
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtGetDataNS;
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevReqExtGetFunctionLimitationNS;
    using DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtGetFunctionLimitationNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceInfoNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqAuthenticateNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResAuthenticateNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptAuthenticationStatusNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.RptClearUserPropertiesResultNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmConnectNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmConnectNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetAccountMapNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetAccountMapNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetControlDataNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetControlDataNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCostCenterResetScreenNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCostCenterResetScreenNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetCounterTicketNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetCounterTicketNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetFunctionLimitationNS;
    using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetFunctionLimitationNS;

    /// <summary>
    /// Class providing Message(Browser5.0) object conversion function of SDK
    /// </summary>
    internal class DeviceInfoParameter
    {
        /// <summary>
        /// The private constructor keeps the class from being instantiated, because its only member
        /// is static and is called as DeviceInfoParameter.ToResSdkIF.
        /// </summary>
        private DeviceInfoParameter()
        {
        }

        /// <summary>
        /// Builds an SDK DeviceInfo from the device-info message by copying the fifteen sections
        /// listed in the table into a new DeviceInfo. Despite the ToRes prefix it passes false to
        /// CopyTo, which is the same value the request and report converters pass when the source
        /// is a message.
        /// </summary>
        public static DeviceInfo ToResSdkIF(AppResExtGetDeviceInfo input)
        {
            // Each row is one property mapping written as "TypeName.PropertyName", message side
            // first. The table is 15 by 2, so fifteen properties are handed over. The names are
            // plain strings, so the compiler does not catch a property renamed on either type, and
            // the matching row has to be edited by hand.
            string[,] copyParamValues =
            {
                { "AppResExtGetDeviceInfo.DeviceInformation", "DeviceInfo.DeviceInformation" },
                { "AppResExtGetDeviceInfo.ScannerInformation", "DeviceInfo.ScannerInformation" },
                { "AppResExtGetDeviceInfo.OpenAPIInformation", "DeviceInfo.OpenAPIInformation" },
                { "AppResExtGetDeviceInfo.AuthenticationInformation", "DeviceInfo.AuthenticationInformation" },
                { "AppResExtGetDeviceInfo.PanelInformation", "DeviceInfo.PanelInformation" },
                { "AppResExtGetDeviceInfo.NetworkInformation", "DeviceInfo.NetworkInformation" },
                { "AppResExtGetDeviceInfo.ScanFunctionInformation", "DeviceInfo.ScanFunctionInformation" },
                { "AppResExtGetDeviceInfo.UserContact", "DeviceInfo.UserContact" },
                { "AppResExtGetDeviceInfo.SupportFunction", "DeviceInfo.SupportFunction" },
                { "AppResExtGetDeviceInfo.HDD", "DeviceInfo.HDD" },
                { "AppResExtGetDeviceInfo.AuthenticationDeviceList", "DeviceInfo.AuthenticationDeviceList" },
                { "AppResExtGetDeviceInfo.Capability", "DeviceInfo.Capability" },
                { "AppResExtGetDeviceInfo.PrintFunctionInformation", "DeviceInfo.PrintFunctionInformation" },
                { "AppResExtGetDeviceInfo.InputStringLimitation", "DeviceInfo.InputStringLimitation" },
                { "AppResExtGetDeviceInfo.JobLogInformation", "DeviceInfo.JobLogInformation" },
            };

            // A new target is created on every call, so repeated conversions never share or
            // overwrite an earlier result.
            DeviceInfo output = new DeviceInfo();
            // Only the rows in the table are passed to CopyTo, so a section added to either type
            // is not carried over unless a row is added here.
            new CopyValue().CopyTo(false, copyParamValues, input, output);
            return output;
        }
    }

    /// <summary>
    /// Class providing Message(Browser5.0) object conversion function of SDK
    /// </summary>
    internal class EventAuthenticateParameter
    {
        /// <summary>
        /// The private constructor stops instantiation, because both converters in this class are
        /// static.
        /// </summary>
        private EventAuthenticateParameter()
        {
        }

        /// <summary>
        /// Turns an incoming authenticate request message into the SDK ReqAuthenticate that the
        /// sequence code works with. The message is the source, so false is passed to CopyTo.
        /// </summary>
        public static ReqAuthenticate ToReqSdkIF(DevReqExtAuthenticate input)
        {
            // There are thirteen rows, and this is the only table in the class that carries
            // Session. The custom values, the parameter lists and the signed-form fields all pass
            // through under the same names.
            string[,] copyParamValues =
            {
                { "DevReqExtAuthenticate.Session", "ReqAuthenticate.Session" },
                { "DevReqExtAuthenticate.ApplicationRegistration", "ReqAuthenticate.ApplicationRegistration" },
                { "DevReqExtAuthenticate.DeviceInformation", "ReqAuthenticate.DeviceInformation" },
                { "DevReqExtAuthenticate.Langcode", "ReqAuthenticate.Langcode" },
                { "DevReqExtAuthenticate.CustomAuthValue", "ReqAuthenticate.CustomAuthValue" },
                { "DevReqExtAuthenticate.CustomValue", "ReqAuthenticate.CustomValue" },
                { "DevReqExtAuthenticate.AuthenticationDevice", "ReqAuthenticate.AuthenticationDevice" },
                { "DevReqExtAuthenticate.FileName", "ReqAuthenticate.FileName" },
                { "DevReqExtAuthenticate.theSignedForm", "ReqAuthenticate.theSignedForm" },
                { "DevReqExtAuthenticate.AnyParameterList", "ReqAuthenticate.AnyParameterList" },
                { "DevReqExtAuthenticate.ExtUserAttributeInfo", "ReqAuthenticate.ExtUserAttributeInfo" },
                { "DevReqExtAuthenticate.AuthParameterList", "ReqAuthenticate.AuthParameterList" },
                { "DevReqExtAuthenticate.SimpleAuthenticationRequest", "ReqAuthenticate.SimpleAuthenticationRequest" },
            };

            // The SDK request starts as a fresh object, and its properties listed above are then
            // taken from the message.
            ReqAuthenticate output = new ReqAuthenticate();
            // The flag is false here because the message type, named in the first column, is the
            // source.
            new CopyValue().CopyTo(false, copyParamValues, input, output);
            return output;
        }

        /// <summary>
        /// Converts the SDK authenticate result back into the DevResExtAuthenticate message that is
        /// sent in reply. Session is not in this table, so the reply gets no Session from this
        /// conversion.
        /// </summary>
        public static DevResExtAuthenticate ToResMessage(ResAuthenticate input)
        {
            // The first column now names the output type, so the table keeps the message-first
            // layout of the request table. The true flag passed below is the only other difference
            // from the request direction. There are ten rows, covering result, state, user data,
            // authority and cost center.
            string[,] copyParamValues =
            {
                { "DevResExtAuthenticate.Result", "ResAuthenticate.Result" },
                { "DevResExtAuthenticate.AuthenticationState", "ResAuthenticate.AuthenticationState" },
                { "DevResExtAuthenticate.User", "ResAuthenticate.User" },
                { "DevResExtAuthenticate.Track", "ResAuthenticate.Track" },
                { "DevResExtAuthenticate.UserInformation", "ResAuthenticate.UserInformation" },
                { "DevResExtAuthenticate.AnyParameterList", "ResAuthenticate.AnyParameterList" },
                { "DevResExtAuthenticate.AuthParameterList", "ResAuthenticate.AuthParameterList" },
                { "DevResExtAuthenticate.UserDataInfo", "ResAuthenticate.UserDataInfo" },
                { "DevResExtAuthenticate.UserAuthority", "ResAuthenticate.UserAuthority" },
                { "DevResExtAuthenticate.CostCenter", "ResAuthenticate.CostCenter" },
            };

            // The message is built empty, and only the ten listed properties are copied into it.
            DevResExtAuthenticate output = new DevResExtAuthenticate();
            // The flag is true because the message type in the first column is now the target
            // rather than the source.
            new CopyValue().CopyTo(true, copyParamValues, input, output);
            return output;
        }
    }

    /// <summary>
    /// Class providing Message(Browser5.0) object conversion function of SDK
    /// </summary>
    internal class EventAuthenticationStatusParameter
    {
        /// <summary>
        /// The private constructor stops instantiation, because the converter is static.
        /// </summary>
        private EventAuthenticationStatusParameter()
        {
        }

        /// <summary>
        /// Converts the authentication-status report from the device into the SDK
        /// RptAuthenticationStatus. It keeps the ToReqSdkIF name and the false flag even though the
        /// input is a report rather than a request.
        /// </summary>
        public static RptAuthenticationStatus ToReqSdkIF(DevRptExtAuthenticationStatus input)
        {
            // There are seven rows, among them NotifyTypeResult, CardType and the signed-form
            // fields, all of which are copied under identical names.
            string[,] copyParamValues =
            {
                { "DevRptExtAuthenticationStatus.ApplicationRegistration", "RptAuthenticationStatus.ApplicationRegistration" },
                { "DevRptExtAuthenticationStatus.DeviceInformation", "RptAuthenticationStatus.DeviceInformation" },
                { "DevRptExtAuthenticationStatus.NotifyTypeResult", "RptAuthenticationStatus.NotifyTypeResult" },
                { "DevRptExtAuthenticationStatus.Result", "RptAuthenticationStatus.Result" },
                { "DevRptExtAuthenticationStatus.CardType", "RptAuthenticationStatus.CardType" },
                { "DevRptExtAuthenticationStatus.FileName", "RptAuthenticationStatus.FileName" },
                { "DevRptExtAuthenticationStatus.theSignedForm", "RptAuthenticationStatus.theSignedForm" },
            };

            // A new report object is created on each call, so results from earlier calls are never
            // touched.
            RptAuthenticationStatus output = new RptAuthenticationStatus();
            // The flag is false because the report message is the source.
            new CopyValue().CopyTo(false, copyParamValues, input, output);
            return output;
        }
    }

    /// <summary>
    /// Class providing Message(Browser5.0) object conversion function of SDK
    /// </summary>
    internal class EventClearUserPropertiesResultParameter
    {
        /// <summary>
        /// The private constructor stops instantiation, because the converter is static.
        /// </summary>
        private EventClearUserPropertiesResultParameter()
        {
        }

        /// <summary>
        /// Converts the clear-user-properties result report into its SDK counterpart. Its table has
        /// two rows, so only DeviceInformation and ProcessResultInfo reach the SDK object.
        /// </summary>
        public static RptClearUserPropertiesResult ToReqSdkIF(DevRptExtClearUserPropertiesResult input)
        {
            string[,] copyParamValues =
            {
                { "DevRptExtClearUserPropertiesResult.DeviceInformation", "RptClearUserPropertiesResult.DeviceInformation" },
                { "DevRptExtClearUserPropertiesResult.ProcessResultInfo", "RptClearUserPropertiesResult.ProcessResultInfo" },
            };

            // A new SDK report receives the two copied properties and is then returned.
            RptClearUserPropertiesResult output = new RptClearUserPropertiesResult();
            new CopyValue().CopyTo(false, copyParamValues, input, output);
            return output;
        }
    }

    /// <summary>
    /// Class providing Message(Browser5.0) object conversion function of SDK
    /// </summary>
    internal class EventConfirmConnectParameter
    {
        /// <summary>
        /// The private constructor stops instantiation, because both converters are static.
        /// </summary>
        private EventConfirmConnectParameter()
        {
        }

        /// <summary>
        /// Builds the confirm-connect reply message from the SDK result. The table has a single
        /// row, so the message carries only Result.
        /// </summary>
        public static DevResExtConfirmConnect ToResMessage(ResConfirmConnect input)
        {
            string[,] copyParamValues =
            {
                { "DevResExtConfirmConnect.Result", "ResConfirmConnect.Result" },
            };

            // The reply message starts empty, and Result is the only property this method copies
            // into it.
            DevResExtConfirmConnect output = new DevResExtConfirmConnect();
            new CopyValue().CopyTo(true, copyParamValues, input, output);
            return output;
        }

        /// <summary>
        /// Converts the confirm-connect request message into the SDK request. Its two rows carry
        /// application registration and device information, and the false flag marks the message as
        /// the source.
        /// </summary>
        public static ReqConfirmConnect ToReqSdkIF(DevReqExtConfirmConnect input)
        {
            string[,] copyParamValues =
            {
                { "DevReqExtConfirmConnect.ApplicationRegistration", "ReqConfirmConnect.ApplicationRegistration" },
                { "DevReqExtConfirmConnect.DeviceInformation", "ReqConfirmConnect.DeviceInformation" },
            };

            ReqConfirmConnect output = new ReqConfirmConnect();
            new CopyValue().CopyTo(false, copyParamValues, input, output);
            return output;
        }
    }

    /// <summary>
    /// Class providing Message(Browser5.0) object conversion function of SDK
    /// </summary>
    internal class EventGetAccountMapParameter
    {
        /// <summary>
        /// The private constructor stops instantiation, because both converters are static.
        /// </summary>
        private EventGetAccountMapParameter()
        {
        }

        /// <summary>
        /// Converts the account-map request message into ReqGetAccountMap. Its six rows cover the
        /// caller, the user, the map type, the fax map request and CostCenterID.
        /// </summary>
        public static ReqGetAccountMap ToReqSdkIF(DevReqExtGetAccountMap input)
        {
            string[,] copyParamValues =
            {
                { "DevReqExtGetAccountMap.ApplicationRegistration", "ReqGetAccountMap.ApplicationRegistration" },
                { "DevReqExtGetAccountMap.DeviceInformation", "ReqGetAccountMap.DeviceInformation" },
                { "DevReqExtGetAccountMap.User", "ReqGetAccountMap.User" },
                { "DevReqExtGetAccountMap.AccountMapType", "ReqGetAccountMap.AccountMapType" },
                { "DevReqExtGetAccountMap.FaxMapRequest", "ReqGetAccountMap.FaxMapRequest" },
                { "DevReqExtGetAccountMap.CostCenterID", "ReqGetAccountMap.CostCenterID" },
            };

            // A new SDK request is filled from the six rows and then returned.
            ReqGetAccountMap output = new ReqGetAccountMap();
            new CopyValue().CopyTo(false, copyParamValues, input, output);
            return output;
        }

        /// <summary>
        /// Builds the account-map reply message from the SDK result. AccountMapType appears in both
        /// this table and the request table, so the reply carries the type back together with
        /// Result and AccountMap.
        /// </summary>
        public static DevResExtGetAccountMap ToResMessage(ResGetAccountMap input)
        {
            string[,] copyParamValues =
            {
                { "DevResExtGetAccountMap.Result", "ResGetAccountMap.Result" },
                { "DevResExtGetAccountMap.AccountMapType", "ResGetAccountMap.AccountMapType" },
                { "DevResExtGetAccountMap.AccountMap", "ResGetAccountMap.AccountMap" },
            };

            // The true flag marks the message as the target, which matches the first column of the
            // table.
            DevResExtGetAccountMap output = new DevResExtGetAccountMap();
            new CopyValue().CopyTo(true, copyParamValues, input, output);
            return output;
        }
    }

    /// <summary>
    /// Class providing Message(Browser5.0) object conversion function of SDK
    /// </summary>
    internal class EventGetControlDataParameter
    {
        /// <summary>
        /// The private constructor stops instantiation, because both converters are static.
        /// </summary>
        private EventGetControlDataParameter()
        {
        }

        /// <summary>
        /// Converts the control-data request message into ReqGetControlData. Its four rows carry
        /// registration, device information, ObtainCondition and Langcode.
        /// </summary>
        public static ReqGetControlData ToReqSdkIF(DevReqExtGetControlData input)
        {
            string[,] copyParamValues =
            {
                { "DevReqExtGetControlData.ApplicationRegistration", "ReqGetControlData.ApplicationRegistration" },
                { "DevReqExtGetControlData.DeviceInformation", "ReqGetControlData.DeviceInformation" },
                { "DevReqExtGetControlData.ObtainCondition", "ReqGetControlData.ObtainCondition" },
                { "DevReqExtGetControlData.Langcode", "ReqGetControlData.Langcode" },
            };

            ReqGetControlData output = new ReqGetControlData();
            new CopyValue().CopyTo(false, copyParamValues, input, output);
            return output;
        }

        /// <summary>
        /// Builds the control-data reply message from the SDK result. Its two rows carry only
        /// Result and SelectionData.
        /// </summary>
        public static DevResExtGetControlData ToResMessage(ResGetControlData input)
        {
            string[,] copyParamValues =
            {
                { "DevResExtGetControlData.Result", "ResGetControlData.Result" },
                { "DevResExtGetControlData.SelectionData", "ResGetControlData.SelectionData" },
            };

            DevResExtGetControlData output = new DevResExtGetControlData();
            new CopyValue().CopyTo(true, copyParamValues, input, output);
            return output;
        }
    }

    /// <summary>
    /// Class providing Message(Browser5.0) object conversion function of SDK
    /// </summary>
    internal class EventGetCostCenterResetScreenParameter
    {
        /// <summary>
        /// The private constructor stops instantiation, because both converters are static.
        /// </summary>
        private EventGetCostCenterResetScreenParameter()
        {
        }

        /// <summary>
        /// Converts the cost-center reset-screen request message into the SDK request. Its three
        /// rows carry registration, device information and User.
        /// </summary>
        public static ReqGetCostCenterResetScreen ToReqSdkIF(DevReqExtGetCostCenterResetScreen input)
        {
            string[,] copyParamValues =
            {
                { "DevReqExtGetCostCenterResetScreen.ApplicationRegistration", "ReqGetCostCenterResetScreen.ApplicationRegistration" },
                { "DevReqExtGetCostCenterResetScreen.DeviceInformation", "ReqGetCostCenterResetScreen.DeviceInformation" },
                { "DevReqExtGetCostCenterResetScreen.User", "ReqGetCostCenterResetScreen.User" },
            };

            ReqGetCostCenterResetScreen output = new ReqGetCostCenterResetScreen();
            new CopyValue().CopyTo(false, copyParamValues, input, output);
            return output;
        }

        /// <summary>
        /// Builds the reset-screen reply message. Its two rows carry Result and
        /// CostCenterResetScreenURL from the SDK result.
        /// </summary>
        public static DevResExtGetCostCenterResetScreen ToResMessage(ResGetCostCenterResetScreen input)
        {
            string[,] copyParamValues =
            {
                { "DevResExtGetCostCenterResetScreen.Result", "ResGetCostCenterResetScreen.Result" },
                { "DevResExtGetCostCenterResetScreen.CostCenterResetScreenURL", "ResGetCostCenterResetScreen.CostCenterResetScreenURL" },
            };

            DevResExtGetCostCenterResetScreen output = new DevResExtGetCostCenterResetScreen();
            new CopyValue().CopyTo(true, copyParamValues, input, output);
            return output;
        }
    }

    /// <summary>
    /// Class providing Message(Browser5.0) object conversion function of SDK
    /// </summary>
    internal class EventGetCounterTicketParameter
    {
        /// <summary>
        /// The private constructor stops instantiation, because both converters are static.
        /// </summary>
        private EventGetCounterTicketParameter()
        {
        }

        /// <summary>
        /// Builds the counter-ticket reply message from the SDK result. Its three rows carry
        /// Result, User and CounterTicket, and the true flag marks the message as the target.
        /// </summary>
        public static DevResExtGetCounterTicket ToResMessage(ResGetCounterTicket input)
        {
            string[,] copyParamValues =
            {
                { "DevResExtGetCounterTicket.Result", "ResGetCounterTicket.Result" },
                { "DevResExtGetCounterTicket.User", "ResGetCounterTicket.User" },
                { "DevResExtGetCounterTicket.CounterTicket", "ResGetCounterTicket.CounterTicket" },
            };

            DevResExtGetCounterTicket output = new DevResExtGetCounterTicket();
            new CopyValue().CopyTo(true, copyParamValues, input, output);
            return output;
        }

        /// <summary>
        /// Converts the counter-ticket request message into ReqGetCounterTicket. Its six rows
        /// include ReqestCounterInfo, spelled the same way on both sides, and CostCenterID.
        /// </summary>
        public static ReqGetCounterTicket ToReqSdkIF(DevReqExtGetCounterTicket input)
        {
            string[,] copyParamValues =
            {
                { "DevReqExtGetCounterTicket.ApplicationRegistration", "ReqGetCounterTicket.ApplicationRegistration" },
                { "DevReqExtGetCounterTicket.DeviceInformation", "ReqGetCounterTicket.DeviceInformation" },
                { "DevReqExtGetCounterTicket.User", "ReqGetCounterTicket.User" },
                { "DevReqExtGetCounterTicket.ReqestCounterInfo", "ReqGetCounterTicket.ReqestCounterInfo" },
                { "DevReqExtGetCounterTicket.RequestAccountInfo", "ReqGetCounterTicket.RequestAccountInfo" },
                { "DevReqExtGetCounterTicket.CostCenterID", "ReqGetCounterTicket.CostCenterID" },
            };

            // A new SDK request receives the six copied properties and is then returned.
            ReqGetCounterTicket output = new ReqGetCounterTicket();
            new CopyValue().CopyTo(false, copyParamValues, input, output);
            return output;
        }
    }

    /// <summary>
    /// Class providing Message(Browser5.0) object conversion function of SDK
    /// </summary>
    internal class EventGetDataParameter
    {
        /// <summary>
        /// The private constructor stops instantiation, because both converters are static.
        /// </summary>
        private EventGetDataParameter()
        {
        }

        /// <summary>
        /// Converts the get-data request message into ReqGetData. Its four rows carry registration,
        /// device information, Screen and Langcode.
        /// </summary>
        public static ReqGetData ToReqSdkIF(DevReqExtGetData input)
        {
            string[,] copyParamValues =
            {
                { "DevReqExtGetData.ApplicationRegistration", "ReqGetData.ApplicationRegistration" },
                { "DevReqExtGetData.DeviceInformation", "ReqGetData.DeviceInformation" },
                { "DevReqExtGetData.Screen", "ReqGetData.Screen" },
                { "DevReqExtGetData.Langcode", "ReqGetData.Langcode" },
            };

            ReqGetData output = new ReqGetData();
            new CopyValue().CopyTo(false, copyParamValues, input, output);
            return output;
        }

        /// <summary>
        /// Builds the get-data reply message. Its three rows carry Result, Type and
        /// OptionalMessageData from the SDK result.
        /// </summary>
        public static DevResExtGetData ToResMessage(ResGetData input)
        {
            string[,] copyParamValues =
            {
                { "DevResExtGetData.Result", "ResGetData.Result" },
                { "DevResExtGetData.Type", "ResGetData.Type" },
                { "DevResExtGetData.OptionalMessageData", "ResGetData.OptionalMessageData" },
            };

            DevResExtGetData output = new DevResExtGetData();
            new CopyValue().CopyTo(true, copyParamValues, input, output);
            return output;
        }
    }

    /// <summary>
    /// Class providing Message(Browser5.0) object conversion function of SDK
    /// </summary>
    internal class EventGetFunctionLimitationParameter
    {
        /// <summary>
        /// The private constructor stops instantiation, because both converters are static.
        /// </summary>
        private EventGetFunctionLimitationParameter()
        {
        }

        /// <summary>
        /// Builds the function-limitation reply message from the SDK result. Its three rows carry
        /// Result, User and FunctionLimitation.
        /// </summary>
        public static DevResExtGetFunctionLimitation ToResMessage(ResGetFunctionLimitation input)
        {
            string[,] copyParamValues =
            {
                { "DevResExtGetFunctionLimitation.Result", "ResGetFunctionLimitation.Result" },
                { "DevResExtGetFunctionLimitation.User", "ResGetFunctionLimitation.User" },
                { "DevResExtGetFunctionLimitation.FunctionLimitation", "ResGetFunctionLimitation.FunctionLimitation" },
            };

            DevResExtGetFunctionLimitation output = new DevResExtGetFunctionLimitation();
            new CopyValue().CopyTo(true, copyParamValues, input, output);
            return output;
        }

        /// <summary>
        /// Converts the function-limitation request message into the SDK request. Its three rows
        /// carry registration, device information and User.
        /// </summary>
        public static ReqGetFunctionLimitation ToReqSdkIF(DevReqExtGetFunctionLimitation input)
        {
            string[,] copyParamValues =
            {
                { "DevReqExtGetFunctionLimitation.ApplicationRegistration", "ReqGetFunctionLimitation.ApplicationRegistration" },
                { "DevReqExtGetFunctionLimitation.DeviceInformation", "ReqGetFunctionLimitation.DeviceInformation" },
                { "DevReqExtGetFunctionLimitation.User", "ReqGetFunctionLimitation.User" },
            };

            ReqGetFunctionLimitation output = new ReqGetFunctionLimitation();
            // The flag is false because the message named in the first column is the source, as in
            // every request conversion.
            new CopyValue().CopyTo(false, copyParamValues, input, output);
            return output;
        }
    }
}
