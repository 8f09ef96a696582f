// Stand-in for DRADEVIO.OpenAPISDK.MessageAuthBrowser1_1Library: version MessageAuthBrowser1_1Library message data types (IF) the sequence layer converts to and from.
