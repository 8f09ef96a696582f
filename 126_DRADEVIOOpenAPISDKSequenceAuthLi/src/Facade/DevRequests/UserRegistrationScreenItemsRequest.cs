using System;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;
using RequestControlList = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS.ControlList;
using RequestControl = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ControlNS.Control;
using RequestData = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetDataNS.ReqGetData;
using ResponseControlList = DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetDataNS.ControlList;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// Represents the UserRegistrationScreenItemsRequest element.
    /// (UserRegistrationScreenItemsRequest 要素を表現します。)
    /// </summary>
    public class UserRegistrationScreenItemsRequest : PanelScreenDataRequest
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of UserRegistrationScreenItemsRequest class.
        /// (UserRegistrationScreenItemsRequest クラスの新しいインスタンスを初期化します。)
        /// </summary>
        /// <param name="request">The request message.(要求メッセージ)</param>
        /// <exception cref="ArgumentNullException">request is null. (request パラメータが null です。)</exception>
        public UserRegistrationScreenItemsRequest(RequestData request) : base(request)
        {
            // Parse runs after the base constructor, so on top of the base handling this only
            // repeats the null check.
            this.Parse(request);
        }

        #endregion

        #region Method

        /// <summary>
        /// Converts a value to the RequestData element.
        /// (値を RequestData 要素に変換します。)
        /// </summary>
        /// <returns>
        /// The RequestData element.
        /// (RequestData 要素)
        /// </returns>
        public override RequestData ToReqGetData()
        {
            // This type adds no fields of its own, so the base conversion is returned unchanged.
            RequestData sourceObject = base.ToReqGetData();

            return sourceObject;
        }

        /// <summary>
        /// Parses the RequestData element.
        /// (RequestData 要素を解析します。)
        /// </summary>
        /// <param name="source">The RequestData element. (RequestData 要素)</param>
        /// <exception cref="ArgumentNullException">source is null. (source パラメータが null です。)</exception>
        public override void Parse(RequestData source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // The null check comes before the base call, so a null source throws here with this
            // method's parameter name.
            base.Parse(source);
        }

        #endregion
    }
}
