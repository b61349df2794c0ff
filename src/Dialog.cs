/*
 * Pauses the game while a dialog canvas is shown. Escape toggles it, E only closes it, and resume
 * closes it from code.
 */
using UnityEngine;
using UnityEngine.UI;

public class Dialog : MonoBehaviour
{
    public Manager manager;
    public Text title;
    public bool isOpen;
    public GameObject dialogCanvas;
    // Start is called before the first frame update
    void Start()
    {
        manager = GameObject.Find("GameManager").GetComponent<Manager>();
    }

    // Update is called once per frame
    void Update()
    {
        if ( Input.GetKeyDown(KeyCode.Escape) || (Input.GetKeyDown(KeyCode.E) && isOpen))
        {
            isOpen = !isOpen;
        }

        // The state is reapplied every frame, so timeScale is forced back to 1 whenever isOpen is
        // false.
        if (isOpen) {
            dialogCanvas.SetActive(true);
            Time.timeScale = 0;
        }
        else{
            Time.timeScale = 1;
            Debug.Log(Time.timeScale);
            dialogCanvas.SetActive(false);
        }
    }

    public void resume()
    {
        isOpen = false;
    }
}
