/*
 * Holds four integer edge offsets, declared in left, top, right, bottom order.
 */
namespace Layout3;

internal struct Margins {

    public int Left;
    public int Top;

    public int Right;
    public int Bottom;
}
