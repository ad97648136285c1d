/*
 * Declares a delegate type for handlers that take a sender object and column header paint
 * arguments.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;

public delegate void ValueChangedHandler(object sender, Grid.HeaderPainting.ColumnHeaderPaintEventArgs e);
