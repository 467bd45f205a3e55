// Stand-in for the build type enum of the editor host that loads these templates. That host can't
// be had here, so this gives only the members the templates read.
namespace UnityEditor
{
    public enum WSABuildType
    {
        Debug,
        Release,
        Master
    }
}
