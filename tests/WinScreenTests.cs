/// <summary>
/// WinScript destroys its apagar object after five seconds: it still exists at 4.9 seconds and is
/// gone by 5.1.
/// </summary>
public class WinScreenTests : Cena
{
    [Fact]
    public void ApagaCincoSegundosDepois()
    {
        Objeto("Fim").AddComponent<WinScript>().apagar = Objeto("Texto");
        Rodar(4.9f);
        Assert.NotNull(GameObject.Find("Texto"));
        Rodar(0.2f);
        Assert.Null(GameObject.Find("Texto"));
    }
}
