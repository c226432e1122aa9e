// The start: does the host's part that Unity did. It registers the build list, the assets and the
// layer names (Sahneler), loads the first scene and then plays the commands read from standard
// input, a line each, with points in world units.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        Sahneler.Kaydet();
        Komut("load " + (args.Length > 0 ? args[0] : "AnaMenu"));
        string satir;
        while (!Host.QuitRequested && (satir = Console.ReadLine()) != null) Komut(satir);
    }

    static Vector3 Ekran(string x, string y) =>
        Camera.main.WorldToScreenPoint(new Vector3(Sayi(x), Sayi(y), 0));

    static float Sayi(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    /// <summary>Plays one command: click, drag, touch, key, wait, load or show.</summary>
    public static void Komut(string satir)
    {
        var p = satir.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (p.Length == 0) return;
        try
        {
            switch (p[0])
            {
                case "click":
                    Host.MouseDown(Ekran(p[1], p[2]));
                    Host.RunFrames(1);
                    Host.MouseUp();
                    Host.RunFrames(1);
                    break;
                case "drag":
                    Vector3 a = Ekran(p[1], p[2]), b = Ekran(p[3], p[4]);
                    Host.MouseDown(a);
                    Host.RunFrames(1);
                    for (int i = 1; i <= 5; i++)
                    {
                        Host.MouseMove(Vector3.Lerp(a, b, i / 5f));
                        Host.RunFrames(1);
                    }
                    Host.MouseUp();
                    Host.RunFrames(1);
                    break;
                case "touch":
                    Host.TouchDown(Ekran(p[1], p[2]));
                    Host.RunSeconds(p.Length > 3 ? Sayi(p[3]) : Host.FrameTime);
                    Host.TouchUp();
                    Host.RunFrames(1);
                    break;
                case "key":
                    Host.PressKey(Enum.Parse<KeyCode>(p[1]));
                    Host.RunFrames(1);
                    break;
                case "wait":
                    Host.RunSeconds(Sayi(p[1]));
                    break;
                case "load":
                    Host.Load(p[1]);
                    Host.RunFrames(1);
                    break;
                case "show":
                    Goster();
                    break;
                default:
                    Console.WriteLine("Unknown command: " + satir);
                    break;
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
        {
            Console.WriteLine("Cannot read: " + satir + " (commands: click X Y, drag X1 Y1 X2 Y2, touch X Y [SECONDS], key NAME, wait SECONDS, load SCENE, show)");
        }
    }

    /// <summary>Each active object's path and position, and each GUIText's text.</summary>
    static void Goster()
    {
        foreach (var go in Host.Objects.Where(g => g.activeInHierarchy))
        {
            string yol = go.name;
            for (var t = go.transform.parent; t != null; t = t.parent) yol = t.name + "/" + yol;
            var yazi = go.GetComponent<GUIText>();
            Console.WriteLine(yol + " " + go.transform.position + (yazi != null ? " \"" + yazi.text + "\"" : ""));
        }
    }
}
