/*
 * Queue settings; CardEventSqsQueue reads only AwsRegion and SqsQueueName from them.
 */
namespace Mps.Client.Mfp.MessageQueue.Interfaces
{
    public interface ICardListenerEnvironment
    {
        string AwsEnvironmentName { get; set; }
        string AwsEnvironmentType { get; set; }
        string AwsRegion { get; set; }
        string SqsQueueName { get; set; }
        string SqsServiceName { get; set; }
    }
}
