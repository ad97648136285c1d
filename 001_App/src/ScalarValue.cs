/// <summary>
/// One payload of VariantUnion (offset 16); a struct, so the explicit layout loads.
/// </summary>
internal struct ScalarValue
{
}
