using OpenFeature.Model;

namespace Evritro.FeatureFlags
{
    /// <summary>
    /// Context attributes the feature-flag service targets on.
    /// </summary>
    public static class EvaluationContextBuilderExtensions
    {
        public const string KindKey = "kind";
        public const string OrganizationKind = "organization";

        public static EvaluationContextBuilder WithKindOrganization(this EvaluationContextBuilder builder)
        {
            return builder.Set(KindKey, OrganizationKind);
        }

        public static EvaluationContextBuilder WithTargetingKey(this EvaluationContextBuilder builder, string targetingKey)
        {
            return builder.SetTargetingKey(targetingKey);
        }
    }
}
