/*
 * Interpolates boxed 32-bit integers for animation through the IScriptEngine members. GetType
 * resolves a fixed metadata token in two steps, ResolveTypeHandle and then ToSystemType. Invoke
 * passes a value through. Evaluate unboxes two endpoints and hands them to LerpInt, a forward to
 * PropertyAccessor.LerpInt, and boxes its Int32 result on return.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using Metadata.Resolution;
using PropertyAccess;

namespace Animation.IntInterpolators {
    partial class IntInterpolator : IScriptEngine
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Type GetType()
        {
            return ToSystemType(ResolveTypeHandle(16777221));
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Object Invoke(Object a)
        {
            // Only a boxed Int32 unboxes here; a boxed long or short throws InvalidCastException.
            var valueD = (Int32)a;
            return valueD;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Object Evaluate(Object a, Object b, double m)
        {
            var valueD = (Int32)a;
            var valueE = (Int32)b;
            // The factor m is passed on unchanged; PropertyAccessor.LerpInt decides how a
            // fractional result is turned into an integer.
            return LerpInt(valueD, valueE, m);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public IntInterpolator()
        {
            Diagnostics2.Startup2.Log();
            // InitializeInstance runs after Startup2.Log and has an empty body, so construction
            // sets no state.
            InitializeInstance(this);
        }
        
        /// <summary>The obfuscator's forward to the base (object) constructor, which has nothing to do.</summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void InitializeInstance(object instance)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
  		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
  		{
  			return TokenResolver.GetTypeHandle(token);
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

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
  		internal static Int32 LerpInt(Int32 a, Int32 b, double c)
  		{
  			return PropertyAccessor.LerpInt(a, b, c);
  		}
    }
}
