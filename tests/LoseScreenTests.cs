/// <summary>
/// EndScript leaves its text object in place for 0.9 s; by 1.1 s the camera background is black and
/// the text object is destroyed.
/// </summary>
public class LoseScreenTests : Cena
{
    [Fact]
    public void FundoPretoUmSegundoDepois()
    {
        EndScript fim = Objeto("Fim").AddComponent<EndScript>();
        fim.c = Objeto("Main Camera").AddComponent<Camera>();
        fim.c.backgroundColor = new Color(1, 1, 1);
        fim.apagar = Objeto("Texto");
        Rodar(0.9f);
        Assert.NotNull(GameObject.Find("Texto"));
        Rodar(0.2f);
        Assert.Equal(new Color(0, 0, 0), fim.c.backgroundColor);
        Assert.Null(GameObject.Find("Texto"));
    }
}
