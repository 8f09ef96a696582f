// Stand-in for DRADEVIO.OpenAPISDK.MessageAuthBrowser3_7Library: version MessageAuthBrowser3_7Library message data types (IF) the sequence layer converts to and from.
