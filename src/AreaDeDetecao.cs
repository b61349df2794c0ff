/*
 * Loads the Loser scene when the object named Personagem is within alcance of this guard and
 * inside a cone of fov degrees around the way the guard faces. The facing comes from a Patrulha on
 * the same object if there is one, otherwise from the d field.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AreaDeDetecao : MonoBehaviour
{
    public Patrulha p;
    public DIRECAO d;
    public GameObject personagem;
    public float angulo;
    public float fov = 65;
    public float alcance = 5;
    // Start is called before the first frame update
    void Start()
    {
        personagem = GameObject.Find("Personagem");
        p = gameObject.GetComponent(typeof(Patrulha)) as Patrulha;
    }

    // Update is called once per frame
    void Update()
    {
        DIRECAO direcao = p != null ? p.getDirecao() : d;
        if (Vector3.Distance(personagem.transform.position, gameObject.transform.position) < alcance)
        {
            // The angle runs from -180 to 180 degrees, with 0 pointing right and 90 up. With fov
            // 65 the right cone is |angle| < 32.5, the left cone is |angle| > 147.5, and the up
            // cone is 57.5 to 122.5.
            angulo = Mathf.Rad2Deg * Mathf.Atan2(personagem.transform.position.y - gameObject.transform.position.y, personagem.transform.position.x - gameObject.transform.position.x);
            if (Mathf.Abs(angulo) < (fov / 2) && direcao == DIRECAO.DIREITA)
            {
                SceneManager.LoadScene("Loser");
            }
            else if (Mathf.Abs(angulo) > (180 - (fov / 2)) && direcao == DIRECAO.ESQUERDA)
            {
                SceneManager.LoadScene("Loser");

            }
            else if ((angulo > (90 - (fov / 2)) && angulo < ((90 + (fov / 2)))) && direcao == DIRECAO.CIMA)
            {
                SceneManager.LoadScene("Loser");

            }

            else if (angulo > (-90 - (fov / 2)) && angulo < ((-90 + (fov / 2))) && direcao == DIRECAO.BAIXO)
            {
                SceneManager.LoadScene("Loser");


            }
        }
    }
}
