namespace MPlayer.com.norrinia.activation
{
    using System.CodeDom.Compiler;

    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public delegate void ActivateCompletedEventHandler(object sender, ActivateCompletedEventArgs e);
}
