/*
 * Returns culture-specific strings through a two-step lookup: an integer is handed to
 * Resources2.ResourceStrings.GetString2, and the string that call returns becomes the name passed
 * to ResourceManager.GetString together with resourceCulture. Every member, sixty-four numbered
 * methods and the Downloaded property, has this same one-line shape and differs only in the
 * integer it passes. No member keeps state or caches a result. Each call reads the class's static
 * ResourceManager and resourceCulture afresh, so the culture in effect at call time decides the
 * text. The members need no particular call order.
 */
using System.Runtime.CompilerServices;

namespace Resources
{
	internal partial class LocalizedStrings
	{
		/// <summary>
		/// MethodImplOptions.NoInlining tells the JIT never to inline this method, so it stays a
		/// real call with its own stack frame; the same attribute sits on every member in this
		/// file, the property's getter included.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText01()
		{
			// Worked trace: 73076 goes to GetString2, its string result becomes the resource name,
			// and ResourceManager.GetString resolves that name for resourceCulture. There is no
			// null check or fallback here, so whatever the lookup yields, null included, reaches
			// the caller unchanged, and any exception from either call propagates.
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(73076), resourceCulture);
		}

		/// <summary>
		/// Only the integer sets this method apart from its neighbours. Editing it (73124 here)
		/// changes which name is requested, so every caller of GetLocalizedText02 would get
		/// different text with no compile error.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText02()
		{
			// All integer arguments in the file are distinct and strictly ascending in declaration
			// order, from 73076 in GetLocalizedText01 to 76292 in GetLocalizedText64. Reusing one
			// would make two members call GetString2 with the same argument.
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(73124), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText03()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(73150), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText04()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(73162), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText05()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(73196), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText06()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(73216), resourceCulture);
		}

		/// <summary>
		/// Downloaded is the one member exposed as a read-only property rather than a method, so
		/// callers read it without parentheses. Turning it into a method, or any method into a
		/// property, breaks those call sites.
		/// </summary>
		internal static string Downloaded
		{
			// The attribute goes on the get accessor because MethodImplAttribute can target
			// methods and constructors but not a property declaration.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// 73250 lies between GetLocalizedText06's 73216 and GetLocalizedText07's 73274, so
				// the property fits the same ascending sequence as the numbered methods around it.
				return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(73250), resourceCulture);
			}
		}

		/// <summary>
		/// The numeric suffix resumes at 07 after Downloaded. Suffixes count only the methods and
		/// have no tie to the integer argument, which alone selects what is looked up.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText07()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(73274), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText08()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(73334), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText09()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(73360), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText10()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(73394), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText11()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(73466), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText12()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(73492), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText13()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(73526), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText14()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(73566), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText15()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(73622), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText16()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(73714), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText17()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(73744), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText18()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(73784), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText19()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(73828), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText20()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(73896), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText21()
		{
			// Being internal static, these members can be called from anywhere in the assembly
			// without an instance. They write no state, so concurrent callers share only what the
			// class's ResourceManager and resourceCulture members hold.
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(73964), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText22()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(74034), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText23()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(74124), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText24()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(74202), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText25()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(74292), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText26()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(74378), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText27()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(74464), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText28()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(74518), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText29()
		{
			// The gap between successive arguments varies, 74518 to 74530 here against 74604 to
			// 74762 a few methods later. A lost argument therefore cannot be worked out from its
			// neighbours, and each one must be copied exactly.
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(74530), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText30()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(74568), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText31()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(74604), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText32()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(74762), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText33()
		{
			// Because none of these bodies is inlined, each call shows up as its own frame in
			// stack traces. A failing lookup can therefore be traced to the exact member that made
			// it.
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(74896), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText34()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(74926), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText35()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(74976), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText36()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(75036), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText37()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(75088), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText38()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(75126), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText39()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(75176), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText40()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(75212), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText41()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(75262), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText42()
		{
			// Since nothing is cached, repeated calls to the same member repeat both the
			// GetString2 call and the resource lookup. A caller that needs one stable value across
			// many uses can hold the result in a local.
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(75304), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText43()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(75342), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText44()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(75380), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText45()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(75420), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText46()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(75460), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText47()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(75498), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText48()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(75554), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText49()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(75606), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText50()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(75646), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText51()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(75688), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText52()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(75730), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText53()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(75796), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText54()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(75882), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText55()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(75926), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText56()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(75966), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText57()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(75990), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText58()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(76074), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText59()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(76114), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText60()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(76150), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText61()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(76218), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText62()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(76234), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText63()
		{
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(76262), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetLocalizedText64()
		{
			// GetLocalizedText64 carries the highest argument, 76292. A new member appended after
			// it would keep the same return expression and differ only in its name and integer.
			return ResourceManager.GetString(Resources2.ResourceStrings.GetString2(76292), resourceCulture);
		}
	}
}
