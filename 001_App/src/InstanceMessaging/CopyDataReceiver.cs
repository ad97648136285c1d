using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace InstanceMessaging
{
	/// <summary>
	/// Receives what a second start of the program hands to the running one. Window messages do not cross
	/// processes here, so each channel is a local (Unix domain) socket named after the channel in
	/// <see cref="Folder"/>: the running program listens on it, a second start connects to it and sends its
	/// arguments (<see cref="Send"/>). The data is raised as <see cref="E6t0s2Yo1n"/> on the thread of the
	/// window whose handle was assigned.
	/// </summary>
	public class CopyDataReceiver : IDisposable
	{
		public delegate void DataReceivedHandler(object sender, DataReceivedArgs e);

		/// <summary>Raised when data arrives on a channel (the DataReceived event).</summary>
		public event DataReceivedHandler E6t0s2Yo1n;

		private readonly ChannelList channels;
		private Control owner;

		public CopyDataReceiver()
		{
			channels = new ChannelList(this);
		}

		/// <summary>The folder that holds the channels' sockets.</summary>
		public static string Folder = AppInfo.AppSettings.UserDataPath;

		/// <summary>Ties the receiver to a window: data is raised on that window's thread.</summary>
		public void AssignHandle(IntPtr handle)
		{
			owner = Control.FromHandle(handle);
		}

		/// <summary>The channels this receiver listens on.</summary>
		public ChannelList Ir6s4W5RoL()
		{
			return channels;
		}

		public ChannelList Channels
		{
			get { return channels; }
		}

		public void Dispose()
		{
			channels.CloseAll();
		}

		private static string GetSocketPath(string channelName)
		{
			return Path.Combine(Folder, channelName + ".sock");
		}

		/// <summary>
		/// Sends the arguments to the program listening on the channel. Returns false when none listens,
		/// that is when this is the first start.
		/// </summary>
		public static bool Send(string channelName, string[] data)
		{
			string path = GetSocketPath(channelName);
			if (!File.Exists(path))
				return false;
			try
			{
				using (Socket socket = new Socket(AddressFamily.Unix, SocketType.Stream, ProtocolType.Unspecified))
				{
					socket.Connect(new UnixEndPoint(path));
					using (NetworkStream stream = new NetworkStream(socket, false))
					using (BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8))
					{
						writer.Write(channelName);
						writer.Write(data.Length);
						foreach (string item in data)
							writer.Write(item ?? "");
						writer.Flush();
					}
					socket.Shutdown(SocketShutdown.Send);
					// Wait until the receiver has read everything and closes.
					socket.Receive(new byte[1]);
				}
				return true;
			}
			catch (SocketException)
			{
				return false;
			}
		}

		private void OnReceived(string channelName, string[] data)
		{
			DataReceivedHandler handler = E6t0s2Yo1n;
			if (handler == null)
				return;
			DataReceivedArgs args = new DataReceivedArgs(channelName, data);
			Control control = owner;
			if (control != null && control.IsHandleCreated && !control.IsDisposed)
			{
				try
				{
					control.BeginInvoke(handler, this, args);
					return;
				}
				catch (InvalidOperationException)
				{
				}
			}
			handler(this, args);
		}

		/// <summary>The channels of a receiver; adding one starts listening on it.</summary>
		public class ChannelList
		{
			private readonly CopyDataReceiver receiver;
			private readonly Dictionary<string, Socket> listeners = new Dictionary<string, Socket>();

			internal ChannelList(CopyDataReceiver receiver)
			{
				this.receiver = receiver;
			}

			/// <summary>Adds a channel (the Add method).</summary>
			public void QOe0aha8JQ(string channelName)
			{
				Add(channelName);
			}

			public void Add(string channelName)
			{
				lock (listeners)
				{
					if (listeners.ContainsKey(channelName))
						return;
					Directory.CreateDirectory(Folder);
					string path = GetSocketPath(channelName);
					// A socket file left by a program that ended without closing it is replaced.
					if (File.Exists(path))
						File.Delete(path);
					Socket listener = new Socket(AddressFamily.Unix, SocketType.Stream, ProtocolType.Unspecified);
					listener.Bind(new UnixEndPoint(path));
					listener.Listen(5);
					listeners.Add(channelName, listener);
					Thread thread = new Thread(() => Listen(channelName, listener));
					thread.IsBackground = true;
					thread.Name = channelName;
					thread.Start();
				}
			}

			public bool Contains(string channelName)
			{
				lock (listeners)
					return listeners.ContainsKey(channelName);
			}

			public void Remove(string channelName)
			{
				Socket listener;
				lock (listeners)
				{
					if (!listeners.TryGetValue(channelName, out listener))
						return;
					listeners.Remove(channelName);
				}
				Close(channelName, listener);
			}

			internal void CloseAll()
			{
				List<string> names;
				lock (listeners)
					names = new List<string>(listeners.Keys);
				foreach (string name in names)
					Remove(name);
			}

			private static void Close(string channelName, Socket listener)
			{
				try
				{
					listener.Close();
				}
				catch (SocketException)
				{
				}
				try
				{
					File.Delete(GetSocketPath(channelName));
				}
				catch (IOException)
				{
				}
			}

			private void Listen(string channelName, Socket listener)
			{
				while (true)
				{
					Socket client;
					try
					{
						client = listener.Accept();
					}
					catch (SocketException)
					{
						return;
					}
					catch (ObjectDisposedException)
					{
						return;
					}
					try
					{
						string name;
						string[] data;
						using (NetworkStream stream = new NetworkStream(client, false))
						using (BinaryReader reader = new BinaryReader(stream, Encoding.UTF8))
						{
							name = reader.ReadString();
							data = new string[reader.ReadInt32()];
							for (int i = 0; i < data.Length; i++)
								data[i] = reader.ReadString();
						}
						if (name == channelName)
							receiver.OnReceived(name, data);
					}
					catch (IOException)
					{
					}
					finally
					{
						client.Close();
					}
				}
			}
		}

		/// <summary>The address of a local socket: a path in the file system.</summary>
		private sealed class UnixEndPoint : EndPoint
		{
			private readonly string path;

			public UnixEndPoint(string path)
			{
				this.path = path;
			}

			public override AddressFamily AddressFamily
			{
				get { return AddressFamily.Unix; }
			}

			public override SocketAddress Serialize()
			{
				byte[] bytes = Encoding.UTF8.GetBytes(path);
				SocketAddress address = new SocketAddress(AddressFamily.Unix, 2 + bytes.Length + 1);
				for (int i = 0; i < bytes.Length; i++)
					address[2 + i] = bytes[i];
				address[2 + bytes.Length] = 0;
				return address;
			}

			public override EndPoint Create(SocketAddress socketAddress)
			{
				StringBuilder builder = new StringBuilder();
				for (int i = 2; i < socketAddress.Size && socketAddress[i] != 0; i++)
					builder.Append((char)socketAddress[i]);
				return new UnixEndPoint(builder.ToString());
			}

			public override string ToString()
			{
				return path;
			}
		}
	}
}
