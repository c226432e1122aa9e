// Decor, the camera, the editor frame and the prototype slingshot.
using System.Linq;
using UnityEngine;
using Xunit;

public class DekorTest : Sahne
{
    /// <summary>
    /// Stores 1 under "HikayeOk" before loading AnaMenu, so every test that calls this starts from
    /// that scene with that value set.
    /// </summary>
    static void AnaMenu()
    {
        PlayerPrefs.SetInt("HikayeOk", 1);
        Komut("load AnaMenu");
    }

    [Fact]
    public void GozlerTopaVeyaPuffyyeBakar()
    {
        Oyna();
        // The x must match 2.76 to three decimal places, and the first child of Goz2 must have its
        // up vector pointing right.
        Assert.Equal(2.76f, Bul("goz").transform.position.x, 3);
        Assert.True(Bul("Goz2").transform.GetChild(0).up.x > 0);
        Assert.True(Bul("goz").transform.position.y < -2);
        // The eye starts below y -2, and after At(80) and a 0.3 wait it must be above -1.99, so it
        // has risen by more than 0.01.
        At(80);
        Komut("wait 0.3");
        Assert.True(Bul("goz").transform.position.y > -1.99f);
    }

    [Fact]
    public void EloResimDegistirir()
    {
        AnaMenu();
        Assert.Null(Bul("Elo2"));
        Komut("wait 0.6", "show");
        Assert.Contains("Elo (-5.00, -2.00, 0.00) sprite Elo2", Cikti);
        Komut("wait 0.3");
        Assert.Equal("Elo", Bul("Elo").GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void BulutSoldanCikipSagdanGelir()
    {
        AnaMenu();
        var bulut = Bul("bulut");
        Komut("wait 1");
        Assert.Equal(-3.25f, bulut.transform.position.x, 2);
        // Placed 0.01 inside x -12, the cloud is expected after a 0.1 wait at x 11, to one decimal
        // place, with a y between 2 and 4.
        bulut.transform.position = new Vector3(-11.99f, 3, 0);
        Komut("wait 0.1");
        Assert.Equal(11, bulut.transform.position.x, 1);
        Assert.InRange(bulut.transform.position.y, 2, 4);
    }

    [Fact]
    public void SamanYoluYildizlari()
    {
        AnaMenu();
        var yildizlar = Host.Objects.Where(g => g.name == "yildiz").Select(g => g.transform).ToList();
        Assert.All(yildizlar, y => Assert.InRange(y.localScale.x, 0.2f, 1.0001f));
        // The angle is recovered from up with atan2(-x, y) in degrees, the inverse of the
        // Transform.up setter, and must lie from 0 to 179; the 0.001 margins, like 1.0001 on the
        // scale, absorb float error.
        Assert.All(yildizlar, y => Assert.InRange(Mathf.Atan2(-y.up.x, y.up.y) * Mathf.Rad2Deg, -0.001f, 179.001f));
        // More than one distinct scale rules out every star getting the same size.
        Assert.True(yildizlar.Select(y => y.localScale.x).Distinct().Count() > 1);
    }

    [Fact]
    public void SapsikYerdeZiplar()
    {
        AnaMenu();
        var sapsik = Bul("Sapsik");
        Assert.False(sapsik.GetComponent<Animator>().GetBool("sapsizip"));
        Assert.True(Bekle(() => sapsik.GetComponent<Animator>().GetBool("sapsizip"), 1));
        float y = sapsik.transform.position.y;
        // When the flag turns on, the height has risen by less than 0.01; after a 0.3 wait it must
        // have risen by more than 0.3.
        Assert.True(sapsik.transform.position.y - y < 0.01f);
        Komut("wait 0.3");
        Assert.True(sapsik.transform.position.y > y + 0.3f);
    }

    [Fact]
    public void IpucuSaniyeDolunca()
    {
        Komut("load level3", "wait 2.9");
        Assert.NotNull(Bul("ipucu"));
        // The hint exists at 2.9 and is gone by 3.1, so it disappears between those two times.
        Komut("wait 0.2");
        Assert.Null(Bul("ipucu"));
    }

    [Fact]
    public void KameraOklarlaKayar()
    {
        Komut("load LevelSec", "touch -8 -4 1");
        // The camera x stays 0 after the first touch, then is expected between 19 and 21 after the
        // second and between 64.8 and 65.2 after the third.
        Assert.Equal(0, Camera.main.transform.position.x);
        Komut("touch 8 -4 2");
        Assert.InRange(Camera.main.transform.position.x, 19, 21);
        Komut("touch 28 -4 10");
        Assert.InRange(Camera.main.transform.position.x, 64.8f, 65.2f);
    }

    [Fact]
    public void LogoKamerayiHizalar()
    {
        AnaMenu();
        Komut("click 0 1.5");
        Assert.Equal(4, Camera.main.orthographicSize, 2);
        Assert.Contains("iteration:31", Cikti);
    }

    [Fact]
    public void EditorCercevesi()
    {
        AnaMenu();
        Komut("show");
        // 17.78 by 10 is a 16:9 frame (17.78 / 10 ≈ 1.778), and the level3 frame of 17.78 by 13.33
        // is 4:3.
        Assert.Contains("DrawWireCube: (0.00, 0.00, -10.00) (17.78, 10.00, 0.00)", Cikti);
        Komut("load level3", "show");
        Assert.Contains("DrawWireCube: (0.00, 0.00, -10.00) (17.78, 13.33, 0.00)", Cikti);
        Assert.Contains("DrawWireSphere: (-1.50, -3.40, 0.00) 1.50", Cikti);
    }

    [Fact]
    public void SapanTopuVeDuvarlar()
    {
        Komut("load Sapan");
        Assert.Equal(new Vector3(-5, -2, 0), Bul("top(Clone)").transform.position);
        Assert.Null(Bul("top"));
        // The walls at x -8.89 and 8.89 sit at half the 17.78 frame width that EditorCercevesi
        // checks.
        Assert.Equal(-8.89f, Bul("DuvarSol").transform.position.x, 2);
        Assert.Equal(8.89f, Bul("DuvarSag").transform.position.x, 2);
        Assert.Equal(10, Bul("DuvarSag").transform.localScale.y, 3);
        Komut("key Escape");
        Assert.True(Host.QuitRequested);
    }
}
