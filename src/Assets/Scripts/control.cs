using UnityEngine;

public class control : MonoBehaviour
{
    // Start is called before the first frame update

    public float speed = 6.0f;
    private Vector2 mousePositionOnscreen;
    Rigidbody2D rigidbody2D;
    AudioSource audio;
    void Start()
    {
        audio = GetComponent<AudioSource>();
        rigidbody2D = GetComponent<Rigidbody2D>();

    }

    // Update is called once per frame
    void Update()
    {
        // Viewport x runs 0..1, so the paddle spans world x -2.5..2.5 at a fixed y of -4.
        Vector2 targetPos = new Vector2(Camera.main.ScreenToViewportPoint(Input.mousePosition).x * 5 - 2.5f, -4f);
        transform.position = targetPos;
    }

    void MouseFollow()
    {
        mousePositionOnscreen = Input.mousePosition;
    }
	/// <summary>
	/// The parameterless form still fires on every 2D collision.
	/// </summary>
	private void OnCollisionEnter2D()
	{
        audio.Play();
	}
}
