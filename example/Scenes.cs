// The host's scenes: the objects of each scene that the code opens, with the fields its scripts
// are handed, set as the scene file would. Art and sound are blank placeholders with a name.
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene from new GameObjects. Script fields are filled by name through Add, so every
/// script gets the same references a scene file would hand it.
/// </summary>
public static class Scenes
{
	/// <summary>Builds the named scene; false for a scene the host does not build.</summary>
	public static bool Build(string scene)
	{
		// Names are matched exactly as written, case included. Any other name builds nothing and
		// returns false.
		switch (scene)
		{
			case "Menu":
				// The menu picture also owns the click AudioSource. The quit popup is a separate
				// top-level label.
				GameObject menu = Picture("Menu", "main menu").gameObject;
				Add<MenuScripts>(menu, "Quitpopup", Label("Quitpopup", "Quit the game?").gameObject,
					"buttonclick", menu.AddComponent<AudioSource>(), "buttonclicksound", Named<AudioClip>("click"));
				return true;
			case "Help":
				Add<BacktoMenu>(Picture("Help", "how to play").gameObject);
				return true;
			case "Achivement":
				// levelnum gets the three "level" rows, whose text is the level number. The
				// placing and coin rows start blank, so any text there comes from Achivement.
				Add<Achivement>(Picture("Achivement", "achievements").gameObject,
					"levelnum", new[] { Row("level", 1), Row("level", 2), Row("level", 3) },
					"p_level1", Row("placing", 1), "p_level2", Row("placing", 2), "p_level3", Row("placing", 3),
					"coin_level1", Row("coins", 1), "coin_level2", Row("coins", 2), "coin_level3", Row("coins", 3));
				Add<BacktoMenu>(Make("back"));
				return true;
			case "Character selection":
				GameObject selection = Make("Character selection");
				// Each character gets eleven outfit textures, "boy outfit 0" to "boy outfit 10"
				// and likewise for the girl.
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
				// Five bike models stand 10 apart along x, bike n at x = 10n with texture "bike n"
				// (for example, bike 3 at x 30). They reach touchingswiping as Cycle in that
				// order.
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
			case "level1":
			case "level2":
			case "level3":
				// All three levels share one track; Level varies only the placing label and the
				// timer by scene name.
				Level(scene);
				return true;
			default:
				return false;
		}
	}

	/// <summary>
	/// A straight track along z: checkpoints "1", "2" ... every 100 units, three coins, an obstacle and
	/// a boost pickup on the way, the finish at 1450, and the rider and four rivals at 0. A rider who
	/// never brakes wins level1 and finishes level2 in time; one who brakes throughout loses both.
	/// </summary>
	static void Level(string scene)
	{
		const float finish = 1450;
		// Checkpoints are placed while checkpoint × 100 stays under 1450: "1" at 100 up to "14" at
		// 1400. A 15th would sit at 1500, past the finish.
		for (int checkpoint = 1; checkpoint * 100 < finish; checkpoint++)
			Along(checkpoint.ToString(), "ranking", checkpoint * 100);
		foreach (float z in new[] { 150f, 250f, 350f })
			Add<destorycoin>(Along("coin", "Untagged", z), "menupick", Named<AudioClip>("coin"));
		Along("obstacle", "colide", 550);
		Add<DestroyBoost>(Along("boost", "boost", 850), "boostpick", Named<AudioClip>("boost"));
		Along("finish", "finalpositioncollider", finish);
		// These two AudioSources exist only under their names; no field is given them.
		Make("Menu_pick").AddComponent<AudioSource>();
		Make("boostpick").AddComponent<AudioSource>();

		// Order matters, because later code reaches in by index: [1] brake sprite, [2] coin count,
		// [5] placing, [7] countdown, [8] win panel, [9] lose panel. The whole array becomes
		// Touch_Control.
		GameObject[] slots =
		{
			Picture("pause button", "pause").gameObject, Picture("brake button", "brake").gameObject, Make("coins"),
			Picture("pause panel", "paused").gameObject, Picture("arrows", "arrows").gameObject, Make("placing"),
			Make("slot 6"), Make("countdown"), Picture("win panel", "you win").gameObject, Picture("lose panel", "you lose").gameObject
		};
		// Starts at "1"; its object also goes to the rider's playercollisionranking as positionb.
		Text placing = Label("position", "1", slots[5]);
		// level2 hides the placing slot.
		if (scene == "level2")
			slots[5].SetActive(false);
		// level3 gets no Timer object or timer label at all.
		if (scene != "level3")
			Add<Timer>(Make("Timer"), "timerLabel", Label("timer", "00 : 00"));
		Add<StartTime>(slots[7], "three", Named<Texture>("three"), "two", Named<Texture>("two"), "one", Named<Texture>("one"), "go", Named<Texture>("go"));
		// The Text and its GameObject are handed over under different field names.
		Text winPlacing = Label("win placing", "", slots[8]), losePlacing = Label("lose placing", "", slots[9]);
		GameObject ui = Make("GamecontrolUI");
		// Break_Normal reuses the brake button's own sprite, so the two start identical.
		Add<GamecontrolUI>(ui, "Touch_Control", slots, "gameplaycointtext", Label("coin count", "0", slots[2]),
			"Break_Normal", slots[1].GetComponent<Image>().sprite, "Break_Clicked", Named<Sprite>("brake pressed"),
			"winposition", winPlacing, "win_position", winPlacing.gameObject, "win_coinedgained", Label("win coins", "", slots[8]),
			"lose_position_text", losePlacing, "lose_position", losePlacing.gameObject, "lose_coinedgained", Label("lose coins", "", slots[9]),
			"buttonclick", ui.AddComponent<AudioSource>(), "clicksound", Named<AudioClip>("click"));

		GameObject rider = Along("Player", "Player", 0);
		rider.AddComponent<Animator>();
		rider.AddComponent<Playercycle>();
		Add<playercollisionranking>(rider, "positionb", placing.gameObject);
		// Rival n carries the ranking script for its number and fills field en.
		Add<EnemyAIControl>(Make("EnemyAIControl"), "e1", Rival<Enemy1Ranking>(1), "e2", Rival<enemy2Ranking>(2), "e3", Rival<enemy3Ranking>(3), "e4", Rival<enemy4Ranking>(4));

		// The girl-front set starts active, and the girl-back set and its bike start inactive, so
		// only the front arrangement shows at first.
		GameObject girlInFront = Make("girl-front set"), girlBehind = Make("girl-back set");
		GameObject frontBike = Model("bike (girl in front)", "bike 0", 0), backBike = Model("bike (girl behind)", "bike 0", 0);
		girlBehind.SetActive(false);
		backBike.SetActive(false);
		// "girl in front" and "boy behind" are parented under the front set, "boy in front" and
		// "girl behind" under the back set. The bikes stay top-level, listed beside their set.
		Add<characterLoading>(Make("characterLoading"),
			"girlwithfront_set", new[] { girlInFront, frontBike }, "girlwithback_set", new[] { girlBehind, backBike },
			"girlWithfront_Cucle", frontBike, "girlWithback_Cucle", backBike, "cycle_texture", Textures("bike", 5),
			"girlplayer", Textures("girl outfit", 11), "boyplayer", Textures("boy outfit", 11),
			"girlwithfront", Model("girl in front", "girl outfit 0", 0, girlInFront), "boywithback", Model("boy behind", "boy outfit 0", 0, girlInFront),
			"boywithfront", Model("boy in front", "boy outfit 0", 0, girlBehind), "girlwithback", Model("girl behind", "girl outfit 0", 0, girlBehind));
	}

	/// <summary>A thing on the track that racers touch once they pass its z.</summary>
	static GameObject Along(string name, string tag, float z)
	{
		GameObject thing = Make(name);
		thing.tag = tag;
		// The collider is what lets racers touch the object.
		thing.AddComponent<Collider>();
		thing.transform.localPosition = new Vector3(0, 0, z);
		return thing;
	}

	/// <summary>A rival beside the rider, on its mover, with its ranking script.</summary>
	static EnemyAIControl.EnemySpline Rival<TRanking>(int number) where TRanking : Component, new()
	{
		GameObject rival = Along("rival " + number, "Untagged", 0);
		// Along put it at z 0. This moves it beside the rider to x = 2n, for example rival 3 at x
		// 6.
		rival.transform.localPosition = new Vector3(2 * number, 0, 0);
		rival.AddComponent<TRanking>();
		return new EnemyAIControl.EnemySpline { enemy = rival.AddComponent<SWS.splineMove>() };
	}

	static GameObject Row(string column, int level)
	{
		// Only the "level" column gets text; for example, Row("coins", 2) is a blank label named
		// "coins 2".
		return Label(column + " " + level, column == "level" ? level.ToString() : "").gameObject;
	}

	static GameObject Make(string name, GameObject parent = null)
	{
		GameObject made = new GameObject(name);
		// With no parent, parent?.transform is null and the object stays at the root.
		made.transform.parent = parent?.transform;
		return made;
	}

	/// <summary>Adds the script and sets its fields, given as name, value, name, value ...</summary>
	static T Add<T>(GameObject owner, params object[] fields) where T : Component, new()
	{
		T script = owner.AddComponent<T>();
		// Arguments come in name, value pairs, so the count must be even, or the read past the end
		// throws. An unknown name makes GetField return null and SetValue throw.
		for (int index = 0; index < fields.Length; index += 2)
			typeof(T).GetField((string)fields[index], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(script, fields[index + 1]);
		return script;
	}

	static T Named<T>(string name) where T : Object, new()
	{
		// Only the name is set; nothing is loaded.
		return new T { name = name };
	}

	static Texture[] Textures(string name, int count)
	{
		// Names run "name 0" to "name count-1"; for example, Textures("bike", 5) gives bike 0 to
		// bike 4.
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
