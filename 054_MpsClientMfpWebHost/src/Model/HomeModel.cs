/*
 * Page model that pairs static strings, theme CSS, images and script addresses with one
 * ClientState. SerializedClientState turns that ClientState into JSON with Newtonsoft on every
 * read, so it shows whatever values were set before it is read.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Mps.Client.Mfp.WebHost.Model
{
    public class HomeModel
    {
        public Dictionary<string, object> StaticStrings { get; set; }
        public string ThemeCss { get; set; }
        public Dictionary<string, object> ImageSourceValues { get; set; }
        public string ImageSourceLogo { get; set; }
        public Uri ScriptAddress { get; set; }
        public string SignalRScriptInclude { get; set; }
        public string CacheInvalidatorQueryString { get; set; }

        public string SerializedClientState => JsonConvert.SerializeObject(ClientState);

        public ClientState ClientState { get; } = new ClientState();
    }
}
