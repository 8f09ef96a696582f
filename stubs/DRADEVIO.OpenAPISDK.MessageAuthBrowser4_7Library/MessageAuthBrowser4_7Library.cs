// Stand-in for DRADEVIO.OpenAPISDK.MessageAuthBrowser4_7Library: version MessageAuthBrowser4_7Library message data types (IF) the sequence layer converts to and from.
