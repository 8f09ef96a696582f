/*
 * Resolves view models by type from the injected service provider, so any requested type must be
 * registered or GetRequiredService throws.
 */
using Microsoft.Extensions.DependencyInjection;
using System;

namespace Mps.Client.Mfp.Configurator.ViewModels;

public sealed class ViewModelFactory : IViewModelFactory
{
    private readonly IServiceProvider _serviceProvider;

    public ViewModelFactory(IServiceProvider serviceProvider)
    {
        _serviceProvider = serviceProvider ?? throw new ArgumentNullException(nameof(serviceProvider));
    }

    public T Create<T>() where T : class
    {
        return _serviceProvider.GetRequiredService<T>();
    }
}
