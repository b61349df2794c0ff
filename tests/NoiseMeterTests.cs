/// <summary>
/// Noise is read as the width of "Barra". Ten frames of walking after pressing D give 10 × 0.09 =
/// 0.9, and 5.5 s more ends in "Loser". With a target at (0, 3), standing still for a second keeps
/// 0.9. Once the target moves to (0, 3.5), five frames bring it down to 0.45.
/// </summary>
public class NoiseMeterTests : Cena
{
    static float Barra => GameObject.Find("Barra").transform.localScale.x;

    [Fact]
    public void RuidoSobeAndandoAtePerder()
    {
        Gerente();
        Engine.Frame(1 / 60f);
        Tecla(KeyCode.D);
        Rodar(9 / 60f);
        Assert.Equal(10 * 0.3f * 0.3f, Barra, 3);
        Rodar(5.5f);
        Assert.Equal("Loser", Atual);
    }

    [Fact]
    public void ParadoCaiMenosPertoDeUmAlvo()
    {
        Manager m = Gerente();
        GameObject alvo = Objeto("Alvo", 0, 3);
        m.targets = new[] { alvo };
        Engine.Frame(1 / 60f);
        Tecla(KeyCode.W);
        Rodar(9 / 60f);
        Tecla(KeyCode.W, false);
        Rodar(1);
        Assert.Equal(10 * 0.3f * 0.3f, Barra, 3);

        alvo.transform.position = new Vector3(0, 3.5f);
        Rodar(5 / 60f);
        Assert.Equal(5 * 0.3f * 0.3f, Barra, 3);
    }
}
