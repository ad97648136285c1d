/*
 * Declares a delegate type for handlers that take a sender object and a result holder.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;

public delegate void EntryEventHandler(object sender, ResultModel.ResultHolder e);
