/// <summary>
/// InitScript keeps the scene through 15.9 s and has loaded "Cena" by 16.1 s.
/// </summary>
public class IntroTests : Cena
{
    [Fact]
    public void CenaCarregaDezesseisSegundosDepois()
    {
        Objeto("Intro").AddComponent<InitScript>();
        Rodar(15.9f);
        Assert.Equal("Teste", Atual);
        Rodar(0.2f);
        Assert.Equal("Cena", Atual);
    }
}
