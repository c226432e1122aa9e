using Xunit;

public class SaniyeBekleTest : Sahne
{
    [Fact]
    public void IpucuSaniyeDolunca()
    {
        Komut("load level3", "wait 2.9");
        Assert.NotNull(Bul("ipucu"));
        Komut("wait 0.2");
        Assert.Null(Bul("ipucu"));
    }
}
