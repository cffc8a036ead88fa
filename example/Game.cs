// The host: it does the engine's part for the scripts in src/ and no more. It builds the objects of
// each scene the code opens (Scenes.cs), feeds the player's typed input to the scripts, runs the
// frames at 60 a second, stands in for physics with its contacts and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Game
{
	public const int FramesPerSecond = 60;
	/// <summary>Each input takes a tenth of a second of play, so that the game has answered it.</summary>
	const int InputFrames = 6;
	readonly HashSet<(GameObject, GameObject)> touched = new HashSet<(GameObject, GameObject)>();

	/// <summary>A new run: nothing saved yet, time running, the phone held flat; the first scene plays its first frames.</summary>
	public Game(string scene = "Menu")
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Input.acceleration = new Vector3(0, 0, 0);
		Application.quitRequested = false;
		SceneManager.buildScene = name =>
		{
			Console.WriteLine("scene: " + name);
			touched.Clear();
			if (!Scenes.Build(name))
				Console.WriteLine("(the host does not build " + name + ": it opens empty)");
		};
		SceneManager.LoadScene(scene);
		Frames(InputFrames);
	}

	public bool Running => !Application.quitRequested;

	/// <summary>Plays one typed command: tap, key, hold, touch, swipe, tilt, wait or show.</summary>
	public void Run(string command)
	{
		string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float Number(int index) => float.Parse(words[index], CultureInfo.InvariantCulture);
		try
		{
			switch (words.FirstOrDefault())
			{
				case null:
					break;
				case "tap":
					Tap(words[1]);
					Frames(InputFrames);
					break;
				case "key":
					Hold(Enum.Parse<KeyCode>(words[1]), 1);
					Frames(InputFrames - 1);
					break;
				case "hold":
					Hold(Enum.Parse<KeyCode>(words[1]), Number(2) * FramesPerSecond);
					break;
				case "touch":
					Touch(Number(1), Number(2), Number(1), Number(2));
					break;
				case "swipe":
					Touch(Number(1), Number(2), Number(3), Number(4));
					break;
				case "tilt":
					Input.acceleration = new Vector3(Number(1), 0, 0);
					Frames(InputFrames);
					break;
				case "wait":
					Frames(Number(1) * FramesPerSecond);
					break;
				case "show":
					Show();
					break;
				default:
					Console.WriteLine("unknown command: " + command);
					break;
			}
		}
		catch (Exception exception) when (exception is IndexOutOfRangeException || exception is FormatException || exception is ArgumentException)
		{
			Console.WriteLine("cannot read: " + command);
		}
	}

	/// <summary>As the scene's button would: the public handler of that name on the open scene's script that has it.</summary>
	void Tap(string handler)
	{
		foreach (MonoBehaviour script in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>())
		{
			MethodInfo method = script.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.Public, Type.EmptyTypes);
			if (method != null && method.DeclaringType == script.GetType())
			{
				method.Invoke(script, null);
				return;
			}
		}
		Console.WriteLine("nothing here answers " + handler);
	}

	void Hold(KeyCode key, float frames)
	{
		Input.PressKey(key);
		Frames(frames);
		Input.ReleaseKey(key);
	}

	/// <summary>The finger goes down at the first point for a frame and comes up at the second.</summary>
	void Touch(float downX, float downY, float upX, float upY)
	{
		Input.Touch(downX, downY, true);
		Frames(1);
		Input.Touch(upX, upY, false);
		Frames(InputFrames - 1);
	}

	void Frames(float count)
	{
		for (int frame = 0; frame < Math.Round(count) && Running; frame++)
		{
			PlayerLoop.RunFrame(1f / FramesPerSecond);
			Contacts();
		}
	}

	/// <summary>
	/// Physics stands in as contacts: a racer whose z passed an object's z touches it once. The racer
	/// gets OnTriggerEnter, OnTriggerExit and OnCollisionEnter, the object OnTriggerEnter.
	/// </summary>
	void Contacts()
	{
		Collider[] colliders = UnityEngine.Object.FindObjectsOfType<Collider>();
		foreach (Collider racer in colliders.Where(IsRacer))
			foreach (Collider thing in colliders.Where(collider => !IsRacer(collider)))
				if (racer.transform.localPosition.z >= thing.transform.localPosition.z && touched.Add((racer.gameObject, thing.gameObject)))
				{
					racer.gameObject.SendMessage("OnTriggerEnter", thing);
					racer.gameObject.SendMessage("OnTriggerExit", thing);
					racer.gameObject.SendMessage("OnCollisionEnter", new Collision(thing.gameObject));
					thing.gameObject.SendMessage("OnTriggerEnter", racer);
				}
	}

	static bool IsRacer(Collider collider)
	{
		return collider.gameObject.tag == "Player" || collider.gameObject.GetComponent<SWS.splineMove>() != null;
	}

	/// <summary>Each active object's text, sprite, raw-image texture and model, then what OnGUI drew this frame.</summary>
	void Show()
	{
		foreach (Transform item in UnityEngine.Object.FindObjectsOfType<Transform>())
		{
			GameObject thing = item.gameObject;
			Text text = thing.GetComponent<Text>();
			Image image = thing.GetComponent<Image>();
			RawImage picture = thing.GetComponent<RawImage>();
			Renderer model = thing.GetComponent<Renderer>();
			if (text != null)
				Console.WriteLine(thing.name + ": text \"" + text.text + "\"");
			if (image != null)
				Console.WriteLine(thing.name + ": sprite " + image.sprite?.name + (image.color.a < 1 ? " at alpha " + image.color.a : ""));
			if (picture != null)
				Console.WriteLine(thing.name + ": texture " + picture.texture?.name);
			if (model != null)
				Console.WriteLine(thing.name + ": model " + model.material.mainTexture?.name + " at x " + (Math.Round(item.localPosition.x, 1) + 0.0).ToString("0.0", CultureInfo.InvariantCulture));
		}
		foreach ((Rect position, Texture image) in GUI.drawn)
			Console.WriteLine(FormattableString.Invariant($"drawn: {image.name} at {position.x:0},{position.y:0} size {position.width:0}x{position.height:0}"));
	}
}
