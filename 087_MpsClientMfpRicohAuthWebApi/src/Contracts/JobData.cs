/*
 * Wraps one job record with string id, date and subscription fields and an untyped object payload
 * that callers must cast to use.
 */
namespace Mps.Client.Mfp.Ricoh.Auth.WebApi.Contracts
{
    /// <summary>
    ///     Job data model class
    /// </summary>
    public class JobData
    {
        public string id { get; set; }
        public object data { get; set; }
        public string date { get; set; }
        public string subscriptionId { get; set; }
    }
}
