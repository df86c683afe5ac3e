/*
 * Holds one version string as a compile-time constant.
 */
namespace RalmeRex
{
    public static class Version
    {
        public const string VERSION = "1.0.0";
    }
}
