// Stand-in for the Unity engine: what draws, sounds and animates. Nothing is drawn or heard here:
// renderers keep what was set, and the devices say what they were asked, a line each, on standard
// output.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
    }

    /// <summary>A blank picture of a given pixel size, 100 pixels a unit, centred on its pivot.</summary>
    public class Sprite : Object
    {
        public Sprite(string name, int width, int height) { this.name = name; rect = new Rect(0, 0, width, height); }
        public Rect rect { get; }
        public Bounds bounds => new Bounds(Vector3.zero, new Vector3(rect.width / 100, rect.height / 100, 0.2f));
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public int sortingOrder;
        public string sortingLayerName = "Default";
        public override Bounds bounds
        {
            get
            {
                if (sprite == null) return base.bounds;
                var (size, scale) = (sprite.bounds.size, transform.lossyScale);
                return new Bounds(transform.position, new Vector3(Math.Abs(size.x * scale.x), Math.Abs(size.y * scale.y), Math.Abs(size.z * scale.z)));
            }
        }
    }

    public class Animator : Behaviour
    {
        internal readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();
        public float speed = 1;
        public void SetBool(string name, bool value) => parameters[name] = value;
        /// <summary>A trigger stays set, since no animation runs to use it up.</summary>
        public void SetTrigger(string name) => parameters[name] = true;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && v;
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public void Play() => Console.WriteLine("AudioSource.Play: " + clip?.name);
        public void Stop() => Console.WriteLine("AudioSource.Stop: " + clip?.name);
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine("AudioSource.PlayClipAtPoint: " + clip?.name);
    }

    public class GUIText : Behaviour
    {
        public string text = "";
        public int fontSize;
    }

    public static class Gizmos
    {
        public static Color color = Color.white;
        public static void DrawWireCube(Vector3 center, Vector3 size) => Console.WriteLine($"Gizmos.DrawWireCube: {center} {size} {color}");
        public static void DrawWireSphere(Vector3 center, float radius) => Console.WriteLine($"Gizmos.DrawWireSphere: {center} {radius:0.00} {color}");
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }
}
