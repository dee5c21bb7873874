/// <summary>
/// Placeholder: the code hides its own strings behind Strings.fo, and their table is not part of
/// this library. fo returns a token made from the id, "fo" + id, which is a valid XML name, file
/// name and resource key, so the code that joins and compares these strings still runs.
/// </summary>
public sealed class Strings {
    public static string fo(int id) {
        return "fo" + id;
    }
}
