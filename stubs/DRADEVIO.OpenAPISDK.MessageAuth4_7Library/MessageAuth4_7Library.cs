// Stand-in for DRADEVIO.OpenAPISDK.MessageAuth4_7Library: version MessageAuth4_7Library message data types (IF) the sequence layer converts to and from.
