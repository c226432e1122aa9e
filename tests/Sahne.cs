// What every test shares: the scenes that Oyun registers, a fresh start, and what the run printed.
using System;
using System.IO;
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

    protected static GameObject Bul(string isim) => GameObject.Find(isim);
}
