// The host's scenes: the objects of each scene that the code opens, with the fields its scripts
// are handed, set as the scene file would. Art and sound are blank placeholders with a name.
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>Builds the named scene; false for a scene the host does not build.</summary>
	public static bool Build(string scene)
	{
		switch (scene)
		{
			case "Menu":
				GameObject menu = Picture("Menu", "main menu").gameObject;
				Add<MenuScripts>(menu, "Quitpopup", Label("Quitpopup", "Quit the game?").gameObject,
					"buttonclick", menu.AddComponent<AudioSource>(), "buttonclicksound", Named<AudioClip>("click"));
				return true;
			case "Help":
				Add<BacktoMenu>(Picture("Help", "how to play").gameObject);
				return true;
			case "Achivement":
				Add<Achivement>(Picture("Achivement", "achievements").gameObject,
					"levelnum", new[] { Row("level", 1), Row("level", 2), Row("level", 3) },
					"p_level1", Row("placing", 1), "p_level2", Row("placing", 2), "p_level3", Row("placing", 3),
					"coin_level1", Row("coins", 1), "coin_level2", Row("coins", 2), "coin_level3", Row("coins", 3));
				Add<BacktoMenu>(Make("back"));
				return true;
			case "Character selection":
				GameObject selection = Make("Character selection");
				Add<Characterselection>(selection,
					"boycharacter", Make("boy").AddComponent<RawImage>().gameObject, "boychar", Textures("boy outfit", 11),
					"girlcharacter", Make("girl").AddComponent<RawImage>().gameObject, "girlchar", Textures("girl outfit", 11),
					"frontselect", Named<Sprite>("front seat"), "backselect", Named<Sprite>("back seat"),
					"select_seat_girl", Picture("girl's seat", "front seat").gameObject, "select_seat_boy", Picture("boy's seat", "back seat").gameObject,
					"buttonclick", selection.AddComponent<AudioSource>(), "buttonclicksound", Named<AudioClip>("click"));
				return true;
			case "loadingscreen_cycleselection":
				Add<Loading_screen_cycleselection>(Picture("loading", "loading").gameObject);
				return true;
			case "loadingscreen_characterselection":
				Add<Loading_screen_characterselection>(Picture("loading", "loading").gameObject);
				return true;
			case "Cycleselection":
				Add<touchingswiping>(Make("bike row"), "Cycle", Enumerable.Range(0, 5).Select(bike => Model("bike " + bike, "bike " + bike, 10 * bike)).ToArray());
				GameObject bikes = Make("Cycleselection");
				Add<cycleselection>(bikes, "buttonclick", bikes.AddComponent<AudioSource>(), "buttonclicksound", Named<AudioClip>("click"));
				return true;
			case "Levelselection":
				GameObject map = Picture("Levelselection", "level map").gameObject;
				Add<Levelselection>(map, "texLocked", Named<Texture>("padlock"), "buttonclick", map.AddComponent<AudioSource>(), "buttonclicksound", Named<AudioClip>("click"));
				return true;
			case "Loading":
				Add<Loading>(Picture("Loading", "loading").gameObject);
				return true;
			default:
				return false;
		}
	}

	static GameObject Row(string column, int level)
	{
		return Label(column + " " + level, column == "level" ? level.ToString() : "").gameObject;
	}

	static GameObject Make(string name, GameObject parent = null)
	{
		GameObject made = new GameObject(name);
		made.transform.parent = parent?.transform;
		return made;
	}

	/// <summary>Adds the script and sets its fields, given as name, value, name, value ...</summary>
	static T Add<T>(GameObject owner, params object[] fields) where T : Component, new()
	{
		T script = owner.AddComponent<T>();
		for (int index = 0; index < fields.Length; index += 2)
			typeof(T).GetField((string)fields[index], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(script, fields[index + 1]);
		return script;
	}

	static T Named<T>(string name) where T : Object, new()
	{
		return new T { name = name };
	}

	static Texture[] Textures(string name, int count)
	{
		return Enumerable.Range(0, count).Select(index => Named<Texture>(name + " " + index)).ToArray();
	}

	/// <summary>A 3D model: its renderer shows the texture; it stands at x along the row.</summary>
	static GameObject Model(string name, string texture, float x, GameObject parent = null)
	{
		GameObject model = Make(name, parent);
		model.AddComponent<Renderer>().material.mainTexture = Named<Texture>(texture);
		model.transform.localPosition = new Vector3(x, 0, 0);
		return model;
	}

	static Text Label(string name, string text, GameObject parent = null)
	{
		Text label = Make(name, parent).AddComponent<Text>();
		label.text = text;
		return label;
	}

	static Image Picture(string name, string sprite, GameObject parent = null)
	{
		Image picture = Make(name, parent).AddComponent<Image>();
		picture.sprite = Named<Sprite>(sprite);
		return picture;
	}
}
