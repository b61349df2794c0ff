/// <summary>
/// Checks how an alarm, the manager and room lamps work together. Releasing E beside an alarm
/// filtered "1-1;luz;" plays its sound and shows its alert. After 1.5 s the room 1-1 lamp is part
/// way from y -5 toward (6, -1); 1.6 s later it is destroyed and its manager slot is null, while
/// the room 1-2 lamp stays at (-6, -5). Setting the manager's b for one frame clears b and sends
/// the target (9.5, 4.2). A target sent with emitV3 reaches a lamp only when both the room and the
/// reaction in the filter match.
/// </summary>
public class AlarmTests : Cena
{
    static Response Lampada(string sala, float x, string reacao = "luz")
    {
        Response r = Objeto("Lampada " + sala, x, -5, Objeto(sala, x, -5)).AddComponent<Response>();
        r.reacao = reacao;
        return r;
    }

    [Fact]
    public void AlarmeMandaAsLampadasDaSalaAoAlvo()
    {
        Manager m = Gerente();
        Acao alarme = Interagivel("Alarme", 1, 0, false);
        alarme.filter = "1-1;luz;";
        alarme.target = new Vector3(6, -1);
        alarme.visualAlert = Objeto("Alerta");
        alarme.visualAlert.SetActive(false);
        Response daSala = Lampada("1-1", 6), outra = Lampada("1-2", -6);
        m.interagiveis = new[] { alarme.gameObject };
        m.targets = new[] { daSala.gameObject, outra.gameObject };
        Engine.Frame(1 / 60f);

        Tecla(KeyCode.E, false);
        Assert.True(alarme.GetComponent<AudioSource>().isPlaying);
        Assert.True(alarme.visualAlert.activeSelf);
        Rodar(1.5f);
        Assert.InRange(daSala.transform.position.y, -4.5f, -1.5f);
        Rodar(1.6f);
        Assert.Null(GameObject.Find("Lampada 1-1"));
        Assert.Null(m.targets[0]);
        Assert.Same(outra.gameObject, m.targets[1]);
        Perto(new Vector3(-6, -5), outra.transform.position);
    }

    [Fact]
    public void ChaveBDisparaOAlarmeFixoUmaVez()
    {
        Manager m = Gerente();
        Response r = Lampada("1-1", 6);
        m.targets = new[] { r.gameObject };
        Engine.Frame(1 / 60f);
        m.b = true;
        Engine.Frame(1 / 60f);
        Assert.False(m.b);
        Assert.Equal(new Vector3(9.5f, 4.2f), r.target);
    }

    [Theory]
    [InlineData("1-1;luz;", true)]
    [InlineData("1-2;luz;", false)]
    [InlineData("1-1;som;", false)]
    public void SoReageComSalaEReacaoNoFiltro(string filtro, bool reage)
    {
        Manager m = Gerente();
        Response r = Lampada("1-1", 6);
        m.targets = new[] { r.gameObject };
        Engine.Frame(1 / 60f);
        m.emitV3(filtro, new Vector3(2, 2));
        Assert.Equal(reage ? new Vector3(2, 2) : Vector3.zero, r.target);
    }
}
