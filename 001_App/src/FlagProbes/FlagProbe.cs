using System.Runtime.CompilerServices;
using Converters;
namespace FlagProbes;

/// <summary>
/// Supplies PairedEnumConverter with the inherited QDaN7Jo6xNY array as the Pairs table it converts
/// with.
/// </summary>
internal class FlagProbe : PairedEnumConverter
{
    protected override IsnhiMAIdiRDGababIf[] Pairs
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return QDaN7Jo6xNY;
        }
    }
}
