/*
 * Delegate for handlers that receive a sender and a StatusModel.StatusFlags value.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;

public delegate void SelectionChangedHandler(object sender, StatusModel.StatusFlags e);
