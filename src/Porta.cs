/*
 * Doorway trigger: anything that enters it shifts the camera in direcao and is sent the door
 * message, which MainChar handles by jumping through.
 */
using UnityEngine;

public class Porta : MonoBehaviour
{

    public Manager manager;
    public DIRECAO direcao;

    void Start()
    {
        manager = GameObject.Find("GameManager").GetComponent(typeof(Manager)) as Manager;

    }
    void OnTriggerEnter2D(Collider2D collider)
    {
        manager.changeCam(direcao);
        collider.gameObject.SendMessage("door",direcao);
    }
}
