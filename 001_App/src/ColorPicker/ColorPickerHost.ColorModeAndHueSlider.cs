/*
 * Maps points on a picker surface to colors and runs a hue slider that turns mouse drags into
 * position updates. In ColorMode, GetColorAt reads the drawing mode in Bbl7FGQiWZb and takes one
 * component from baseColor or tintColor. It gets the other two from the x and y offsets inside the
 * control, with a 4-pixel inset on each axis. The static helpers next to it each cast their Object
 * arguments to the concrete WinForms, drawing or color-model type and make a single call.
 * HueSlider links mouse down, move and up through isDragging, clamps the mouse Y into a position
 * range, and passes it to sao7FywcMo7 before raising valueChanged. Load, Paint and Resize all end
 * in the same KC87FeLbBoj call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;


namespace ColorPicker {
    public partial class ColorPickerHost:PickerCore.ChooserBase {

            /// <summary>
            /// Represents a HSV color gradient picker.
            /// </summary>
            public partial class ColorChooserControl:System.Windows.Forms.Control {

                #region HSVPanel/

                internal partial class ColorChooserSurface:System.Windows.Forms.Control {
                    #region SubClass:HSVPanel/pickerPanel

                    public partial class ColorMode:System.Windows.Forms.UserControl {

                        /// <summary>
                        /// Turns a point inside the control into a color for the current DrawState.
                        /// x is divided by Width-4, so x runs from 0 to 1 across the inset width,
                        /// and y is divided by Height-4 and subtracted from 1, so the top edge
                        /// gives 1 and the bottom gives 0. For example, with a 104 by 104 control,
                        /// x=50 gives 0.5 and y=25 gives 0.75.
                        /// </summary>
                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        private ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorConverter.ColorModel GetColorAt(int x, int y) {
                            // Starts from a fresh model, so a DrawState with no matching case
                            // returns it unchanged.
                            ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorConverter.ColorModel color = new ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorConverter.ColorModel();
                            switch (Bbl7FGQiWZb) {
                            // Hue stays fixed from baseColor, saturation follows x, and the y
                            // value goes to Y7I7QG4Gdtk.
                            case DrawState.Hue:
                                color.H=baseColor.H;
                                color.S=1d*x/(this.Width-4);
                                color.Y7I7QG4Gdtk(1d-1d*y/(this.Height-4));
                                break;
                            // Saturation stays fixed from baseColor, hue follows x, and the
                            // inverted y goes through SetBrightness, which also ends in
                            // Y7I7QG4Gdtk.
                            case DrawState.Saturation:
                                color.S=GetSaturation(baseColor);
                                SetHue(color,1d*x/(this.Width-4));
                                SetBrightness(color,1-1d*y/(this.Height-4));
                                break;
                            // The baseColor value read through GetValue stays fixed, x sets hue,
                            // and the inverted y sets saturation. GetWidth(this) reads the same
                            // Width that the other cases use.
                            case DrawState.Brightness:
                                color.Y7I7QG4Gdtk(GetValue(baseColor));
                                color.H=1d*x/(GetWidth(this)-4);
                                SetSaturation(color, 1d-1d*y/(this.Height-4));
                                break;
                            // The red channel stays fixed from tintColor, green follows the
                            // inverted y and blue follows x, both scaled to 0 to 255.
                            // Color.FromArgb throws ArgumentException if lES7MqaXWy8 returns a
                            // value outside 0 to 255.
                            case DrawState.Red:
                                color =(ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorConverter.ColorModel)WrapColor(System.Drawing.Color.FromArgb(tintColor.R,lES7MqaXWy8(255d*(1d-1d*y/(this.Height-4))),lES7MqaXWy8(255d*x/(this.Width-4))));
                                break;
                            // The green channel stays fixed from tintColor, red follows the
                            // inverted y and blue follows x.
                            case DrawState.Green:
                                color =(ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorConverter.ColorModel)WrapColor(System.Drawing.Color.FromArgb(lES7MqaXWy8(255d*(1d-1d*y/(this.Height-4))),tintColor.G,lES7MqaXWy8(255d*x/(this.Width-4))));
                                break;
                            // The blue channel stays fixed from tintColor, red follows x and green
                            // follows the inverted y.
                            case DrawState.Blue:
                                color =(ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorConverter.ColorModel)WrapColor(System.Drawing.Color.FromArgb(lES7MqaXWy8(255d*x/(this.Width-4)),lES7MqaXWy8(255d*(1d-1d*y/(this.Height-4))),tintColor.B));
                                break;
                            default:
                                break;
                            }
                            return color;
                        }

                        /// <summary>
                        /// The static helpers from here down each cast Object arguments to one
                        /// concrete type and make one call. A wrong type throws
                        /// InvalidCastException, and a null reference argument throws
                        /// NullReferenceException on the member access.
                        /// </summary>
                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        internal static void SetControlSize(Object control,Size size) {
                            ((System.Windows.Forms.Control)control).Size=size;
                        }

                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        internal static void AddPaintHandler(Object control,Object handler) {
                            ((System.Windows.Forms.Control)control).Paint +=(System.Windows.Forms.PaintEventHandler)handler;
                        }

                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        internal static int GetMouseX(Object args) {
                            return ((System.Windows.Forms.MouseEventArgs)args).X;
                        }

                        /// <summary>
                        /// The handler must be a plain EventHandler and the args must be EventArgs.
                        /// Invoking a null handler throws instead of doing nothing.
                        /// </summary>
                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        internal static void InvokeEventHandler(Object handler,Object sender,Object args) {
                            ((System.EventHandler)handler).Invoke(sender,(System.EventArgs)args);
                        }

                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        internal static System.Windows.Forms.MouseButtons GetMouseButton(Object args) {
                            return ((System.Windows.Forms.MouseEventArgs)args).Button;
                        }

                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        internal static int GetHeight(Object control) {
                            return ((System.Windows.Forms.Control)control).Height;
                        }

                        /// <summary>
                        /// Delegate.Remove takes the last occurrence of value's invocation list out
                        /// of source, returns source unchanged if it is not found, and returns null
                        /// once nothing is left.
                        /// </summary>
                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        internal static Object RemoveDelegate(Object source,Object value) {
                            return System.Delegate.Remove((System.Delegate)source,(System.Delegate)value);
                        }

                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        internal static int GetWidth(Object control) {
                            return ((System.Windows.Forms.Control)control).Width;
                        }

                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        internal static double GetHue(Object color) {
                            return ((ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorConverter.ColorModel)color).H;
                        }

                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        internal static void SetHue(Object color,double value) {
                            ((ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorConverter.ColorModel)color).H=value;
                        }

                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        internal static void SetBrightness(Object color,double value) {
                            ((ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorConverter.ColorModel)color).Y7I7QG4Gdtk(value);
                        }

                        /// <summary>
                        /// Converts a color model to a System.Drawing.Color through SuJ7Q7Rc1Hb.
                        /// The constructor of HueSlider uses the same call for pickedColor.
                        /// </summary>
                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        internal static Color ToColor(Object color) {
                            return ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorConverter.SuJ7Q7Rc1Hb((ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorConverter.ColorModel)color);
                        }

                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        internal static void FillArea(Object graphics,Object brush,Rectangle area) {
                            ((System.Drawing.Graphics)graphics).FillRectangle((System.Drawing.Brush)brush,area);
                        }

                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        internal static double GetValue(Object color) {
                            return ((ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorConverter.ColorModel)color).vmo7Q3gboD6();
                        }

                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        internal static void SetSaturation(Object color,double value) {
                            ((ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorConverter.ColorModel)color).S=value;
                        }

                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        internal static Color MakeColor(int red,int green,int blue) {
                            return System.Drawing.Color.FromArgb(red,green,blue);
                        }

                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        internal static Color GetWhite() {
                            return System.Drawing.Color.White;
                        }

                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        internal static Color GetBlack() {
                            return System.Drawing.Color.Black;
                        }

                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        internal static void DrawSegment(Object graphics,Object pen,int x1,int y1,int x2,int y2) {
                            ((System.Drawing.Graphics)graphics).DrawLine((System.Drawing.Pen)pen,x1,y1,x2,y2);
                        }

                        /// <summary>
                        /// Control.CreateGraphics returns a new Graphics that the caller must
                        /// dispose.
                        /// </summary>
                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        internal static Object CreateCanvas(Object control) {
                            return ((System.Windows.Forms.Control)control).CreateGraphics();
                        }

                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        internal static double GetSaturation(Object color) {
                            return ((ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorConverter.ColorModel)color).S;
                        }

                        /// <summary>
                        /// Returns the ColorConverter result as Object, which is why GetColorAt
                        /// casts it back to ColorModel.
                        /// </summary>
                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        internal static Object WrapColor(Color color) {
                            return ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorConverter.OyM7QiCa3HY(color);
                        }

                    }

                    /// <summary>
                    /// Represents a panel, where you can pick colors.
                    /// </summary>
                    [System.ComponentModel.ToolboxItem(false)]

                    public partial class HueSlider:System.Windows.Forms.UserControl {

                        /// <summary>
                        /// Position last compared against in the mouse handlers. When a new clamped
                        /// position equals it, no update or valueChanged event happens.
                        /// </summary>
                        int lastPosition;

                        /// <summary>
                        /// Set only by a left-button press and cleared only by a left-button
                        /// release. MouseMove does nothing while it is false.
                        /// </summary>
                        bool isDragging= false;

                        /// <summary>
                        /// Starts as null in the constructor.
                        /// </summary>
                        ColorPickerHost.ColorChooserControl.ColorChooserSurface.HueSlider.SliderState sliderState;

                        /// <summary>
                        /// Starts with H set to 1 and two more components set to 1 through helper
                        /// calls in the constructor.
                        /// </summary>
                        ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorConverter.ColorModel selectedColor;

                        /// <summary>
                        /// Holds the Color converted from selectedColor at construction.
                        /// </summary>
                        Color pickedColor;

                        private System.ComponentModel.Container components;

                        /// <summary>
                        /// Raised after each accepted position change, with this control as sender
                        /// and the triggering MouseEventArgs.
                        /// </summary>
                        System.EventHandler valueChanged;


                        /// <summary>
                        /// Subscribes all handlers before selectedColor and pickedColor are set.
                        /// The two calls before InitializeControl run first, and
                        /// Py0TIUKk1Y6aggG8tfhU receives this control.
                        /// </summary>
                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        public HueSlider() {
                            d11iNIKkZmbmM3WIF5Sx();
                            Py0TIUKk1Y6aggG8tfhU(this);
                            InitializeControl();
                            selectedColor=new ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorConverter.ColorModel();
                            selectedColor.H=1;
                            KEAxduKkdXtnh2Ss6Kdv(selectedColor,1);
                            wmUHKvKko49m7Sgva0Pt(selectedColor,1);
                            pickedColor=ColorPickerHost.ColorChooserControl.ColorChooserSurface.ColorConverter.SuJ7Q7Rc1Hb(selectedColor);
                            sliderState=null;
                        }

                        /// <summary>
                        /// components is disposed only on an explicit dispose when it exists.
                        /// base.Dispose runs in every case, so the UserControl releases its own
                        /// resources.
                        /// </summary>
                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        protected override void Dispose(bool disposing) {
                            if(disposing && components !=null) {
                                CWjlMiKkQYt2RmXqpSi5(components);
                            }
                            base.Dispose(disposing);
                        }




                        /// <summary>
                        /// Default size is 40 by 264, and only the Y coordinate matters for input.
                        /// HandleMouseUp, HandlePaint and HandleMouseDown are wrapped in delegates
                        /// and passed to helper methods. Resize, Load and MouseMove are subscribed
                        /// directly.
                        /// </summary>
                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        private void InitializeControl() {
                            this.Name="cPicker";
                            this.Size=new System.Drawing.Size(40,264);
                            this.Resize+=new System.EventHandler(HandleResize);
                            Load+=new System.EventHandler(HandleLoad);
                            fBX2NHKkv3r9ELclVUx4(this,new System.Windows.Forms.MouseEventHandler(HandleMouseUp));
                            zCYH2wKkpAxQXlZPbrAK(this,new System.Windows.Forms.PaintEventHandler(HandlePaint));
                            this.MouseMove+=new System.Windows.Forms.MouseEventHandler(HandleMouseMove);
                            TId5AkKkuF3n4lAALyte(this,new System.Windows.Forms.MouseEventHandler(HandleMouseDown));
                        }

                        /// <summary>
                        /// Load, Paint and Resize all call KC87FeLbBoj, so any change that needs a
                        /// redraw or layout pass takes the same route.
                        /// </summary>
                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        private void HandleLoad(object sender,EventArgs e) {
                            KC87FeLbBoj();
                        }

                        /// <summary>
                        /// Starts a drag on a left press and applies the pressed position right
                        /// away.
                        /// </summary>
                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        private void HandleMouseDown(object sender,MouseEventArgs e) {
                            if(e.Button!=System.Windows.Forms.MouseButtons.Left) {
                                return;
                            }
                            // Dragging starts before the equality check, so a press on the current
                            // position still lets a following move take effect.
                            isDragging=true;
                            int position=e.Y;
                            // The position is e.Y minus 4, clamped to 0 through Height-9. For a
                            // 264-pixel control the range is 0 to 255, e.Y=2 gives 0, and e.Y=300
                            // gives 255.
                            position-=4;
                            if(position<0) {
                                position=0;
                            }
                            if(position>this.Height-9) {
                                position=this.Height-9;
                            }
                            // An unchanged position skips the update calls and the event.
                            if(position==lastPosition) {
                                return;
                            }
                            // sao7FywcMo7 and xnn7FpNdG7O run before the event is raised, so
                            // listeners see the state after both calls.
                            sao7FywcMo7(position,false);
                            xnn7FpNdG7O();
                            if(valueChanged !=null) {
                                valueChanged.Invoke(this,e);
                            }
                        }

                        /// <summary>
                        /// Follows the pointer only during a drag, and does not check which button
                        /// is held.
                        /// </summary>
                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        private void HandleMouseMove(object sender,MouseEventArgs e) {
                            if(!isDragging) {
                                return;
                            }
                            int position=e.Y;
                            position-=4;
                            if(position<0) {
                                position=0;
                            }
                            // The upper bound is checked against nVo6cuKk5oLlEaZqgW3p(this)-9, but
                            // the clamped value is Height-9.
                            if(position>nVo6cuKk5oLlEaZqgW3p(this) -9) {
                                position=this.Height-9;
                            }
                            if(position==lastPosition) {
                                return;
                            }
                            sao7FywcMo7(position,false);
                            xnn7FpNdG7O();
                            if(valueChanged !=null) {
                                valueChanged.Invoke(this,e);
                            }
                        }

                        /// <summary>
                        /// Ends the drag on a left release and applies the release position as a
                        /// last update.
                        /// </summary>
                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        private void HandleMouseUp(object sender,MouseEventArgs e) {
                            if(e.Button!=System.Windows.Forms.MouseButtons.Left) {
                                return;
                            }
                            // Dragging is cleared before the equality check, so the drag ends even
                            // when the position has not changed.
                            isDragging=false;
                            int position=e.Y;
                            position-=4;
                            if(position<0) {
                                position=0;
                            }
                            if(position>this.Height-9) {
                                position=this.Height-9;
                            }
                            if(position==lastPosition) {
                                return;
                            }
                            sao7FywcMo7(position,false);
                            xnn7FpNdG7O();
                            if(valueChanged !=null) {
                                valueChanged.Invoke(this,e);
                            }
                        }

                        /// <summary>
                        /// Ignores e and its Graphics, and goes through the same KC87FeLbBoj path
                        /// as Load and Resize.
                        /// </summary>
                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        private void HandlePaint(object sender,PaintEventArgs e) {
                            KC87FeLbBoj();
                        }

                        /// <summary>
                        /// Every size change calls KC87FeLbBoj again, so the result follows the new
                        /// Height that the mouse clamps also use.
                        /// </summary>
                        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
                        private void HandleResize(object sender,EventArgs e) {
                            KC87FeLbBoj();
                        }

                    }
                    #endregion

                }
                #endregion

            }
    }
}
