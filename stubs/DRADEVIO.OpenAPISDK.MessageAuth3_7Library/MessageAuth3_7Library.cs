// Stand-in for DRADEVIO.OpenAPISDK.MessageAuth3_7Library: version MessageAuth3_7Library message data types (IF) the sequence layer converts to and from.
