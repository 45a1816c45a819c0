// Stand-in for the Unity engine: the components and assets that the scripts touch, and Debug.
// Nothing is drawn or heard: no renderer or audio device is rebuilt.
namespace UnityEngine
{
    public class Material : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class Renderer : Component
    {
        public Material material { get; set; }
    }

    public class TextMesh : Component
    {
    }

    /// <summary>
    /// Keeps the name of the clip that plays.
    /// </summary>
    public class Animation : Behaviour
    {
        string playing;

        public void CrossFade(string animation)
        {
            playing = animation;
        }

        public void Stop(string name)
        {
            if (playing == name) playing = null;
        }

        public bool IsPlaying(string name)
        {
            return playing == name;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }

        public void PlayOneShot(AudioClip clip)
        {
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            System.Console.Error.WriteLine(message);
        }

        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// Only makes the namespace exist for the scripts' using; nothing in it is called.
    /// </summary>
    internal class Placeholder
    {
    }
}
