/*
 * Supplies PairedEnumConverter with the inherited uM7tV09sLLb array as the Pairs table it converts
 * with.
 */
using System.Runtime.CompilerServices;
using Converters;
namespace TokenTypes;

internal class TokenTypeResolver : PairedEnumConverter
{
    protected override IsnhiMAIdiRDGababIf[] Pairs
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return uM7tV09sLLb;
        }
    }
}
