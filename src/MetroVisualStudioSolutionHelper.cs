/// <summary>
/// Helpers for the Visual Studio files written for a UWP export.
/// </summary>
internal static class MetroVisualStudioSolutionHelper
{
    /// <summary>
    /// Returns the text with every line break, LF or CR LF, made CR LF, the line ending of Visual
    /// Studio's solution and project files, whatever line endings the source was checked out with.
    /// </summary>
    public static string
    FixLineEndings(string text)
    {
        return text.Replace("\r\n", "\n").Replace("\n", "\r\n");
    }
}
