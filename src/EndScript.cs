using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EndScript : MonoBehaviour
{

    public GameObject apagar;
    public Camera c;
    // Start is called before the first frame update
    void Start()
    {
        // change takes no parameter, so the 5f is ignored; the wait is set inside.
        StartCoroutine("change", 5f);
    }

    IEnumerator change()
    {
        // After one second the background turns black and apagar is removed.
        yield return new WaitForSeconds(1);
        c.backgroundColor = new Color(0,0,0);
        Destroy(apagar);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
