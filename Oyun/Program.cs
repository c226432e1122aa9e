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

    /// <summary>Plays one command: click, drag, swipe, touch, key, wait, load or show.</summary>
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
                case "swipe":
                    Vector3 a = Ekran(p[1], p[2]), b = Ekran(p[3], p[4]);
                    bool fare = p[0] == "drag";
                    if (fare) Host.MouseDown(a); else Host.TouchDown(a);
                    Host.RunFrames(1);
                    for (int i = 1; i <= 5; i++)
                    {
                        var ara = Vector3.Lerp(a, b, i / 5f);
                        if (fare) Host.MouseMove(ara); else Host.TouchMove(ara);
                        Host.RunFrames(1);
                    }
                    if (fare) Host.MouseUp(); else Host.TouchUp();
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
            Console.WriteLine("Cannot read: " + satir + " (commands: click X Y, drag X1 Y1 X2 Y2, swipe X1 Y1 X2 Y2, touch X Y [SECONDS], key NAME, wait SECONDS, load SCENE, show)");
        }
    }

    /// <summary>Each active object's path and position, its scale, turn, sprite, colour and animator
    /// where they are not plain, and each GUIText's text; then the gizmos, as the editor's scene view
    /// draws them with every object selected.</summary>
    static void Goster()
    {
        var etkin = Host.Objects.Where(g => g.activeInHierarchy).ToList();
        foreach (var go in etkin)
        {
            string yol = go.name;
            for (var t = go.transform.parent; t != null; t = t.parent) yol = t.name + "/" + yol;
            var (tr, sr, anim, yazi) = (go.transform, go.GetComponent<SpriteRenderer>(), go.GetComponent<Animator>(), go.GetComponent<GUIText>());
            string satir = yol + " " + tr.position;
            if (!tr.localScale.Equals(Vector3.one)) satir += " scale " + tr.localScale;
            if (tr.localAngle != 0) satir += " turn " + tr.localAngle.ToString("0.0", CultureInfo.InvariantCulture);
            if (sr != null && sr.sprite != null && sr.sprite.name != go.name) satir += " sprite " + sr.sprite.name;
            if (sr != null && !sr.color.Equals(Color.white)) satir += " colour " + sr.color;
            if (anim != null) satir += " animator speed " + anim.speed.ToString("0.00", CultureInfo.InvariantCulture) + string.Concat(anim.parameters.Select(k => " " + k.Key + "=" + k.Value));
            Console.WriteLine(satir + (yazi != null ? " \"" + yazi.text + "\"" : ""));
        }
        foreach (var go in etkin)
        {
            Host.SendToObject(go, "OnDrawGizmos");
            Host.SendToObject(go, "OnDrawGizmosSelected");
        }
    }
}
