namespace Evritro.Rest.Serialization
{
    /// <summary>
    /// Stands for "no request body".
    /// </summary>
    public class NullRequest
    {
    }

    /// <summary>
    /// Stands for "no response body of interest".
    /// </summary>
    public class NullResponse
    {
    }
}
