/// <summary>
/// For each direction, the player moves from 3 to 0.5 below a door at the origin, an overlap since
/// 0.5 is under their summed radii of 1. That single frame must put the camera 18 units out along
/// the door's direction and shift the player by 4.1 units vertically or 2.3 horizontally.
/// </summary>
public class DoorTests : Cena
{
    [Theory]
    [InlineData(DIRECAO.CIMA, 0, 18, 0, 4.1f)]
    [InlineData(DIRECAO.BAIXO, 0, -18, 0, -4.1f)]
    [InlineData(DIRECAO.DIREITA, 18, 0, 2.3f, 0)]
    [InlineData(DIRECAO.ESQUERDA, -18, 0, -2.3f, 0)]
    public void PortaMudaCameraEJogador(DIRECAO direcao, float cx, float cy, float jx, float jy)
    {
        Gerente(0, -3);
        GameObject porta = Objeto("Porta");
        porta.AddComponent<Porta>().direcao = direcao;
        porta.AddComponent<CircleCollider2D>();
        GameObject jogador = GameObject.Find("Personagem");
        Engine.Frame(1 / 60f);

        jogador.transform.position = new Vector3(0, -0.5f);
        Engine.Frame(1 / 60f);
        Perto(new Vector3(cx, cy), GameObject.Find("Main Camera").transform.position);
        Perto(new Vector3(jx, jy - 0.5f), jogador.transform.position);
    }
}
