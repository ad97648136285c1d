using System.Runtime.CompilerServices;
using ICSharpCode.SharpZipLib.Core;

namespace StatusEvents2;

public delegate void RetryObserver(object sender, ProgressEventArgs e);
