/*
 * Moves the player with WASD, using Space as a sprint multiplier, by translating the transform
 * directly. Four flags in moving record which keys are held. Manager reads their sum each frame to
 * raise noise, and the Animator's direcao integer follows the last key pressed. Porta sends door
 * when the player enters a doorway trigger, which jumps the player a fixed distance while the
 * Manager shifts the camera.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainChar : MonoBehaviour
{
    public Rigidbody2D rigid;
    private int[] moving;
    public float velocity = 2;
    public float boost = 1;

    public Manager manager;
    // Start is called before the first frame update
    void Start()
    {
        manager = GameObject.Find("GameManager").GetComponent(typeof(Manager)) as Manager;
        // Stores a test value in the Manager's scene data and logs it back.
        manager.setData("teste", 2);
        Debug.Log(manager.getData("teste"));
        // Index order is 0 up, 1 down, 2 right, 3 left, matching the DIRECAO values for CIMA,
        // BAIXO, DIREITA and ESQUERDA.
        moving = new int[4];
        moving[0] = 0;
        moving[2] = 0;
        moving[3] = 0;
        moving[1] = 0;
        rigid = gameObject.GetComponent<Rigidbody2D>();
    }

    void moveControl()
    {
        // Every key-down sets its flag; when several come in one frame the last one sets the
        // animation.
        if (Input.GetKeyDown(KeyCode.A))
        {
            moving[3] = 1;
            GetComponent<Animator>().SetInteger("direcao", 4);
        }
        if (Input.GetKeyDown(KeyCode.W))
        {
            moving[0] = 1;
            GetComponent<Animator>().SetInteger("direcao", 1);
        }
        if (Input.GetKeyDown(KeyCode.D))
        {
            moving[2] = 1;
            GetComponent<Animator>().SetInteger("direcao", 3);
        }
        if (Input.GetKeyDown(KeyCode.S))
        {
            moving[1] = 1;
            GetComponent<Animator>().SetInteger("direcao", 2);
        }

        // Flags change only on key-down and key-up events, so a key already held when the scene
        // starts is not seen until it is pressed again.
        if (Input.GetKeyDown(KeyCode.Space)) boost = 2.5f;
        if (Input.GetKeyUp(KeyCode.A)) moving[3] = 0;
        if (Input.GetKeyUp(KeyCode.W)) moving[0] = 0;
        if (Input.GetKeyUp(KeyCode.D)) moving[2] = 0;
        if (Input.GetKeyUp(KeyCode.S)) moving[1] = 0;
        if (Input.GetKeyUp(KeyCode.Space)) boost = 1f;

        // Animator value 0 means idle; 1 is up, 2 down, 3 right and 4 left.
        if (getMovingSum() == 0)
            GetComponent<Animator>().SetInteger("direcao", 0);

        // Opposite keys cancel each other. Diagonals are not normalized: W+D at velocity 2 and
        // boost 2.5 moves 5 units per second on each axis, about 7.07 along the diagonal.
        transform.Translate((moving[1] * Vector2.down) * Time.deltaTime * velocity * boost);
        transform.Translate((moving[0] * Vector2.up) * Time.deltaTime * velocity * boost);
        transform.Translate((moving[3] * Vector2.left) * Time.deltaTime * velocity * boost);
        transform.Translate((moving[2] * Vector2.right) * Time.deltaTime * velocity * boost);
    }

    public int getMovingSum()
    {
        return moving[0] + moving[1] + moving[2] + moving[3];
    }
    // Update is called once per frame
    void Update()
    {
        moveControl();
    }
    /// <summary>
    /// Effective speed, for example 2 * 2.5 = 5 while sprinting.
    /// </summary>
    public float getVelocity()
    {
        return velocity * boost;
    }

    private void testMessage(object o)
    {
        // Expects o to be an EmitClass carrying a Vector3.
        Debug.Log((Vector3)(o as EmitClass).objeto);
    }

    /// <summary>
    /// Reached by name through SendMessage from Porta. It jumps 4.1 units vertically or 2.3
    /// horizontally in local space.
    /// </summary>
    void door(DIRECAO direcao)
    {
        float up = 4.1f;
        float side = 2.3f;
        Vector2 move = Vector2.zero;
        switch (direcao)
        {
            case DIRECAO.BAIXO:
                move = Vector2.down * (up);
                break;
            case DIRECAO.CIMA:
                move = Vector2.up * (up);
                break;
            case DIRECAO.DIREITA:
                move = Vector2.right * side;
                break;
            case DIRECAO.ESQUERDA:
                move = Vector2.left * side;
                break;
        }

        transform.Translate(move);
    }


}
