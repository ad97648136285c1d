using System;
using System.Collections.Generic;

/// <summary>
/// The options of a command line: an argument starting with '-', '--' or '/' names an option, which can
/// carry a value after '=' or ':' in the same argument. Every other argument is a file path.
/// </summary>
public class CommandLineArgs
{
	private readonly Dictionary<string, string> options = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
	private readonly List<string> paths = new List<string>();

	public CommandLineArgs(string[] args)
	{
		if (args == null)
			return;
		foreach (string arg in args)
		{
			if (string.IsNullOrEmpty(arg))
				continue;
			int start = arg.StartsWith("--") ? 2 : (arg[0] == '-' || arg[0] == '/') ? 1 : 0;
			// A rooted path such as /home/user/a.nzb is a path, not an option.
			if (start == 0 || (arg[0] == '/' && arg.IndexOf('/', 1) >= 0 && arg.IndexOfAny(new char[] { '=', ':' }) < 0))
			{
				paths.Add(arg);
				continue;
			}
			string body = arg.Substring(start);
			int separator = body.IndexOfAny(new char[] { '=', ':' });
			if (separator < 0)
				options[body] = string.Empty;
			else
				options[body.Substring(0, separator)] = body.Substring(separator + 1);
		}
	}

	/// <summary>The value of the named option, "" for an option without a value, null when it is absent.</summary>
	public string GetOption(string name)
	{
		string value;
		return options.TryGetValue(name, out value) ? value : null;
	}

	public string this[string name]
	{
		get { return GetOption(name); }
	}

	/// <summary>The arguments that are no option.</summary>
	public string[] GetPaths()
	{
		return paths.ToArray();
	}
}
