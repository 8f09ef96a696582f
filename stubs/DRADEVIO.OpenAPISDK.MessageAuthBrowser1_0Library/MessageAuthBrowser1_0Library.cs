// Stand-in for DRADEVIO.OpenAPISDK.MessageAuthBrowser1_0Library: version MessageAuthBrowser1_0Library message data types (IF) the sequence layer converts to and from.
