/*
 * Wraps one native-sized integer handle in a value type.
 */
namespace Handles5;

internal struct NativeHandle {

    public nint Handle;
}
