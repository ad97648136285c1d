/*
 * Event arguments for a loaded resource, exposing its source URI and its handle through read-only
 * getters with no setters.
 */
using System;
using System.Runtime.CompilerServices;

namespace ResourceModels
{
    public class ResourceLoadedArgs : EventArgs
    {
        public Uri SourceUri
        {
            // NoInlining keeps each getter a real call instead of letting the JIT inline it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.sourceUri; }
        }

        public ResourceHandle Handle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.handle; }
        }

        private Uri sourceUri;

        private ResourceHandle handle;
    }
}
