using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WinScript : MonoBehaviour
{
    public GameObject apagar;
    public Camera c;
    // Start is called before the first frame update
    void Start()
    {
        // The argument is ignored; apagar is destroyed after 5 seconds.
        StartCoroutine("change", 5f);
    }

    IEnumerator change()
    {
        yield return new WaitForSeconds(5);
        Destroy(apagar);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
