using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Catalog;
using SegmentBar;
using Segments;

namespace MissingArticlePrompt
{
    /// <summary>
    /// Asks whether a job with missing articles should be downloaded: a bar shows the job's
    /// bytes in order, data, recovery volumes and missing ranges in their own colours, with the
    /// counts beside it. OK downloads, Cancel drops the job.
    /// </summary>
    public class ConfirmationForm : Form
    {
        private static ConfirmationForm instance;
        private readonly System.Windows.Forms.Label countsLabel;
        private readonly Panel rangeBar;
        private List<ConfirmationItem> ranges;
        private long totalBytes;

        public static ConfirmationForm GetInstance()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new ConfirmationForm();
            }
            return instance;
        }

        private ConfirmationForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(480, 150);
            countsLabel = new System.Windows.Forms.Label { Location = new Point(12, 12), Size = new Size(456, 60) };
            rangeBar = new Panel { Location = new Point(12, 76), Size = new Size(456, 24), BorderStyle = BorderStyle.FixedSingle };
            rangeBar.Paint += OnPaintRanges;
            Button ok = new Button { DialogResult = DialogResult.OK, Location = new Point(312, 112), Size = new Size(75, 25) };
            Button cancel = new Button { DialogResult = DialogResult.Cancel, Location = new Point(393, 112), Size = new Size(75, 25) };
            ok.Text = "OK";
            cancel.Text = "Cancel";
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { countsLabel, rangeBar, ok, cancel });
        }

        public DialogResult Confirm(JobDispatcher job, string title, string reportPath, List<ConfirmationItem> list, long total, long dataCount, long missingData, long missingArchive, long archiveCount)
        {
            ranges = list;
            totalBytes = total;
            Text = title;
            countsLabel.Text = string.Format("{0} / {1}\r\n{2} / {3}", dataCount - missingData, dataCount, archiveCount - missingArchive, archiveCount);
            return ShowDialog();
        }

        private void OnPaintRanges(object sender, PaintEventArgs e)
        {
            if (ranges == null || totalBytes <= 0L)
            {
                return;
            }
            int width = rangeBar.ClientSize.Width;
            for (int i = 0; i < ranges.Count; i++)
            {
                long end = i + 1 < ranges.Count ? ranges[i + 1].Offset : totalBytes;
                int x = (int)(ranges[i].Offset * width / totalBytes);
                int x2 = (int)(end * width / totalBytes);
                Color color = ranges[i].Kind == SegmentKind.Missing ? Color.IndianRed : ranges[i].Kind == SegmentKind.Archive ? Color.SteelBlue : Color.SeaGreen;
                using (Brush brush = new SolidBrush(color))
                {
                    e.Graphics.FillRectangle(brush, x, 0, System.Math.Max(1, x2 - x), rangeBar.ClientSize.Height);
                }
            }
        }
    }
}
