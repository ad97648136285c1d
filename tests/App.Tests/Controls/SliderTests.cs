using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace App.Tests.Controls
{
    public class SliderTests
    {
        private class Slider : SliderControl
        {
            public void Press(int x)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, Height / 2, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, Height / 2, 0));
            }
        }

        private class Graph : DownloadPolicy
        {
            public void Click(int y)
            {
                OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, 10, y, 0));
            }
        }

        // J4: the volume slider as the main window sets it up (0..125 at 100): a value outside the range is
        // clamped, each change raises ValueChanged once, setting the same value raises nothing, and a press
        // on the seek bar moves the value under the mouse.
        [Fact]
        public void VolumeClampsAndSeekFollowsTheMouse()
        {
            var volume = new Slider { Size = new Size(100, 20) };
            volume.Maximum = 125;
            volume.Minimum = 0;
            volume.SecondaryValue = 100;
            volume.ThumbSize = new Size(5, 15);
            volume.Value = 100;
            var changes = new List<decimal>();
            volume.ValueChanged += (s, v) => changes.Add(v);

            volume.Value = 200;
            volume.Value = 125;
            volume.Value -= 130;
            Assert.Equal(new decimal[] { 125, 0 }, changes);

            var seek = new Slider { Size = new Size(1010, 20), Minimum = 0, Maximum = 1000, ThumbSize = new Size(10, 15) };
            seek.Press(505);
            Assert.Equal(500, seek.Value);
            seek.Press(-50);
            Assert.Equal(0, seek.Value);
        }

        // J8: a click on the speed graph sets the limit to the speed at that height and reports it.
        [Fact]
        public void ClickOnSpeedGraphSetsLimit()
        {
            var graph = new Graph { Size = new Size(120, 100) };
            graph.SetUnlimited(true);
            graph.UpdateValues(8m, 0m, 10m);
            double reported = -1;
            graph.SpeedChanged += limit => reported = limit;
            graph.Click(50);
            Assert.Equal(6.0, reported, 2);
            Assert.False(graph.IsUnlimited);
        }
    }
}
