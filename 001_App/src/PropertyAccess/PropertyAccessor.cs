using System;
using System.Reflection;
using System.Runtime.CompilerServices;


namespace PropertyAccess
{
    class PropertyAccessor
    {
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetPropertyValue(object a, string b)
        {
            var t = a.GetType();
            // Only public instance or static properties with exactly this name are found; a
            // missing one throws instead of returning null.
            var p = t.GetProperty(b);
            if (p == null) throw new Exception("Cannot Get"+a.ToString()+"from"+b);
            return p.GetValue(a,null);
            
            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetPropertyValue(object a, string b, object c)
        {
            var t = a.GetType();
            var p = t.GetProperty(b);
            if (p == null) throw new Exception("Cannot Get"+a.ToString()+"from"+b);
            p.SetValue(a, c, null);
            
            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double Lerp(double a, double b, double c)
        {
            // With t outside 0..1 the result extrapolates past a or b; Lerp(10, 20, 0.25) gives
            // 12.5.
            var o = b - a;
            var p = o * c;
            var q = a + p;
            return q;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int LerpInt(int a, int b, double c)
        {
            // The cast truncates toward zero, so LerpInt(0, 3, 0.9) gives 2, not 3.
            return (int)Lerp(a, b, c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float LerpFloat(float a, float b, double c)
        {
            return (float)Lerp(a, b, c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double EaseInOutQuad(double a)
        {
            var oneSub = a > 0.5 ? 0.5 : a;
            var fromZero = a > 0.5 ? a - 0.5 : 0;
            // Both halves meet at 0.5 with value 0.5: at a = 0.75, oneSub = 0.5 and fromZero =
            // 0.25, so 0.5 + 2*0.25*0.75 = 0.875.
            var res = 2 * oneSub * oneSub + 2 * fromZero * (1 - fromZero);
            return res;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double EaseInQuad(double a)
        {
            return a * a;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double EaseOutQuad(double a)
        {
            // Maps 0..1 onto 0..1, fast at first and slowing to zero speed at 1.
            return a * (2 - a);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RaiseEventSafely<T>(EventHandler<T> theEvent, object a, T args) where T : EventArgs
        {
            // An event with no subscribers is null, so there is nothing to raise.
            if (theEvent == null) return;
            foreach (var o in theEvent.GetInvocationList())
            {
                var handler = (EventHandler<T>)o;
                // Each subscriber gets its own try, so one that throws neither stops the rest nor
                // reaches the caller.
                try
                {
                    var invokeable = handler.Target as System.ComponentModel.ISynchronizeInvoke;

                    // Handlers whose target is a control on another thread are queued with
                    // BeginInvoke and do not block the raiser; the others run here, synchronously.
                    if (invokeable != null && invokeable.InvokeRequired)
                    {
                        invokeable.BeginInvoke(handler, new object[] { a, args });
                    }
                    else
                    {
                        handler(a, args);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }

}
