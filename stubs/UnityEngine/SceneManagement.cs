// Stands in for the Unity engine's scene management: the scripts import the namespace and use
// nothing of it, and a namespace needs a type to be seen.
namespace UnityEngine.SceneManagement
{
    internal static class SceneManager
    {
    }
}
