// Stand-in for the CRM host: hands the calls on a service interface to the same-named public members
// of a plain host object; a member the host does not have throws NotSupportedException.
namespace GardatraHost
{
    using System;
    using System.Reflection;
    using System.Runtime.Remoting.Messaging;
    using System.Runtime.Remoting.Proxies;

    internal class HostService : RealProxy
    {
        private readonly object _target;

        private HostService(Type serviceType, object target) : base(serviceType)
        {
            _target = target;
        }

        public static T Create<T>(object target) => (T)Create(typeof(T), target);

        public static object Create(Type serviceType, object target) => new HostService(serviceType, target).GetTransparentProxy();

        public override IMessage Invoke(IMessage message)
        {
            var call = (IMethodCallMessage)message;
            MethodInfo method = _target.GetType().GetMethod(call.MethodName, (Type[])call.MethodSignature);
            if (method != null && method.IsGenericMethodDefinition)
            {
                method = method.MakeGenericMethod(call.MethodBase.GetGenericArguments());
            }
            if (method == null)
            {
                return new ReturnMessage(new NotSupportedException("Der Host-Stand-in kennt " + call.MethodBase.DeclaringType?.Name + "." + call.MethodName + " nicht."), call);
            }

            try
            {
                // ref and out values come back in the arguments.
                object[] args = call.Args;
                object result = method.Invoke(_target, args);
                return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException e)
            {
                return new ReturnMessage(e.InnerException, call);
            }
        }
    }
}
