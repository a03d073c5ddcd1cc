/// <summary>
/// Stand-in for the product's hidden string table: the real table is not part of this source and
/// is not decoded here. Get hands back the id as text, e.g. "#15262".
/// </summary>
internal static class StringTable
{
    public static string Get(int id)
    {
        return "#" + id;
    }
}
