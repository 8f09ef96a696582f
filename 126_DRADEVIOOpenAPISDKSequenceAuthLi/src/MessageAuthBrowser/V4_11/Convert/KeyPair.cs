/*
 * Pairs two strings, Key1 and Key2, as public fields that the constructor sets together and
 * callers can change afterwards.
 */
using System;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V4_11.Convert
{
    internal struct KeyPair
    {
        public string Key1;
        public string Key2;

        public KeyPair(string key1, string key2)
        {
            Key1 = key1;
            Key2 = key2;
        }
    }
}
