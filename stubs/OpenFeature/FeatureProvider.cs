// Stand-in for OpenFeature: the provider contract a flag source implements.
using System.Threading.Tasks;
using OpenFeature.Model;

namespace OpenFeature
{
    public abstract class FeatureProvider
    {
        public abstract Metadata GetMetadata();

        public abstract Task<ResolutionDetails<bool>> ResolveBooleanValue(string flagKey, bool defaultValue, EvaluationContext context = null);

        public abstract Task<ResolutionDetails<string>> ResolveStringValue(string flagKey, string defaultValue, EvaluationContext context = null);

        public abstract Task<ResolutionDetails<int>> ResolveIntegerValue(string flagKey, int defaultValue, EvaluationContext context = null);

        public abstract Task<ResolutionDetails<double>> ResolveDoubleValue(string flagKey, double defaultValue, EvaluationContext context = null);

        public abstract Task<ResolutionDetails<Value>> ResolveStructureValue(string flagKey, Value defaultValue, EvaluationContext context = null);
    }
}
