namespace MPlayer.com.norrinia.activation
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;

    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class ULogin2CompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal ULogin2CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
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
