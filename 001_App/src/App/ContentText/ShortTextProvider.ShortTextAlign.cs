/*
 * Three overrides map a ContentKind to a fixed short-text result for a RenderContext. Each method
 * first runs a context check, and if that check returns true it returns -1 cast to its result type
 * before looking at the kind. Otherwise a switch returns a constant for each listed kind, and any
 * kind not listed throws ArgumentOutOfRangeException with a message from ResourceStrings. The
 * methods share no state, so they can be called in any order.
 */
using System;
using System.CodeDom.Compiler;
using ContentModel2;
using Layout2;
using Rendering4;
using Resources2;
using TextTrimming;
using Styling4;
using Utilities;
namespace App.ContentText
{
public partial class ShortTextProvider : ColorTableBase
{
/// <summary>
/// NoInlining stops the JIT from inlining this method. Every kind from A through AL gets the same
/// trim value, 3.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override TrimResult GetContentShortTextTrim(ContentKind kind, RenderContext context)
{
// The context check runs before the switch, so a matching context returns -1 even for a kind that
// would otherwise throw.
if (ContextChecks.fFRIPu7DcVj(context))
{
return (TrimResult)(-1);
}
// Every listed case falls through to one return. A ContentKind member that is not listed here, or
// an undefined numeric cast, skips the switch and reaches the throw below.
switch (kind)
{
case ContentKind.A:
case ContentKind.B:
case ContentKind.C:
case ContentKind.D:
case ContentKind.E:
case ContentKind.F:
case ContentKind.G:
case ContentKind.H:
case ContentKind.I:
case ContentKind.J:
case ContentKind.K:
case ContentKind.L:
case ContentKind.M:
case ContentKind.N:
case ContentKind.O:
case ContentKind.P:
case ContentKind.Q:
case ContentKind.R:
case ContentKind.S:
case ContentKind.T:
case ContentKind.U:
case ContentKind.V:
case ContentKind.W:
case ContentKind.X:
case ContentKind.Y:
case ContentKind.Z:
case ContentKind.a:
case ContentKind.b:
case ContentKind.c:
case ContentKind.d:
case ContentKind.e:
case ContentKind.f:
case ContentKind.g:
case ContentKind.h:
case ContentKind.i:
case ContentKind.j:
case ContentKind.k:
case ContentKind.l:
case ContentKind.m:
case ContentKind.n:
case ContentKind.o:
case ContentKind.p:
case ContentKind.q:
case ContentKind.r:
case ContentKind.s:
case ContentKind.t:
case ContentKind.u:
case ContentKind.v:
case ContentKind.w:
case ContentKind.x:
case ContentKind.y:
case ContentKind.z:
case ContentKind.AA:
case ContentKind.AB:
case ContentKind.AC:
case ContentKind.AD:
case ContentKind.AE:
case ContentKind.AF:
case ContentKind.AG:
case ContentKind.AH:
case ContentKind.AI:
case ContentKind.AJ:
case ContentKind.AK:
case ContentKind.AL:
return (TrimResult)(3);
}
// The exception message comes from a resource lookup by id rather than a literal. All three
// methods use the same id.
throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
}

/// <summary>
/// Kinds fall into three groups: most lowercase kinds and some uppercase ones give 0, most
/// remaining kinds give 1, and X alone gives 2.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override ShortTextResult GetContentShortTextH(ContentKind kind, RenderContext context)
{
// This method checks the context with NVY7aCIa10GfTk2dpimK instead of ContextChecks.fFRIPu7DcVj.
// Changing one check does not affect the other methods.
if (NVY7aCIa10GfTk2dpimK(context))
{
return (ShortTextResult)(-1);
}
switch (kind)
{
case ContentKind.I:
case ContentKind.J:
case ContentKind.M:
case ContentKind.P:
case ContentKind.T:
case ContentKind.U:
case ContentKind.V:
case ContentKind.W:
case ContentKind.Y:
case ContentKind.Z:
case ContentKind.a:
case ContentKind.c:
case ContentKind.d:
case ContentKind.e:
case ContentKind.f:
case ContentKind.g:
case ContentKind.h:
case ContentKind.i:
case ContentKind.j:
case ContentKind.k:
case ContentKind.l:
case ContentKind.n:
case ContentKind.o:
case ContentKind.p:
case ContentKind.q:
case ContentKind.r:
case ContentKind.s:
case ContentKind.t:
case ContentKind.u:
case ContentKind.v:
case ContentKind.w:
case ContentKind.x:
case ContentKind.y:
case ContentKind.z:
return (ShortTextResult)(0);
// b and m return 1 here, in a block separate from the larger group below that also returns 1. The
// result is identical, so moving a kind between these two blocks changes nothing.
case ContentKind.b:
case ContentKind.m:
return (ShortTextResult)(1);
case ContentKind.A:
case ContentKind.B:
case ContentKind.C:
case ContentKind.D:
case ContentKind.E:
case ContentKind.F:
case ContentKind.G:
case ContentKind.H:
case ContentKind.K:
case ContentKind.L:
case ContentKind.N:
case ContentKind.O:
case ContentKind.Q:
case ContentKind.R:
case ContentKind.S:
case ContentKind.AA:
case ContentKind.AB:
case ContentKind.AC:
case ContentKind.AD:
case ContentKind.AE:
case ContentKind.AF:
case ContentKind.AG:
case ContentKind.AH:
case ContentKind.AI:
case ContentKind.AJ:
case ContentKind.AK:
case ContentKind.AL:
return (ShortTextResult)(1);
// X is the only kind that maps to 2. For example, X gives 2, x gives 0, and b gives 1.
case ContentKind.X:
return (ShortTextResult)(2);
}
throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
}

/// <summary>
/// Every kind from A through AL returns 1 except v, which returns 0.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override ShortTextResult GetContentShortTextV(ContentKind kind, RenderContext context)
{
if (ContextChecks.fFRIPu7DcVj(context))
{
return (ShortTextResult)(-1);
}
switch (kind)
{
case ContentKind.A:
case ContentKind.B:
case ContentKind.C:
case ContentKind.D:
case ContentKind.E:
case ContentKind.F:
case ContentKind.G:
case ContentKind.H:
case ContentKind.I:
case ContentKind.J:
case ContentKind.K:
case ContentKind.L:
case ContentKind.M:
case ContentKind.N:
case ContentKind.O:
case ContentKind.P:
case ContentKind.Q:
case ContentKind.R:
case ContentKind.S:
case ContentKind.T:
case ContentKind.U:
case ContentKind.V:
case ContentKind.W:
case ContentKind.X:
case ContentKind.Y:
case ContentKind.Z:
case ContentKind.a:
case ContentKind.b:
case ContentKind.c:
case ContentKind.d:
case ContentKind.e:
case ContentKind.f:
case ContentKind.g:
case ContentKind.h:
case ContentKind.i:
case ContentKind.j:
case ContentKind.k:
case ContentKind.l:
case ContentKind.m:
case ContentKind.n:
case ContentKind.o:
case ContentKind.p:
case ContentKind.q:
case ContentKind.r:
case ContentKind.s:
case ContentKind.t:
case ContentKind.u:
case ContentKind.w:
case ContentKind.x:
case ContentKind.y:
case ContentKind.z:
case ContentKind.AA:
case ContentKind.AB:
case ContentKind.AC:
case ContentKind.AD:
case ContentKind.AE:
case ContentKind.AF:
case ContentKind.AG:
case ContentKind.AH:
case ContentKind.AI:
case ContentKind.AJ:
case ContentKind.AK:
case ContentKind.AL:
return (ShortTextResult)(1);
// v is the only kind left out of the list above. Adding it there would change its result from 0 to
// 1.
case ContentKind.v:
return (ShortTextResult)(0);
}
// This is reached only for kinds outside A through AL.
throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
}
}

}
