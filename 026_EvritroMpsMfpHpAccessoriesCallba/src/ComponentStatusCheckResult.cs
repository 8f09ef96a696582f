namespace Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces
{
    using System.Collections.Generic;

    /// <summary>
    /// Health of one component; Error is only meaningful when Status is Error.
    /// </summary>
    public class ComponentStatus
    {
        /// <summary>
        /// Gets or sets the name of the component.
        /// </summary>
        /// <value>The name of the component.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the version of the component.
        /// </summary>
        /// <value>The version of the component.</value>
        public string Version { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        public Status Status { get; set; }

        /// <summary>
        /// Gets or sets the error.
        /// </summary>
        /// <value>The error.</value>
        public string Error { get; set; }
    }

    /// <summary>
    /// Health check result: the service's own status plus one entry per dependency it relies on.
    /// </summary>
    public class StatusCheckResponse
    {
        /// <summary>
        /// Gets or sets the service.
        /// </summary>
        /// <value>The service.</value>
        public ComponentStatus Service { get; set; }

        /// <summary>
        /// Gets or sets the dependencies.
        /// </summary>
        /// <value>The dependencies.</value>
        public List<ComponentStatus> Dependencies { get; set; }
    }
}
