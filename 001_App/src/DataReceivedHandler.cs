/*
 * Declares a delegate type for handlers that take a sender object and cell key event arguments.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;

public delegate void DataReceivedHandler(object sender, CellKeyEvents.CellKeyEventArgs e);
