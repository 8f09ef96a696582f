// Stand-in for DRADEVIO.OpenAPISDK.MessageAuth4_13Library: version MessageAuth4_13Library message data types (IF) the sequence layer converts to and from.
