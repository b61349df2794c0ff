/// <summary>
/// Deteccao at velocidade 45 sweeps between 0 and 90 degrees, turning back at each end, so 2.1
/// seconds gives about 85.5 and 4.1 seconds about 4.5. A guard entering its collider leaves the
/// scene at "Teste", while the player entering switches it to "Loser".
/// </summary>
public class SearchlightTests : Cena
{
    [Fact]
    public void VarreEPegaQuemEntra()
    {
        GameObject holofote = Objeto("Holofote");
        Deteccao d = holofote.AddComponent<Deteccao>();
        d.velocidade = 45;
        holofote.AddComponent<CircleCollider2D>();
        GameObject jogador = Objeto("Personagem", 5, 0);
        jogador.AddComponent<CircleCollider2D>();
        GameObject guarda = Objeto("Guarda", -5, 0);
        guarda.AddComponent<CircleCollider2D>();

        Rodar(1);
        Assert.Equal(45, holofote.transform.eulerAngles.z, 0);
        Rodar(1.1f);
        Assert.InRange(holofote.transform.eulerAngles.z, 85, 90);
        Rodar(2);
        Assert.InRange(holofote.transform.eulerAngles.z, 0, 5);

        guarda.transform.position = new Vector3(0.5f, 0);
        Engine.Frame(1 / 60f);
        Assert.Equal("Teste", Atual);
        jogador.transform.position = new Vector3(-0.5f, 0);
        Engine.Frame(1 / 60f);
        Assert.Equal("Loser", Atual);
    }
}
