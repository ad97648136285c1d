namespace MPlayer.com.norrinia.activation
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Threading;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;

    /// <summary>
    /// Client of the activation (licence) web service.
    /// The service's address is read from the environment variable APP_ACTIVATION_SERVICE_URL; without it, the client asks
    /// the stand-in of this machine (stubs/).
    /// </summary>
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "activationSoap", Namespace = Namespace)]
    public partial class activation : SoapHttpClientProtocol
    {
        public const string Namespace = "http://tempuri.org/";

        /// <summary>The address used when the environment names none.</summary>
        public static string DefaultUrl = "http://127.0.0.1:8731/activation.asmx";

        private SendOrPostCallback ActivateOperationCompleted;
        private SendOrPostCallback ULoginOperationCompleted;
        private SendOrPostCallback ULogin2OperationCompleted;

        public event ActivateCompletedEventHandler ActivateCompleted;
        public event ULoginCompletedEventHandler ULoginCompleted;
        public event ULogin2CompletedEventHandler ULogin2Completed;

        public activation()
        {
            string url = Environment.GetEnvironmentVariable("APP_ACTIVATION_SERVICE_URL");
            Url = string.IsNullOrEmpty(url) ? DefaultUrl : url;
        }

        [SoapDocumentMethod(Namespace + "Activate", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string Activate(string user, string password, string machineId, string version)
        {
            object[] results = Invoke("Activate", new object[] { user, password, machineId, version });
            return (string)results[0];
        }

        public void ActivateAsync(string user, string password, string machineId, string version, object userState = null)
        {
            if (ActivateOperationCompleted == null)
                ActivateOperationCompleted = new SendOrPostCallback(OnActivateOperationCompleted);
            InvokeAsync("Activate", new object[] { user, password, machineId, version }, ActivateOperationCompleted, userState);
        }

        private void OnActivateOperationCompleted(object arg)
        {
            if (ActivateCompleted != null)
            {
                InvokeCompletedEventArgs args = (InvokeCompletedEventArgs)arg;
                ActivateCompleted(this, new ActivateCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }

        [SoapDocumentMethod(Namespace + "ULogin", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string ULogin(string user, string password)
        {
            object[] results = Invoke("ULogin", new object[] { user, password });
            return (string)results[0];
        }

        public void ULoginAsync(string user, string password, object userState = null)
        {
            if (ULoginOperationCompleted == null)
                ULoginOperationCompleted = new SendOrPostCallback(OnULoginOperationCompleted);
            InvokeAsync("ULogin", new object[] { user, password }, ULoginOperationCompleted, userState);
        }

        private void OnULoginOperationCompleted(object arg)
        {
            if (ULoginCompleted != null)
            {
                InvokeCompletedEventArgs args = (InvokeCompletedEventArgs)arg;
                ULoginCompleted(this, new ULoginCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }

        [SoapDocumentMethod(Namespace + "ULogin2", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string ULogin2(string user, string password, string machineId)
        {
            object[] results = Invoke("ULogin2", new object[] { user, password, machineId });
            return (string)results[0];
        }

        public void ULogin2Async(string user, string password, string machineId, object userState = null)
        {
            if (ULogin2OperationCompleted == null)
                ULogin2OperationCompleted = new SendOrPostCallback(OnULogin2OperationCompleted);
            InvokeAsync("ULogin2", new object[] { user, password, machineId }, ULogin2OperationCompleted, userState);
        }

        private void OnULogin2OperationCompleted(object arg)
        {
            if (ULogin2Completed != null)
            {
                InvokeCompletedEventArgs args = (InvokeCompletedEventArgs)arg;
                ULogin2Completed(this, new ULogin2CompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }

        /// <summary>Activates this machine for the user: "0" the code is no longer valid, "1" not registered.</summary>
        public string zWSqrXern0(string user, string password, string machineId, string version)
        {
            return Activate(user, password, machineId, version);
        }

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }
    }
}
