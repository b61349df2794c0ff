/// <summary>
/// WalkAway, sent to (20,10) from (10,10) at speed 5, walks there, waits time_wait seconds, then
/// walks back and stops between x 10 and 13. With no wait it turns back at once, and one given no
/// destination stays at (1,1).
/// </summary>
public class WalkerTests : Cena
{
    static GameObject Andarilho(float espera)
    {
        GameObject g = Objeto("Andarilho", 10, 10);
        WalkAway w = g.AddComponent<WalkAway>();
        w.time_wait = espera;
        w.speed = 5;
        Engine.Frame(1 / 60f);
        g.SendMessage("setDestination", new Vector3(20, 10));
        return g;
    }

    [Fact]
    public void EsperaNoDestinoEVolta()
    {
        GameObject g = Andarilho(2);
        Rodar(1.5f);
        // At speed 5 the 10-unit trip takes about 2 seconds, so after 1.5 seconds it should have
        // covered at least 7 units.
        Assert.True(g.transform.position.x >= 17);
        float chegada = g.transform.position.x;
        Rodar(1);
        // By 2.5 seconds it has arrived and is still waiting, so x must not have dropped below the
        // earlier reading.
        Assert.True(g.transform.position.x >= chegada);
        Rodar(2.5f);
        Assert.InRange(g.transform.position.x, 10, 13);
        float parado = g.transform.position.x;
        Rodar(1);
        Assert.Equal(parado, g.transform.position.x);
    }

    [Fact]
    public void SemEsperaVoltaNaHora()
    {
        GameObject g = Andarilho(0);
        Rodar(1.5f);
        float x = g.transform.position.x;
        Rodar(0.2f);
        Assert.True(g.transform.position.x < x);
    }

    [Fact]
    public void ParadoPertoDaOrigemNaoAnda()
    {
        GameObject g = Objeto("Andarilho", 1, 1);
        g.AddComponent<WalkAway>();
        Rodar(1);
        Perto(new Vector3(1, 1), g.transform.position);
    }
}
