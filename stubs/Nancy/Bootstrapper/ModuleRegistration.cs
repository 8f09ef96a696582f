// Stand-in for Nancy: one module type the bootstrapper knows.
using System;

namespace Nancy.Bootstrapper
{
    public class ModuleRegistration
    {
        public ModuleRegistration(Type moduleType)
        {
            ModuleType = moduleType;
        }

        public Type ModuleType { get; }
    }
}
