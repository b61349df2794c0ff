/// <summary>
/// Checks a patrolling guard and a fixed cone, where "Loser" means the player was seen and "Teste"
/// means not. At speed 1 and distance 2, the guard reaches x 1 after a second, turns left at x 2,
/// and is back at x 0 facing right. A player 3 units to its right is then caught, though the cone's
/// d is left. Without patrol, the cone catches a player 3 units along d and 1 aside, but not one 3
/// aside or 5.5 ahead.
/// </summary>
public class GuardTests : Cena
{
    [Fact]
    public void GuardaPatrulhaEVeNaFrente()
    {
        GameObject jogador = Objeto("Personagem", 0, 20);
        GameObject guarda = Objeto("Guarda");
        Patrulha p = guarda.AddComponent<Patrulha>();
        p.direcao = DIRECAO.DIREITA;
        p.velocidade = 1;
        p.distancia = 2;
        guarda.AddComponent<AreaDeDetecao>().d = DIRECAO.ESQUERDA;

        Rodar(1);
        Assert.Equal(1, guarda.transform.position.x, 0);
        Assert.Equal(DIRECAO.DIREITA, p.getDirecao());
        Rodar(1.04f);
        Assert.Equal(2, guarda.transform.position.x, 0);
        Assert.Equal(DIRECAO.ESQUERDA, p.getDirecao());
        Rodar(2.1f);
        Assert.Equal(0, guarda.transform.position.x, 0);
        Assert.Equal(DIRECAO.DIREITA, p.getDirecao());

        jogador.transform.position = new Vector3(3, 0);
        Engine.Frame(1 / 60f);
        Assert.Equal("Loser", Atual);
    }

    [Theory]
    [InlineData(DIRECAO.DIREITA, 3, 1, "Loser")]
    [InlineData(DIRECAO.ESQUERDA, -3, 1, "Loser")]
    [InlineData(DIRECAO.CIMA, 1, 3, "Loser")]
    [InlineData(DIRECAO.BAIXO, 1, -3, "Loser")]
    [InlineData(DIRECAO.DIREITA, 1, 3, "Teste")]
    [InlineData(DIRECAO.CIMA, 3, 1, "Teste")]
    [InlineData(DIRECAO.DIREITA, 5.5f, 0, "Teste")]
    public void ConeFixoSemPatrulha(DIRECAO d, float x, float y, string cena)
    {
        Objeto("Personagem", x, y);
        Objeto("Guarda").AddComponent<AreaDeDetecao>().d = d;
        Engine.Frame(1 / 60f);
        Assert.Equal(cena, Atual);
    }
}
