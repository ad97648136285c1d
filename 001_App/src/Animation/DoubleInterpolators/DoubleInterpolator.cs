/*
 * Interpolates boxed double values for animation through the IScriptEngine members. Invoke passes
 * a value through unchanged, and Evaluate unboxes two endpoints and blends them with
 * PropertyAccessor.Lerp using the factor m.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using Metadata.Resolution;
using PropertyAccess;

namespace Animation.DoubleInterpolators {
    class DoubleInterpolator : IScriptEngine
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Type GetType()
        {
            // The type comes from a fixed metadata token that TokenResolver resolves and
            // ToSystemType converts.
            return ToSystemType(TokenResolver.GetTypeHandle(16777354));
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Object Invoke(Object a)
        {
            var value = (Double)a;
            
            return value;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Object Evaluate(Object a, Object b, double m)
        {
            // Both arguments must be boxed doubles exactly; a boxed float or int throws
            // InvalidCastException rather than converting.
            var valueA = (Double)a;
            var valueB = (Double)b;
            return PropertyAccessor.Lerp(valueA, valueB, m);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DoubleInterpolator()
        {
            // Unlike the color and int interpolators, construction only calls Startup2.Log.
            Diagnostics2.Startup2.Log();
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
  		internal static Type ToSystemType(RuntimeTypeHandle a)
  		{
			return Type.GetTypeFromHandle(a);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
  		internal static Boolean IsEnabled()
  		{
        	return true;
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
  		internal static Boolean IsDisabled()
  		{
        	return false;
        }
    }
}
