using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class InitScript : MonoBehaviour
{

    public GameObject apagar;
    public Camera c;
    // Start is called before the first frame update
    void Start()
    {
        // The 5f argument is unused; the intro runs 16 seconds before loading "Cena".
        StartCoroutine("change", 5f);
    }

    IEnumerator change()
    {
        yield return new WaitForSeconds(16);
        SceneManager.LoadScene("Cena");
    }

    // Update is called once per frame
    void Update()
    {

    }
}
