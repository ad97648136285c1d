namespace MPlayer.com.norrinia.update
{
    using System.CodeDom.Compiler;

    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public delegate void VersionCompletedEventHandler(object sender, VersionCompletedEventArgs e);
}
