/*
 * Defines the facing directions, and a patrol that walks from its start point along direcao for
 * distancia units and back, repeating until suspend is called. direcao is flipped at each turn, so
 * AreaDeDetecao, which reads getDirecao, sees the way the guard is currently moving.
 */
using UnityEngine;

public enum DIRECAO : int
{
    CIMA = 0,
    BAIXO = 1,
    DIREITA = 2,
    ESQUERDA = 3,
    /// <summary>
    /// SIZE counts the four directions above; Start's switch has no case for it.
    /// </summary>
    SIZE = 4
}
public class Patrulha : MonoBehaviour
{
    public DIRECAO direcao;
    /// <summary>
    /// Unit vector of the current movement, set from direcao in Start and negated at each turn.
    /// </summary>
    private Vector2 sentido;
    public Vector2 origem;
    public float velocidade;
    public float distancia;
    public bool volta=false;
    public bool ativo=true;
    // Start is called before the first frame update
    void Start()
    {
        // Both legs are measured from this start point.
        origem = transform.position;
        switch (direcao)
        {
            case DIRECAO.BAIXO:
                sentido = Vector2.down;
                break;
            case DIRECAO.CIMA:
                sentido = Vector2.up;
                break;
            case DIRECAO.DIREITA:
                sentido = Vector2.right;
                break;
            case DIRECAO.ESQUERDA:
                sentido = Vector2.left;
                break;
        }
    }
    public void suspend(){
        ativo = false;
    }
    public DIRECAO getDirecao()
    {
        return direcao;
    }
    private void inverte(){
        if(direcao==DIRECAO.CIMA)
                direcao = DIRECAO.BAIXO;
            else if(direcao==DIRECAO.BAIXO)
                direcao = DIRECAO.CIMA;
            else if(direcao==DIRECAO.DIREITA)
                direcao = DIRECAO.ESQUERDA;
            else if(direcao==DIRECAO.ESQUERDA)
                direcao = DIRECAO.DIREITA;
    }
    // Update is called once per frame
    void Update()
    {
        // After suspend the guard stays where it is; nothing in this class sets ativo back to
        // true.
        if(!ativo)return;
        // On the outbound leg it walks until it is at least distancia from origem, then reverses.
        if (!volta)
        {
            if (Vector3.Distance(origem, transform.position) < distancia)
            {
                transform.Translate(sentido * velocidade * Time.deltaTime);
                
            }
            else
            {
                volta = true;
                sentido*=-1;
                inverte();
            }
        }
        else
        {
            // On the return leg it stops once within two frames of travel from origem. For
            // example, at velocidade 3 and 60 fps that is within 0.1 units, so it halts short of
            // origem rather than passing it.
            if (Vector3.Distance(origem, transform.position) > (velocidade * 2) * Time.deltaTime)
            {
                transform.Translate(sentido * velocidade * Time.deltaTime);
            }
            else
            {
                volta = false;
                sentido*=-1;
                inverte();
            }
        }

    }
}
