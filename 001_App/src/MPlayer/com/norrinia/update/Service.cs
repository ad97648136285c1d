namespace MPlayer.com.norrinia.update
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
    /// Client of the update web service: the newest version and the addresses of its installer.
    /// The service's address is read from the environment variable APP_UPDATE_SERVICE_URL; without it, the client asks
    /// the stand-in of this machine (stubs/).
    /// </summary>
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "ServiceSoap", Namespace = Namespace)]
    public partial class Service : SoapHttpClientProtocol
    {
        public const string Namespace = "http://tempuri.org/";

        /// <summary>The address used when the environment names none.</summary>
        public static string DefaultUrl = "http://127.0.0.1:8731/update.asmx";

        private SendOrPostCallback VersionOperationCompleted;
        private SendOrPostCallback VersionBasicOperationCompleted;
        private SendOrPostCallback VerOperationCompleted;
        private SendOrPostCallback GetDownloadURLsOperationCompleted;
        private SendOrPostCallback GetDownloadURLsBasicOperationCompleted;
        private SendOrPostCallback DownloadURLOperationCompleted;

        public event VersionCompletedEventHandler VersionCompleted;
        public event VersionBasicCompletedEventHandler VersionBasicCompleted;
        public event VerCompletedEventHandler VerCompleted;
        public event GetDownloadURLsCompletedEventHandler GetDownloadURLsCompleted;
        public event GetDownloadURLsBasicCompletedEventHandler GetDownloadURLsBasicCompleted;
        public event DownloadURLCompletedEventHandler DownloadURLCompleted;

        public Service()
        {
            string url = Environment.GetEnvironmentVariable("APP_UPDATE_SERVICE_URL");
            Url = string.IsNullOrEmpty(url) ? DefaultUrl : url;
        }

        [SoapDocumentMethod(Namespace + "Version", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string Version(string currentVersion)
        {
            object[] results = Invoke("Version", new object[] { currentVersion });
            return (string)results[0];
        }

        public void VersionAsync(string currentVersion, object userState = null)
        {
            if (VersionOperationCompleted == null)
                VersionOperationCompleted = new SendOrPostCallback(OnVersionOperationCompleted);
            InvokeAsync("Version", new object[] { currentVersion }, VersionOperationCompleted, userState);
        }

        private void OnVersionOperationCompleted(object arg)
        {
            if (VersionCompleted != null)
            {
                InvokeCompletedEventArgs args = (InvokeCompletedEventArgs)arg;
                VersionCompleted(this, new VersionCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }

        [SoapDocumentMethod(Namespace + "VersionBasic", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string VersionBasic()
        {
            object[] results = Invoke("VersionBasic", new object[] {  });
            return (string)results[0];
        }

        public void VersionBasicAsync(object userState = null)
        {
            if (VersionBasicOperationCompleted == null)
                VersionBasicOperationCompleted = new SendOrPostCallback(OnVersionBasicOperationCompleted);
            InvokeAsync("VersionBasic", new object[] {  }, VersionBasicOperationCompleted, userState);
        }

        private void OnVersionBasicOperationCompleted(object arg)
        {
            if (VersionBasicCompleted != null)
            {
                InvokeCompletedEventArgs args = (InvokeCompletedEventArgs)arg;
                VersionBasicCompleted(this, new VersionBasicCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }

        [SoapDocumentMethod(Namespace + "Ver", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string Ver(string product)
        {
            object[] results = Invoke("Ver", new object[] { product });
            return (string)results[0];
        }

        public void VerAsync(string product, object userState = null)
        {
            if (VerOperationCompleted == null)
                VerOperationCompleted = new SendOrPostCallback(OnVerOperationCompleted);
            InvokeAsync("Ver", new object[] { product }, VerOperationCompleted, userState);
        }

        private void OnVerOperationCompleted(object arg)
        {
            if (VerCompleted != null)
            {
                InvokeCompletedEventArgs args = (InvokeCompletedEventArgs)arg;
                VerCompleted(this, new VerCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }

        [SoapDocumentMethod(Namespace + "GetDownloadURLs", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetDownloadURLs(string currentVersion)
        {
            object[] results = Invoke("GetDownloadURLs", new object[] { currentVersion });
            return (string)results[0];
        }

        public void GetDownloadURLsAsync(string currentVersion, object userState = null)
        {
            if (GetDownloadURLsOperationCompleted == null)
                GetDownloadURLsOperationCompleted = new SendOrPostCallback(OnGetDownloadURLsOperationCompleted);
            InvokeAsync("GetDownloadURLs", new object[] { currentVersion }, GetDownloadURLsOperationCompleted, userState);
        }

        private void OnGetDownloadURLsOperationCompleted(object arg)
        {
            if (GetDownloadURLsCompleted != null)
            {
                InvokeCompletedEventArgs args = (InvokeCompletedEventArgs)arg;
                GetDownloadURLsCompleted(this, new GetDownloadURLsCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }

        [SoapDocumentMethod(Namespace + "GetDownloadURLsBasic", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetDownloadURLsBasic()
        {
            object[] results = Invoke("GetDownloadURLsBasic", new object[] {  });
            return (string)results[0];
        }

        public void GetDownloadURLsBasicAsync(object userState = null)
        {
            if (GetDownloadURLsBasicOperationCompleted == null)
                GetDownloadURLsBasicOperationCompleted = new SendOrPostCallback(OnGetDownloadURLsBasicOperationCompleted);
            InvokeAsync("GetDownloadURLsBasic", new object[] {  }, GetDownloadURLsBasicOperationCompleted, userState);
        }

        private void OnGetDownloadURLsBasicOperationCompleted(object arg)
        {
            if (GetDownloadURLsBasicCompleted != null)
            {
                InvokeCompletedEventArgs args = (InvokeCompletedEventArgs)arg;
                GetDownloadURLsBasicCompleted(this, new GetDownloadURLsBasicCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }

        [SoapDocumentMethod(Namespace + "DownloadURL", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string DownloadURL(string currentVersion)
        {
            object[] results = Invoke("DownloadURL", new object[] { currentVersion });
            return (string)results[0];
        }

        public void DownloadURLAsync(string currentVersion, object userState = null)
        {
            if (DownloadURLOperationCompleted == null)
                DownloadURLOperationCompleted = new SendOrPostCallback(OnDownloadURLOperationCompleted);
            InvokeAsync("DownloadURL", new object[] { currentVersion }, DownloadURLOperationCompleted, userState);
        }

        private void OnDownloadURLOperationCompleted(object arg)
        {
            if (DownloadURLCompleted != null)
            {
                InvokeCompletedEventArgs args = (InvokeCompletedEventArgs)arg;
                DownloadURLCompleted(this, new DownloadURLCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }
    }
}
