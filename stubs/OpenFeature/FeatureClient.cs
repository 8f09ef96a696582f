// Stand-in for OpenFeature: the client that evaluates flags through its provider and falls back to the caller's default on any error.
using System;
using System.Threading.Tasks;
using OpenFeature.Constant;
using OpenFeature.Model;

namespace OpenFeature
{
    public interface IFeatureClient
    {
        EvaluationContext GetContext();

        void SetContext(EvaluationContext context);

        Task<bool> GetBooleanValue(string flagKey, bool defaultValue, EvaluationContext context = null);

        Task<string> GetStringValue(string flagKey, string defaultValue, EvaluationContext context = null);

        Task<int> GetIntegerValue(string flagKey, int defaultValue, EvaluationContext context = null);

        Task<double> GetDoubleValue(string flagKey, double defaultValue, EvaluationContext context = null);
    }

    public class FeatureClient : IFeatureClient
    {
        private readonly FeatureProvider _provider;
        private EvaluationContext _context = EvaluationContext.Empty;

        public FeatureClient(FeatureProvider provider)
        {
            _provider = provider ?? throw new ArgumentNullException(nameof(provider));
        }

        public Metadata GetMetadata() => _provider.GetMetadata();

        public EvaluationContext GetContext() => _context;

        public void SetContext(EvaluationContext context) => _context = context ?? EvaluationContext.Empty;

        public Task<bool> GetBooleanValue(string flagKey, bool defaultValue, EvaluationContext context = null)
            => Evaluate(_provider.ResolveBooleanValue, flagKey, defaultValue, context);

        public Task<string> GetStringValue(string flagKey, string defaultValue, EvaluationContext context = null)
            => Evaluate(_provider.ResolveStringValue, flagKey, defaultValue, context);

        public Task<int> GetIntegerValue(string flagKey, int defaultValue, EvaluationContext context = null)
            => Evaluate(_provider.ResolveIntegerValue, flagKey, defaultValue, context);

        public Task<double> GetDoubleValue(string flagKey, double defaultValue, EvaluationContext context = null)
            => Evaluate(_provider.ResolveDoubleValue, flagKey, defaultValue, context);

        private async Task<T> Evaluate<T>(Func<string, T, EvaluationContext, Task<ResolutionDetails<T>>> resolve,
            string flagKey, T defaultValue, EvaluationContext context)
        {
            try
            {
                var details = await resolve(flagKey, defaultValue, _context.Merge(context)).ConfigureAwait(false);
                if (details == null || details.ErrorType != ErrorType.None)
                {
                    return defaultValue;
                }

                return details.Value;
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }
    }
}
