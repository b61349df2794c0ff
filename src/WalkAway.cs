/*
 * Walks the object to dest and back once a destination is set. It moves at speed units per second,
 * waits time_wait seconds once within 3 units of dest, walks back toward its start, and then goes
 * idle. Vector3.zero means no destination, and -1 marks startTime, journeyLength and start_wait as
 * unset.
 */
using UnityEngine;

public class WalkAway : MonoBehaviour
{

    public Vector3 dest;
    Vector3 orig;
    float startTime;
    float journeyLength;
    public float time_wait;
    float start_wait;
    public float speed = 1.0f;
    float threshold_distance = 3f;
    bool go_back = false;
    // Start is called before the first frame update
    void Start()
    {
        dest = Vector3.zero;
        orig = transform.position;
        startTime = -1;
        journeyLength = -1;
        start_wait = -1;
        go_back = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Fixes the start time and path length on the first frame that has a destination.
        if(dest != Vector3.zero && startTime == -1){
            startTime = Time.time;
            journeyLength = Vector3.Distance(orig, dest);
        }
        // Arrival counts from within 3 units, but the Lerp below keeps carrying the object on to
        // dest, clamped there, during the wait.
        if(dest != Vector3.zero && Vector3.Distance (this.transform.position, dest) <= threshold_distance){
            if(!go_back){
                // The wait starts on arrival and the walker turns back once time_wait has passed.
                if(start_wait == -1) start_wait = Time.time;
                if(start_wait + time_wait <= Time.time){
                    start_wait = -1;
                    Vector3 temp = orig;
                    orig = dest;
                    dest = temp;
                    startTime = Time.time;
                    go_back= true;
                }
            }else{
                // On the return leg, coming within 3 units of the start ends the trip. dest is
                // cleared, so the Lerp stops and the object stays up to 3 units short of its
                // start.
                orig = dest;
                startTime = -1;
                journeyLength = -1;
                go_back = false;
                dest = Vector3.zero;
            }
        }
        if(dest != Vector3.zero){
            // fracJourney is the distance covered divided by the path length, and Lerp clamps it
            // at 1. The return leg reuses journeyLength because it is the same path reversed.
            float distCovered = (Time.time - startTime) * speed;
            float fracJourney = distCovered / journeyLength;
            transform.position = Vector3.Lerp(orig, dest, fracJourney);
        }
    }
    /// <summary>
    /// Private, so it is only reachable through Unity messaging. Calling it mid-trip changes dest
    /// but not orig or journeyLength.
    /// </summary>
    private void setDestination(Vector3 dest){
        this.dest = dest;
    }
}
