using UnityEngine;

public class Controller : MonoBehaviour
{
    public float speed = 10.0f;
    public float rotationSpeed = 100.0f;
    public float jumpForce = 2f;
    public bool onGroundBool = true;
    public Vector3 jump;
    Rigidbody rb;
    public GameObject cloudParticle;
    private ParticleSystem cloudParticleSystem;
    public GameObject basket;
    public GameObject basketObstacle;
    public bool basketObstacleBool = false;
    public ParticleSystem confetti_1;
    public ParticleSystem confetti_2;
    public ParticleSystem confetti_3;
    
    // Start is called before the first frame update
    void Start()
    {
        // gets the rigidbody, sets the jumping force and finds the cloud particle
        rb = GetComponent<Rigidbody>();
        // Start overwrites any Inspector value for jump, so the jump impulse is always (0,2,0)
        // times jumpForce, which is (0,4,0) with the default of 2.
        jump = new Vector3(0.0f, 2.0f, 0.0f);
        // This throws at start if no object has the "_cloud" tag or that object has no
        // ParticleSystem.
        cloudParticleSystem = GameObject.FindGameObjectWithTag("_cloud").GetComponent<ParticleSystem>();
    }

    // Update is called once per frame
    void Update()
    {
        // allows for frame rate independent movement
        float translation = Input.GetAxis("Vertical") * speed;
        float rotation = Input.GetAxis("Horizontal") * rotationSpeed;
        // Multiplying by frame time makes speed a rate per second, so holding the key moves 10
        // units each second at the default.
        translation *= Time.deltaTime;
        rotation *= Time.deltaTime;
        // moves and jumps
        transform.Translate(0, 0, translation);
        // Rotation is around the local Y axis, so it changes which way the forward move goes.
        transform.Rotate(0, rotation, 0);
        // One jump per landing; the flag comes back only when the ball touches an object tagged
        // "_ground".
        if(Input.GetKeyDown(KeyCode.Space) && onGroundBool)
        {
            rb.AddForce(jump * jumpForce, ForceMode.Impulse);
            onGroundBool = false;
        }
        // disables the hoop barrier
        if(basketObstacleBool){
            // The flag stays true until the next ground hit, so the barrier is turned off again
            // every frame until then.
            basketObstacle.SetActive(false);
        }
    }

    private void OnCollisionEnter(Collision collision) 
        {
            if(collision.gameObject.tag == "_ground")
            {
                // The landing bounce ignores jumpForce and is always (0,8,0), twice the default
                // jump.
                rb.AddForce(jump * 4, ForceMode.Impulse);
                // restores jumping
                onGroundBool = true;
                // moves and activates the cloud particle on ground impact
                cloudParticle.transform.position = new Vector3(transform.position.x, 0, transform.position.z);
                cloudParticleSystem.Play();
                // activates hoop barrier
                basketObstacle.SetActive(true);
                // Clearing the flag here stops Update from turning the barrier off again right
                // away.
                basketObstacleBool = false;
            } else return;

        }

        // celebrates goal shots with confetti when entering the goal
        private void OnTriggerEnter(Collider other) 
        {
            if(other.gameObject.tag == "_basket")
            {
                confetti_1.Play();
                confetti_2.Play();
                confetti_3.Play();
                // disables the hoop barrier
                basketObstacleBool = true;
            }
        }
}
