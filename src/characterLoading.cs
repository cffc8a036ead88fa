/*
 * Sets up the character and cycle visuals each time this object is enabled, using selections held
 * as static values on touchingswiping and Characterselection. touchingswiping.counter picks one
 * cycle texture, which is applied to both cycle objects. The seat pair then picks one of two
 * mirrored layouts. Each layout shows one girl object set and hides the other, then puts the boy
 * and girl textures on that layout's front and back objects. Each switch maps counter n to array
 * element n, so it works as a range-checked direct index.
 */
using UnityEngine;

public class characterLoading : MonoBehaviour
{

	/// <summary>
	/// Shown only when counterforgirl_select_seat is 0 and counterforboys_select_seat is 1, and
	/// hidden in the other handled layout.
	/// </summary>
	[SerializeField]
	GameObject[] girlwithfront_set;
	/// <summary>
	/// Counterpart of girlwithfront_set: shown only when counterforboys_select_seat is 0 and
	/// counterforgirl_select_seat is 1.
	/// </summary>
	[SerializeField]
	GameObject[] girlwithback_set;

	/// <summary>
	/// Indexed by Characterselection.counter_for_girl, and boyplayer by counter_for_boys, for
	/// values 0 to 10.
	/// </summary>
	[SerializeField]
	Texture[] girlplayer;
	[SerializeField]
	Texture[] boyplayer;
	[SerializeField]
	GameObject boywithfront;
	[SerializeField]
	GameObject boywithback;
	[SerializeField]
	GameObject girlwithfront;
	[SerializeField]
	GameObject girlwithback;


	[SerializeField]
	GameObject girlWithfront_Cucle;
	[SerializeField]
	GameObject girlWithback_Cucle;

	/// <summary>
	/// Indexed by touchingswiping.counter for values 0 to 4.
	/// </summary>
	[SerializeField]
	Texture[] cycle_texture;


	/// <summary>
	/// Runs on each activation, not only the first, so textures and active states are rebuilt from
	/// the current static values every time.
	/// </summary>
	void OnEnable ()
	{
		Debug.Log ("cycle" + touchingswiping.counter);
		// Only counters 0 to 4 are handled; any other value, such as 5, leaves both cycle textures
		// as they were.
		if (touchingswiping.counter == 0) {
			// Renderer.material gives this renderer its own material instance, so setting
			// mainTexture changes only this object.
			girlWithfront_Cucle.GetComponent<Renderer> ().material.mainTexture = cycle_texture [0];
			girlWithback_Cucle.GetComponent<Renderer> ().material.mainTexture = cycle_texture [0];
		} else if (touchingswiping.counter == 1) {
			girlWithfront_Cucle.GetComponent<Renderer> ().material.mainTexture = cycle_texture [1];
			girlWithback_Cucle.GetComponent<Renderer> ().material.mainTexture = cycle_texture [1];
		} else if (touchingswiping.counter == 2) {
			girlWithfront_Cucle.GetComponent<Renderer> ().material.mainTexture = cycle_texture [2];
			girlWithback_Cucle.GetComponent<Renderer> ().material.mainTexture = cycle_texture [2];
		} else if (touchingswiping.counter == 3) {
			girlWithfront_Cucle.GetComponent<Renderer> ().material.mainTexture = cycle_texture [3];
			girlWithback_Cucle.GetComponent<Renderer> ().material.mainTexture = cycle_texture [3];
		} else if (touchingswiping.counter == 4) {
			girlWithfront_Cucle.GetComponent<Renderer> ().material.mainTexture = cycle_texture [4];
			girlWithback_Cucle.GetComponent<Renderer> ().material.mainTexture = cycle_texture [4];
		}

		// Only these two seat pairs are handled; equal seat values match neither branch, so
		// nothing is shown, hidden or retextured.
		if (Characterselection.counterforboys_select_seat == 0 && Characterselection.counterforgirl_select_seat == 1) {

			// Only elements 0 and 1 of each set are toggled, so each array needs at least two
			// entries, and any further entries stay untouched.
			girlwithfront_set [0].SetActive (false);
			girlwithfront_set [1].SetActive (false);
			girlwithback_set [0].SetActive (true);
			girlwithback_set [1].SetActive (true);
			// In this layout the boy texture goes on boywithfront; counter_for_boys 3 sets
			// boyplayer[3], and a value below 0 or above 10 skips the assignment.
			switch (Characterselection.counter_for_boys) {
			case 0:
				boywithfront.GetComponent<Renderer> ().material.mainTexture = boyplayer [0];
				break;
			case 1:
				boywithfront.GetComponent<Renderer> ().material.mainTexture = boyplayer [1];
				break;
			case 2:
				boywithfront.GetComponent<Renderer> ().material.mainTexture = boyplayer [2];
				break;
			case 3:
				boywithfront.GetComponent<Renderer> ().material.mainTexture = boyplayer [3];
				break;
			case 4:
				boywithfront.GetComponent<Renderer> ().material.mainTexture = boyplayer [4];
				break;
			case 5:
				boywithfront.GetComponent<Renderer> ().material.mainTexture = boyplayer [5];
				break;
			case 6:
				boywithfront.GetComponent<Renderer> ().material.mainTexture = boyplayer [6];
				break;
			case 7:
				boywithfront.GetComponent<Renderer> ().material.mainTexture = boyplayer [7];
				break;
			case 8:
				boywithfront.GetComponent<Renderer> ().material.mainTexture = boyplayer [8];
				break;
			case 9:
				boywithfront.GetComponent<Renderer> ().material.mainTexture = boyplayer [9];
				break;
			case 10:
				boywithfront.GetComponent<Renderer> ().material.mainTexture = boyplayer [10];
				break;
					
				
			}
			// The girl texture goes on girlwithback, matching the back set activated above;
			// counter_for_girl 10 reads girlplayer[10], so the array then needs eleven entries.
			switch (Characterselection.counter_for_girl) {
			case 0:
				girlwithback.GetComponent<Renderer> ().material.mainTexture = girlplayer [0];
				break;
			case 1:
				girlwithback.GetComponent<Renderer> ().material.mainTexture = girlplayer [1];
				break;
			case 2:
				girlwithback.GetComponent<Renderer> ().material.mainTexture = girlplayer [2];
				break;
			case 3:
				girlwithback.GetComponent<Renderer> ().material.mainTexture = girlplayer [3];
				break;
			case 4:
				girlwithback.GetComponent<Renderer> ().material.mainTexture = girlplayer [4];
				break;
			case 5:
				girlwithback.GetComponent<Renderer> ().material.mainTexture = girlplayer [5];
				break;
			case 6:
				girlwithback.GetComponent<Renderer> ().material.mainTexture = girlplayer [6];
				break;
			case 7:
				girlwithback.GetComponent<Renderer> ().material.mainTexture = girlplayer [7];
				break;
			case 8:
				girlwithback.GetComponent<Renderer> ().material.mainTexture = girlplayer [8];
				break;
			case 9:
				girlwithback.GetComponent<Renderer> ().material.mainTexture = girlplayer [9];
				break;
			case 10:
				girlwithback.GetComponent<Renderer> ().material.mainTexture = girlplayer [10];
				break;
					
			}
		} else if (Characterselection.counterforboys_select_seat == 1 && Characterselection.counterforgirl_select_seat == 0) {

			// Mirror of the branch above: the front set is shown and the back set is hidden.
			girlwithfront_set [0].SetActive (true);
			girlwithfront_set [1].SetActive (true);
			girlwithback_set [0].SetActive (false);
			girlwithback_set [1].SetActive (false);
			// Here the boy texture goes on boywithback, the object opposite the one used in the
			// first layout.
			switch (Characterselection.counter_for_boys) {
			case 0:
				boywithback.GetComponent<Renderer> ().material.mainTexture = boyplayer [0];
				break;
			case 1:
				boywithback.GetComponent<Renderer> ().material.mainTexture = boyplayer [1];
				break;
			case 2:
				boywithback.GetComponent<Renderer> ().material.mainTexture = boyplayer [2];
				break;
			case 3:
				boywithback.GetComponent<Renderer> ().material.mainTexture = boyplayer [3];
				break;
			case 4:
				boywithback.GetComponent<Renderer> ().material.mainTexture = boyplayer [4];
				break;
			case 5:
				boywithback.GetComponent<Renderer> ().material.mainTexture = boyplayer [5];
				break;
			case 6:
				boywithback.GetComponent<Renderer> ().material.mainTexture = boyplayer [6];
				break;
			case 7:
				boywithback.GetComponent<Renderer> ().material.mainTexture = boyplayer [7];
				break;
			case 8:
				boywithback.GetComponent<Renderer> ().material.mainTexture = boyplayer [8];
				break;
			case 9:
				boywithback.GetComponent<Renderer> ().material.mainTexture = boyplayer [9];
				break;
			case 10:
				boywithback.GetComponent<Renderer> ().material.mainTexture = boyplayer [10];
				break;
					
				
			}
			// The girl texture goes on girlwithfront, matching the front set activated above.
			switch (Characterselection.counter_for_girl) {
			case 0:
				girlwithfront.GetComponent<Renderer> ().material.mainTexture = girlplayer [0];
				break;
			case 1:
				girlwithfront.GetComponent<Renderer> ().material.mainTexture = girlplayer [1];
				break;
			case 2:
				girlwithfront.GetComponent<Renderer> ().material.mainTexture = girlplayer [2];
				break;
			case 3:
				girlwithfront.GetComponent<Renderer> ().material.mainTexture = girlplayer [3];
				break;
			case 4:
				girlwithfront.GetComponent<Renderer> ().material.mainTexture = girlplayer [4];
				break;
			case 5:
				girlwithfront.GetComponent<Renderer> ().material.mainTexture = girlplayer [5];
				break;
			case 6:
				girlwithfront.GetComponent<Renderer> ().material.mainTexture = girlplayer [6];
				break;
			case 7:
				girlwithfront.GetComponent<Renderer> ().material.mainTexture = girlplayer [7];
				break;
			case 8:
				girlwithfront.GetComponent<Renderer> ().material.mainTexture = girlplayer [8];
				break;
			case 9:
				girlwithfront.GetComponent<Renderer> ().material.mainTexture = girlplayer [9];
				break;
			case 10:
				girlwithfront.GetComponent<Renderer> ().material.mainTexture = girlplayer [10];
				break;
					
			}
		}
	}
}
