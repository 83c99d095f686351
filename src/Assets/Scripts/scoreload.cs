using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class scoreload : MonoBehaviour
{
	private int score;
	public Text scoreText;
	// Start is called before the first frame update
	void Start()
	{

		// Reads the score GameManager saved, falling back to 0 when none is stored.
		score = PlayerPrefs.GetInt("score", score);
		scoreText.text = score.ToString();
	}
}
