/*
 * Possible build outcomes; Unknown comes first, so it is the default value.
 */
namespace UnityDefine
{
    public enum BuildResult
    {
        Unknown,
        Succeeded,
        Failed,
        Cancelled,
    }
}
