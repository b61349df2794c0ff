/*
 * Sweeps this object back and forth about its Z axis and loads the Loser scene when a collider
 * whose name contains Personagem enters its 2D trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Deteccao : MonoBehaviour
{
    public GameObject personagem;
    public float angulo;
    public float deltaAngle;
    public float fov = 65;
    public float maxRangeAlcance = 90;
    public float maxRangeAngulo = 90;
    public float velocidade = 2;
    public float offset = 0;

    public bool volta=false;

    // Start is called before the first frame update
    void Start()
    {
        personagem = GameObject.Find("Personagem");
    }

    // Update is called once per frame
    void Update()
    {
        
        // deltaAngle counts the degrees turned in the current sweep. When it reaches
        // maxRangeAngulo, the sweep reverses by negating velocidade and the count resets. With the
        // defaults of 90 degrees at 2 degrees per second, each sweep takes 45 seconds.
        if(!volta){
            if(deltaAngle<maxRangeAngulo){
                this.transform.Rotate(0,0,velocidade*Time.deltaTime);
                 deltaAngle+=Mathf.Abs(velocidade*Time.deltaTime);
            }
            else{
                volta=true;
                deltaAngle=0;
                velocidade*=-1;
            }
        }
        else{
            if(deltaAngle<maxRangeAngulo){
                this.transform.Rotate(0,0,velocidade*Time.deltaTime);
                deltaAngle+=Mathf.Abs(velocidade*Time.deltaTime);
            }
            else{
                volta=false;
                velocidade*=-1;
                deltaAngle=0;
            }
            
        }
    }

    void OnTriggerEnter2D(Collider2D c2d)
    {
        if (c2d.name.Contains("Personagem"))
        {
            SceneManager.LoadScene("Loser");
        }
    }
}
