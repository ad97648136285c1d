using System;
using System.Runtime.CompilerServices;

namespace ResourceModels
{
    /// <summary>
    /// Passes the source Uri and the handle of a resource that finished loading. Both properties
    /// are read-only, and either one may be null, since they are reference types.
    /// </summary>
    public class ResourceLoadedArgs : EventArgs
    {
        public Uri SourceUri
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.sourceUri; }
        }

        public kCcZFjt7xklwJZwLLa5.ResourceHandle Handle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.handle; }
        }

        private Uri sourceUri;

        private kCcZFjt7xklwJZwLLa5.ResourceHandle handle;
    }
}
