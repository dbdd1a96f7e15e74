/*
 * Pushes the rigidbody forward every physics step and adds steering forces from the WASD keys.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{

   public Rigidbody Rb;
   public float forwardforce = 2000f;
   public float sideforce = 500f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        Rb.AddForce(0,0,forwardforce * Time.deltaTime);
        if (Input.GetKey("d"))
        {
              // VelocityChange ignores mass: at the default 0.02 fixed step, 500 adds 10 units/s
              // per step.
              Rb.AddForce(sideforce * Time.deltaTime, 0, 0, ForceMode.VelocityChange);
        }
        if (Input.GetKey("a"))
        {
            Rb.AddForce(-sideforce * Time.deltaTime, 0, 0, ForceMode.VelocityChange);
        }
        if (Input.GetKey("s"))
        {
            // Unlike the other forces, this is not scaled by deltaTime.
            Rb.AddForce(0, 0, -1000f);
        }
        if (Input.GetKey("w"))
        {
            Rb.AddForce(0, 0, +1000f);
        }
    }
}
