// Stand-in for the embedded browser engine's runtime (a native browser engine reached through COM-style
// contracts), an outside host that cannot be had here. Start does nothing; every object the program asks
// the runtime for is a proxy that implements whatever contract it is cast to, accepts every call and
// answers defaults, and records the calls made on it (so a URL or page the program asks it to load can
// be read back). Like the engine, an object that was handed its site window (an IWindowFrame) names
// the loaded page's title to it when asked to load an address: the page's <title> for a local file that
// has one, else the address.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text.RegularExpressions;

public static class Bootstrap3
{
    /// <summary>The folder the runtime was started from; null before Start.</summary>
    public static string StartPath;

    /// <summary>The folder the runtime keeps its profile in.</summary>
    public static string DataFolder;

    /// <summary>Starts the runtime from its folder: nothing to start here.</summary>
    public static void Start(string path)
    {
        StartPath = path;
    }

    /// <summary>Registers a class factory with the runtime: nothing to register here.</summary>
    public static void hZxT5umNNG(Guid classId, string name, string contractId, object factory)
    {
    }

    /// <summary>Creates the runtime object of a contract, seen through the interface T.</summary>
    public static T PwMTvYw0Th<T>(string contractId) where T : class
    {
        return (T)new StandInObject(typeof(T), contractId).GetTransparentProxy();
    }

    /// <summary>Asks a runtime object for another interface; null when it is none of the runtime's.</summary>
    public static T mjrT9BI3S9<T>(object obj) where T : class
    {
        if (obj == null)
            return null;
        if (RemotingServices.IsTransparentProxy(obj) && RemotingServices.GetRealProxy(obj) is StandInObject)
            return (T)obj;
        return obj as T;
    }

    /// <summary>The calls made on the runtime's objects: contract, method and arguments.</summary>
    public static readonly List<string> Calls = new List<string>();

    private sealed class StandInObject : RealProxy, IRemotingTypeInfo
    {
        private readonly string contractId;
        private IWindowFrame site;

        public StandInObject(Type type, string contractId)
            : base(type)
        {
            this.contractId = contractId;
        }

        public string TypeName { get; set; }

        public bool CanCastTo(Type fromType, object o)
        {
            return true;
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            MethodInfo method = (MethodInfo)call.MethodBase;
            if (method.DeclaringType == typeof(object))
            {
                switch (method.Name)
                {
                    case "GetHashCode":
                        return new ReturnMessage(contractId == null ? 0 : contractId.GetHashCode(), null, 0, call.LogicalCallContext, call);
                    case "Equals":
                        return new ReturnMessage(ReferenceEquals(GetTransparentProxy(), call.Args[0]), null, 0, call.LogicalCallContext, call);
                    case "ToString":
                        return new ReturnMessage(contractId, null, 0, call.LogicalCallContext, call);
                    case "GetType":
                        return new ReturnMessage(GetProxiedType(), null, 0, call.LogicalCallContext, call);
                }
            }
            lock (Calls)
                Calls.Add(contractId + " " + method.Name + "(" + string.Join(", ", Array.ConvertAll(call.Args, a => Convert.ToString(a))) + ")");
            foreach (object arg in call.Args)
                if (arg is IWindowFrame && !RemotingServices.IsTransparentProxy(arg))
                    site = (IWindowFrame)arg;
            if (method.Name == "LoadURI" && site != null && call.ArgCount > 0 && call.Args[0] is string)
                site.SetTitle(TitleOf((string)call.Args[0]));
            object[] outArgs = new object[call.ArgCount];
            ParameterInfo[] parameters = method.GetParameters();
            for (int i = 0; i < parameters.Length; i++)
            {
                Type parameterType = parameters[i].ParameterType;
                if (parameterType.IsByRef)
                    outArgs[i] = parameters[i].IsOut ? Default(parameterType.GetElementType()) : call.Args[i];
                else
                    outArgs[i] = call.Args[i];
            }
            return new ReturnMessage(Default(method.ReturnType), outArgs, outArgs.Length, call.LogicalCallContext, call);
        }

        private static string TitleOf(string address)
        {
            Uri uri;
            if (Uri.TryCreate(address, UriKind.Absolute, out uri) && uri.IsFile && System.IO.File.Exists(uri.LocalPath))
            {
                Match match = Regex.Match(System.IO.File.ReadAllText(uri.LocalPath), "<title>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (match.Success)
                    return match.Groups[1].Value;
            }
            return address;
        }

        private static object Default(Type type)
        {
            if (type == typeof(void) || !type.IsValueType)
                return null;
            return Activator.CreateInstance(type);
        }
    }
}
