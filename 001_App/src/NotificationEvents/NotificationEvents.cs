using System.Runtime.CompilerServices;
using aJA7NgLpu9njT7FbbBY;

namespace NotificationEvents;

public delegate void ProgressHandler(object sender, WCqYmxLjuepdfXvk6ae e);
