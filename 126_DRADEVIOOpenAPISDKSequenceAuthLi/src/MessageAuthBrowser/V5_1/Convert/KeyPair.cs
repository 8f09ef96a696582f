/*
 * Holds two strings as a value-type pair, with the constructor setting Key1 and Key2 in argument
 * order.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Exceptions;
using System;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.MessageAuthBrowser.V5_1.Convert
{
    struct KeyPair
    {
     public string Key1 ;
        public string Key2 ;

        public KeyPair(string key1, string key2)
        {
            Key1 = key1;
            Key2 = key2;
        }
    }
}
