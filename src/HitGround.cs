/*
 * Plays or stops the dust particle systems depending on whether the vehicle is grounded and
 * moving. Start gathers the child wheel colliders and, if no rigidbody is assigned, takes the one
 * on the Player-tagged object. FixedUpdate sets isGrounded from the wheels' ground hits, while
 * Update reads the rigidbody's speed and then applies both in BlowDust.
 */
using UnityEngine;

public class HitGround : MonoBehaviour {

    public WheelCollider[] wheelCol;
    public GameObject[] dustFx;
    bool isGrounded;

    [Header("Grabs player speed number")]
    public Rigidbody playerRigid;
    public float playerSpeed;

	// Use this for initialization
	void Start () {

        for(int i = 0; i < wheelCol.Length; i++)
        {
            wheelCol = transform.gameObject.GetComponentsInChildren<WheelCollider>();
        }

        if (!playerRigid)
        {
            playerRigid = GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody>();
        }

    }
	
	// Update is called once per frame
	void Update () {

        playerSpeed = playerRigid.velocity.magnitude;
        BlowDust();
    }

    private void FixedUpdate()
    {
       
        foreach(WheelCollider col in wheelCol)
        {
            WheelHit wheelHit;

            if(col.GetGroundHit(out wheelHit))
            {
                isGrounded = true;
            }
            else
            {
                isGrounded = false;
            }

        }

       
    }


    void BlowDust()
    {

        for (int i = 0; i < dustFx.Length; i++)
        {
             // Dust plays only above 5 units per second, e.g. a speed of 4.9 stops every system
             // even while grounded.
             if(isGrounded && playerSpeed > 5f)
             {
                 dustFx[i].GetComponent<ParticleSystem>().Play();
             }
             else
             {
                 dustFx[i].GetComponent<ParticleSystem>().Stop();
             }

             
        }
    }
}
