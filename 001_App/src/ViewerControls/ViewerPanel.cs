/*
 * A Windows Forms panel that hosts a ZoomPanel, hands its painting to it and routes image, file
 * and status requests to it. OnPaint forwards drawing through a delegate stored at construction,
 * and ZoomPanel view changes are raised again as Finished. LoadDocument may be called from any
 * thread: it re-posts itself to the UI thread before touching the viewer, then hands the name to
 * OpenFile. ShowImage and OpenFile mark the viewer as having an image before loading, and if
 * loading throws they clear that flag, set the overlay to Stop and reset the pending load.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ImageViewer;

namespace ViewerControls
{
	public class ViewerPanel : Panel
	{
		internal ZoomPanel viewer;

		private PictureBox pictureBox1 = new PictureBox();

		private Bitmap mImageRed;

		private ZoomPanel.PaintHandler mOnDraw;

		internal static object syncLock = new object();

		private IContainer components;

		internal delegate void LoadDocumentCallback(string Filename);

		public delegate void FinishedHandler();

		internal delegate void ImageCallback(Image image);

		internal delegate void PathCallback(string Filename);

		public event FinishedHandler Finished;

		/// <summary>Asks the main window to hide the viewer.</summary>
		public event EventHandler HideRequested;

		public ViewerPanel()
		{
			InitializeComponent();
			// The ZoomPanel gets this panel as its first argument, and the lines that follow wire
			// painting and view-change notification to it before any image is set.
			viewer = new ZoomPanel(this, null);
			// Built once, so each OnPaint calls the viewer's OnPaint without creating a new
			// delegate.
			mOnDraw = new ZoomPanel.PaintHandler(viewer.OnPaint);
			viewer.ViewChanged += new ZoomPanel.ViewChangedHandler(viewer_ViewChanged);
			viewer.SetMaxZoom(40f);
			pictureBox1.BackColor = Color.Red;
			mImageRed = (Bitmap)(pictureBox1.Image);
			BackColor = Color.Black;
			viewer.SetHasImage(false);
			BackColor = Color.Black;
		}

		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			if (pevent.ClipRectangle.Height == 0 || pevent.ClipRectangle.Width == 0)
			{
				return;
			}
			viewer.GetIsLoading();
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			// An empty clip rectangle means there is nothing to draw, so the viewer's paint
			// handler is skipped.
			if (pe.ClipRectangle.Height == 0 || pe.ClipRectangle.Width == 0)
			{
				return;
			}
			mOnDraw(pe);
			pe.Dispose();
		}

		public static void DisposePaintEventArgs(IAsyncResult asyncResult)
		{
			PaintEventArgs paintEventArgs = (PaintEventArgs)asyncResult.AsyncState;
			paintEventArgs.Dispose();
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			ResumeLayout(false);
		}

		private void viewer_ViewChanged()
		{
			// Finished is null until something subscribes, and raising it while null would throw.
			if (Finished != null)
			{
				Finished();
			}
		}

		internal void SetViewerEnabled(bool on)
		{
			viewer.SetIsLoading(on);
		}

		internal void EnableViewer()
		{
			viewer.SetIsLoading(true);
		}

		internal void ShowImage(Image image)
		{
			try
			{
				viewer.SetStatusText(null);
				viewer.SetHasImage(true);
				viewer.ApplyImage(image);
			}
			catch (Exception)
			{
				viewer.SetHasImage(false);
				viewer.SetOverlayMode(OverlayMode.Stop);
				viewer.ResetPendingLoad();
			}
		}

		internal void ShowWaitMessage(string Message)
		{
			viewer.SetOverlayMode(OverlayMode.Play);
			viewer.SetStatusText(string.Format(Resources2.ResourceStrings.GetString2(93484), Message));
			// Only a band below the vertical centre is invalidated: on a panel 400 pixels high it
			// covers y 260 to 335 and x 10 to Width-10.
			Invalidate(new Rectangle(10, Height / 2 + 60, Width - 20, 75));
		}

		internal void ShowProgressMessage(string Message, string timecode, string LTCtime)
		{
			viewer.SetOverlayMode(OverlayMode.Pause);
			viewer.SetStatusText(string.Format(Resources2.ResourceStrings.GetString2(220580), Message, timecode, LTCtime));
			// Invalidates a band 75 pixels high at the top of the panel, starting at x 10 and y
			// 10.
			Invalidate(new Rectangle(10, 10, Width - 10, 75));
		}

		internal void OpenFile(string Filename)
		{
			try
			{
				viewer.SetStatusText(null);
				viewer.SetHasImage(true);
				viewer.OXHswAXFLE4(Filename);
			}
			catch (Exception ex)
			{
				viewer.SetHasImage(false);
				// The error text is built from the file name without its directory, followed by
				// the exception message.
				viewer.SetStatusText(string.Format(Resources2.ResourceStrings.GetString2(220614), Path.GetFileName(Filename), ex.Message));
				viewer.SetOverlayMode(OverlayMode.Stop);
				viewer.ResetPendingLoad();
			}
		}

		internal void LoadDocument(string Filename)
		{
			if (InvokeRequired)
			{
				// BeginInvoke queues the same call on the UI thread and returns at once, so the
				// calling thread does not wait for the load.
				BeginInvoke(new LoadDocumentCallback(LoadDocument), new object[] { Filename });
				return;
			}

			viewer.SetStatusText(null);
			// A null or empty name, or one equal to this resource string, leaves the viewer
			// without an image instead of trying to open a file.
			if (string.IsNullOrEmpty(Filename) || Filename == Resources2.ResourceStrings.GetString2(220662))
			{
				viewer.SetHasImage(false);
				return;
			}

			viewer.SetHasImage(true);
			OpenFile(Filename);
		}

		protected override void WndProc(ref Message m)
		{
			const int WM_PAINT = 0x000F;
			if (m.Msg == WM_PAINT)
			{
				base.WndProc(ref m);
				return;
			}
			base.WndProc(ref m);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
