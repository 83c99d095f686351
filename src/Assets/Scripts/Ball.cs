/*
 * Launches the object once at start with a random downward push and takes three points through the
 * shared game manager each time it hits the object named downWall.
 */
using UnityEngine;

public class Ball : MonoBehaviour
{
    private Rigidbody2D rigidbody2D;
    // Start is called before the first frame update
    void Start()
    {
        rigidbody2D = GetComponent<Rigidbody2D>();
        // Integer Random.Range excludes its upper bound, so direction is 0 or 1, force_x is 50 to
        // 149 and force_y is 100 to 199. Direction 1 pushes right and 0 pushes left.
        int direction = Random.Range(0, 2);
        float force_x = Random.Range(50, 150);
        float force_y = Random.Range(100, 200);
        if (direction == 1)
        {
            rigidbody2D.AddForce(new Vector2(force_x, -force_y));
        }
        else { rigidbody2D.AddForce(new Vector2(-force_x, -force_y)); }

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnCollisionEnter2D(Collision2D col)
    {
        
        if (col.gameObject.name == "downWall")
		{
            GameManager.Instance.ChangeScore(col.gameObject.name);

        }
        
    }
}
