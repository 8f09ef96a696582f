// Stand-in for DRADEVIO.OpenAPISDK.MessageReceiverLibrary: version MessageReceiverLibrary message data types (IF) the sequence layer converts to and from.
namespace DRADEVIO.OpenAPISDK.MessageReceiverLibrary { }
