/*
 * Keeps the score and the round clock, and sizes four edge walls to the camera view. The instance
 * registers itself in Awake so other scripts reach it through Instance. From Start it adds a point
 * every four seconds, while collision scripts call ChangeScore or ChangeScorered. Each score
 * change is saved to PlayerPrefs under "score" and shown in scoreText, and the gameover scene
 * loads once timer reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class GameManager : MonoBehaviour 
{



	private BoxCollider2D rightWall;
	private BoxCollider2D leftWall;
	private BoxCollider2D downWall;
	private BoxCollider2D upWall;
	private int score;
	public Text scoreText;
	static GameManager _instance;
	public bool isStart = true;
	public float timer = 60f;
	public static GameManager Instance
	{
		get
		{
			return _instance;
		}
	}

	private void Awake()
	{
		// This is set in Awake so it is ready before other objects' Start runs. A later instance
		// would overwrite it.
		_instance = this;
	}
	// Use this for initialization
	void Start() {
		ResetWall();
		// The first point comes after one second, then one every four seconds.
		InvokeRepeating("scoreplus", 1, 4);
	}

	// Update is called once per frame
	void Update() {
		if (isStart)
		{
			timer -= Time.deltaTime;
			if (timer <= 0)
			{
				SceneManager.LoadScene("gameover");
			}
		}
	}

	void ResetWall()
	{
		rightWall = transform.Find("rightWall").GetComponent<BoxCollider2D>();
		leftWall = transform.Find("leftWall").GetComponent<BoxCollider2D>();
		downWall = transform.Find("downWall").GetComponent<BoxCollider2D>();
		upWall = transform.Find("upWall").GetComponent<BoxCollider2D>();
		// This is the screen's top-right corner in world units. With the camera centred on the
		// origin, pos.x and pos.y are the half-width and half-height.
		Vector3 pos = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width, Screen.height));
		// Each wall is one unit thick and is centred half a unit past the edge, so its inner face
		// lies on the screen border.
		upWall.transform.position = new Vector3(0,pos.y+0.5f,0);
		upWall.size = new Vector2(pos.x * 2, 1);

		downWall.transform.position = new Vector3(0, -pos.y-0.5f, 0);
		downWall.size = new Vector2(pos.x * 2, 1);

		rightWall.transform.position = new Vector3(pos.x+0.5f, 0, 0);
		rightWall.size = new Vector2(1, pos.y * 2);

		leftWall.transform.position = new Vector3(-pos.x-0.5f, 0, 0);
		leftWall.size = new Vector2(1, pos.y * 2);
	}
	public void scoreplus()
    {
		score++ ;
		PlayerPrefs.SetInt("score", score);
		scoreText.text = score.ToString();
	}
	public void ChangeScore(string wallName)
	{
		if(wallName == "downWall")
		{
			// Only downWall changes the score, and the score can drop below zero. Any other name
			// just saves and shows the unchanged value.
			score -= 3;

		}
		PlayerPrefs.SetInt("score", score);
		scoreText.text = score.ToString();
		
	}
	public void ChangeScorered(string paddleName)
	{
		if (paddleName == "New Sprite")
		{
			score = 0;

		}
		PlayerPrefs.SetInt("score", score);
		scoreText.text = score.ToString();
		
	}
}
