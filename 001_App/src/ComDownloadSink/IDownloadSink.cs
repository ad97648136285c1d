/*
 * Declares COM callbacks for download progress and state, each carrying a property container, plus
 * a get/set pair for the document handle.
 */
using System.Runtime.InteropServices;
using ComDataObjects;

namespace ComDownloadSink
{
    
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("7acb07ea-cac2-4c15-a3ad-23aaa789ed51")]
    public interface IDownloadSink
    {
        DocumentHandle GetDocument();

        void SetDocument(DocumentHandle p0);

        void OnDownloadStateChange(short p0, ComProperties.IPropertyContainer p1);

        /// <summary>
        /// When managed code implements these callbacks, an exception thrown from one returns to
        /// the native caller as a failure HRESULT.
        /// </summary>
        void OnStateChange(BindingHost p0, IChannel p1, uint p2, uint p3, ComProperties.IPropertyContainer p4);

        /// <summary>
        /// The four longs arrive together in each progress change report.
        /// </summary>
        void OnProgressChange(BindingHost p0, IChannel p1, long p2, long p3, long p4, long p5, ComProperties.IPropertyContainer p6);

        void OnSecurityChange(BindingHost p0, IChannel p1, uint p2, ComProperties.IPropertyContainer p3);
    }
}
