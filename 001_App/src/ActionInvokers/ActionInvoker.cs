/*
 * Supplies PairedEnumConverter with the inherited PPEN7e3BAj1 array as the Pairs table it converts
 * with.
 */
using System.Runtime.CompilerServices;
using Converters;
namespace ActionInvokers;

internal class ActionInvoker : PairedEnumConverter
{
    protected override IsnhiMAIdiRDGababIf[] Pairs
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return PPEN7e3BAj1;
        }
    }
}
