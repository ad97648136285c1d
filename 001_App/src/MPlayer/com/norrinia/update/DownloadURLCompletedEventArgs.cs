namespace MPlayer.com.norrinia.update
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;

    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class DownloadURLCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal DownloadURLCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (string)results[0];
            }
        }
    }
}
