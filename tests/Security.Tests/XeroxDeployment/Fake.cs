using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Security.Tests.XeroxDeployment
{
    /// <summary>
    /// An interface whose calls go to one function (method, arguments → result); arguments may be
    /// set for out parameters. Calls it leaves unanswered return the default value.
    /// </summary>
    internal sealed class Fake<T> : RealProxy where T : class
    {
        private readonly Func<MethodInfo, object[], object> _behaviour;

        private Fake(Func<MethodInfo, object[], object> behaviour) : base(typeof(T))
        {
            _behaviour = behaviour;
        }

        public static T Create(Func<MethodInfo, object[], object> behaviour = null) =>
            (T)new Fake<T>(behaviour ?? ((m, a) => null)).GetTransparentProxy();

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            var method = (MethodInfo)call.MethodBase;
            var args = call.Args.ToArray();
            try
            {
                var result = _behaviour(method, args);
                if (result == null && method.ReturnType.IsValueType && method.ReturnType != typeof(void))
                    result = Activator.CreateInstance(method.ReturnType);
                foreach (var p in method.GetParameters().Where(p => p.IsOut && args[p.Position] == null && p.ParameterType.GetElementType().IsValueType))
                    args[p.Position] = Activator.CreateInstance(p.ParameterType.GetElementType());
                return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
            }
            catch (Exception ex)
            {
                return new ReturnMessage(ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex, call);
            }
        }
    }
}
