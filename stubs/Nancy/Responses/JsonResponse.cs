// Stand-in for Nancy: a model serialized to JSON.
using Nancy.Json;
using Newtonsoft.Json;

namespace Nancy.Responses
{
    public class JsonResponse : Response
    {
        public JsonResponse(object model, HttpStatusCode statusCode = HttpStatusCode.OK)
        {
            StatusCode = statusCode;
            ContentType = "application/json; charset=utf-8";
            Contents = StringContents(JsonConvert.SerializeObject(model, JsonSettings.SerializerSettings));
        }
    }
}
