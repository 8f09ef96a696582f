/*
 * Forwards authentication, cost-center, login and logout commands to the sequence manager held in
 * m_SequenceManager, and dispatches incoming requests to delegate fields that the application
 * registers. Each command method traces its entry and rejects a call made in the wrong state or
 * with null input by logging and throwing an SDK exception. It then hands the request to the
 * matching m_SequenceManager method and traces the XML form of the result. Any failure from that
 * call is converted through SDKLibraryExceptionHelper before it is rethrown. Each OnEvent method
 * invokes its delegate and makes sure the event arguments end up holding a response, filling in a
 * result from GetNackResultByApplicationError when no handler exists, no response comes back, or
 * an exception occurs. The command methods depend on m_SequenceManager being assigned before they
 * are called, and every method logs through the shared m_MFPLogInfo.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;
using SDKTrace = DRADEVIO.OpenAPISDK.CommonLibrary.Logging.SDKTrace;
using System.Reflection;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
    public partial class MainControlManager : IDisposable
    {
        /// <summary>
        /// 機器から認証要求が行われた場合、その結果をMFPに返します。
        /// </summary>
        /// <param name="inputData">IF.ReqNotifyAuthenticate</param>
        /// <returns>IF.StausInfo</returns>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException">不正な操作が行われました。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidParameterException">引数に不正な値が入っています。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">引数にnullが渡されました。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryRegistryAccessDeniedException">レジストリへのアクセスに失敗しました。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryFileAccessDeniedException">ファイルへのアクセスに失敗しました。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryFileNotFoundException">該当するファイルまたはフォルダが存在しません。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidRegistryKeyException">レジストリが不正です。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryDeviceCommunicateException">機器との通信に失敗しました。</exception>
        public IF.StatusInfoNS.StatusInfo NotifyAuthenticate(IF.ReqNotifyAuthenticateNS.ReqNotifyAuthenticate inputData)
        {
            // The method name comes from reflection at run time, so the entry trace stays correct
            // if the text of this line is copied into another method, as happens throughout this
            // file.
            SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            // The address is compared to a fixed special string before anything else. When it
            // matches, the call fails with CANNOT_BE_USE_METHOD_WHEN_ANY_DEVICE, even if the
            // sequence manager or the input is also missing.
            if (AddressInfo.IPAddress.Equals("_@_ANY_DEVICE_@_"))
            {
                // The exception is built first so that its Message can be written to the fatal log
                // before it is thrown, and the logged text matches what the caller receives.
                SDKLibraryInvalidOperationException exceptionTemp = new SDKLibraryInvalidOperationException(CANNOT_BE_USE_METHOD_WHEN_ANY_DEVICE);
                SDKTrace.Fatal(exceptionTemp.Message, m_MFPLogInfo);
                throw exceptionTemp;
            }

            // A null m_SequenceManager means the communication setting step has not run, as the
            // INIT_DEVICE_COMMUNICATION_SETTING_NOT_CALL message states. This check comes before
            // the input check, so a call with no manager and null input reports the state error
            // rather than the argument error.
            if (m_SequenceManager == null)
            {
                SDKLibraryInvalidOperationException exceptionTemp = new SDKLibraryInvalidOperationException(INIT_DEVICE_COMMUNICATION_SETTING_NOT_CALL);
                SDKTrace.Fatal(exceptionTemp.Message, m_MFPLogInfo);
                throw exceptionTemp;
            }

            // The argument is checked only after the state checks. The name passed to the
            // exception is the literal parameter name, so it must be edited if the parameter is
            // renamed.
            if (inputData == null)
            {
                SDKLibraryArgumentNullException exceptionTemp = new SDKLibraryArgumentNullException("inputData");
                SDKTrace.Fatal(exceptionTemp.Message, m_MFPLogInfo);
                throw exceptionTemp;
            }

            // Serializing the request for the trace needs a non-null object, which is why this
            // line follows the null check. Moving it above that check would turn a null argument
            // into a NullReferenceException instead of SDKLibraryArgumentNullException.
            SDKTrace.Trace(inputData.XmlSerialize(), m_MFPLogInfo);

            try
            {
                // The sequence manager does the actual work and supplies the StatusInfo. The
                // result is also serialized inside the try, so a failure while tracing it is
                // handled by the same catch as a failure in the call.
                IF.StatusInfoNS.StatusInfo result = m_SequenceManager.NotifyAuthenticate(inputData);
                SDKTrace.Trace(result.XmlSerialize(), m_MFPLogInfo);
                return result;
            }
            catch (Exception ex)
            {
                // Whatever exception comes out of the sequence manager or the trace is passed to
                // SDKLibraryExceptionHelper. The exception it returns, not the original one, is
                // what is logged as fatal and thrown to the caller.
                SDKLibraryException convertException = SDKLibraryExceptionHelper.GetSDKLibraryException(ex);
                SDKTrace.Fatal(convertException.Message, m_MFPLogInfo);
                throw convertException;
            }
        }

        /// <summary>
        /// 機器からコストセンターリセットボタン押下に伴い、コストセンターリセット要求が行われた場合、機器に認証を行います。
        /// </summary>
        /// <param name="inputData">IF.ReqCloseCostCenterResetScreen</param>
        /// <returns>IF.StausInfo</returns>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException">不正な操作が行われました。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidParameterException">引数に不正な値が入っています。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">引数にnullが渡されました。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryRegistryAccessDeniedException">レジストリへのアクセスに失敗しました。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryFileAccessDeniedException">ファイルへのアクセスに失敗しました。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryFileNotFoundException">該当するファイルまたはフォルダが存在しません。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidRegistryKeyException">レジストリが不正です。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryDeviceCommunicateException">機器との通信に失敗しました。</exception>
        public IF.StatusInfoNS.StatusInfo CloseCostCenterResetScreen(IF.ReqCloseCostCenterResetScreenNS.ReqCloseCostCenterResetScreen inputData)
        {
            // The same guard sequence used by NotifyAuthenticate follows: entry trace,
            // special-address check, sequence manager check, null input check, request trace, and
            // then a guarded forward.
            SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            // As in the other request-taking commands, this call is refused when the address is
            // the fixed special string.
            if (AddressInfo.IPAddress.Equals("_@_ANY_DEVICE_@_"))
            {
                SDKLibraryInvalidOperationException exceptionTemp = new SDKLibraryInvalidOperationException(CANNOT_BE_USE_METHOD_WHEN_ANY_DEVICE);
                SDKTrace.Fatal(exceptionTemp.Message, m_MFPLogInfo);
                throw exceptionTemp;
            }

            // The sequence manager must already be set up, and this is checked before the
            // argument.
            if (m_SequenceManager == null)
            {
                SDKLibraryInvalidOperationException exceptionTemp = new SDKLibraryInvalidOperationException(INIT_DEVICE_COMMUNICATION_SETTING_NOT_CALL);
                SDKTrace.Fatal(exceptionTemp.Message, m_MFPLogInfo);
                throw exceptionTemp;
            }

            // A null request is rejected here, before it could be serialized for the trace below.
            if (inputData == null)
            {
                SDKLibraryArgumentNullException exceptionTemp = new SDKLibraryArgumentNullException("inputData");
                SDKTrace.Fatal(exceptionTemp.Message, m_MFPLogInfo);
                throw exceptionTemp;
            }

            SDKTrace.Trace(inputData.XmlSerialize(), m_MFPLogInfo);

            try
            {
                // The request object is handed unchanged to CloseCostCenterResetScreen on the
                // sequence manager, and the StatusInfo it returns is passed straight back after
                // tracing.
                IF.StatusInfoNS.StatusInfo result = m_SequenceManager.CloseCostCenterResetScreen(inputData);
                SDKTrace.Trace(result.XmlSerialize(), m_MFPLogInfo);
                return result;
            }
            catch (Exception ex)
            {
                // The conversion through SDKLibraryExceptionHelper means callers receive the
                // SDKLibraryException it produces, not the underlying exception type.
                SDKLibraryException convertException = SDKLibraryExceptionHelper.GetSDKLibraryException(ex);
                SDKTrace.Fatal(convertException.Message, m_MFPLogInfo);
                throw convertException;
            }
        }

        /// <summary>
        /// 機器からコストセンターのリセットが行われた場合、機器にコストセンターのリセットを行います。
        /// </summary>
        /// <param name="inputData">IF.ReqResetCostCenter</param>
        /// <returns>IF.StausInfo</returns>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException">不正な操作が行われました。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidParameterException">引数に不正な値が入っています。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">引数にnullが渡されました。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryRegistryAccessDeniedException">レジストリへのアクセスに失敗しました。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryFileAccessDeniedException">ファイルへのアクセスに失敗しました。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryFileNotFoundException">該当するファイルまたはフォルダが存在しません。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidRegistryKeyException">レジストリが不正です。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryDeviceCommunicateException">機器との通信に失敗しました。</exception>
        public IF.StatusInfoNS.StatusInfo ResetCostCenter(IF.ReqResetCostCenterNS.ReqResetCostCenter inputData)
        {
            // ResetCostCenter repeats the guarded forwarding pattern, with ReqResetCostCenter as
            // the request type.
            SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            // The special address is rejected first, so the message about the special address
            // takes precedence over the other two checks.
            if (AddressInfo.IPAddress.Equals("_@_ANY_DEVICE_@_"))
            {
                SDKLibraryInvalidOperationException exceptionTemp = new SDKLibraryInvalidOperationException(CANNOT_BE_USE_METHOD_WHEN_ANY_DEVICE);
                SDKTrace.Fatal(exceptionTemp.Message, m_MFPLogInfo);
                throw exceptionTemp;
            }

            // Without a sequence manager there is nothing to forward to, so the call stops with an
            // invalid-operation error.
            if (m_SequenceManager == null)
            {
                SDKLibraryInvalidOperationException exceptionTemp = new SDKLibraryInvalidOperationException(INIT_DEVICE_COMMUNICATION_SETTING_NOT_CALL);
                SDKTrace.Fatal(exceptionTemp.Message, m_MFPLogInfo);
                throw exceptionTemp;
            }

            // Null input gives SDKLibraryArgumentNullException naming inputData.
            if (inputData == null)
            {
                SDKLibraryArgumentNullException exceptionTemp = new SDKLibraryArgumentNullException("inputData");
                SDKTrace.Fatal(exceptionTemp.Message, m_MFPLogInfo);
                throw exceptionTemp;
            }

            SDKTrace.Trace(inputData.XmlSerialize(), m_MFPLogInfo);

            try
            {
                // Only this call and the result trace run inside the try. The guard exceptions
                // above are thrown directly and never pass through the conversion in the catch.
                IF.StatusInfoNS.StatusInfo result = m_SequenceManager.ResetCostCenter(inputData);
                SDKTrace.Trace(result.XmlSerialize(), m_MFPLogInfo);
                return result;
            }
            catch (Exception ex)
            {
                // The converted exception is logged as fatal before it is rethrown, so the failure
                // appears in the log even if the caller swallows it.
                SDKLibraryException convertException = SDKLibraryExceptionHelper.GetSDKLibraryException(ex);
                SDKTrace.Fatal(convertException.Message, m_MFPLogInfo);
                throw convertException;
            }
        }

        /// <summary>
        /// 機器からログアウト要求が行われた場合、機器にログアウトを行います。(ユーザ認証対応機器のみサポート)
        /// </summary>
        /// <param name="inputData">IF.ReqUserLogout</param>
        /// <returns>IF.StausInfo</returns>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException">不正な操作が行われました。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidParameterException">引数に不正な値が入っています。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">引数にnullが渡されました。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryRegistryAccessDeniedException">レジストリへのアクセスに失敗しました。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryFileAccessDeniedException">ファイルへのアクセスに失敗しました。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryFileNotFoundException">該当するファイルまたはフォルダが存在しません。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidRegistryKeyException">レジストリが不正です。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryDeviceCommunicateException">機器との通信に失敗しました。</exception>
        public IF.StatusInfoNS.StatusInfo UserLogout(IF.ReqUserLogoutNS.ReqUserLogout inputData)
        {
            // UserLogout takes a ReqUserLogout request and follows the same order of checks as the
            // other request-taking commands.
            SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            // Requests cannot go through while the address is the fixed special string.
            if (AddressInfo.IPAddress.Equals("_@_ANY_DEVICE_@_"))
            {
                SDKLibraryInvalidOperationException exceptionTemp = new SDKLibraryInvalidOperationException(CANNOT_BE_USE_METHOD_WHEN_ANY_DEVICE);
                SDKTrace.Fatal(exceptionTemp.Message, m_MFPLogInfo);
                throw exceptionTemp;
            }

            // The sequence manager has to exist before any logout request can be forwarded.
            if (m_SequenceManager == null)
            {
                SDKLibraryInvalidOperationException exceptionTemp = new SDKLibraryInvalidOperationException(INIT_DEVICE_COMMUNICATION_SETTING_NOT_CALL);
                SDKTrace.Fatal(exceptionTemp.Message, m_MFPLogInfo);
                throw exceptionTemp;
            }

            // The request must be non-null because it is serialized for the trace and then passed
            // on.
            if (inputData == null)
            {
                SDKLibraryArgumentNullException exceptionTemp = new SDKLibraryArgumentNullException("inputData");
                SDKTrace.Fatal(exceptionTemp.Message, m_MFPLogInfo);
                throw exceptionTemp;
            }

            SDKTrace.Trace(inputData.XmlSerialize(), m_MFPLogInfo);

            try
            {
                // The logout request goes to UserLogout on the sequence manager, and the returned
                // StatusInfo is traced and handed back.
                IF.StatusInfoNS.StatusInfo result = m_SequenceManager.UserLogout(inputData);
                SDKTrace.Trace(result.XmlSerialize(), m_MFPLogInfo);
                return result;
            }
            catch (Exception ex)
            {
                // Failures are normalized through SDKLibraryExceptionHelper, in the same way as in
                // the other command methods.
                SDKLibraryException convertException = SDKLibraryExceptionHelper.GetSDKLibraryException(ex);
                SDKTrace.Fatal(convertException.Message, m_MFPLogInfo);
                throw convertException;
            }
        }

        /// <summary>
        /// 機器からログイン要求が行われた場合、機器にログインを行います。(ユーザ認証対応機器のみサポート)
        /// </summary>
        /// <returns>IF.StausInfo</returns>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException">不正な操作が行われました。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidParameterException">引数に不正な値が入っています。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">引数にnullが渡されました。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryRegistryAccessDeniedException">レジストリへのアクセスに失敗しました。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryFileAccessDeniedException">ファイルへのアクセスに失敗しました。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryFileNotFoundException">該当するファイルまたはフォルダが存在しません。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidRegistryKeyException">レジストリが不正です。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryDeviceCommunicateException">機器との通信に失敗しました。</exception>
        public IF.StatusInfoNS.StatusInfo Login()
        {
            // Login takes no request object, so its only precondition is an initialized sequence
            // manager. Unlike the request-taking commands, it has no special-address check.
            SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            // The only guard here is the check that the sequence manager has been set up.
            if (m_SequenceManager == null)
            {
                SDKLibraryInvalidOperationException exceptionTemp = new SDKLibraryInvalidOperationException(INIT_DEVICE_COMMUNICATION_SETTING_NOT_CALL);
                SDKTrace.Fatal(exceptionTemp.Message, m_MFPLogInfo);
                throw exceptionTemp;
            }

            try
            {
                // The sequence manager performs the login with no input from this side, and its
                // StatusInfo is traced before it is returned.
                IF.StatusInfoNS.StatusInfo result = m_SequenceManager.Login();
                SDKTrace.Trace(result.XmlSerialize(), m_MFPLogInfo);
                return result;
            }
            catch (Exception ex)
            {
                // Any exception from the login or from tracing its result is converted, logged as
                // fatal and rethrown.
                SDKLibraryException convertException = SDKLibraryExceptionHelper.GetSDKLibraryException(ex);
                SDKTrace.Fatal(convertException.Message, m_MFPLogInfo);
                throw convertException;
            }
        }

        /// <summary>
        /// 機器からログアウト要求が行われた場合、機器にログアウトを行います。(ユーザ認証非対応機器のみサポート)
        /// </summary>
        /// <returns>IF.StausInfo</returns>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException">不正な操作が行われました。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidParameterException">引数に不正な値が入っています。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">引数にnullが渡されました。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryRegistryAccessDeniedException">レジストリへのアクセスに失敗しました。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryFileAccessDeniedException">ファイルへのアクセスに失敗しました。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryFileNotFoundException">該当するファイルまたはフォルダが存在しません。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidRegistryKeyException">レジストリが不正です。</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryDeviceCommunicateException">機器との通信に失敗しました。</exception>
        public IF.StatusInfoNS.StatusInfo Logout()
        {
            // Logout mirrors Login: no arguments, no special-address check, and a single guard on
            // the sequence manager.
            SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            if (m_SequenceManager == null)
            {
                SDKLibraryInvalidOperationException exceptionTemp = new SDKLibraryInvalidOperationException(INIT_DEVICE_COMMUNICATION_SETTING_NOT_CALL);
                SDKTrace.Fatal(exceptionTemp.Message, m_MFPLogInfo);
                throw exceptionTemp;
            }

            try
            {
                // The parameterless Logout on the sequence manager produces the StatusInfo that is
                // returned here.
                IF.StatusInfoNS.StatusInfo result = m_SequenceManager.Logout();
                SDKTrace.Trace(result.XmlSerialize(), m_MFPLogInfo);
                return result;
            }
            catch (Exception ex)
            {
                // The converted SDKLibraryException replaces the original exception for the
                // caller.
                SDKLibraryException convertException = SDKLibraryExceptionHelper.GetSDKLibraryException(ex);
                SDKTrace.Fatal(convertException.Message, m_MFPLogInfo);
                throw convertException;
            }
        }

        /// <summary>
        /// GetDataイベントを実行します。
        /// </summary>
        /// <param name="e">GetDataイベント引数</param>
        protected virtual void OnEventGetData(object sender, GetDataEventArgs e)
        {
            // Handlers receive this object as their sender instead of the incoming sender
            // argument, and they share the same e, whose Response this method fills. Because the
            // method is virtual, a subclass can change how GetData is dispatched.
            SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            // The request is serialized before the try block, so a failure here is not turned into
            // a result object and escapes to whoever raised the event.
            SDKTrace.Trace(e.Request.XmlSerialize(), m_MFPLogInfo);

            try
            {
                // When no handler is registered, a fresh ResGetData carries a result built with
                // code "130". The return still passes through finally, so that substitute response
                // is traced.
                if (m_EventGetData == null)
                {
                    e.Response = new IF.ResGetDataNS.ResGetData();
                    e.Response.Result = GetNackResultByApplicationError("The event handler is not registered\\: GetData Event", "130");
                    SDKTrace.Fatal("The event handler is not registered\\: ", m_MFPLogInfo);
                    return;
                }
                //デリゲートメソッドを発火させる
                m_EventGetData(this, e);
                // A registered handler that leaves Response null gets a substitute ResGetData with
                // code "1". For example, a handler that only reads e.Request ends up here.
                if (e.Response == null)
                {
                    e.Response = new IF.ResGetDataNS.ResGetData();
                    e.Response.Result = GetNackResultByApplicationError("There was no response data from the application\\: GetData Event", "1");
                    SDKTrace.Fatal("There was no response data from the application\\: ", m_MFPLogInfo);
                    return;
                }
            }
            catch (Exception ex)
            {
                // An exception from a handler replaces any Response it had already set with a new
                // object carrying code "129". The exception message is logged, but the exception
                // itself is not passed on.
                e.Response = new IF.ResGetDataNS.ResGetData();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetData Event", "129");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
                return;
            }
            finally
            {
                // This trace runs after every path above, including each early return. On each of
                // those paths Response has just been assigned a new object, so there is always
                // something to serialize.
                SDKTrace.Trace(e.Response.XmlSerialize(), m_MFPLogInfo);
            }
        }

        /// <summary>
        /// Authenticateイベントを実行します。
        /// </summary>
        /// <param name="e">Authenticateイベント引数</param>
        protected virtual void OnEventAuthenticate(object sender, AuthenticateEventArgs e)
        {
            // Authentication requests are passed to m_EventAuthenticate using the same three
            // fallbacks as GetData: no handler, no response, or an exception.
            SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            // A failure while serializing e.Request here happens outside the try and is not
            // converted into a response.
            SDKTrace.Trace(e.Request.XmlSerialize(), m_MFPLogInfo);

            try
            {
                // Without a registered authenticate handler, the reply is a ResAuthenticate whose
                // result carries code "130".
                if (m_EventAuthenticate == null)
                {
                    e.Response = new IF.ResAuthenticateNS.ResAuthenticate();
                    e.Response.Result = GetNackResultByApplicationError("The event handler is not registered\\: Authenticate Event", "130");
                    SDKTrace.Fatal("The event handler is not registered\\: ", m_MFPLogInfo);
                    return;
                }
                //デリゲートメソッドを発火させる
                m_EventAuthenticate(this, e);
                // If several handlers are subscribed to the delegate, they all see the same e, so
                // the check here applies to whatever Response the last of them left.
                if (e.Response == null)
                {
                    e.Response = new IF.ResAuthenticateNS.ResAuthenticate();
                    e.Response.Result = GetNackResultByApplicationError("There was no response data from the application\\: Authenticate Event", "1");
                    SDKTrace.Fatal("There was no response data from the application\\: ", m_MFPLogInfo);
                    return;
                }
            }
            catch (Exception ex)
            {
                // A handler exception is answered with a fresh ResAuthenticate carrying code
                // "129", discarding any partial response.
                e.Response = new IF.ResAuthenticateNS.ResAuthenticate();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:Authenticate Event", "129");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
                return;
            }
            finally
            {
                // The final response is traced on every path, including the fallback paths that
                // return early.
                SDKTrace.Trace(e.Response.XmlSerialize(), m_MFPLogInfo);
            }
        }

        /// <summary>
        /// GetScreenイベントを実行します。
        /// </summary>
        /// <param name="e">GetScreenイベント引数</param>
        protected virtual void OnEventGetScreen(object sender, GetScreenEventArgs e)
        {
            // Screen requests go to m_EventGetScreen. Because the method is virtual, a subclass
            // can replace or extend this dispatch.
            SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            SDKTrace.Trace(e.Request.XmlSerialize(), m_MFPLogInfo);

            try
            {
                // Missing handler: the reply is a ResGetScreen with the code "130" result.
                if (m_EventGetScreen == null)
                {
                    e.Response = new IF.ResGetScreenNS.ResGetScreen();
                    e.Response.Result = GetNackResultByApplicationError("The event handler is not registered\\: GetScreen Event", "130");
                    SDKTrace.Fatal("The event handler is not registered\\: ", m_MFPLogInfo);
                    return;
                }
                //デリゲートメソッドを発火させる
                m_EventGetScreen(this, e);
                // A handler that returns without assigning Response is answered with code "1"
                // instead of a null response.
                if (e.Response == null)
                {
                    e.Response = new IF.ResGetScreenNS.ResGetScreen();
                    e.Response.Result = GetNackResultByApplicationError("There was no response data from the application\\: GetScreen Event", "1");
                    SDKTrace.Fatal("There was no response data from the application\\: ", m_MFPLogInfo);
                    return;
                }
            }
            catch (Exception ex)
            {
                // On any exception in the try, the response is rebuilt with code "129" and the
                // method returns normally after logging.
                e.Response = new IF.ResGetScreenNS.ResGetScreen();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetScreen Event", "129");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
                return;
            }
            finally
            {
                // Tracing happens in finally so that normal returns and fallback returns are
                // logged alike.
                SDKTrace.Trace(e.Response.XmlSerialize(), m_MFPLogInfo);
            }
        }

        /// <summary>
        /// GetControlDataイベントを実行します。
        /// </summary>
        /// <param name="e">GetControlDataイベント引数</param>
        protected virtual void OnEventGetControlData(object sender, GetControlDataEventArgs e)
        {
            // Control-data requests follow the same dispatch pattern, using m_EventGetControlData
            // and ResGetControlData.
            SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            SDKTrace.Trace(e.Request.XmlSerialize(), m_MFPLogInfo);

            try
            {
                // When no control-data handler is registered, a code "130" result is produced
                // instead of raising an error.
                if (m_EventGetControlData == null)
                {
                    e.Response = new IF.ResGetControlDataNS.ResGetControlData();
                    e.Response.Result = GetNackResultByApplicationError("The event handler is not registered\\: GetControlData Event", "130");
                    SDKTrace.Fatal("The event handler is not registered\\: ", m_MFPLogInfo);
                    return;
                }
                //デリゲートメソッドを発火させる
                m_EventGetControlData(this, e);
                // A null Response after the handlers run is replaced with a code "1" result, so
                // the caller never receives null from this path.
                if (e.Response == null)
                {
                    e.Response = new IF.ResGetControlDataNS.ResGetControlData();
                    e.Response.Result = GetNackResultByApplicationError("There was no response data from the application\\: GetControlData Event", "1");
                    SDKTrace.Fatal("There was no response data from the application\\: ", m_MFPLogInfo);
                    return;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the handler become a code "129" ResGetControlData, and only the
                // exception message reaches the log.
                e.Response = new IF.ResGetControlDataNS.ResGetControlData();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetControlData Event", "129");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
                return;
            }
            finally
            {
                // The response logged here is the final one, after any fallback has replaced it.
                SDKTrace.Trace(e.Response.XmlSerialize(), m_MFPLogInfo);
            }
        }

        /// <summary>
        /// ConfirmConnectイベントを実行します。
        /// </summary>
        /// <param name="e">ConfirmConnectイベント引数</param>
        protected virtual void OnEventConfirmConnect(object sender, ConfirmConnectEventArgs e)
        {
            // Connection-confirmation requests are passed to m_EventConfirmConnect, with the same
            // fallbacks as the other OnEvent methods.
            SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            SDKTrace.Trace(e.Request.XmlSerialize(), m_MFPLogInfo);

            try
            {
                // With no handler, the reply is a ResConfirmConnect carrying code "130".
                if (m_EventConfirmConnect == null)
                {
                    e.Response = new IF.ResConfirmConnectNS.ResConfirmConnect();
                    e.Response.Result = GetNackResultByApplicationError("The event handler is not registered\\: ConfirmConnect Event", "130");
                    SDKTrace.Fatal("The event handler is not registered\\: ", m_MFPLogInfo);
                    return;
                }
                //デリゲートメソッドを発火させる
                m_EventConfirmConnect(this, e);
                // If a handler runs but produces no ResConfirmConnect, code "1" is reported.
                if (e.Response == null)
                {
                    e.Response = new IF.ResConfirmConnectNS.ResConfirmConnect();
                    e.Response.Result = GetNackResultByApplicationError("There was no response data from the application\\: ConfirmConnect Event", "1");
                    SDKTrace.Fatal("There was no response data from the application\\: ", m_MFPLogInfo);
                    return;
                }
            }
            catch (Exception ex)
            {
                // A thrown exception is absorbed here and answered with code "129", so the raiser
                // of the event sees a response instead of an exception.
                e.Response = new IF.ResConfirmConnectNS.ResConfirmConnect();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:ConfirmConnect Event", "129");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
                return;
            }
            finally
            {
                // Runs after every return above, so the confirm-connect reply is traced once per
                // call.
                SDKTrace.Trace(e.Response.XmlSerialize(), m_MFPLogInfo);
            }
        }

        /// <summary>
        /// GetFunctionLimitationイベントを実行します。
        /// </summary>
        /// <param name="e">GetFunctionLimitationイベント引数</param>
        protected virtual void OnEventGetFunctionLimitation(object sender, GetFunctionLimitationEventArgs e)
        {
            // Function-limitation requests go to m_EventGetFunctionLimitation, and a response
            // object is put on e in every outcome handled below.
            SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            SDKTrace.Trace(e.Request.XmlSerialize(), m_MFPLogInfo);

            try
            {
                // An unregistered handler gives a ResGetFunctionLimitation with code "130".
                if (m_EventGetFunctionLimitation == null)
                {
                    e.Response = new IF.ResGetFunctionLimitationNS.ResGetFunctionLimitation();
                    e.Response.Result = GetNackResultByApplicationError("The event handler is not registered\\: GetFunctionLimitation Event", "130");
                    SDKTrace.Fatal("The event handler is not registered\\: ", m_MFPLogInfo);
                    return;
                }
                //デリゲートメソッドを発火させる
                m_EventGetFunctionLimitation(this, e);
                // A missing response from the application becomes a code "1" result.
                if (e.Response == null)
                {
                    e.Response = new IF.ResGetFunctionLimitationNS.ResGetFunctionLimitation();
                    e.Response.Result = GetNackResultByApplicationError("There was no response data from the application\\: GetFunctionLimitation Event", "1");
                    SDKTrace.Fatal("There was no response data from the application\\: ", m_MFPLogInfo);
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown by a handler after it set Response, leaves a
                // new code "129" response in place.
                e.Response = new IF.ResGetFunctionLimitationNS.ResGetFunctionLimitation();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetFunctionLimitation Event", "129");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
                return;
            }
            finally
            {
                // The XML trace of the response is written whichever branch produced it.
                SDKTrace.Trace(e.Response.XmlSerialize(), m_MFPLogInfo);
            }
        }
        //V5.2.0 Add start 
        /// <summary>
        /// GetCounterTicketイベントを実行します。
        /// </summary>
        /// <param name="e">GetCounterTicket イベント引数</param>
        protected virtual void OnEventGetCounterTicket(object sender, GetCounterTicketEventArgs e)
        {
            // Counter-ticket requests are dispatched through m_EventGetCounterTicket, in the same
            // way as the other OnEvent methods in this file.
            SDKTrace.Trace("Call " + MethodBase.GetCurrentMethod().Name + " Method", m_MFPLogInfo);

            // The request trace runs before the try, so its failures are not converted into a code
            // "129" response.
            SDKTrace.Trace(e.Request.XmlSerialize(), m_MFPLogInfo);

            try
            {
                // If nothing has subscribed, the reply carries code "130" in a new
                // ResGetCounterTicket.
                if (m_EventGetCounterTicket == null)
                {
                    e.Response = new IF.ResGetCounterTicketNS.ResGetCounterTicket();
                    e.Response.Result = GetNackResultByApplicationError("The event handler is not registered\\: GetCounterTicket Event", "130");
                    SDKTrace.Fatal("The event handler is not registered\\: ", m_MFPLogInfo);
                    return;
                }
                //デリゲートメソッドを発火させる
                m_EventGetCounterTicket(this, e);
                // A null Response after the handler runs is replaced with a code "1"
                // ResGetCounterTicket.
                if (e.Response == null)
                {
                    e.Response = new IF.ResGetCounterTicketNS.ResGetCounterTicket();
                    e.Response.Result = GetNackResultByApplicationError("There was no response data from the application\\: GetCounterTicket Event", "1");
                    SDKTrace.Fatal("There was no response data from the application\\: ", m_MFPLogInfo);
                    return;
                }
            }
            catch (Exception ex)
            {
                // Handler exceptions end here: the response is rebuilt with code "129" and the
                // message is logged as fatal.
                e.Response = new IF.ResGetCounterTicketNS.ResGetCounterTicket();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetCounterTicket Event", "129");
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
                return;
            }
            finally
            {
                // The finally block traces the counter-ticket response on the normal path and on
                // each fallback path.
                SDKTrace.Trace(e.Response.XmlSerialize(), m_MFPLogInfo);
            }
        }
        //V5.2.0 Add end 
    }
}
