// Stand-in for the program's hidden-string decoder Module1, which is not part of this code:
// SERT hands the text back unchanged, so the hidden defaults stay as they are written.
namespace Obsalin
{
    public static class Module1
    {
        public static string SERT(string text, int key)
        {
            return text;
        }
    }
}
