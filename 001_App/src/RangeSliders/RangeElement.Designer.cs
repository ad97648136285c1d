namespace RangeSliders
{
    public class RangeElement : BackgroundRendering.BackgroundPaintRenderer
    {
        private static readonly System.Drawing.Size smallThumbHorizontal;

        private static readonly System.Drawing.Size smallThumbVertical;

        private static readonly System.Drawing.Size mediumThumbHorizontal;

        private static readonly System.Drawing.Size mediumThumbVertical;

        private static readonly System.Drawing.Size largeThumbHorizontal;

        private static readonly System.Drawing.Size largeThumbVertical;

        private static readonly System.Drawing.Size smallTick;

        private static readonly System.Drawing.Size smallTickEnlarged;

        private static readonly System.Drawing.Size mediumTick;

        private static readonly System.Drawing.Size mediumTickEnlarged;

        private static readonly System.Drawing.Size largeTick;

        private static readonly System.Drawing.Size largeTickEnlarged;

        private static readonly System.Drawing.Size smallTrack;

        private static readonly System.Drawing.Size mediumTrack;

        private static readonly System.Drawing.Size largeTrack;

        private Slider.Markers.SliderTickStyle markers;

        private B5a7O006uXqHb8Nj1se.TrackHolder track;

        private uVLEeY0OA5GEFWGdp8Y.ThumbHolder firstThumb;

        private uVLEeY0OA5GEFWGdp8Y.ThumbHolder secondThumb;

        private System.Windows.Forms.Padding padding;

        private System.Windows.Forms.Orientation orientation;

        private System.Windows.Forms.TickStyle tickStyle;

        private int tickFrequency;

        private int currentValue;

        private int minimum;

        private int maximum;

        private int smallChange;

        private int largeChange;

        private bool enlargedTicks;

        private LayoutPanels.DockLayoutPanel dockPanel;

        private SplitterControls.SplitPanelLayout splitLayout;

        private TrackBarRendering.TrackBarHost topLeftTicks;

        private TrackBarRendering.TrackBarHost bottomRightTicks;

        private System.Windows.Forms.RightToLeft rightToLeft;

        private UIrQrYxLa6h6MCpU9Gx.ControlSizeMode sizeMode;

        private HitTestEvents.StyleOwner boundsHandler;

        public event System.EventHandler ValueChanged;

        public event System.EventHandler Scroll;

        public override string ToString()
        {
            return Resources2.ResourceStrings.GetString2(274018) + Bounds;
        }

        public SplitterControls.SplitPanelLayout SplitLayout
        {
            get
            {
                return splitLayout;
            }
        }

        public UIrQrYxLa6h6MCpU9Gx.ControlSizeMode SizeMode
        {
            get
            {
                return sizeMode;
            }

            set
            {
                sizeMode = value;
            }
        }

        public bool EnlargedTicks
        {
            get
            {
                return enlargedTicks;
            }

            set
            {
                enlargedTicks = value;
            }
        }

        public System.Windows.Forms.Padding Padding
        {
            get
            {
                return padding;
            }

            set
            {
                padding = value;
            }
        }

        public System.Windows.Forms.RightToLeft RightToLeft
        {
            get
            {
                return rightToLeft;
            }

            set
            {
                rightToLeft = value;
            }
        }

        public System.Windows.Forms.TickStyle TickStyle
        {
            get
            {
                return tickStyle;
            }

            set
            {
                if (value == tickStyle)
                {
                    return;
                }

                tickStyle = value;
                bool showTopLeft = false;
                bool showBottomRight = false;
                switch (tickStyle)
                {
                    case System.Windows.Forms.TickStyle.TopLeft:
                        showTopLeft = true;
                        break;
                    case System.Windows.Forms.TickStyle.BottomRight:
                        showBottomRight = true;
                        break;
                    case System.Windows.Forms.TickStyle.Both:
                        showTopLeft = true;
                        showBottomRight = true;
                        break;
                }

                topLeftTicks.Visible = showTopLeft;
                bottomRightTicks.Visible = showBottomRight;
            }
        }

        public int TickFrequency
        {
            get
            {
                return tickFrequency;
            }

            set
            {
                if (value != tickFrequency)
                {
                    tickFrequency = value;
                }
            }
        }

        public System.Windows.Forms.Orientation Orientation
        {
            get
            {
                return orientation;
            }

            set
            {
                if (value == orientation)
                {
                    return;
                }

                orientation = value;
                TextDrawing.BarOrientation barOrientation = orientation == System.Windows.Forms.Orientation.Horizontal
                    ? TextDrawing.BarOrientation.Horizontal
                    : TextDrawing.BarOrientation.Vertical;
                dockPanel.Orientation = barOrientation;
            }
        }

        public int Maximum
        {
            get
            {
                return maximum;
            }

            set
            {
                if (value == maximum)
                {
                    return;
                }

                if (value < minimum)
                {
                    minimum = value;
                }

                SetRange(Minimum, value);
            }
        }

        public int Minimum
        {
            get
            {
                return minimum;
            }

            set
            {
                if (value == minimum)
                {
                    return;
                }

                if (value > maximum)
                {
                    maximum = value;
                }

                SetRange(value, Maximum);
            }
        }

        public int Value
        {
            get
            {
                return currentValue;
            }

            set
            {
                if (value == currentValue)
                {
                    return;
                }

                if (value < Minimum || value > Maximum)
                {
                    throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(261348), Resources2.ResourceStrings.GetString2(274056));
                }

                currentValue = value;
                OnValueChanged(System.EventArgs.Empty);
            }
        }

        public void SetValueFromScroll(int newValue)
        {
            if (newValue == currentValue)
            {
                return;
            }

            if (newValue < Minimum || newValue > Maximum)
            {
                throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(261348), Resources2.ResourceStrings.GetString2(274056));
            }

            currentValue = newValue;
            OnScroll(System.EventArgs.Empty);
            OnValueChanged(System.EventArgs.Empty);
        }

        public int SmallChange
        {
            get
            {
                return smallChange;
            }

            set
            {
                if (value < 0)
                {
                    throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(274188), Resources2.ResourceStrings.GetString2(274214));
                }

                smallChange = value;
            }
        }

        public int LargeChange
        {
            get
            {
                return largeChange;
            }

            set
            {
                if (value < 0)
                {
                    throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(274292), Resources2.ResourceStrings.GetString2(274318));
                }

                largeChange = value;
            }
        }

        public void SetRange(int minValue, int maxValue)
        {
            if (Minimum == minValue && Maximum == maxValue)
            {
                return;
            }

            if (minValue > maxValue)
            {
                minValue = maxValue;
            }

            minimum = minValue;
            maximum = maxValue;

            int oldValue = currentValue;
            if (currentValue < minimum)
            {
                currentValue = minimum;
            }

            if (currentValue > maximum)
            {
                currentValue = maximum;
            }

            if (oldValue == currentValue)
            {
                return;
            }

            OnValueChanged(System.EventArgs.Empty);
        }

        public virtual void SetFixedState(Styling4.RenderContext state)
        {
            if (state == Styling4.RenderContext.Pressed || state == Styling4.RenderContext.MouseOver)
            {
                topLeftTicks.FixedState = state;
                bottomRightTicks.FixedState = state;
            }

            splitLayout.SetFixedState(state);
        }

        public override bool Enabled
        {
            get
            {
                return base.Enabled;
            }

            set
            {
                base.Enabled = value;
                dockPanel.Enabled = value;
                splitLayout.Enabled = value;
                topLeftTicks.Enabled = value;
                bottomRightTicks.Enabled = value;
            }
        }

        public void HandleMouseWheel(System.Windows.Forms.MouseEventArgs e)
        {
            int step = e.Delta > 0 ? -SmallChange : SmallChange;
            int count = System.Math.Abs(e.Delta) / System.Windows.Forms.SystemInformation.MouseWheelScrollDelta;
            for (int i = 0; i < count; i++)
            {
                SetValueFromScroll(System.Math.Max(Minimum, System.Math.Min(Value - step, Maximum)));
            }
        }

        public System.Drawing.Size ThumbSize
        {
            get
            {
                bool horizontal = orientation == System.Windows.Forms.Orientation.Horizontal;
                switch (sizeMode)
                {
                    case UIrQrYxLa6h6MCpU9Gx.ControlSizeMode.Small:
                        return horizontal ? smallThumbHorizontal : smallThumbVertical;
                    case UIrQrYxLa6h6MCpU9Gx.ControlSizeMode.Large:
                        return horizontal ? largeThumbHorizontal : largeThumbVertical;
                    default:
                        return horizontal ? mediumThumbHorizontal : mediumThumbVertical;
                }
            }
        }

        public System.Drawing.Size TickSize
        {
            get
            {
                switch (sizeMode)
                {
                    case UIrQrYxLa6h6MCpU9Gx.ControlSizeMode.Small:
                        return EnlargedTicks ? smallTickEnlarged : smallTick;
                    case UIrQrYxLa6h6MCpU9Gx.ControlSizeMode.Large:
                        return EnlargedTicks ? largeTickEnlarged : largeTick;
                    default:
                        return EnlargedTicks ? mediumTickEnlarged : mediumTick;
                }
            }
        }

        public System.Drawing.Size TrackSize
        {
            get
            {
                switch (sizeMode)
                {
                    case UIrQrYxLa6h6MCpU9Gx.ControlSizeMode.Small:
                        return smallTrack;
                    case UIrQrYxLa6h6MCpU9Gx.ControlSizeMode.Large:
                        return largeTrack;
                    default:
                        return mediumTrack;
                }
            }
        }

        public B5a7O006uXqHb8Nj1se.TrackHolder Track
        {
            get
            {
                return track;
            }
        }

        public Slider.Markers.SliderTickStyle Markers
        {
            get
            {
                return markers;
            }
        }

        public uVLEeY0OA5GEFWGdp8Y.ThumbHolder FirstThumb
        {
            get
            {
                return firstThumb;
            }
        }

        public uVLEeY0OA5GEFWGdp8Y.ThumbHolder SecondThumb
        {
            get
            {
                return secondThumb;
            }
        }

        public void RaiseBoundsChanged(bool changed)
        {
            if (boundsHandler != null)
            {
                boundsHandler.Invoke(this, new Ui.Layout.BoundsEventArgs(changed));
            }
        }

        protected virtual void OnValueChanged(System.EventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged.Invoke(this, e);
            }
        }

        protected virtual void OnScroll(System.EventArgs e)
        {
            if (Scroll != null)
            {
                Scroll.Invoke(this, e);
            }
        }

        static RangeElement()
        {
            smallThumbHorizontal = new System.Drawing.Size(11, 15);
            smallThumbVertical = new System.Drawing.Size(15, 11);
            mediumThumbHorizontal = new System.Drawing.Size(13, 21);
            mediumThumbVertical = new System.Drawing.Size(21, 13);
            largeThumbHorizontal = new System.Drawing.Size(17, 27);
            largeThumbVertical = new System.Drawing.Size(27, 17);
            smallTick = new System.Drawing.Size(2, 2);
            smallTickEnlarged = new System.Drawing.Size(6, 6);
            mediumTick = new System.Drawing.Size(4, 4);
            mediumTickEnlarged = new System.Drawing.Size(11, 11);
            largeTick = new System.Drawing.Size(5, 5);
            largeTickEnlarged = new System.Drawing.Size(16, 16);
            smallTrack = new System.Drawing.Size(5, 5);
            mediumTrack = new System.Drawing.Size(6, 6);
            largeTrack = new System.Drawing.Size(7, 7);
        }
    }
}
