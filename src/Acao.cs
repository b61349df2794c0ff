/*
 * Opens or closes this interactable each time it receives the interagir message, which the Manager
 * sends by name. On opening, it plays its AudioSource if that source is enabled. It then either
 * broadcasts its filter and target through Manager.emitV3, or spawns a dialog under the Main
 * Camera that shows this object's own Text. Closing destroys that dialog.
 */
using UnityEngine;
using UnityEngine.UI;

public class Acao : MonoBehaviour
{
    public float rotate;
    public GameObject visualAlert;
    public Vector3 target;
    public string filter;
    public bool message;
    public bool isOpen;
    public int indiceDica;
    public UnityEngine.UI.Text whatMessage;
    public GameObject dialog;
    private AudioSource som;
    private GameObject go;
    public Manager manager;
    // Start is called before the first frame update
    void Start()
    {
        manager = GameObject.Find("GameManager").GetComponent<Manager>();
    }

    // Update is called once per frame
    void Update() { }

    private void interagir()
    {
        // Each call flips the state, so two E releases near the object open it and then close it.
        isOpen = !isOpen;
        if (isOpen)
        {

            if (GetComponent<AudioSource>().isActiveAndEnabled)
            {
                som = GetComponent<AudioSource>();
                som.Play();
            }

            if (!message)
            {
                // Response objects whose parent name and reacao both appear in filter will move to
                // target.
                manager.emitV3(this.filter, this.target);
                if (visualAlert != null)
                {
                    visualAlert.SetActive(true);
                }
            }
            else
            {
                Debug.Log("CARREGA DESGRAMA");
                go = Instantiate(dialog, GameObject.Find("Main Camera").transform);
                go.transform.Translate(0, 0, -0.5f);
                // The text is copied from a Text component on this same object, so one is required
                // here when message is true.
                go.GetComponentInChildren<Text>().text = this.GetComponent<Text>().text;
            }
        }
        else
        {
            Destroy(go);
        }
    }
}
