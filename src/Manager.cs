/*
 * Scene controller that other scripts find by the name GameManager. Each frame it updates a noise
 * meter, highlights the nearest interactable, forwards E presses to it, and sends any pending
 * alarm broadcast. Noise rises while MainChar reports a held key and loads Loser at 100. It falls
 * only while the player is still and no remaining target is within 3 units. Targets are cleared to
 * null rather than removed, so the loops over them skip nulls. It also keeps a key/value store for
 * scene data and moves the camera when a door is crossed.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Manager : MonoBehaviour
{
    public GameObject[] targets;
    public GameObject[] interagiveis;
    public GameObject personagem;
    public Camera goCamera;
    public GameObject pressE;
    public GameObject onepercentnoise;
    /// <summary>
    /// Shared scene data, read and written through getData and setData.
    /// </summary>
    public Dictionary<string, System.Object> dadosDaCena = new Dictionary<string, System.Object>();
    /// <summary>
    /// One flag per clue, set by liberaPista; valid indices are 0 to 5.
    /// </summary>
    public bool[] dicas = new bool[6];
    public string[] frases = new string[6];
    public bool b=false;
    /*
     * Emit-se uma classe
     * a classe tem um filter e um objeto que pode ser de qq tipo
     */

    public float X_Guide=18;
    public float Y_Guide=18;
    /// <summary>
    /// Noise runs from 0 to 100 and is drawn as the x scale of onepercentnoise at 0.3 per point, so
    /// full noise is a scale of 30.
    /// </summary>
    private float noise = 0;


    // Start is called before the first frame update
    void Start()
    {
        personagem = GameObject.Find("Personagem");
    }

    // Update is called once per frame
    void Update()
    {
       if((personagem.GetComponent(typeof(MainChar)) as MainChar).getMovingSum()!=0){
            // Noise rises 0.3 per unpaused frame, so it is tied to frame rate; at 60 fps full noise
            // takes about 5.6 seconds of movement.
            noise+=0.3f*Time.timeScale;
            if(noise>=100){
                noise=100;
                SceneManager.LoadScene("Loser");
            }
        }
        else if(noise>0){
            // Noise drops 0.3 per frame whenever it is positive, so it can end slightly below 0:
            // from 0.1 it goes to -0.2 and then stops.
            bool mark=false;
            foreach(GameObject go in targets){
                if(go==null){
                    continue;
                }
                if(Vector3.Distance(personagem.transform.position,go.transform.position)<3){
                    mark=true;
                    break;
                }
            }
            if(!mark)
                noise-=0.3f*Time.timeScale;
        }
        Vector3 ls = onepercentnoise.transform.localScale;
        ls.x = noise*0.3f;
        onepercentnoise.transform.localScale = ls;

        verificarProximidade();
        // Setting the public flag b sends the alarm broadcast once, and the flag then clears.
        if(b){
            // Responses whose parent name and reacao both appear as substrings of this filter move
            // toward (9.5, 4.2, 0).
            emitV3("1-1;luz;alarme;", new Vector3(9.5f,4.2f));
            b=false;
        }
    }


    /// <summary>
    /// Nulls every slot holding g, so the array length and the other indices stay the same.
    /// </summary>
    public void apagarTarget(GameObject g)
    {
        for (int i = 0; i < targets.Length; i++)
        {
            if (targets[i] != null && targets[i].Equals(g))
            {
                targets.SetValue(null, i);
            }
        }

    }

    /// <summary>
    /// Returns null for a missing key, which cannot be told apart from a key stored with a null
    /// value.
    /// </summary>
    public object getData(string key)
    {
        if (dadosDaCena.ContainsKey(key)) return dadosDaCena[key];
        else return null;
    }
    /// <summary>
    /// Inserts or overwrites the value; a null key throws from the Dictionary.
    /// </summary>
    public void setData(string key, object objeto)
    {
        if (dadosDaCena.ContainsKey(key))
        {
            dadosDaCena[key] = objeto;
        }
        else
        {
            dadosDaCena.Add(key, objeto);
        }
    }
    /*
     * Disparar as mensagens
     */

    public void emitV3(string filter, Vector3 pos)
    {
        // Wraps the position in an EmitClass and passes it to guards on each live target that has
        // a Response. Matching is by substring, so one call can reach many targets.
        EmitClass e = new EmitClass();
        e.filter = filter;
        e.objeto = pos;

        foreach (GameObject go in targets)
        {
            if (go == null) continue;
            Debug.Log(go);
            Response res = go.GetComponent<Response>();
            if (res != null)
                res.guards(e);
        }
    }

    /// <summary>
    /// Finds the interactable nearest the player. Each one is reset to white, and its PressE prompt
    /// is destroyed once the player is more than 3 units away. Between 2 and 3 units an existing
    /// prompt stays but the tint is white. Under 2 units the nearest one gets a single prompt, a
    /// blue tint, and the E release.
    /// </summary>
    public void verificarProximidade()
    {
        GameObject closest = null;
        float distance = 1e10f;
        // The first element always becomes closest; later ones replace it only when strictly
        // nearer.
        foreach(GameObject inter in interagiveis){
            if(closest==null || Vector3.Distance(inter.transform.position,personagem.transform.position)<distance){
                distance=Vector3.Distance(inter.transform.position,personagem.transform.position);
                closest=inter;
            }
            inter.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
            Transform[] f = inter.transform.GetComponentsInChildren<Transform>();
            foreach(Transform c in f){
                if(c.gameObject.name=="PressE(Clone)" && Vector3.Distance(inter.transform.position,personagem.transform.position)>3)
                    Destroy(c.gameObject);
            }
        }
        // With an empty array, closest stays null and distance stays 1e10, so this block is
        // skipped.
        if(distance<2){
            bool mark=false;
            Transform[] f = closest.transform.GetComponentsInChildren<Transform>();
            foreach(Transform c in f){
                if(c.gameObject.name=="PressE(Clone)"){
                    mark=true;
                    break;
                }
            }
            if(!mark)
                Instantiate(pressE,closest.transform);
            closest.GetComponent<SpriteRenderer>().color = new Color(0,0,1,1);
            // Firing on key release pairs with Acao.interagir's toggle: each release opens or
            // closes the object.
            if(Input.GetKeyUp(KeyCode.E)){
                closest.SendMessage("interagir");
            }
        }
    }
    public void liberaPista(int chave){
        dicas[chave]=true;
    }

    /// <summary>
    /// Moves the camera by X_Guide horizontally or Y_Guide vertically (18 by default) in the
    /// camera's local space.
    /// </summary>
    public void changeCam(DIRECAO direcao){
        Vector2 move = Vector2.zero;
        switch (direcao)
        {
            case DIRECAO.BAIXO:
                move =  Vector2.down * Y_Guide; 
                break;
            case DIRECAO.CIMA:
                move = Vector2.up * Y_Guide;
                break;
            case DIRECAO.DIREITA:
                move = Vector2.right * X_Guide;
                break;
            case DIRECAO.ESQUERDA:
                move = Vector2.left * X_Guide;
                break;
        }
        goCamera.transform.Translate(move);
    }

}
