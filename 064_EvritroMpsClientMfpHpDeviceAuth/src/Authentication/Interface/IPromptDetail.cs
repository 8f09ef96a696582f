using System;
using System.Diagnostics;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using OXPd.Service.AuthenticationAgent;

namespace Evritro.MpsClientMfpHpDeviceAuth.Authentication.Interface
{
    public interface IPromptDetail
    {
        PrePromptResult ProcessPrePrompt(string authenticationContextId, string languageCode, ISession session, string serverContextId);

        PrePromptResult CreateContinuedPrePromptResult(string serverContextId, string assetIdString, string methodName, out bool isUnlocked);

        PrePromptResult CreateFailedPrePromptResult(string serverContextId, string assetIdString, string methodName, string errorMessage, Exception exception = null);

        GetPostPromptResult ConstructPostPromptResult(ISession session);

        void MetricTrack(GetPostPromptResult getPostPromptResult, Stopwatch watch);
    }
}
