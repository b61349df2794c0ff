/// <summary>
/// Avisos counts PressE clones inside an interactive's hierarchy. Of two interactives 1.5 and 1.8
/// units from the player, only the nearer gets a prompt and a blue tint, and releasing E, not
/// pressing it, opens only that one. A prompt appears once the distance drops under 2 (not at 2.1).
/// It stays at 2.9, though without the tint, and disappears at 3.1.
/// </summary>
public class InteractionPromptTests : Cena
{
    static int Avisos(Acao a) => a.GetComponentsInChildren<Transform>().Count(t => t.name == "PressE(Clone)");

    [Fact]
    public void MaisProximoGanhaAvisoEInterage()
    {
        Manager m = Gerente();
        Acao perto = Interagivel("Perto", 1.5f, 0, false), longe = Interagivel("Longe", -1.8f, 0, false);
        m.interagiveis = new[] { longe.gameObject, perto.gameObject };
        Rodar(2 / 60f);
        Assert.Equal(1, Avisos(perto));
        Assert.Equal(0, Avisos(longe));
        Assert.Equal(new Color(0, 0, 1, 1), perto.GetComponent<SpriteRenderer>().color);
        Assert.Equal(new Color(1, 1, 1, 1), longe.GetComponent<SpriteRenderer>().color);

        Tecla(KeyCode.E);
        Assert.False(perto.isOpen);
        Tecla(KeyCode.E, false);
        Assert.True(perto.isOpen);
        Assert.False(longe.isOpen);
    }

    [Fact]
    public void AvisoSurgeAbaixoDeDoisESomeAlemDeTres()
    {
        Manager m = Gerente();
        Acao a = Interagivel("Caixa", 2.1f, 0, false);
        m.interagiveis = new[] { a.gameObject };
        Rodar(2 / 60f);
        Assert.Equal(0, Avisos(a));

        a.transform.position = new Vector3(1.9f, 0);
        Engine.Frame(1 / 60f);
        a.transform.position = new Vector3(2.9f, 0);
        Rodar(2 / 60f);
        Assert.Equal(1, Avisos(a));
        Assert.Equal(new Color(1, 1, 1, 1), a.GetComponent<SpriteRenderer>().color);

        a.transform.position = new Vector3(3.1f, 0);
        Engine.Frame(1 / 60f);
        Assert.Equal(0, Avisos(a));
    }
}
