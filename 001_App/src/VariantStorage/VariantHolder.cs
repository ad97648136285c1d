using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Permissions;
using ryI1aD7Gl2TUl4HgUjZ;

namespace VariantStorage;

internal struct VariantHolder
{
	public MediaChildList Value;
}
