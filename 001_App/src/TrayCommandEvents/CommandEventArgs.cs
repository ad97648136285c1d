using System;
using TrayCommands;

namespace TrayCommandEvents
{
	/// <summary>A tray command.</summary>
	public class CommandEventArgs : EventArgs
	{
		private readonly CommandId command;

		public CommandEventArgs(CommandId command)
		{
			this.command = command;
		}

		public CommandId Command
		{
			get { return command; }
		}

		public CommandId GetCommand()
		{
			return command;
		}
	}
}
