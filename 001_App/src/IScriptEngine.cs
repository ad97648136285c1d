/*
 * Defines an internal engine interface for reporting a type, invoking on a target, and evaluating
 * a target with an argument and a double.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows.Forms;

internal interface IScriptEngine
{
	Type GetType();

	object Invoke(object target);

	object Evaluate(object target, object argument, double value);
}
