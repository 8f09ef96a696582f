/*
 * Translates an authentication exchange between the message library types and the SDK interface
 * types, in both directions. ToReqSdkIF builds a ReqAuthenticate from a DevReqExtAuthenticate, and
 * ToResMessage builds a DevResExtAuthenticate from a ResAuthenticate. Each method fills a
 * name-pair table, creates an empty output and hands both objects to CopyValue.CopyTo. The two
 * methods share no state, and neither has to be called before the other.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_9.Convert
{
    internal class EventAuthenticateParameter
    {
        /// <summary>
        /// The private constructor blocks instantiation, so only the static conversions are used.
        /// </summary>
        private EventAuthenticateParameter() { }

        public static IF.ReqAuthenticateNS.ReqAuthenticate ToReqSdkIF(MessageAuthBrowser4_9Library.IF.DevReqExtAuthenticateNS.DevReqExtAuthenticate input)
        {
            // Twelve members map one to one by identical names, including theSignedForm,
            // AnyParameterList, ExtUserAttributeInfo and AuthParameterList; a member that has no
            // row here is not named to CopyTo.
            string[,] pairs = 
            {
                {"DevReqExtAuthenticate.Session","ReqAuthenticate.Session"},
                {"DevReqExtAuthenticate.ApplicationRegistration","ReqAuthenticate.ApplicationRegistration"},
                {"DevReqExtAuthenticate.DeviceInformation","ReqAuthenticate.DeviceInformation"},
                {"DevReqExtAuthenticate.Langcode","ReqAuthenticate.Langcode"},
                {"DevReqExtAuthenticate.CustomAuthValue","ReqAuthenticate.CustomAuthValue"},
                {"DevReqExtAuthenticate.CustomValue","ReqAuthenticate.CustomValue"},
                {"DevReqExtAuthenticate.AuthenticationDevice","ReqAuthenticate.AuthenticationDevice"},
                {"DevReqExtAuthenticate.FileName","ReqAuthenticate.FileName"},
                {"DevReqExtAuthenticate.theSignedForm","ReqAuthenticate.theSignedForm"},
                {"DevReqExtAuthenticate.AnyParameterList","ReqAuthenticate.AnyParameterList"},
                {"DevReqExtAuthenticate.ExtUserAttributeInfo","ReqAuthenticate.ExtUserAttributeInfo"},
                {"DevReqExtAuthenticate.AuthParameterList","ReqAuthenticate.AuthParameterList"},
            };

            var output = new IF.ReqAuthenticateNS.ReqAuthenticate();

            CopyValue cp = new CopyValue();
            // False matches this table's layout, where the left column names the input type
            // DevReqExtAuthenticate.
            cp.CopyTo(false, pairs, input, output);

            return output;
        }

        public static MessageAuthBrowser4_9Library.IF.DevResExtAuthenticateNS.DevResExtAuthenticate ToResMessage(IF.ResAuthenticateNS.ResAuthenticate input)
        {
            // The columns are reversed compared with the request table: the left names the output
            // DevResExtAuthenticate and the right names the input ResAuthenticate. Nine members
            // are paired by the same name.
            string[,] pairs = 
            {
                {"DevResExtAuthenticate.Result","ResAuthenticate.Result"},
                {"DevResExtAuthenticate.AuthenticationState","ResAuthenticate.AuthenticationState"},
                {"DevResExtAuthenticate.User","ResAuthenticate.User"},
                {"DevResExtAuthenticate.Track","ResAuthenticate.Track"},
                {"DevResExtAuthenticate.UserInformation","ResAuthenticate.UserInformation"},
                {"DevResExtAuthenticate.AnyParameterList","ResAuthenticate.AnyParameterList"},
                {"DevResExtAuthenticate.AuthParameterList","ResAuthenticate.AuthParameterList"},
                {"DevResExtAuthenticate.UserDataInfo","ResAuthenticate.UserDataInfo"},
                {"DevResExtAuthenticate.UserAuthority","ResAuthenticate.UserAuthority"},
            };

            var output = new MessageAuthBrowser4_9Library.IF.DevResExtAuthenticateNS.DevResExtAuthenticate();

            CopyValue cp = new CopyValue();
            // True goes with this output-first layout, whereas the request conversion above passes
            // false for its input-first table.
            cp.CopyTo(true, pairs, input, output);

            return output;
        }
    }
}
