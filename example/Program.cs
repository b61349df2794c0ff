/*
 * Runs the game's scenes headlessly from text commands read on standard input, one per line, until
 * input ends. Montar is registered as the engine's scene builder, so the first Engine.Load and
 * every later scene change build their objects through it. Each command feeds keys, waits, or
 * direct calls to the quiz and pause menu into the engine, then advances it by 1/60-second frames.
 * After every line, even one that failed, a status line reports time, scene, player and camera
 * positions, and the noise bar's width.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Makes float.Parse accept "1.5" with a dot and makes the F2 numbers in the status line print with
// one, whatever the machine's locale.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Engine.Build = Montar;
Engine.Load("Intro");
string linha;
while ((linha = Console.ReadLine()) != null)
{
    // Empty entries are dropped, so several spaces separate words like one. A blank line leaves p
    // empty, so p[0] throws and the line is reported as an error like any unknown command.
    string[] p = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    try
    {
        switch (p[0])
        {
            case "press": Engine.Press(Enum.Parse<KeyCode>(p[1], true)); Engine.Frame(1 / 60f); break;
            case "release": Engine.Release(Enum.Parse<KeyCode>(p[1], true)); Engine.Frame(1 / 60f); break;
            // For example, "wait 1.5" runs Math.Round(90) = 90 frames of 1/60 s, while a wait
            // under 1/120 s rounds to zero frames and runs none.
            case "wait": for (int i = 0; i < Math.Round(float.Parse(p[1]) * 60); i++) Engine.Frame(1 / 60f); break;
            case "pick":
                // For example, "pick 2 Con 3" finds the active "Sala 2", takes the first Dropdown
                // named "Con" in its hierarchy, sets it to 3 and hands it to the quiz. A missing
                // room or dropdown throws and is reported as an error.
                Dropdown d = GameObject.Find("Sala " + p[1]).transform.GetComponentsInChildren<Dropdown>().First(x => x.name == p[2]);
                d.value = int.Parse(p[3]);
                GameObject.Find("Quiz").GetComponent<EinsteinQuiz>().changeKit(d);
                Engine.Frame(1 / 60f);
                break;
            case "send": GameObject.Find("Quiz").GetComponent<EinsteinQuiz>().transmission(); Engine.Frame(1 / 60f); break;
            case "resume": GameObject.Find("Menu").GetComponent<Dialog>().resume(); Engine.Frame(1 / 60f); break;
            // The name is cut from the raw line after "show " instead of taken from p, so a name
            // with spaces such as "Main Camera" stays whole.
            case "show": Mostrar(linha.Substring(5).Trim()); break;
            default: throw new FormatException("unknown command");
        }
    }
    catch (Exception e)
    {
        Console.WriteLine("error: " + linha + ": " + e.Message);
    }
    Console.WriteLine($"t={Time.time:F2} scene={SceneManager.GetActiveScene().name} player={Posicao("Personagem")} noise bar={GameObject.Find("Barra")?.transform.localScale.x.ToString("F2") ?? "-"} camera={Posicao("Main Camera")}");
}

static string Posicao(string nome) => GameObject.Find(nome)?.transform.position.ToString() ?? "-";

static void Mostrar(string nome)
{
    // Engine.Objects is searched instead of GameObject.Find, so inactive objects such as the
    // hidden alert can still be shown. With duplicate names, the earliest created object wins.
    GameObject g = Engine.Objects.FirstOrDefault(o => o.name == nome);
    if (g == null)
    {
        Console.WriteLine(nome + ": not found");
        return;
    }
    string linha = $"{nome}: position {g.transform.position} rotation {g.transform.eulerAngles} active {g.activeInHierarchy}";
    if (g.GetComponent<SpriteRenderer>() != null) linha += " color " + g.GetComponent<SpriteRenderer>().color;
    if (g.GetComponent<Camera>() != null) linha += " background " + g.GetComponent<Camera>().backgroundColor;
    if (g.GetComponent<Animator>() != null) linha += " direcao " + g.GetComponent<Animator>().GetInteger("direcao");
    if (g.GetComponentInChildren<Text>() != null) linha += " text \"" + g.GetComponentInChildren<Text>().text + "\"";
    Console.WriteLine(linha);
}

// The x and y are world coordinates; for a child, the stored local position becomes their offset
// from the parent's position.
static GameObject Objeto(string nome, float x, float y, GameObject pai = null)
{
    GameObject g = new GameObject(nome);
    g.transform.parent = pai?.transform;
    g.transform.position = new Vector3(x, y);
    return g;
}

static Camera Camara()
{
    Camera camera = Objeto("Main Camera", 0, 0).AddComponent<Camera>();
    camera.transform.position = new Vector3(0, 0, -10);
    camera.backgroundColor = new Color(1, 1, 1);
    return camera;
}

static GameObject Aviso(string texto)
{
    GameObject g = Objeto("Aviso", 0, 0);
    g.AddComponent<Text>().text = texto;
    return g;
}

static Acao Interagivel(string nome, float x, float y)
{
    GameObject g = Objeto(nome, x, y);
    g.AddComponent<AudioSource>();
    g.AddComponent<SpriteRenderer>();
    return g.AddComponent<Acao>();
}

static Response Lampada(string sala, float x, float y)
{
    // The lamp is a child of an object named after its room, at the same spot. The alarm filter
    // "1-1;luz;" names that room and the lamp's reacao, and the filter tests expect both to match.
    Response r = Objeto("Lampada " + sala, x, y, Objeto(sala, x, y)).AddComponent<Response>();
    r.reacao = "luz";
    return r;
}

// Scene names other than Intro, Loser, Winner and Cena produce no objects. Fields assigned after
// AddComponent are in place before the engine calls Start on the next frame. Objects update in
// creation order, so the manager runs before the player.
static void Montar(string cena)
{
    if (cena == "Intro") Objeto("Intro", 0, 0).AddComponent<InitScript>();
    if (cena == "Loser")
    {
        EndScript fim = Objeto("Fim", 0, 0).AddComponent<EndScript>();
        fim.c = Camara();
        fim.apagar = Aviso("Perdeu!");
    }
    if (cena == "Winner")
    {
        WinScript fim = Objeto("Fim", 0, 0).AddComponent<WinScript>();
        fim.c = Camara();
        fim.apagar = Aviso("Venceu!");
    }
    if (cena != "Cena") return;

    Manager manager = Objeto("GameManager", 0, 0).AddComponent<Manager>();
    Camera camera = Camara();
    GameObject jogador = Objeto("Personagem", 0, 0);
    jogador.AddComponent<MainChar>();
    jogador.AddComponent<Rigidbody2D>();
    jogador.AddComponent<Animator>();
    jogador.AddComponent<CircleCollider2D>();

    Acao alarme = Interagivel("Alarme", 3, 0);
    alarme.filter = "1-1;luz;";
    alarme.target = new Vector3(6, -1);
    alarme.visualAlert = Objeto("Alerta", 3, 1);
    alarme.visualAlert.SetActive(false);
    Acao dica = Interagivel("Dica", -3, 0);
    dica.message = true;
    dica.gameObject.AddComponent<Text>().text = "A figura 1 gosta da cor 2";
    dica.dialog = Objeto("Caixa", 0, 0);
    Objeto("Texto", 0, 0, dica.dialog).AddComponent<Text>();

    Response luz1 = Lampada("1-1", 6, -5), luz2 = Lampada("1-2", -6, -5);

    GameObject guarda = Objeto("Guarda", -10, 0);
    Patrulha patrulha = guarda.AddComponent<Patrulha>();
    patrulha.direcao = DIRECAO.DIREITA;
    patrulha.velocidade = 1;
    patrulha.distancia = 2;
    guarda.AddComponent<AreaDeDetecao>();

    GameObject holofote = Objeto("Holofote", 10, 0);
    holofote.AddComponent<Deteccao>().velocidade = 30;
    // With the player's default radius of 0.5, a radius of 1 gives contact once their centres are
    // under 1.5 units apart.
    holofote.AddComponent<CircleCollider2D>().radius = 1;

    GameObject cima = Objeto("Porta Cima", 0, 4), baixo = Objeto("Porta Baixo", 0, 5.5f);
    cima.AddComponent<Porta>().direcao = DIRECAO.CIMA;
    cima.AddComponent<CircleCollider2D>();
    baixo.AddComponent<Porta>().direcao = DIRECAO.BAIXO;
    baixo.AddComponent<CircleCollider2D>();

    GameObject menu = Objeto("Menu", 0, 0);
    Dialog pausa = menu.AddComponent<Dialog>();
    pausa.dialogCanvas = Objeto("Canvas Menu", 0, 0, menu);
    pausa.dialogCanvas.SetActive(false);

    Objeto("Quiz", 0, 10).AddComponent<EinsteinQuiz>();
    for (int sala = 1; sala <= 4; sala++)
    {
        GameObject g = Objeto("Sala " + sala, 0, 10);
        foreach (string tipo in new[] { "Fig", "Dor", "Con" }) Objeto(tipo, 0, 10, g).AddComponent<Dropdown>();
    }

    manager.targets = new[] { luz1.gameObject, luz2.gameObject };
    manager.interagiveis = new[] { alarme.gameObject, dica.gameObject };
    manager.pressE = Objeto("PressE", 0, 0);
    // The bar is a child of the camera, and its localScale.x is what the status line prints as the
    // noise bar.
    manager.onepercentnoise = Objeto("Barra", 0, 0, camera.gameObject);
    manager.goCamera = camera;
}
