// Menus, story, level select, and a level's opening, pause and layout.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test drives scenes through Sahne's Komut command strings, then checks the loaded scene,
/// which objects are active, PlayerPrefs keys and what the run printed to the console.
/// </summary>
public class MenuTest : Sahne
{
    /// <summary>
    /// Compares against Application.loadedLevelName, so the check sees the scene left after every
    /// command before it has run.
    /// </summary>
    static void Yuklu(string sahne) => Assert.Equal(sahne, Application.loadedLevelName);

    [Fact]
    public void IlkAcilistaHikayeyeGider()
    {
        // Without HikayeOk set, loading AnaMenu is expected to end on Hikaye1 instead of the menu.
        Komut("load AnaMenu");
        Yuklu("Hikaye1");
        PlayerPrefs.SetInt("HikayeOk", 1);
        // With HikayeOk at 1, the same load must stay on AnaMenu; the 0.1 s wait gives any scene
        // switch time to happen before the check.
        Komut("load AnaMenu", "wait 0.1");
        Yuklu("AnaMenu");
    }

    [Fact]
    public void EscapeCikisMenusunuAcar()
    {
        PlayerPrefs.SetInt("HikayeOk", 1);
        // Escape on the main menu shows ExitMenu and sets the static KontrolerMain.RenderAktif;
        // ExitMenuGotur, called straight on the AnaMenu component, must undo both.
        Komut("load AnaMenu", "key Escape");
        Assert.NotNull(Bul("ExitMenu"));
        Assert.True(KontrolerMain.RenderAktif);
        Bul("AnaMenu").GetComponent<KontrolerMain>().ExitMenuGotur();
        Assert.Null(Bul("ExitMenu"));
        Assert.False(KontrolerMain.RenderAktif);
    }

    [Fact]
    public void HikayeSayfasiTiklaninca()
    {
        Komut("load Hikaye1");
        // The third argument is a precision of two decimal places, not a tolerance in units.
        Assert.Equal(4, Camera.main.orthographicSize, 2);
        // A click at (6.5, 3) must leave the page unchanged, while a click at the centre moves on
        // to Hikaye2, and a touch there returns to AnaMenu.
        Komut("click 6.5 3");
        Yuklu("Hikaye1");
        Komut("click 0 0");
        Yuklu("Hikaye2");
        Komut("touch 1 1");
        Yuklu("AnaMenu");
    }

    [Fact]
    public void HikayeBitinceAnaMenudeKalir()
    {
        // Passing through Hikaye2 is what sets HikayeOk to 1, so the AnaMenu load that follows
        // stays on the menu.
        Komut("load Hikaye2", "load AnaMenu", "wait 0.1");
        Assert.Equal(1, PlayerPrefs.GetInt("HikayeOk"));
        Yuklu("AnaMenu");
    }

    [Fact]
    public void AnaMenuVeYenidenDugmeleri()
    {
        PlayerPrefs.SetInt("HikayeOk", 1);
        // The button at (-8, 4) on LevelSec leads back to AnaMenu.
        Komut("load LevelSec", "click -8 4");
        Yuklu("AnaMenu");
        Komut("load level3", "click -8 2.5");
        // The first load and the reload from the button at (-8, 2.5) each print "Scene loaded:
        // level3"; Split returns one more piece than there are matches, hence the -1.
        Assert.Equal(2, Cikti.Split("Scene loaded: level3").Length - 1);
    }

    [Fact]
    public void LevelSecAltmisDugme()
    {
        Komut("load LevelSec");
        // Exactly 60 active level_ buttons, numbered from 1, since level_0 must not exist; level_3
        // and level_4 share x and sit 3.4 units apart in y.
        Assert.Equal(60, Host.Objects.Count(g => g.name.StartsWith("level_") && g.activeInHierarchy));
        Assert.Null(Bul("level_0"));
        Assert.Equal(new Vector3(-5.2f, 0.7f, 0), Bul("level_3").transform.position);
        Assert.Equal(new Vector3(-5.2f, -2.7f, 0), Bul("level_4").transform.position);
        // Escape on LevelSec returns to AnaMenu.
        Komut("key Escape");
        Yuklu("AnaMenu");
    }

    [Theory]
    [InlineData(139, false)]
    [InlineData(140, true)]
    public void YildizToplamiVeSandik(int yildiz, bool acik)
    {
        PlayerPrefs.SetInt("Tam50yegeldi", 1);
        // level1star is set to yildiz - 2 and level60star to 2, so the stored stars add up to
        // yildiz: 139 is 137 + 2 and 140 is 138 + 2.
        PlayerPrefs.SetInt("level1star", yildiz - 2);
        PlayerPrefs.SetInt("level60star", 2);
        Komut("load LevelSec");
        // The counter shows the sum out of 140. Only at 140 does the yildizlar object appear and
        // Tumyildizlar receive the total; at 139, Tumyildizlar stays 0.
        Assert.Equal(yildiz + " / 140 Star", Yazi("Sayac"));
        Assert.Equal(acik, Bul("yildizlar") != null);
        Assert.Equal(acik ? yildiz : 0, PlayerPrefs.GetInt("Tumyildizlar"));
    }

    [Fact]
    public void LevelAcilisMenusu()
    {
        // Loading level7 without a click leaves OpenMenu up, with digit objects t_7 and t_5, the
        // two labels, KaldigimLevel stored and the game paused until the button at (0, -1) is
        // clicked.
        Komut("load level7");
        Assert.NotNull(Bul("t_7"));
        Assert.NotNull(Bul("t_5"));
        Assert.Equal("5", Yazi("KotuSay"));
        Assert.Equal("Level: 7", Yazi("LevelSay"));
        Assert.Equal(7, PlayerPrefs.GetInt("KaldigimLevel"));
        Assert.True(KontrolerSc.GamePaused);
        Komut("click 0 -1");
        Assert.False(KontrolerSc.GamePaused);
        Assert.Null(Bul("OpenMenu"));
    }

    [Fact]
    public void IlkLevelMenusuzBaslar()
    {
        // ilkLevel opens with no OpenMenu, no t_ digits, an empty LevelSay and the game running.
        Komut("load ilkLevel");
        Assert.Null(Bul("OpenMenu"));
        Assert.DoesNotContain(Host.Objects, g => g.name.StartsWith("t_"));
        Assert.Equal("", Yazi("LevelSay"));
        Assert.False(KontrolerSc.GamePaused);
        // After Escape and the click at (-8, 2.5), a throw at 40 degrees must still be counted,
        // leaving KotuSay at 4.
        Komut("key Escape", "click -8 2.5");
        At(40);
        Assert.Equal("4", Yazi("KotuSay"));
    }

    [Fact]
    public void IkiVeUcBasamakliSayilar()
    {
        // Host.Load and RunFrames are used directly so TopSayisi can be set to 120 after the load
        // but before the first frame draws the counters.
        Host.Load("level23");
        Bul("PuffyMain").GetComponent<PuffyMainSc>().TopSayisi = 120;
        Host.RunFrames(1);
        float x = Bul("LeveladPos").transform.position.x;
        // In level 23, t_3 sits 0.4 to the right of LeveladPos.
        Assert.Equal(x + 0.4f, Bul("t_3").transform.position.x, 3);
        // Skip(2) drops the first two t_ objects in Host.Objects order. The remaining three spell
        // 120 at local x -0.2, 0.2 and 0.6, one digit every 0.4 units.
        var top = Host.Objects.Where(g => g.name.StartsWith("t_")).Skip(2).Select(g => g.name + g.transform.localPosition.x.ToString("0.0"));
        Assert.Equal(new[] { "t_1-0.2", "t_20.2", "t_00.6" }, top);
    }

    [Fact]
    public void DurdurVeDevam()
    {
        Oyna();
        // Escape moves PauseMenu to the origin, pauses the game and sets timeScale to 0.
        Komut("key Escape");
        Assert.Equal(Vector3.zero, Bul("PauseMenu").transform.position);
        Assert.True(KontrolerSc.GamePaused);
        Assert.Equal(0, Time.timeScale);
        // The button at (0, 1) closes the menu, and the one at (8, 4.1) opens it again.
        Komut("click 0 1");
        Assert.Null(Bul("PauseMenu"));
        Komut("click 8 4.1");
        Assert.NotNull(Bul("PauseMenu"));
        Assert.Equal(0, Time.timeScale);
        // While paused, a full drag from the launcher throws nothing, so KotuSay stays at 5.
        Komut("drag -6 -2 -8 -2");
        Assert.Equal("5", Yazi("KotuSay"));
        // Holding the mouse down on continue only scales it to 1.1 and sets its child's green to
        // 0.8; play resumes on release, with timeScale back at 1.
        Host.MouseDown(Ekran(0, 1));
        Host.RunFrames(1);
        Assert.Equal(1.1f, Bul("continue").transform.localScale.x, 3);
        Assert.Equal(0.8f, Bul("continue").transform.GetChild(0).GetComponent<SpriteRenderer>().color.g, 3);
        Host.MouseUp();
        Host.RunFrames(1);
        Assert.Equal(1, Time.timeScale);
        Assert.False(KontrolerSc.GamePaused);
    }

    [Fact]
    public void DugmedenKayanBirakisSayilmaz()
    {
        Oyna();
        Komut("key Escape");
        // The press starts on continue but the release comes at (3, 3). Neither this nor the swipe
        // may trigger the button, and its scale must be back at 1.
        Host.MouseDown(Ekran(0, 1));
        Host.RunFrames(1);
        Host.MouseMove(Ekran(3, 3));
        Host.MouseUp();
        Host.RunFrames(1);
        Komut("swipe 0 1 3 3");
        Assert.Equal(1, Bul("continue").transform.localScale.x, 3);
        Assert.NotNull(Bul("PauseMenu"));
    }

    [Theory]
    [InlineData("level3", "level4")]
    [InlineData("ilkLevel", "level1")]
    [InlineData("level50", "LevelSec")]
    [InlineData("level60", "level60")]
    public void SonrakiLevel(string seviye, string sonraki)
    {
        Oyna(seviye);
        // After a throw at 3 degrees and a one-second wait, the button at (1.5, -0.75) must load
        // the expected scene: level50 leads to LevelSec, and level60 loads level60 again.
        At(3);
        Komut("wait 1", "click 1.5 -0.75", "wait 0.1");
        Yuklu(sonraki);
        // "not in the build list" may appear at most once, since Split gives at most two pieces.
        Assert.True(Cikti.Split("not in the build list").Length <= 2);
    }

    [Theory]
    [InlineData("-1.5", "AnaMenu")]
    [InlineData("0", "level3")]
    public void AnaMenuVeTekrar(string x, string sahne)
    {
        // HikayeOk is set so that an AnaMenu load is not sent on to Hikaye1.
        PlayerPrefs.SetInt("HikayeOk", 1);
        Oyna();
        // On the pause menu, x = -1.5 loads AnaMenu and x = 0 reloads level3; either way
        // GamePaused must be cleared.
        Komut("key Escape", "click " + x + " -0.75");
        Yuklu(sahne);
        Assert.False(KontrolerSc.GamePaused);
    }

    [Fact]
    public void SesAcKapa()
    {
        Oyna();
        // The pause-menu button at (1.5, -0.75) toggles sound. The first press stores 2 in Sesvar,
        // shows kapali and stops the muzik audio source.
        Komut("key Escape", "click 1.5 -0.75");
        Assert.Equal(2, PlayerPrefs.GetInt("Sesvar"));
        Assert.Equal(1f, Bul("ses").transform.localScale.x);
        Assert.NotNull(Bul("kapali"));
        Assert.Contains("AudioSource.Stop: muzik", Cikti);
        Komut("click 0 1");
        // While muted, a throw at 40 degrees and half a second of play must print nothing
        // containing "kopuk".
        At(40);
        Komut("wait 0.5");
        Assert.DoesNotContain("kopuk", Cikti);
        // A second press stores 1 in Sesvar, hides kapali and sets SesAcik.
        Komut("key Escape", "click 1.5 -0.75");
        Assert.Equal(1, PlayerPrefs.GetInt("Sesvar"));
        Assert.Null(Bul("kapali"));
        Assert.True(KontrolerSc.SesAcik);
    }

    [Theory]
    [InlineData("level3", 2, "LoadInterstitialAd", 3)]
    [InlineData("level3", 4, "ShowInterstitialAd", 1)]
    [InlineData("level2", 4, "no ad", 1)]
    public void ReklamSayaci(string seviye, int sayac, string reklam, int sonra)
    {
        // level3 with a counter of 2 loads an ad and stores 3; level3 with 4 shows one and stores
        // 1; level2 with 4 prints no AdmobAd line and stores 1.
        PlayerPrefs.SetInt("Reklamsay", sayac);
        Komut("load " + seviye);
        Assert.Equal(reklam != "no ad", Cikti.Contains("AdmobAd"));
        // For the no-ad case, this check is against an empty string, which any output contains, so
        // only the AdmobAd check above applies there.
        Assert.Contains(reklam == "no ad" ? "" : reklam, Cikti);
        Assert.Equal(sonra, PlayerPrefs.GetInt("Reklamsay"));
    }

    [Fact]
    public void DugmeVeMenuYerlesimi()
    {
        Komut("load level3");
        var dugme = Bul("PauseButt").transform;
        Assert.Equal(0.853f, dugme.localScale.x, 3);
        Assert.Equal(8.0f, dugme.position.x, 2);
        Assert.Equal(4.111f, dugme.position.y, 2);
        // NextMenu is inactive here, so it is read with Nesne rather than Bul.
        Assert.Equal(1.25f, Nesne("NextMenu").transform.localScale.x);
        Assert.Equal(new Vector3(-2.16f, -1.58f, 0).ToString(), Bul("menu_solalt").transform.position.ToString());
        Assert.Equal(new Vector3(2.16f, 1.58f, 0).ToString(), Bul("menu_sagust").transform.position.ToString());
        Assert.Equal(400, Bul("menu_alt").transform.localScale.x, 2);
        Assert.Equal(300, Bul("menu_sag").transform.localScale.y, 2);
        // Only after the start and pause clicks are the menu edge pieces checked: menu_alt's width
        // and menu_sag's height must match panel's rendered bounds.
        Komut("click 0 -1", "click 8 4.11", "wait 0.1");
        Assert.Equal(Bul("panel").renderer.bounds.size.x, Bul("menu_alt").renderer.bounds.size.x, 2);
        Assert.Equal(Bul("panel").renderer.bounds.size.y, Bul("menu_sag").renderer.bounds.size.y, 2);
    }
}
