/*
 * Declares a date-time picker control whose static helpers each cast an untyped argument to one
 * concrete type and read a value from it, plus a nested adapter constructed around an owning
 * picker.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DateTimePickers
{
    public partial class DateTimePickerControl : qFcfhIM0CeFZWtHYayy.BaseInputControl, inCTNaak26Gns6M5aY5.ElementStyle
    {
        /// <summary>
        /// A non-null argument of any other type throws InvalidCastException at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsPickerValue(object menu) { return Utilities.ContextChecks.dZTIPlKr4pI((ContextMenuModel.ProviderMenu)menu); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static vtHUGrWpoR4V2O0KKfn.CalendarRange GetCalendarRange(object e) { return ((Workflow.Transitions.TransitionCancelEventArgs)e).GetContext(); }

        /// <summary>
        /// A null argument throws NullReferenceException when Start is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetRangeStart(object e) { return ((DateRangeEventArgs)e).Start; }

        public class DesignerAdapter : vTUr63MJLCQ7nU4kSVo.ControlAdapterBase<ImageButtons.ActionButton>
        {
            /// <summary>
            /// These return constants: selection is always allowed and read-only mode is never on.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool CanSelectDate() { return true; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsReadOnlyMode() { return false; }

            /// <summary>
            /// The base constructor receives the owner before the body logs.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public DesignerAdapter(DateTimePickerControl owner) : base(owner)
            {
                Diagnostics2.Startup2.Log();
            }
        }
    }
}
