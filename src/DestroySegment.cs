/*
 * Each terrain segment requests one new segment the first time the player comes within 10 units,
 * then destroys itself once the player is RasstOtNachala past it along z.
 */
using UnityEngine;

public class DestroySegment : MonoBehaviour
{
    public float RasstOtNachala = 2;
    public Transform Player;
    public float PlayerPoz;
    public float Poz;
    private bool stroy = false;
    // Use this for initialization
    void Start()
    {
        // Overrides any inspector value, so segments are removed 80 units behind the player.
        RasstOtNachala = 80;
        Poz = transform.position.z;
        stroy = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (!stroy && Vector3.Distance(transform.position, Player.position) <10)
        {
            stroy = true;
            GenerateLevel.stroyLevel = true;
        }
        PlayerPoz = Player.position.z;
        if (PlayerPoz - Poz >= RasstOtNachala)
        {
            Destroy(gameObject);
        }
        
    }
}
