/*
 * Loads the scene whose name is passed to OnStartGame, replacing the current scene.
 */
using UnityEngine;

public class loadagain : MonoBehaviour
{
	public void OnStartGame(string sceneName)
	{
		Application.LoadLevel(sceneName);
	}
}
