// The host's part of the game's assets: the build list with a builder for each scene, the prefabs
// and sprites that the scripts load from Resources, and the layer names. Each scene holds the
// objects that its scripts look up, by name, child, tag, layer and component. Art is blank.
using System.Linq;
using UnityEngine;

public static class Sahneler
{
    static Sprite[] rakamlar;
    static bool kayitli;

    /// <summary>Registers the screen, the layer names, the assets and the build list.</summary>
    public static void Kaydet()
    {
        if (kayitli) return;
        kayitli = true;
        Host.SetScreen(1280, 720);
        Host.RegisterLayer(8, "Kotu");
        Host.RegisterLayer(9, "zemin");
        Host.RegisterLayer(11, "Kartop");
        Host.RegisterLayer(12, "Hareketli");
        rakamlar = Enumerable.Range(0, 10).Select(i => new Sprite(i.ToString(), 40, 60)).ToArray();
        foreach (var r in rakamlar) Host.RegisterAsset("Sayilar/" + r.name, r);
        foreach (var (parca, en, boy) in new[] { ("menu_solalt", 32, 16), ("menu_sagalt", 32, 16), ("menu_solust", 32, 16), ("menu_sagust", 32, 16),
                                                 ("menu_alt", 1, 32), ("menu_ust", 1, 32), ("menu_sol", 32, 1), ("menu_sag", 32, 1) })
            Host.RegisterAsset("menu/" + parca, new Sprite(parca, en, boy));
        var iz = Nesne("trailer", 0, 0, null, 16);
        iz.tag = "Trailer";
        Host.RegisterAsset("trailer", iz);
        Host.RegisterAsset("CizgiCiz", Nesne("CizgiCiz", 0, 0, null, 10, 32));
        Host.RegisterAsset("Kontroller", Kontroller());

        Host.RegisterScene("AnaMenu", AnaMenu);
        Host.RegisterScene("Hikaye1", () => Hikaye("Hikaye2"));
        Host.RegisterScene("Hikaye2", () => Hikaye("AnaMenu").AddComponent<HikayeBitti>());
        Host.RegisterScene("LevelSec", LevelSec);
        Host.RegisterScene("ilkLevel", Seviye);
        for (int i = 1; i <= 60; i++) Host.RegisterScene("level" + i, Seviye);
        Host.RegisterScene("Sapan", Sapan);
    }

    /// <summary>A game object at a world point, under a parent if given, with a blank sprite if
    /// given a pixel size (square when only the width is given).</summary>
    static GameObject Nesne(string isim, float x, float y, GameObject ust = null, int en = 0, int boy = 0)
    {
        var go = new GameObject(isim);
        if (ust != null) go.transform.parent = ust.transform;
        go.transform.position = new Vector3(x, y, 0);
        if (en > 0) go.AddComponent<SpriteRenderer>().sprite = new Sprite(isim, en, boy > 0 ? boy : en);
        return go;
    }

    /// <summary>A box collider the size of the object's sprite.</summary>
    static GameObject Kutu(GameObject go, bool tetik = false)
    {
        var kutu = go.AddComponent<BoxCollider2D>();
        kutu.isTrigger = tetik;
        var resim = go.GetComponent<SpriteRenderer>();
        if (resim != null) kutu.size = new Vector2(resim.sprite.bounds.size.x, resim.sprite.bounds.size.y);
        return go;
    }

    static GameObject Govde(GameObject go, bool tetik = false)
    {
        go.AddComponent<Rigidbody2D>();
        return Kutu(go, tetik);
    }

    static void Zemin(float x, float y, int en, int boy) => Kutu(Nesne("zemin", x, y, null, en, boy)).layer = 9;

    /// <summary>A button: a PauseSc with a collider, and its picture as first child.</summary>
    static GameObject Dugme(string isim, float x, float y, GameObject ust, params string[] resimler)
    {
        var dugme = Kutu(Nesne(isim, x, y, ust));
        foreach (var resim in resimler.DefaultIfEmpty("resim")) Nesne(resim, x, y, dugme, 100);
        dugme.AddComponent<PauseSc>();
        return dugme;
    }

    static GameObject Kamera()
    {
        var kamera = new GameObject("Main Camera") { tag = "MainCamera" };
        kamera.transform.position = new Vector3(0, 0, -10);
        kamera.AddComponent<Camera>().orthographicSize = 5;
        return kamera;
    }

    /// <summary>Points tagged KameraAyar, that the camera fits to.</summary>
    static void KameraAyar()
    {
        Nesne("KameraAyar", -7, 4).tag = "KameraAyar";
        Nesne("KameraAyar", 7, -4).tag = "KameraAyar";
    }

    static void Panel(GameObject menu) => Nesne("panel", 0, 0, menu, 400, 300).AddComponent<MenuXsc>();

    /// <summary>The Kontroller prefab: the menus of a level, with their buttons.</summary>
    static GameObject Kontroller()
    {
        var k = Nesne("Kontroller", 0, 0);
        k.AddComponent<KontrolerSc>().Sesler = new[] { "patlama", "kopuk", "ses2", "kazandi", "kaybetti", "vurus" }.Select(s => new AudioClip(s)).ToArray();
        k.AddComponent<AudioSource>().clip = new AudioClip("muzik");

        var acilis = Nesne("OpenMenu", 0, 0, k);
        acilis.AddComponent<OpenMenuSc>().Sayilar = rakamlar;
        Panel(acilis);
        Nesne("LeveladPos", -0.2f, 0.8f, acilis);
        Nesne("TopadPos", -0.2f, 0, acilis);
        Dugme("LevelBasla", 0, -1, acilis);

        var dur = Nesne("PauseMenu", 0, 0, k);
        Panel(dur);
        Dugme("continue", 0, 0.8f, dur);
        Dugme("home", -1.2f, -0.6f, dur);
        Dugme("reply", 0, -0.6f, dur);
        Dugme("ses", 1.2f, -0.6f, dur, "acik", "kapali");

        Dugme("PauseButt", 8, 4, k);

        var kayip = Nesne("LostMenu", 0, 0, k);
        Panel(kayip);
        Dugme("home", -0.6f, -0.6f, kayip);
        Dugme("reply", 0.6f, -0.6f, kayip);

        var sonraki = Nesne("NextMenu", 0, 0, k);
        sonraki.AddComponent<NextMenuSc>();
        Panel(sonraki);
        for (int i = 1; i <= 6; i++) Nesne("yildiz_" + i, (i - 1) % 3 * 1.2f - 1.2f, 0.8f, sonraki, 64);
        Dugme("next", 1.2f, -0.6f, sonraki);
        Dugme("home", -1.2f, -0.6f, sonraki);
        Dugme("reply", 0, -0.6f, sonraki);
        return k;
    }

    static void AnaMenu()
    {
        Kamera().AddComponent<EditorKenar16x9>();
        Nesne("ExitMenu", 0, 0, Nesne("AnaMenu", 0, 0).AddComponent<KontrolerMain>().gameObject, 400, 300);

        var samanYolu = Nesne("SamanYolu", 0, 0);
        for (int i = 0; i < 6; i++) Nesne("yildiz", i * 2.5f - 6, 4, samanYolu, 20);
        samanYolu.AddComponent<SamanYolu>();

        var bulutlar = Nesne("Bulutlar", 0, 0);
        Nesne("BulutSol", -11, 0, bulutlar);
        Nesne("BulutSagUst", 11, 4, bulutlar);
        Nesne("BulutSagAlt", 11, 2, bulutlar);
        bulutlar.AddComponent<Bulutlar>().Buluts = new[] { Nesne("bulut", -3, 3, null, 200, 100), Nesne("bulut", 4, 2.5f, null, 200, 100) };

        var elo = Nesne("Elo", -5, -2, null, 100);
        Nesne("Elo2", -5, -2, elo, 100, 120);
        elo.AddComponent<EloSc>();

        Zemin(6, -4, 200, 50);
        var sapsik = Govde(Nesne("Sapsik", 6, -3, null, 50));
        sapsik.AddComponent<Animator>();
        Nesne("floor", 6, -3.3f, sapsik);
        sapsik.AddComponent<Sapsik>();

        Kutu(Nesne("Logo", 0, 1.5f, null, 300, 100)).AddComponent<HizaOranla>();
        KameraAyar();
    }

    static GameObject Hikaye(string gelecek)
    {
        Kamera();
        KameraAyar();
        var sayfa = Kutu(Nesne("Sayfa", 0, 0, null, 800, 500));
        sayfa.AddComponent<Hikaye>().GelecekLevel = gelecek;
        return sayfa;
    }

    static void LevelSec()
    {
        var kamera = Kamera();
        Kutu(Nesne("SolOk", -8, -4, kamera, 80)).AddComponent<KameraGit>();
        Kutu(Nesne("SagOk", 8, -4, kamera, 80)).AddComponent<KameraGit>().SolaGit = false;
        Nesne("SolSinir", -10, 0);
        Nesne("SagSinir", 75, 0);
        Nesne("level_0", -7.7f, 0.7f, null, 100);
        Nesne("LevelKontrol", 0, 0).AddComponent<LevelKontrol>();
        Nesne("yildizlar", 0, 4, null, 200, 60);
        Nesne("Sayac", 0.5f, 0.95f).AddComponent<GUIText>();
        Kutu(Nesne("AnaMenuButon", -8, 4, null, 80)).AddComponent<AnamenuyeGit>();
    }

    /// <summary>One level: Puffy and the launcher on the left, an enemy on a platform on the right,
    /// and the props, bubbles and plane between.</summary>
    static void Seviye()
    {
        Kamera();
        Zemin(3, -3, 300, 50);
        Zemin(-0.8f, -4.25f, 160, 50);

        var top = Govde(Nesne("top", -6, -2, null, 40));
        top.layer = 11;
        top.SetActive(false);

        var ana = Nesne("PuffyMain", -6, -2);
        ana.AddComponent<PuffyMainSc>();
        Nesne("KotuSay", 0, 0, ana).AddComponent<GUIText>();
        Nesne("topsayar", 0, 0, ana, 64);
        var atma = Nesne("AtmaNoktasi", -6, -2, ana);
        foreach (var el in new[] { "Kartopu", "Eltop", "EltopD" }) Nesne(el, -6.93f, -2.07f, atma, 40);
        Nesne("Ok", -6, -2, atma, 30, 100);
        var dinamit = Govde(Nesne("Dinamitli", -6, -2, atma, 40), true);
        dinamit.AddComponent<DinamitliT>();
        Nesne("Patlama", -6, -2, dinamit, 150);
        atma.AddComponent<DaireOk>().DepoNesnesi = top;
        var puffy = Nesne("Puffy", -7.5f, -2.2f, ana, 100);
        puffy.tag = "Player";
        puffy.AddComponent<Animator>();
        puffy.AddComponent<PuffySc>();

        var kotu = Govde(Nesne("Kotu", 3, -2.25f, null, 100));
        kotu.tag = "Kotu";
        kotu.layer = 8;
        kotu.AddComponent<Animator>();
        kotu.AddComponent<Kotu>();
        kotu.AddComponent<KotuDustu>();
        var goz = Nesne("Goz", 2.8f, -2, kotu, 20);
        Nesne("goz", 2.8f, -2, goz, 8);
        goz.AddComponent<Goz>();
        var goz2 = Nesne("Goz2", 3.2f, -2, kotu, 20);
        Nesne("goz", 3.2f, -2, goz2, 8);
        goz2.AddComponent<Goz2>();

        var bomba = Kutu(Nesne("Bomba", -1.5f, -3.4f, null, 60), true);
        Nesne("pat", -1.5f, -3.4f, bomba, 150);
        bomba.AddComponent<Bomba>();
        var kutu = Govde(Nesne("kutu", -0.6f, -3.75f, null, 50));
        kutu.tag = "Hareketli";
        kutu.layer = 12;

        foreach (var (bonus, aci) in new[] { ("yildiz", 40), ("yildiz", 55), ("yildiz", 70), ("dinamit", 95), ("kartop", 115) })
        {
            float r = aci / Mathf.Rad2Deg;
            var kopuk = Kutu(Nesne("SabunKopuk", -6 + 4 * Mathf.Cos(r), -2 + 4 * Mathf.Sin(r), null, 60), true);
            Nesne(bonus, kopuk.transform.position.x, kopuk.transform.position.y, kopuk, 30);
            kopuk.AddComponent<SabunKopuk>();
        }

        var buz = Kutu(Nesne("CatlakBuz", -1.3f, -0.6f, null, 80), true);
        for (int i = 0; i < 4; i++) Govde(Nesne("parca", -1.5f + i % 2 * 0.4f, -0.8f + i / 2 * 0.4f, buz, 40), true);
        buz.AddComponent<CatlakBuz>();
        Kutu(Nesne("Lastik", -0.4f, 1.3f, null, 100, 30), true).AddComponent<Lastik>();

        var ucak = Kutu(Nesne("Ucak", 2, 4.2f, null, 150, 60), true);
        var nuke = Govde(Nesne("Nuke", 2, 3.5f, ucak, 50), true);
        Nesne("Patlama", 2, 3.5f, nuke, 200);
        nuke.AddComponent<NukeSc>();
        nuke.SetActive(false);
        ucak.AddComponent<UcakSc>().Nuke = nuke;

        Nesne("ipucu", -3, 3, null, 200, 50).AddComponent<SaniyeBekle>();
        Kutu(Nesne("Yenile", -8, 2.5f, null, 80)).AddComponent<ResetGame>();
    }

    static void Sapan()
    {
        Kamera();
        var top = Govde(Nesne("top", 0, 0, null, 40));
        top.GetComponent<Rigidbody2D>().isKinematic = true;
        Nesne("Sapan", -5, -2).AddComponent<SapanScript>().top = top;
    }
}
