/*
 * Lays random terrain prefabs end to end along z, each dlinaTerra past the segment held in
 * curTerr. Segments set the static stroyLevel flag as the player nears them; Update clears it and
 * builds one segment each frame it finds the flag set.
 */
using UnityEngine;

public class GenerateLevel : MonoBehaviour {

    public float dlinaTerra = 50;
    public float rasstOtNachala = 10;
    public GameObject[] TerrPrefab;
    public GameObject curTerr;
    public Transform Player;
    public float playerPoz;
    public float poz;
    public static bool stroyLevel = false;
    int curLightBlocks = 1;
    int changePlatform;
    // Use this for initialization
    void Start()
    {
        changePlatform = 1;
        Player = gameObject.transform;
        stroyLevel = false;
        for (int i = 0; i < curLightBlocks; i++)
        {
            CreateSegment(changePlatform);
            changePlatform *= -1;
        }
    }

    // Update is called once per frame
    void Update()
    {
        playerPoz = Player.position.z;
        if (stroyLevel)
        {
            stroyLevel = false;
            CreateSegment(changePlatform);
            changePlatform *= -1;
        }
    }

    public void CreateSegment(int choice)
    {
        // With curTerr at z 100 and dlinaTerra 50, the new segment goes at z 150.
        poz = curTerr.transform.position.z + dlinaTerra;
        // Random.Range with int arguments excludes 4, so TerrPrefab needs at least four prefabs,
        // each carrying DestroySegment.
        var go = Instantiate(TerrPrefab[Random.Range(0, 4)], new Vector3(0.23f, 0, poz), Quaternion.identity);
        go.GetComponent<DestroySegment>().Player = Player;
        go.transform.Rotate(Vector3.up * -90);
        curTerr = go;
    }
}
