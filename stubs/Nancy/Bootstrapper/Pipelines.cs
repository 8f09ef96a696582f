// Stand-in for Nancy: hooks run on every request (after the route answered) and start-up tasks.
using System;
using System.Collections.Generic;

namespace Nancy.Bootstrapper
{
    public interface IPipelines
    {
        AfterPipeline AfterRequest { get; }
    }

    public class Pipelines : IPipelines
    {
        public AfterPipeline AfterRequest { get; } = new AfterPipeline();
    }

    public class AfterPipeline
    {
        private readonly List<Action<NancyContext>> _items = new List<Action<NancyContext>>();

        public void AddItemToEndOfPipeline(Action<NancyContext> item)
        {
            _items.Add(item);
        }

        public void Invoke(NancyContext context)
        {
            foreach (var item in _items)
            {
                item(context);
            }
        }
    }

    public interface IApplicationStartup
    {
        void Initialize(IPipelines pipelines);
    }
}
