/*
 * Gives the object the same random downward launch as the ball. When it hits the object named "New
 * Sprite", it resets the score to zero through the game manager and plays its sound.
 */
using UnityEngine;

public class controlred : MonoBehaviour
{
    // Start is called before the first frame update

    AudioSource audio;
    Rigidbody2D rigidbody2Dred;
    void Start()
    {
        audio = GetComponent<AudioSource>();
        rigidbody2Dred = GetComponent<Rigidbody2D>();
        // Direction is 0 or 1, force_x is 50 to 149 and force_y is 100 to 199, so the push always
        // points down.
        int direction = Random.Range(0, 2);
        float force_x = Random.Range(50, 150);
        float force_y = Random.Range(100, 200);
        if (direction == 1)
        {
            rigidbody2Dred.AddForce(new Vector2(force_x, -force_y));
        }
        else { rigidbody2Dred.AddForce(new Vector2(-force_x, -force_y)); }

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.name == "New Sprite")
        {
            GameManager.Instance.ChangeScorered(col.gameObject.name);
            audio.Play();          
        }
    }
}
