// Stand-in for Microsoft.VisualBasic.Strings (Left, Mid): Debian's Mono has no Microsoft.VisualBasic.dll.
namespace Microsoft.VisualBasic
{
    public static class Strings
    {
        public static string Left(string str, int length)
        {
            if (str == null) return "";
            return str.Length <= length ? str : str.Substring(0, length);
        }

        // start は 1 から
        public static string Mid(string str, int start, int length)
        {
            if (str == null || start > str.Length) return "";
            return str.Substring(start - 1, System.Math.Min(length, str.Length - start + 1));
        }
    }
}
