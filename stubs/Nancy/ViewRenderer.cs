// Stand-in for Nancy: View["name"] / View["name", model] in a module.
using Nancy.Responses.Negotiation;

namespace Nancy
{
    public class ViewRenderer
    {
        private readonly INancyModule _module;

        public ViewRenderer(INancyModule module)
        {
            _module = module;
        }

        public Negotiator this[string viewName] => this[viewName, null];

        public Negotiator this[string viewName, object model] => new Negotiator(_module.Context) { ViewName = viewName, Model = model };
    }
}
