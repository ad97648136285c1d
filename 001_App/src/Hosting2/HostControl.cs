using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PaintContexts;
using LayoutContexts;

namespace Hosting2
{
    /// <summary>
    /// A view element drawn inside a control: it has client bounds the layout sets, children laid out
    /// and painted inside it, a state, and the controllers that take its keys and mouse.
    /// </summary>
    public abstract class HostControl : IEnumerable<HostControl>, IDisposable
    {
        private readonly List<HostControl> children = new List<HostControl>();
        private Rectangle clientRectangle;
        private bool visible = true;
        private bool enabled = true;
        private Styling4.RenderContext elementState = Styling4.RenderContext.Normal;
        private static int lastName;
        private readonly string name = System.Threading.Interlocked.Increment(ref lastName).ToString();

        /// <summary>The element's id, unique among the elements made (ToString shows it).</summary>
        public string Name
        {
            get { return name; }
        }

        public string eBq0y6nH1qM
        {
            get { return name; }
        }

        /// <summary>The element this one sits in (null at the root).</summary>
        public HostControl Parent { get; private set; }

        /// <summary>The control the element tree is drawn on.</summary>
        public Control OwningControl { get; set; }

        /// <summary>Takes the keys while the element has the focus.</summary>
        public object KeyController { get; set; }

        /// <summary>Takes the mouse while it is over the element.</summary>
        public object MouseController { get; set; }

        public virtual Rectangle ClientRectangle
        {
            get { return clientRectangle; }
            set { clientRectangle = value; }
        }

        public Point ClientLocation
        {
            get { return clientRectangle.Location; }
            set { clientRectangle.Location = value; }
        }

        public int ClientWidth
        {
            get { return clientRectangle.Width; }
            set { clientRectangle.Width = value; }
        }

        public int ClientHeight
        {
            get { return clientRectangle.Height; }
            set { clientRectangle.Height = value; }
        }

        public virtual bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        public virtual bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        /// <summary>The state the element is drawn in.</summary>
        public virtual Styling4.RenderContext ElementState
        {
            get { return enabled ? elementState : Styling4.RenderContext.Disabled; }
            set { elementState = value; }
        }

        /// <summary>The size the element wants: by default the largest of its visible children.</summary>
        public virtual Size GetPreferredSize(LayoutContext context)
        {
            Size size = Size.Empty;
            foreach (HostControl child in children)
            {
                if (!child.Visible)
                    continue;
                Size childSize = child.GetPreferredSize(context);
                size = new Size(Math.Max(size.Width, childSize.Width), Math.Max(size.Height, childSize.Height));
            }
            return size;
        }

        /// <summary>Takes the bounds the context gives and lays the children out over the same bounds.</summary>
        public virtual void Layout(LayoutContext context)
        {
            ClientRectangle = context.GetBounds();
            foreach (HostControl child in children)
            {
                if (child.Visible)
                    child.Layout(context);
            }
            context.SetBounds(ClientRectangle);
        }

        /// <summary>Paints the element: its own drawing, then its children, then what goes over them.</summary>
        public virtual void Render(PaintContext context)
        {
            RenderBefore(context);
            foreach (HostControl child in children)
            {
                if (child.Visible && child.ClientRectangle.IntersectsWith(context.GetBounds()))
                    child.Render(context);
            }
            RenderAfter(context);
        }

        public virtual void RenderBefore(PaintContext context)
        {
        }

        public virtual void RenderAfter(PaintContext context)
        {
        }

        /// <summary>Whether painting must first draw what lies below (the element is not opaque).</summary>
        public virtual bool EvalTransparentPaint(LayoutProvider context)
        {
            return false;
        }

        /// <summary>The deepest visible element under the point, or null.</summary>
        public virtual HostControl ViewFromPoint(Point point)
        {
            if (!Visible || !ClientRectangle.Contains(point))
                return null;
            for (int i = children.Count - 1; i >= 0; i--)
            {
                HostControl hit = children[i].ViewFromPoint(point);
                if (hit != null)
                    return hit;
            }
            return this;
        }

        /// <summary>Whether the element is this one or below it.</summary>
        public bool ContainsRecurse(HostControl element)
        {
            if (element == this)
                return true;
            foreach (HostControl child in children)
            {
                if (child.ContainsRecurse(element))
                    return true;
            }
            return false;
        }

        public int Count
        {
            get { return children.Count; }
        }

        public HostControl this[int index]
        {
            get { return children[index]; }
        }

        public virtual void Add(HostControl child)
        {
            Insert(children.Count, child);
        }

        public virtual void Insert(int index, HostControl child)
        {
            child.Parent = this;
            if (child.OwningControl == null)
                child.OwningControl = OwningControl;
            children.Insert(index, child);
        }

        public virtual bool Remove(HostControl child)
        {
            if (!children.Remove(child))
                return false;
            child.Parent = null;
            return true;
        }

        public virtual void RemoveAt(int index)
        {
            Remove(children[index]);
        }

        public virtual void Clear()
        {
            while (children.Count > 0)
                RemoveAt(children.Count - 1);
        }

        public IEnumerator<HostControl> GetEnumerator()
        {
            return children.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (HostControl child in children.ToArray())
                    child.Dispose();
            }
        }
    }
}
