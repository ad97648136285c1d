/*
 * Interpolates boxed float values for animation. Invoke unboxes its argument and boxes it again.
 * Evaluate unboxes two endpoints and blends them through LerpFloat, which forwards to
 * PropertyAccessor.LerpFloat with the double factor m.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using Metadata.Resolution;
using PropertyAccess;

namespace Animation.FloatInterpolators {
    class FloatInterpolator : IScriptEngine
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Type GetType()
        {
            // Resolves a fixed metadata token through TokenResolver inline, without the helper
            // methods the other interpolators use.
            return Type.GetTypeFromHandle(TokenResolver.GetTypeHandle(16777381));
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Object Invoke(Object a)
        {
            var value = (Single)a;
            
            return value;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Object Evaluate(Object a, Object b, double m)
        {
            // The endpoints must be boxed Single values; a boxed double throws
            // InvalidCastException, since unboxing does not convert.
            var valueA = (Single)a;
            var valueB = (Single)b;
            return LerpFloat(valueA, valueB, m);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public FloatInterpolator()
        {
            Diagnostics2.Startup2.Log();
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
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
  		internal static Single LerpFloat(Single a, Single b, double c)
  		{
  			// The factor stays a double here; the result comes back as a Single, which Evaluate
  			// then boxes.
  			return PropertyAccessor.LerpFloat(a, b, c);
  		}
    }
}
