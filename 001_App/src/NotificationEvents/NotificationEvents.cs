using System.Runtime.CompilerServices;
using BrowserLoadEvents;

namespace NotificationEvents;

public delegate void ProgressHandler(object sender, WCqYmxLjuepdfXvk6ae e);
