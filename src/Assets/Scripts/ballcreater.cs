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
        InvokeRepeating("create1", 1, 9);
        InvokeRepeating("create2", 4, 9);
        InvokeRepeating("create3", 7, 9);
    }
    void create1()
	{
        GameObject prefabObj = Instantiate(prefab1, new Vector3(0, 5f, 0), Quaternion.identity);
    }
    void create2()
    {
        GameObject prefabObj = Instantiate(prefab2, new Vector3(0, 5f, 0), Quaternion.identity);
    }
    void create3()
    {
        GameObject prefabObj = Instantiate(prefab3, new Vector3(0, 5f, 0), Quaternion.identity);
    }
    // Update is called once per frame
    void Update()
    {
        int red = Random.Range(0, 750);
        if(red == 1)
		{
            GameObject prefabObj = Instantiate(prefab4, new Vector3(0, 4f, 0), Quaternion.identity);
        }
    }
}
