/*
 * Holds two error code strings, each equal to its own field name.
 */
namespace Welnevel.Ted.Model.Exceptions
{
    public static class TedErrorCodes
    {
        public static string TED001 = "TED001";
        public static string TED002 = "TED002";
    }
}
