using UnityEngine;

public class deleteBonus : MonoBehaviour
{

    public Transform player;
    int rasstOtNachala = 99;
    int dlinaTera = 50;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // A bonus is removed only when it is over 99 units away and behind the player. Distant
        // bonuses ahead are kept.
        if (Vector3.Distance(transform.position, player.transform.position) > rasstOtNachala)
        {
            if(transform.position.z < player.transform.position.z)
                Destroy(this.gameObject);
        }


    }



}
