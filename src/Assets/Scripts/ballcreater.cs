/*
 * Spawns three ball prefabs in turn at (0, 5), and now and then a fourth prefab at (0, 4).
 */
using UnityEngine;

public class ballcreater : MonoBehaviour
{
    public GameObject prefab1;
    public GameObject prefab2;
    public GameObject prefab3;
    public GameObject prefab4;
    // Start is called before the first frame update
    void Start()
    {
        // Each spawner repeats every nine seconds, offset by 1, 4 and 7 seconds, so one ball
        // appears every three seconds.
        InvokeRepeating("create1", 1, 9);
        InvokeRepeating("create2", 4, 9);
        InvokeRepeating("create3", 7, 9);
    }
    void create1()
	{
        Instantiate(prefab1, new Vector3(0, 5f, 0), Quaternion.identity);
    }
    void create2()
    {
        Instantiate(prefab2, new Vector3(0, 5f, 0), Quaternion.identity);
    }
    void create3()
    {
        Instantiate(prefab3, new Vector3(0, 5f, 0), Quaternion.identity);
    }
    // Update is called once per frame
    void Update()
    {
        // The value is 0 to 749, so each frame has a 1 in 750 chance. This means spawns happen
        // more often at higher frame rates.
        int red = Random.Range(0, 750);
        if(red == 1)
		{
            Instantiate(prefab4, new Vector3(0, 4f, 0), Quaternion.identity);
        }
    }
}
