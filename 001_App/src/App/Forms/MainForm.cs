/*
 * Main application window. Its setup creates a component container, scales by font and sets the
 * caption from a resource lookup. Dispose frees that container before the base form cleans up.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
namespace App.Forms
{
    public class MainForm : Form
    {
        private System.ComponentModel.IContainer components;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool a)
        {
            // Components are disposed only on explicit disposal (a is true), never on the
            // finalizer path.
            if (a && components != null)
            {
                components.Dispose();
            }

            base.Dispose(a);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetText(this, Resources2.ResourceStrings.GetString2(67052));
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object a, AutoScaleMode b)
        {
            ((ContainerControl)a).AutoScaleMode = b;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object a, object b)
        {
            ((Control)a).Text = (string)b;
        }
    }
}
