// Stand-in for the loader of the program's hidden strings (captions, control names, the font
// name and messages). It decodes nothing: it hands back the key as text, e.g. "4749".
namespace Payloads
{
    public static class PayloadLoader
    {
        public static string GetSharedValue(int key)
        {
            return key.ToString();
        }
    }
}
