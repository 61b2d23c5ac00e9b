// Stand-in for the platform's application server: one transparent proxy serves every service
// contract, records each call and answers it through Answer, or with the return type's empty value.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace PlatformStubs
{
    /// <summary>One call that a service got: the contract interface, the method name and the arguments.</summary>
    public class ServiceCall
    {
        public Type Service { get; set; }
        public string Method { get; set; }
        public object[] Args { get; set; }
    }

    public static class AppServer
    {
        /// <summary>Every call the services got, oldest first.</summary>
        public static List<ServiceCall> Calls { get; } = new List<ServiceCall>();

        /// <summary>The services opened and not yet closed.</summary>
        public static List<object> OpenServices { get; } = new List<object>();

        /// <summary>Stands for the application server's data; null answers each call with the empty value of its return type.</summary>
        public static Func<ServiceCall, object> Answer { get; set; }

        /// <summary>Forgets the calls, the open services and the answer.</summary>
        public static void Reset()
        {
            Calls.Clear();
            OpenServices.Clear();
            Answer = null;
        }

        public static T Open<T>()
        {
            object service = new ServiceProxy(typeof(T)).GetTransparentProxy();
            OpenServices.Add(service);
            return (T)service;
        }

        public static void Close(object service)
        {
            if (service == null)
            {
                return;
            }
            ((ServiceProxy)System.Runtime.Remoting.RemotingServices.GetRealProxy(service)).Closed = true;
            OpenServices.RemoveAll(open => ReferenceEquals(open, service));
        }

        internal static object EmptyValue(Type type)
        {
            if (type == typeof(void))
            {
                return null;
            }
            if (type.IsValueType)
            {
                return Activator.CreateInstance(type);
            }
            if (!type.IsAbstract && !type.IsInterface && type.GetConstructor(Type.EmptyTypes) != null)
            {
                return Activator.CreateInstance(type);
            }
            return null;
        }

        private class ServiceProxy : RealProxy
        {
            private readonly Type contract;

            internal bool Closed;

            internal ServiceProxy(Type contract) : base(contract)
            {
                this.contract = contract;
            }

            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage message = (IMethodCallMessage)msg;
                MethodInfo method = (MethodInfo)message.MethodBase;
                if (method.DeclaringType == typeof(object))
                {
                    return ObjectCall(method, message);
                }
                if (Closed)
                {
                    return new ReturnMessage(new InvalidOperationException(contract.Name + " is closed."), message);
                }
                ServiceCall call = new ServiceCall { Service = contract, Method = method.Name, Args = message.Args };
                Calls.Add(call);
                object result;
                try
                {
                    result = Answer != null ? Answer(call) : EmptyValue(method.ReturnType);
                }
                catch (Exception e)
                {
                    return new ReturnMessage(e, message);
                }
                ParameterInfo[] parameters = method.GetParameters();
                for (int i = 0; i < parameters.Length; i++)
                {
                    if (parameters[i].IsOut && call.Args[i] == null)
                    {
                        call.Args[i] = EmptyValue(parameters[i].ParameterType.GetElementType());
                    }
                }
                return new ReturnMessage(result, call.Args, call.Args.Length, message.LogicalCallContext, message);
            }

            private IMessage ObjectCall(MethodInfo method, IMethodCallMessage message)
            {
                object proxy = GetTransparentProxy();
                object result;
                switch (method.Name)
                {
                    case "Equals":
                        result = ReferenceEquals(proxy, message.Args[0]);
                        break;
                    case "GetHashCode":
                        result = System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
                        break;
                    case "GetType":
                        result = contract;
                        break;
                    default:
                        result = contract.FullName;
                        break;
                }
                return new ReturnMessage(result, null, 0, message.LogicalCallContext, message);
            }
        }
    }
}
