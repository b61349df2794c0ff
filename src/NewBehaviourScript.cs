using UnityEngine;

/// <summary>
/// Empty behaviour with only the default Unity callbacks; attaching it has no effect.
/// </summary>
public class NewBehaviourScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
