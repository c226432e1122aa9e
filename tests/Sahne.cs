// What every test shares: the scenes that Oyun registers, a fresh start, input in world units,
// and what the run printed.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Sahne : IDisposable
{
    readonly StringWriter cikti = new StringWriter();
    readonly TextWriter eski = Console.Out;

    protected Sahne()
    {
        Sahneler.Kaydet();
        Host.Reset();
        KontrolerSc.SesAcik = true;
        KontrolerSc.GamePaused = false;
        Console.SetOut(cikti);
    }

    public void Dispose() => Console.SetOut(eski);

    /// <summary>All that the stand-in devices said so far.</summary>
    protected string Cikti => cikti.ToString();

    protected static void Komut(params string[] satirlar)
    {
        foreach (var s in satirlar) Program.Komut(s);
    }

    /// <summary>Loads the level and presses its start button.</summary>
    protected static void Oyna(string seviye = "level3") => Komut("load " + seviye, "click 0 -1");

    /// <summary>Throws from the launcher at (-6, -2) toward the angle in degrees, at full pull.</summary>
    protected static void At(float derece)
    {
        float r = derece / Mathf.Rad2Deg;
        Komut(string.Format(CultureInfo.InvariantCulture, "drag -6 -2 {0} {1}", -6 - 2 * Mathf.Cos(r), -2 - 2 * Mathf.Sin(r)));
    }

    /// <summary>A copy of the level's ball, let go at the point with the velocity.</summary>
    protected static GameObject Top(float x, float y, float vx, float vy)
    {
        var top = (GameObject)UnityEngine.Object.Instantiate(Nesne("top"), new Vector3(x, y, 0), Quaternion.identity);
        top.tag = "temp";
        top.SetActive(true);
        top.rigidbody2D.velocity = new Vector2(vx, vy);
        return top;
    }

    /// <summary>Runs frames until the condition holds, for at most the seconds given.</summary>
    protected static bool Bekle(Func<bool> kosul, float saniye)
    {
        for (int i = 0; i < saniye * 60 && !kosul(); i++) Host.RunFrames(1);
        return kosul();
    }

    protected static Vector3 Ekran(float x, float y) => Camera.main.WorldToScreenPoint(new Vector3(x, y, 0));
    /// <summary>An active object by name.</summary>
    protected static GameObject Bul(string isim) => GameObject.Find(isim);
    /// <summary>An object by name, active or not.</summary>
    protected static GameObject Nesne(string isim) => Host.Objects.First(g => g.name == isim);
    protected static string Yazi(string isim) => Bul(isim).guiText.text;
    protected static Animator Anim(string isim) => Bul(isim).GetComponent<Animator>();
}
