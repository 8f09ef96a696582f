namespace Mps.Client.Mfp.Configurator.Services
{
    public interface IProcessRunner
    {
        /// <summary>Runs the program, waits for it to end and returns what it wrote to standard output.</summary>
        string Run(string fileName, string arguments);
    }
}
