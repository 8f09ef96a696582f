// Stand-in for Nancy: a route result whose form (view or JSON) is picked from the Accept header.
namespace Nancy.Responses.Negotiation
{
    public class Negotiator
    {
        public Negotiator(NancyContext context)
        {
            Context = context;
        }

        public NancyContext Context { get; }

        public string ViewName { get; set; }

        public object Model { get; set; }

        public HttpStatusCode StatusCode { get; set; } = HttpStatusCode.OK;
    }
}
