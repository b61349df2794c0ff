/*
 * Target that reacts to Manager.emitV3 when the filter contains both its parent's name and its
 * reacao string. It then moves from its current position to the sent position over about three
 * seconds. Afterwards it removes itself from the Manager's targets and is destroyed.
 */
using UnityEngine;

public class Response : MonoBehaviour
{
    public Vector3 target;
    private Vector3 origin;
    public string reacao;
    public float step;
    // Start is called before the first frame update
    void Start()
    {
        target = Vector3.zero;
    }

    // Update is called once per frame
    void Update()
    {
        // Vector3.zero means there is no order, so a broadcast to the world origin is ignored.
        if (target != Vector3.zero){
            if(step<1){
            // Slerp treats the positions as directions from the world origin, so the path arcs
            // around the origin instead of running straight.
            transform.position = Vector3.Slerp(origin,target,step);
            // step advances by 1/3 per second from its starting value; a nonzero initial step
            // shortens the move.
            step+=Time.deltaTime/3f;
            }
            else{
                GameObject.Find("GameManager").GetComponent<Manager>().apagarTarget(this.gameObject);
                Destroy(this.gameObject);
            }
        }
    }

    public void guards(EmitClass ec){
        if(ec.filter.Contains(transform.parent.gameObject.name)){
            Debug.Log("SALA OK");
            if(ec.filter.Contains(reacao)){
                this.target = (Vector3) ec.objeto;
                this.origin = transform.position;

            }
        }
    }
}
