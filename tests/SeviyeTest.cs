// Play inside a level.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests play inside levels through throws made with At, balls placed with Top and frame-by-frame
/// mouse input, then check objects, animator values, stored keys and printed output.
/// </summary>
public class SeviyeTest : Sahne
{
    [Fact]
    public void NisanAlipAtar()
    {
        Oyna();
        // A pull from the launcher at (-6, -2) to (-7, -2), one unit, gives the arrow scale 1,
        // points it along +x opposite the pull, spawns a CizgiCiz clone and sets mutlu.
        Host.MouseDown(Ekran(-6, -2));
        Host.RunFrames(1);
        Host.MouseMove(Ekran(-7, -2));
        Host.RunFrames(1);
        var ok = Bul("Ok");
        Assert.Equal(1, ok.transform.localScale.x, 3);
        Assert.Equal(1, ok.transform.up.x, 3);
        Assert.NotNull(Bul("CizgiCiz(Clone)"));
        Assert.True(Anim("Puffy").GetBool("mutlu"));
        // Pulling three units to (-9, -2) is held at two units, so Eltop stops at x = -8 and the
        // arrow reaches 1.5.
        Host.MouseMove(Ekran(-9, -2));
        Host.RunFrames(1);
        Assert.Equal(-8, Bul("Eltop").transform.position.x, 3);
        Assert.Equal(1.5f, ok.transform.localScale.x, 3);
        // Release throws the ball: KotuSay drops from 5 to 4, the full pull gives x velocity 20,
        // and the arrow and Eltop go away until 0.4 s later.
        Host.MouseUp();
        Host.RunFrames(1);
        Assert.Equal("4", Yazi("KotuSay"));
        Assert.Equal(20, Bul("top").rigidbody2D.velocity.x, 3);
        Assert.Null(Bul("Ok"));
        Assert.Null(Bul("Eltop"));
        Assert.False(Anim("Puffy").GetBool("mutlu"));
        Komut("wait 0.4");
        Assert.NotNull(Bul("Eltop"));
    }

    [Fact]
    public void UzaktanVeDururkenAtilmaz()
    {
        // A drag before the start click throws nothing. So does a drag started at (-3, -2), three
        // units from the launcher, so no top object appears.
        Komut("load level3", "drag -6 -2 -8 -2");
        Assert.Equal("5", Yazi("KotuSay"));
        Komut("click 0 -1", "drag -3 -2 -5 -2");
        Assert.Equal("5", Yazi("KotuSay"));
        Assert.Null(Bul("top"));
    }

    [Fact]
    public void IzTopuIzlerYeniAtistaSiler()
    {
        Oyna();
        // A steep throw leaves more than three Trailer-tagged objects after 0.5 s; the next throw
        // clears all of them.
        At(80);
        Komut("wait 0.5");
        Assert.True(GameObject.FindGameObjectsWithTag("Trailer").Length > 3);
        At(80);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Trailer"));
    }

    [Fact]
    public void TopYediSaniyedenSonraErir()
    {
        Oyna();
        At(3);
        Komut("wait 1");
        var top = Bul("top");
        // The ball keeps full scale for 6.8 s after the throw (1 + 5.8), is shrinking by 7.8 s and
        // is inactive by 10.8 s.
        Komut("wait 5.8");
        Assert.Equal(1, top.transform.localScale.x);
        Komut("wait 1");
        Assert.True(top.transform.localScale.x < 1);
        Komut("wait 3");
        Assert.False(top.activeInHierarchy);
    }

    [Fact]
    public void BesinciAtistanSonraKaybeder()
    {
        Oyna();
        // Six two-unit drags half a second apart use up the balls, leaving TopSayisi at 0.
        // LostMenu appears only after a further 3 s, along with "kaybetti".
        for (int i = 0; i < 6; i++) Komut("drag -6 -2 -4 -2", "wait 0.5");
        Assert.Equal(0, Bul("PuffyMain").GetComponent<PuffyMainSc>().TopSayisi);
        Assert.Null(Bul("LostMenu"));
        Komut("wait 3");
        Assert.NotNull(Bul("LostMenu"));
        Assert.Contains("kaybetti", Cikti);
    }

    [Fact]
    public void KotuCikincaKazanir()
    {
        Oyna();
        // Throws at 40 and 3 degrees finish level3: NextMenu shows, levelbitti is set, Eltop is
        // removed, one star is stored and sonLevel becomes 4.
        At(40);
        At(3);
        Komut("wait 1");
        Assert.NotNull(Bul("NextMenu"));
        Assert.True(Anim("Puffy").GetBool("levelbitti"));
        Assert.Null(Bul("Eltop"));
        Assert.Contains("kazandi", Cikti);
        Assert.Equal(1, PlayerPrefs.GetInt("level3star"));
        Assert.Equal(4, PlayerPrefs.GetInt("sonLevel"));
    }

    [Fact]
    public void YildizlarSayilirEnIyisiKalir()
    {
        // With 3 stars already stored, this run shows stars up to yildiz_5 but not yildiz_6, and
        // the stored value stays 3.
        PlayerPrefs.SetInt("level3star", 3);
        Oyna();
        At(40);
        At(55);
        At(3);
        Komut("wait 1");
        Assert.NotNull(Bul("yildiz_5"));
        Assert.Null(Bul("yildiz_6"));
        Assert.Equal(3, PlayerPrefs.GetInt("level3star"));
    }

    [Fact]
    public void Level50SandigiAcar()
    {
        // Levels 1 to 46 at three stars each make 138. Winning level50 then sets Tam50yegeldi and
        // SandikAcik to 1 and sonLevel to 51.
        for (int i = 1; i <= 46; i++) PlayerPrefs.SetInt("level" + i + "star", 3);
        Oyna("level50");
        At(40);
        At(55);
        At(3);
        Komut("wait 1");
        Assert.Equal(1, PlayerPrefs.GetInt("Tam50yegeldi"));
        Assert.Equal(1, PlayerPrefs.GetInt("SandikAcik"));
        Assert.Equal(51, PlayerPrefs.GetInt("sonLevel"));
    }

    [Fact]
    public void KotuBeklerVeHizliVurustaSesVerir()
    {
        Oyna();
        // Kotu's animator starts at speed 0. A ball set at rest on it prints no "vurus", a ball
        // moving down at 5 does, and after 20 s in all the speed is 1.
        Assert.Equal(0, Anim("Kotu").speed);
        Top(3, -1.5f, 0, 0);
        Komut("wait 0.5");
        Assert.DoesNotContain("vurus", Cikti);
        Top(3, -1, 0, -5);
        Komut("wait 0.5");
        Assert.Contains("vurus", Cikti);
        Komut("wait 19");
        Assert.Equal(1, Anim("Kotu").speed);
    }

    [Fact]
    public void BombaPatlar()
    {
        Oyna();
        // A throw at -20 degrees must print "patlama" within one second (60 frames), show pat and
        // push kutu faster than 10 along x; Bomba is gone a second later.
        At(-20);
        Assert.True(Bekle(() => Cikti.Contains("patlama"), 1));
        Assert.NotNull(Bul("pat"));
        Assert.True(Bul("kutu").rigidbody2D.velocity.x > 10);
        Komut("wait 1");
        Assert.Null(Bul("Bomba"));
    }

    [Fact]
    public void YavasTopBombayiPatlatmaz()
    {
        Oyna();
        // A ball set at rest at (-1.5, -2.9) must leave the bomb in place.
        Top(-1.5f, -2.9f, 0, 0);
        Komut("wait 1");
        Assert.DoesNotContain("patlama", Cikti);
        Assert.NotNull(Bul("Bomba"));
    }

    [Fact]
    public void DinamitBirAtisSurer()
    {
        Oyna();
        // A throw at 95 degrees loads EltopD. The next throw pushes Kotu and shows Patlama, and
        // within 0.5 s EltopD gives way to Eltop and DinamitAktif is false.
        At(95);
        Komut("wait 0.5");
        Assert.NotNull(Bul("EltopD"));
        At(3);
        Assert.True(Bekle(() => Bul("Kotu").rigidbody2D.velocity.x > 10, 1));
        Assert.NotNull(Bul("Patlama"));
        Komut("wait 0.5");
        Assert.Null(Bul("EltopD"));
        Assert.NotNull(Bul("Eltop"));
        Assert.False(Bul("AtmaNoktasi").GetComponent<DaireOk>().DinamitAktif);
    }

    [Fact]
    public void MakineliAltiTopAtar()
    {
        Oyna();
        // Throws at 115 and then 80 degrees leave six KartopAktif balls, with two throws counted
        // off KotuSay.
        At(115);
        Komut("wait 1.5");
        At(80);
        Komut("wait 1.3");
        Assert.Equal(6, GameObject.FindGameObjectsWithTag("KartopAktif").Length);
        Assert.Equal("3", Yazi("KotuSay"));
    }

    [Fact]
    public void UcakBirNukeAtar()
    {
        // Clicking Ucak before the start button spawns no Nuke, and two quick clicks after it
        // spawn one.
        Komut("load level3", "click 2 4.2");
        Assert.DoesNotContain(Host.Objects, g => g.name == "Nuke(Clone)");
        Komut("click 0 -1", "click 2 4.2", "click 2 4.2");
        Assert.Single(Host.Objects, g => g.name == "Nuke(Clone)");
        Assert.True(Bekle(() => Bul("Kotu").rigidbody2D.velocity.x > 10, 2));
        Assert.NotNull(Bul("Patlama"));
        Komut("wait 0.2");
        // Within 0.2 s of the blast Kotu is lifted above y = -2 and Bombaladi is false again, so a
        // later click can drop a second Nuke.
        Assert.True(Bul("Kotu").transform.position.y > -2);
        Assert.False(Bul("Ucak").GetComponent<UcakSc>().Bombaladi);
        Komut("click 2 4.2");
        var ikinci = Host.Objects.Last(g => g.name == "Nuke(Clone)");
        // Moving the second Nuke to (-8, -11) deactivates it within 0.1 s.
        ikinci.transform.position = new Vector3(-8, -11, 0);
        Komut("wait 0.1");
        Assert.False(ikinci.activeInHierarchy);
    }

    [Fact]
    public void CatlakBuzTopunTersineDagilir()
    {
        Oyna();
        // A ball thrown at 20 degrees breaks CatlakBuz within a second. Every parca piece must be
        // active, unparented and not moving left, and at least one must move right.
        At(20);
        Assert.True(Bekle(() => Bul("CatlakBuz") == null, 1));
        var parcalar = Host.Objects.Where(g => g.name == "parca").ToList();
        Assert.All(parcalar, p => Assert.True(p.activeInHierarchy && p.transform.parent == null && p.rigidbody2D.velocity.x >= 0));
        Assert.Contains(parcalar, p => p.rigidbody2D.velocity.x > 0);
    }

    [Fact]
    public void CatlakBuzSagdanGeleneSolaDagilir()
    {
        Oyna();
        // A ball coming in from the right at -10 must leave every piece with x velocity ≤ 0.
        Top(0, -0.6f, -10, 0);
        Komut("wait 0.2");
        Assert.All(Host.Objects.Where(g => g.name == "parca"), p => Assert.True(p.rigidbody2D.velocity.x <= 0));
    }

    [Fact]
    public void KopukBirKezPatlar()
    {
        Oyna();
        var kopuk = Bul("SabunKopuk");
        float y = kopuk.transform.position.y;
        Komut("wait 0.5");
        // SabunKopuk rises between 0.01 and 0.1 units in 0.5 s.
        Assert.InRange(kopuk.transform.position.y - y, 0.01f, 0.1f);
        At(40);
        At(40);
        Komut("wait 0.3");
        // After two throws, exactly one output line, split on newline, mentions "kopuk"; the
        // bubble grows, ToplamYildiz becomes 1, and it is inactive a second later.
        Assert.Single(Cikti.Split((char)10), s => s.Contains("kopuk"));
        Assert.True(kopuk.transform.localScale.x > 1);
        Assert.Equal(1, KontrolerSc.ToplamYildiz);
        Komut("wait 1");
        Assert.False(kopuk.activeInHierarchy);
    }

    [Fact]
    public void LastikUzayipDoner()
    {
        Oyna();
        At(34);
        var lastik = Bul("Lastik");
        // After a throw at 34 degrees, the first frame that stretches Lastik shows y scale 1.1,
        // and it is back at 1 within 0.25 s.
        Assert.True(Bekle(() => lastik.transform.localScale.y > 1, 1));
        Assert.Equal(1.1f, lastik.transform.localScale.y, 3);
        Komut("wait 0.25");
        Assert.Equal(1, lastik.transform.localScale.y);
    }
}
