/// <summary>
/// Checks player movement in Manager's scene. The first frame logs 2 and stores it under "teste".
/// Holding W moves the player 2 units up and sets the Animator's direcao to 1, adding Space moves
/// it 5 more in the same time, and releasing both keys sets direcao back to 0.
/// </summary>
public class WalkTests : Cena
{
    [Fact]
    public void TeclasMovemEAnimam()
    {
        Manager m = Gerente();
        GameObject jogador = GameObject.Find("Personagem");
        Assert.Equal("2", Log(() => Engine.Frame(1 / 60f)).Trim());
        Assert.Equal(2, m.getData("teste"));

        Tecla(KeyCode.W);
        Rodar(59 / 60f);
        Assert.Equal(2, jogador.transform.position.y, 3);
        Assert.Equal(1, jogador.GetComponent<Animator>().GetInteger("direcao"));
        Tecla(KeyCode.Space);
        Rodar(59 / 60f);
        Assert.Equal(7, jogador.transform.position.y, 3);
        Tecla(KeyCode.Space, false);
        Tecla(KeyCode.W, false);
        Assert.Equal(0, jogador.GetComponent<Animator>().GetInteger("direcao"));
    }

    [Theory]
    [InlineData(KeyCode.S, 2, 0, -1)]
    [InlineData(KeyCode.D, 3, 1, 0)]
    [InlineData(KeyCode.A, 4, -1, 0)]
    public void CadaDirecao(KeyCode tecla, int direcao, float x, float y)
    {
        Gerente();
        GameObject jogador = GameObject.Find("Personagem");
        Engine.Frame(1 / 60f);
        Tecla(tecla);
        Rodar(29 / 60f);
        Assert.Equal(direcao, jogador.GetComponent<Animator>().GetInteger("direcao"));
        Perto(new Vector3(x, y), jogador.transform.position);
    }
}
