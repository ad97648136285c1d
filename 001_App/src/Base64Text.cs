// Hidden literal accessor keyed by its encoded text: answers a placeholder and decodes nothing.
internal static class Base64Text
{
    internal static string pm(string encoded) => "s" + encoded;
}
