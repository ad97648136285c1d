using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Permissions;
using EnginePlayerStates;

namespace VariantStorage;

internal struct VariantHolder
{
	public MediaChildList Value;
}
