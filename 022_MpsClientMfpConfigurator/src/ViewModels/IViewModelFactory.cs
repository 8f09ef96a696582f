namespace Mps.Client.Mfp.Configurator.ViewModels;

public interface IViewModelFactory
{
    T Create<T>() where T : class;
}
