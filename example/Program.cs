// The start, doing Unity's part: builds the scenes as the editor would, runs frames, takes typed input.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Works as Unity would for the scene scripts: it builds each scene's objects, runs frames, and
/// turns typed commands into mouse moves, waits, clicks and collisions.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Begin();
		Console.WriteLine(Show());
		for (string line; (line = Console.ReadLine()) != null;)
			Console.WriteLine(Run(line));
	}
	public static void Begin()
	{
		// The callback must be set before Load, because Load clears the object list and then calls
		// it to fill the scene.
		SceneManager.build = Build;
		SceneManager.Load("start");
	}
	static GameObject Make(string name, bool prefab, params Type[] types)
	{
		GameObject o = new(name);
		// A GameObject joins SceneManager.objects in its constructor. Taking a prefab out before
		// its components are added means it gets no Awake, Start or Update. Instantiate's clones
		// do join the list, so they run.
		if (prefab)
			SceneManager.objects.Remove(o);
		foreach (Type t in types)
			o.AddComponent(t);
		return o;
	}
	static void Build(string scene)
	{
		if (scene == "start")
			Make("Button", false, typeof(load));
		if (scene == "game")
		{
			GameManager manager = Make("GameManager", false, typeof(GameManager)).GetComponent<GameManager>();
			foreach (string wall in new[] { "rightWall", "leftWall", "downWall", "upWall" })
				Make(wall, false, typeof(BoxCollider2D)).transform.parent = manager.transform;
			manager.scoreText = Make("Text", false, typeof(Text)).GetComponent<Text>();
			Make("New Sprite", false, typeof(Rigidbody2D), typeof(AudioSource), typeof(control));
			ballcreater creater = Make("ballcreater", false, typeof(ballcreater)).GetComponent<ballcreater>();
			// The three plain ball prefabs share one component list; only redball differs.
			Type[] ball = { typeof(Rigidbody2D), typeof(Ball), typeof(destruction) };
			creater.prefab1 = Make("ball1", true, ball);
			creater.prefab2 = Make("ball2", true, ball);
			creater.prefab3 = Make("ball3", true, ball);
			creater.prefab4 = Make("redball", true, typeof(Rigidbody2D), typeof(AudioSource), typeof(controlred), typeof(destruction));
			Make("Cube", false, typeof(collision));
		}
		if (scene == "gameover")
		{
			GameObject text = Make("Text", false, typeof(Text), typeof(scoreload));
			text.GetComponent<scoreload>().scoreText = text.GetComponent<Text>();
			Make("Button", false, typeof(loadagain));
		}
	}
	public static string Run(string line)
	{
		string[] words = line.Split(' ', 2);
		string rest = words.Length > 1 ? words[1] : "";
		// a is the first object whose name plus a space starts rest, and b is the object named by
		// what follows. For "hit ball1(Clone) downWall", a is ball1(Clone) and b is downWall. Both
		// lookups take the first match in list order.
		GameObject a = SceneManager.objects.Find(o => rest.StartsWith(o.name + " ")), b = a == null ? null : Find(rest.Substring(a.name.Length + 1));
		// The mouse x is set inside the frame, after Start and before Update, so the same frame's
		// Update reads it.
		if (words[0] == "mouse" && float.TryParse(rest, out float value))
			SceneManager.Frame(() => Input.mousePosition = new(value, 0, 0));
		else if (words[0] == "wait" && float.TryParse(rest, out value))
			for (float t = 0; t < value; t += Time.deltaTime)
				SceneManager.Frame(null);
		else if (line == "click" && Find("Button") != null)
			SceneManager.Frame(() => Find("Button").SendMessage("OnStartGame", "game"));
		else if (words[0] == "hit" && b != null)
			SceneManager.Frame(() =>
			{
				// Each side gets both the 2D and the 3D collision message, so either kind of
				// handler fires.
				Hit(a, b);
				Hit(b, a);
			});
		else
			return "unknown, or not in the scene: " + line;
		return Show();
	}
	static GameObject Find(string name) => SceneManager.objects.Find(o => o.name == name);
	static void Hit(GameObject a, GameObject b)
	{
		a.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = b });
		a.SendMessage("OnCollisionEnter", new Collision { gameObject = b });
	}
	static string Show()
	{
		string s = SceneManager.scene;
		foreach (GameObject o in SceneManager.objects)
		{
			s += "\n" + o.name + " " + (Vector2)o.transform.position;
			foreach (Component c in o.components)
				s += c is Text t ? " text " + t.text : c is Rigidbody2D r ? " force " + r.totalForce : c is BoxCollider2D box ? " size " + box.size : c is AudioSource { isPlaying: true } ? " sound" : "";
		}
		return s;
	}
}
