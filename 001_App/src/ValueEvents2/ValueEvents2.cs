using System.Runtime.CompilerServices;
using MenuEvents;

namespace ValueEvents2;

public delegate void ValueChangedHandler(object sender, MenuRequestEventArgs e);
