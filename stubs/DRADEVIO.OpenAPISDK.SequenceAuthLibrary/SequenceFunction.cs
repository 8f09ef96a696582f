// Stand-in for DRADEVIO.OpenAPISDK.SequenceAuthLibrary: authentication sequence layer pieces the part lacks (IF data types, converters' helpers, bases).
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.SequenceFunction.Function.getUserInfo.V1_0.Convert { }
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.SequenceFunction.Function.getUserInfo.V1_0 { }
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.SequenceFunction.Function.getUserInfo.V1_1 { }
