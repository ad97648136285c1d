/*
 * DropDownItemBase records a value at construction and exposes it read-only. The constructor logs,
 * passes itself to B0CL6CQDyfvoUMW725OQ, and then stores the result of VxsI1htR25K.
 */
namespace SharedUtilities
{
    public partial class DropDownItemBase
    {
        private int internalValue;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Diagnostics.DebuggerStepThrough]
        public DropDownItemBase()
        {
            Diagnostics2.Startup2.Log();
            B0CL6CQDyfvoUMW725OQ(this);
            // This value is set once here and never reassigned afterward.
            this.internalValue = Utilities.ContextChecks.VxsI1htR25K();
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public int InternalValue
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.internalValue;
            }
        }
    }
}
