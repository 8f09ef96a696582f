using System;
using System.Collections.Generic;
using Microsoft.Kiota.Abstractions.Serialization;

namespace Evritro.FeatureFlags.Models
{
    public class FlagEvaluationRequest : IParsable
    {
        public string TargetingKey { get; set; }

        public IDictionary<string, object> Context { get; set; }

        public IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            return new Dictionary<string, Action<IParseNode>>
            {
                { "targetingKey", n => TargetingKey = n.GetStringValue() },
            };
        }

        public void Serialize(ISerializationWriter writer)
        {
            writer.WriteStringValue("targetingKey", TargetingKey);
            if (Context != null) writer.WriteObjectValue("context", new ContextAttributes(Context));
        }

        private sealed class ContextAttributes : IParsable
        {
            private readonly IDictionary<string, object> _values;

            public ContextAttributes(IDictionary<string, object> values) => _values = values;

            public IDictionary<string, Action<IParseNode>> GetFieldDeserializers() => new Dictionary<string, Action<IParseNode>>();

            public void Serialize(ISerializationWriter writer) => writer.WriteAdditionalData(_values);
        }
    }

    public class FlagEvaluation : IParsable
    {
        /// <summary>
        /// The flag's value as text; the caller converts it to the type it asked for.
        /// </summary>
        public string Value { get; set; }

        public string Variant { get; set; }

        public string Reason { get; set; }

        public static FlagEvaluation CreateFromDiscriminatorValue(IParseNode parseNode) => new FlagEvaluation();

        public IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            return new Dictionary<string, Action<IParseNode>>
            {
                { "value", n => Value = n.GetStringValue() },
                { "variant", n => Variant = n.GetStringValue() },
                { "reason", n => Reason = n.GetStringValue() },
            };
        }

        public void Serialize(ISerializationWriter writer)
        {
            writer.WriteStringValue("value", Value);
            writer.WriteStringValue("variant", Variant);
            writer.WriteStringValue("reason", Reason);
        }
    }
}
