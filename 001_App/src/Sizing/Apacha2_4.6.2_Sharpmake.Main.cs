using System;
using System.Linq;
using System.Text;

namespace Sizing
{
    public partial class SizeValue
    {
        private string text;
        private bool isStar;
        private int pixelSize;
        private double starSize;
        /// <summary>
        /// The text is parsed through the Value setter, so the same rules and exceptions apply as
        /// when assigning Value directly.
        /// </summary>
        public SizeValue(string text)
        {
            Initialize();
            PrepareInstance(this);
            Value = text;
        }

        public override string ToString()
        {
            return Value;
        }

        public string Value
        {
            get
            {
                return text;
            }
            set
            {
                // A null value throws before any field changes, so the previous state stays
                // intact.
                if (value == null)
                {
                    throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(278922));
                }
                else if (EndsWithText(value, Resources2.ResourceStrings.GetString2(59626)))
                {
                    // A bare suffix with no number in front means a share of 1.
                    if (value.Length == 1)
                    {
                        // Only the field for the active kind is updated, so the other field keeps
                        // whatever value it held before.
                        starSize = 1;
                    }
                    else
                    {
                        // A string such as "2.5" followed by the suffix gives a share of 2.5.
                        // Double.Parse uses the current culture, so the decimal separator depends
                        // on the machine settings.
                        starSize = Double.Parse(value.Substring(0, value.Length - 1));
                    }
                    isStar = true;
                }
                else
                {
                    // Any text without the suffix must be a whole number, otherwise Int32.Parse
                    // throws and text keeps its old value.
                    pixelSize = ParseInt(value);
                    isStar = false;
                }
                // text is stored last, so it only changes after parsing has succeeded.
                text = value;
            }
        }

        public bool IsStar()
        {
            return isStar;
        }

        public int PixelSize()
        {
            return pixelSize;
        }

        public double StarSize
        {
            get
            {
                return starSize;
            }
        }

        internal string BuildSizeText()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append(isStar ? Resources2.ResourceStrings.GetString2(279098) : Resources2.ResourceStrings.GetString2(279090));
            // Both sizes are written whatever the kind, so a reader can restore every field.
            builder.Append(pixelSize.ToString() + Resources2.ResourceStrings.GetString2(62322));
            builder.Append(Utilities.ContextChecks.M3bI1rhcdyw(starSize));
            return builder.ToString();
        }

        /// <summary>
        /// Expects at least three comma-separated fields: a kind flag, the pixel count and the
        /// share. Fewer fields throw IndexOutOfRangeException. The text field is not updated here,
        /// so Value and ToString keep returning the earlier text.
        /// </summary>
        internal void LoadFromCsv(string line)
        {
            string[] parts = line.Split(new char[]
            {
            ','
            });
            isStar = parts[0] == Resources2.ResourceStrings.GetString2(180754);
            pixelSize = Int32.Parse(parts[1]);
            starSize = Utilities.ContextChecks.gMsI1ILGnmW(parts[2]);
        }

        /// <summary>
        /// The base constructor call the start-up hook was put before; the base has already run.
        /// </summary>
        internal static void PrepareInstance(object instance)
        {
        }

        internal static void Initialize()
        {
            Diagnostics2.Startup2.Log();
        }

        internal static bool EndsWithText(object text, object suffix)
        {
            return ((string)text).EndsWith((string)suffix);
        }

        internal static int ParseInt(object text)
        {
            return Int32.Parse((string)text);
        }
    }
}

namespace DialogForms
{
    internal class FixedDialogForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Together with the settings below, the fixed border and the hidden control box and
        /// maximise/minimise boxes mean the user cannot resize or minimise the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            SetClientSize(this, new System.Drawing.Size(444, 336));
            SetControlBox(this, false);
            this.Font = new System.Drawing.Font(Resources2.ResourceStrings.GetString2(65580), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            SetMaximizeBox(this, false);
            SetMinimizeBox(this, false);
            this.Name = Resources2.ResourceStrings.GetString2(233074);
        }
        public FixedDialogForm()
        {
            Diagnostics2.Startup2.Log();
        }

        internal static void SetClientSize(object form, System.Drawing.Size size)
        {
            ((System.Windows.Forms.Form)form).ClientSize = size;
        }

        internal static void SetControlBox(object form, bool enabled)
        {
            ((System.Windows.Forms.Form)form).ControlBox = enabled;
        }

        internal static void SetMaximizeBox(object form, bool enabled)
        {
            ((System.Windows.Forms.Form)form).MaximizeBox = enabled;
        }

        internal static void SetMinimizeBox(object form, bool enabled)
        {
            ((System.Windows.Forms.Form)form).MinimizeBox = enabled;
        }
    }
}

namespace Licensing
{
    internal class CustomLicenseProvider : System.ComponentModel.LicenseProvider
    {
        /// <summary>
        /// Every request gets a license, whatever the context, type or instance, so a license check
        /// never fails here.
        /// </summary>
        public override System.ComponentModel.License GetLicense(System.ComponentModel.LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            return new LicenseModels.EmptyLicense();
        }

        public CustomLicenseProvider()
        {
            Initialize();
        }

        internal static void Initialize()
        {
            Diagnostics2.Startup2.Log();
        }
    }
}

namespace LicenseModels
{
    internal class EmptyLicense : System.ComponentModel.License
    {
        public override void Dispose()
        {
        }

        public override string LicenseKey
        {
            get
            {
                return string.Empty;
            }
        }

        public EmptyLicense()
        {
            Diagnostics2.Startup2.Log();
        }
    }
}

namespace Components
{
    public abstract class ComponentBase : Widgets2.AppearanceBase
    {
        public ComponentBase(DockingWorkspace.ControlOptions options)
        {
            Diagnostics2.Startup2.Log();
        }
    }

}
