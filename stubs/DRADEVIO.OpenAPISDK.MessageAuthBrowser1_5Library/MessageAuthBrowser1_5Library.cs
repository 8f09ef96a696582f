// Stand-in for DRADEVIO.OpenAPISDK.MessageAuthBrowser1_5Library: version MessageAuthBrowser1_5Library message data types (IF) the sequence layer converts to and from.
