using Autofac;

namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	/// <summary>
	/// A web endpoint the service hosts itself; it resolves its handlers from the given scope.
	/// </summary>
	public interface ISelfHostedWebApp
	{
		void SetDependencyResolver(ILifetimeScope scope);

		void Start();

		void Stop();
	}
}
