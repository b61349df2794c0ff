/*
 * Base for the scene tests. xUnit builds a new instance for each test, so the constructor gives
 * every test an empty scene named "Teste", with no builder and a time scale of 1. The helpers
 * mirror the example program's object setup and drive the static Engine in 1/60-second frames.
 * Because that engine state is shared, the assembly attribute stops xUnit from running test
 * classes in parallel.
 */
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Cena
{
    protected Cena()
    {
        Engine.Build = null;
        Engine.Load("Teste");
        // Time.timeScale is static and Load leaves it alone, so a value left by an earlier test
        // would scale every deltaTime.
        Time.timeScale = 1;
    }

    protected static string Atual => SceneManager.GetActiveScene().name;

    protected static GameObject Objeto(string nome, float x = 0, float y = 0, GameObject pai = null)
    {
        GameObject g = new GameObject(nome);
        g.transform.parent = pai?.transform;
        g.transform.position = new Vector3(x, y);
        return g;
    }

    protected static void Rodar(float segundos)
    {
        // For example, Rodar(1.5f) runs 90 frames and Rodar(2/60f) runs two.
        for (int i = 0; i < Math.Round(segundos * 60); i++) Engine.Frame(1 / 60f);
    }

    protected static void Tecla(KeyCode tecla, bool desce = true)
    {
        if (desce) Engine.Press(tecla); else Engine.Release(tecla);
        Engine.Frame(1 / 60f);
    }

    protected static void Perto(Vector3 esperado, Vector3 real)
    {
        Assert.True(Vector3.Distance(esperado, real) < 0.01f, esperado + " != " + real);
    }

    protected static string Log(Action acao)
    {
        TextWriter antes = Console.Out;
        StringWriter saida = new StringWriter();
        Console.SetOut(saida);
        try { acao(); } finally { Console.SetOut(antes); }
        return saida.ToString();
    }

    protected static Manager Gerente(float x = 0, float y = 0)
    {
        Camera camera = Objeto("Main Camera").AddComponent<Camera>();
        GameObject jogador = Objeto("Personagem", x, y);
        jogador.AddComponent<MainChar>();
        jogador.AddComponent<Animator>();
        jogador.AddComponent<CircleCollider2D>();
        Manager m = Objeto("GameManager").AddComponent<Manager>();
        m.onepercentnoise = Objeto("Barra");
        m.pressE = Objeto("PressE");
        m.goCamera = camera;
        return m;
    }

    protected static Acao Interagivel(string nome, float x, float y, bool mensagem)
    {
        GameObject g = Objeto(nome, x, y);
        g.AddComponent<AudioSource>();
        g.AddComponent<SpriteRenderer>();
        Acao a = g.AddComponent<Acao>();
        a.message = mensagem;
        return a;
    }
}
