using PaintContexts;
using Hosting2;

namespace ItemModel
{
    /// <summary>A view element that wraps its child and draws around it (clipping, edges, spacing).</summary>
    public abstract class EdgeSpacing : HostControl
    {
        public override void Render(PaintContext context)
        {
            ApplyClipping(context);
            base.Render(context);
        }

        /// <summary>Narrows the painting to the element before the child is drawn.</summary>
        public virtual void ApplyClipping(PaintContext context)
        {
        }

        /// <summary>Whether the element lets what lies below show through.</summary>
        public virtual bool HasTransparency()
        {
            return false;
        }
    }
}
