using UnityEngine;

public class fly : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Force is added every rendered frame, so the total push scales with frame rate.
        GetComponent<Rigidbody>().AddForce(0,500,0);
    }
}
