using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Evritro.FeatureFlags.Models;
using Microsoft.Kiota.Abstractions;
using OpenFeature;
using OpenFeature.Constant;
using OpenFeature.Model;

namespace Evritro.FeatureFlags
{
    /// <summary>
    /// Feature provider that asks the feature-flag service for each evaluation. A flag the service
    /// does not know, an unreachable service or a value of the wrong type resolves to the default.
    /// </summary>
    public class Provider : FeatureProvider
    {
        private readonly FeatureFlagsServiceClient _client;
        private readonly Metadata _metadata = new Metadata("Evritro.FeatureFlags.Provider");

        public Provider(FeatureFlagsServiceClient client)
        {
            _client = client ?? throw new ArgumentNullException(nameof(client));
        }

        public override Metadata GetMetadata() => _metadata;

        public override Task<ResolutionDetails<bool>> ResolveBooleanValue(string flagKey, bool defaultValue, EvaluationContext context = null)
            => Resolve(flagKey, defaultValue, context, (string s, out bool v) => bool.TryParse(s, out v));

        public override Task<ResolutionDetails<string>> ResolveStringValue(string flagKey, string defaultValue, EvaluationContext context = null)
            => Resolve(flagKey, defaultValue, context, (string s, out string v) => { v = s; return s != null; });

        public override Task<ResolutionDetails<int>> ResolveIntegerValue(string flagKey, int defaultValue, EvaluationContext context = null)
            => Resolve(flagKey, defaultValue, context, (string s, out int v) => int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out v));

        public override Task<ResolutionDetails<double>> ResolveDoubleValue(string flagKey, double defaultValue, EvaluationContext context = null)
            => Resolve(flagKey, defaultValue, context, (string s, out double v) => double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v));

        public override Task<ResolutionDetails<Value>> ResolveStructureValue(string flagKey, Value defaultValue, EvaluationContext context = null)
            => Resolve(flagKey, defaultValue, context, (string s, out Value v) => { v = s == null ? null : new Value(s); return s != null; });

        private delegate bool Parser<T>(string text, out T value);

        private async Task<ResolutionDetails<T>> Resolve<T>(string flagKey, T defaultValue, EvaluationContext context, Parser<T> parse)
        {
            FlagEvaluation evaluation;
            try
            {
                evaluation = await _client.Flags[flagKey].Evaluate.PostAsync(ToRequest(context)).ConfigureAwait(false);
            }
            catch (ApiException e) when (e.ResponseStatusCode == 404)
            {
                return new ResolutionDetails<T>(flagKey, defaultValue, ErrorType.FlagNotFound, Reason.Error, errorMessage: e.Message);
            }
            catch (Exception e)
            {
                return new ResolutionDetails<T>(flagKey, defaultValue, ErrorType.General, Reason.Error, errorMessage: e.Message);
            }

            if (evaluation == null || !parse(evaluation.Value, out var value))
            {
                return new ResolutionDetails<T>(flagKey, defaultValue, ErrorType.TypeMismatch, Reason.Error, errorMessage: $"Flag '{flagKey}' has no value of type {typeof(T).Name}.");
            }

            return new ResolutionDetails<T>(flagKey, value, ErrorType.None, evaluation.Reason ?? Reason.TargetingMatch, evaluation.Variant);
        }

        private static FlagEvaluationRequest ToRequest(EvaluationContext context)
        {
            var attributes = new Dictionary<string, object>();
            if (context != null)
            {
                foreach (var item in context.AsDictionary())
                {
                    attributes[item.Key] = item.Value?.AsObject;
                }
            }

            return new FlagEvaluationRequest { TargetingKey = context?.TargetingKey, Context = attributes };
        }
    }
}
