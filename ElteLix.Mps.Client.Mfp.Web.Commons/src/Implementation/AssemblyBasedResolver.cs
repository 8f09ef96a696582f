using System;
using System.Collections.Generic;
using System.Reflection;
using System.Web.Http.Dispatcher;

namespace ElteLix.Mps.Client.Mfp.Web.Commons.Implementation
{
    /// <summary>
    /// Limits Web API's controller discovery to the assembly of the given type, so each
    /// self-hosted app serves only its own controllers.
    /// </summary>
    public class AssemblyBasedResolver : IAssembliesResolver
    {
        private readonly Assembly _assembly;

        public AssemblyBasedResolver(Type typeInAssembly)
        {
            _assembly = typeInAssembly.Assembly;
        }

        public ICollection<Assembly> GetAssemblies()
        {
            return new List<Assembly> { _assembly };
        }
    }
}
