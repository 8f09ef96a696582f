/*
 * Exposes the AWS environment name, type and region and an SQS queue name as read-only strings.
 */
namespace Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces
{
    public interface IAwsEnvironment
    {
        string AwsEnvironmentName { get; }

        string AwsEnvironmentType { get; }

        string AwsRegion { get; }

        string SqsQueueName { get; }
    }
}
