/*
 * Blends two System.Drawing colors for animation by interpolating each channel separately, exposed
 * through the IScriptEngine members GetType, Invoke and Evaluate. Evaluate unboxes both colors,
 * runs red, green, blue and alpha through the integer lerp in PropertyAccessor, and rebuilds the
 * result with MakeColor. The static helpers are thin forwards to TokenResolver, PropertyAccessor
 * and Color.FromArgb.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using Metadata.Resolution;
using PropertyAccess;

namespace Animation.ColorInterpolators {
    partial class ColorInterpolator : IScriptEngine
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Type GetType()
        {
            // Reports the type resolved from a fixed metadata token through ResolveTypeHandle, not
            // the runtime type of this instance.
            return Type.GetTypeFromHandle(ResolveTypeHandle(16777360));
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Object Invoke(Object a)
        {
            // Unboxing needs a boxed Color: any other boxed type throws InvalidCastException, and
            // null throws NullReferenceException.
            var pixel = (Color)a;
            // Rebuilding from the packed ARGB value keeps all four channels but yields an unnamed
            // Color rather than a known color.
            var result = Color.FromArgb(pixel.ToArgb());
            
            return result; 
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Object Evaluate(Object a, Object b, double m)
        {
            var colorA = (Color)a;
            var colorB = (Color)b;
            int red = PropertyAccessor.LerpInt(colorA.R, colorB.R, m);
            int green = PropertyAccessor.LerpInt(colorA.G, colorB.G, m);
            // Blue goes through the local LerpInt, which forwards to the same
            // PropertyAccessor.LerpInt, so all channels are blended alike.
            int blue = LerpInt(colorA.B, colorB.B, m);
            int alpha = PropertyAccessor.LerpInt(colorA.A, colorB.A, m);
            // The arguments are in alpha, red, green, blue order, matching Color.FromArgb, which
            // throws ArgumentException if a channel is outside 0 to 255.
            return MakeColor(alpha, red, green, blue);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public ColorInterpolator()
        {
            Diagnostics2.Startup2.Log();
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
  		
  		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		internal static Color MakeColor(Int32 a, Int32 b, Int32 c, Int32 d)
		{
			return Color.FromArgb(a, b, c, d);
		}
    }
}
