using UnityEngine;

public class destruction : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Removed after 9 seconds even if it never reaches downWall.
        Destroy(this.gameObject, 9.0f);

    }
	private void OnCollisionEnter2D(Collision2D col)
	{
		if(col.gameObject.name == "downWall")
		{
            Destroy(this.gameObject);
		}
	}
}
