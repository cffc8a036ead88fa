/*
 * Turns a press and release of mouse button 0 into swipes that move a five-item carousel held in
 * Cycle. The press stores the start point, and the release takes the normalized drag direction; a
 * mostly horizontal drag changes the static counter, left adding one and right subtracting one.
 * The counter is then clamped to 0..4. Every frame, each item's local x eases toward its slot
 * relative to the counter, so the selected item approaches x=0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class touchingswiping : MonoBehaviour {

	[SerializeField]
	private GameObject[] Cycle;

	/// <summary>
	/// Selected carousel index, 0..4 after clamping; reset to 0 in Start.
	/// </summary>
	public static int counter;

	private Vector2 firstPressPos;
	private Vector2 secondPressPos;
	private Vector2 currentSwipe;

	// Use this for initialization
	void Start () {
		// Time.deltaTime is scaled by timeScale, so if it were left at 0 the Lerp below would
		// never move the items.
		Time.timeScale = 1;
		counter = 0;
	}

	// Update is called once per frame
	void Update () {
		Debug.Log("counter" + counter);
    	Screen.sleepTimeout = SleepTimeout.NeverSleep;
		if(Input.GetMouseButtonDown(0))
		{
			firstPressPos  = new Vector2(Input.mousePosition.x, Input.mousePosition.y);	
		}
		if(Input.GetMouseButtonUp(0))
		{
			secondPressPos  = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
			currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
			// Normalizing compares direction, not drag length; a drag of (300, 100) becomes about
			// (0.949, 0.316), a right swipe. A click without movement gives a zero vector, which
			// matches no branch.
			currentSwipe.Normalize();
			// Screen.width/8 is integer division, e.g. 240 on a 1920-wide screen; releases lower
			// than that many pixels from the bottom are ignored.
			if(Input.mousePosition.y >= Screen.width/8)
			{
			//swipe upwards
			if(currentSwipe.y > 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f) {
				Debug.Log("up swipe");
			}
			//swipe down
			if(currentSwipe.y < 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f) {
				Debug.Log("down swipe");
			}
			//swipe left
			if(currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
			{
				Debug.Log("left swipe");
				// Increasing the counter moves every target 10 units left, bringing the next item
				// to the centre.
				counter++;
			}
			//swipe right
			if(currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
			{
				Debug.Log("right swipe");
				counter--;
			}
			}
		}
		// Clamps instead of wrapping, so a swipe past either end has no visible effect.
		if(counter > 4)
		{
			counter = 4;
		}
		if(counter < 0)
		{
			counter = 0;
		}
		// Cycle[i] targets x = 10 * (i - counter); for counter 2 the targets are -20, -10, 0, 10,
		// 20. Cycle needs at least five entries.
		switch(counter)
		{
			case 0:
			// Each frame closes a fraction deltaTime*5 of the remaining gap, giving an ease-out;
			// at 60 fps that is about 0.083, so an item moving from 10 to 0 reaches about 9.17
			// after one frame. Mathf.Lerp clamps t to 1, so frames longer than 0.2 s snap to the
			// target. y and z are kept.
			Cycle[0].transform.localPosition = new Vector3 (Mathf.Lerp(Cycle[0].transform.localPosition.x, 000.0f, Time.deltaTime*5), Cycle[0].transform.localPosition.y, Cycle[0].transform.localPosition.z);
			Cycle[1].transform.localPosition = new Vector3 (Mathf.Lerp(Cycle[1].transform.localPosition.x, 010.0f, Time.deltaTime*5), Cycle[1].transform.localPosition.y, Cycle[1].transform.localPosition.z);
			Cycle[2].transform.localPosition = new Vector3 (Mathf.Lerp(Cycle[2].transform.localPosition.x, 020.0f, Time.deltaTime*5), Cycle[2].transform.localPosition.y, Cycle[2].transform.localPosition.z);
			Cycle[3].transform.localPosition = new Vector3 (Mathf.Lerp(Cycle[3].transform.localPosition.x, 030.0f, Time.deltaTime*5), Cycle[3].transform.localPosition.y, Cycle[3].transform.localPosition.z);
			Cycle[4].transform.localPosition = new Vector3 (Mathf.Lerp(Cycle[4].transform.localPosition.x, 040.0f, Time.deltaTime*5), Cycle[4].transform.localPosition.y, Cycle[4].transform.localPosition.z);
			break;
			case 1:
			Cycle[0].transform.localPosition = new Vector3 (Mathf.Lerp(Cycle[0].transform.localPosition.x, -010.0f, Time.deltaTime*5), Cycle[0].transform.localPosition.y, Cycle[0].transform.localPosition.z);
			Cycle[1].transform.localPosition = new Vector3 (Mathf.Lerp(Cycle[1].transform.localPosition.x, 00.0f, Time.deltaTime*5), Cycle[1].transform.localPosition.y, Cycle[1].transform.localPosition.z);
			Cycle[2].transform.localPosition = new Vector3 (Mathf.Lerp(Cycle[2].transform.localPosition.x, 10.0f, Time.deltaTime*5), Cycle[2].transform.localPosition.y, Cycle[2].transform.localPosition.z);
			Cycle[3].transform.localPosition = new Vector3 (Mathf.Lerp(Cycle[3].transform.localPosition.x, 20.0f, Time.deltaTime*5), Cycle[3].transform.localPosition.y, Cycle[3].transform.localPosition.z);
			Cycle[4].transform.localPosition = new Vector3 (Mathf.Lerp(Cycle[4].transform.localPosition.x, 030.0f, Time.deltaTime*5), Cycle[4].transform.localPosition.y, Cycle[4].transform.localPosition.z);
			break;
			case 2:
			Cycle[0].transform.localPosition = new Vector3 (Mathf.Lerp(Cycle[0].transform.localPosition.x, -020.0f, Time.deltaTime*5), Cycle[0].transform.localPosition.y, Cycle[0].transform.localPosition.z);
			Cycle[1].transform.localPosition = new Vector3 (Mathf.Lerp(Cycle[1].transform.localPosition.x, -010.0f, Time.deltaTime*5), Cycle[1].transform.localPosition.y, Cycle[1].transform.localPosition.z);
			Cycle[2].transform.localPosition = new Vector3 (Mathf.Lerp(Cycle[2].transform.localPosition.x, 00.0f, Time.deltaTime*5), Cycle[2].transform.localPosition.y, Cycle[2].transform.localPosition.z);
			Cycle[3].transform.localPosition = new Vector3 (Mathf.Lerp(Cycle[3].transform.localPosition.x, 10.0f, Time.deltaTime*5), Cycle[3].transform.localPosition.y, Cycle[3].transform.localPosition.z);
			Cycle[4].transform.localPosition = new Vector3 (Mathf.Lerp(Cycle[4].transform.localPosition.x, 20.0f, Time.deltaTime*5), Cycle[4].transform.localPosition.y, Cycle[4].transform.localPosition.z);
			break;
			case 3:
			Cycle[0].transform.localPosition = new Vector3 (Mathf.Lerp(Cycle[0].transform.localPosition.x, -030.0f, Time.deltaTime*5), Cycle[0].transform.localPosition.y, Cycle[0].transform.localPosition.z);
			Cycle[1].transform.localPosition = new Vector3 (Mathf.Lerp(Cycle[1].transform.localPosition.x, -020.0f, Time.deltaTime*5), Cycle[1].transform.localPosition.y, Cycle[1].transform.localPosition.z);
			Cycle[2].transform.localPosition = new Vector3 (Mathf.Lerp(Cycle[2].transform.localPosition.x, -010.0f, Time.deltaTime*5), Cycle[2].transform.localPosition.y, Cycle[2].transform.localPosition.z);
			Cycle[3].transform.localPosition = new Vector3 (Mathf.Lerp(Cycle[3].transform.localPosition.x, 00.0f, Time.deltaTime*5), Cycle[3].transform.localPosition.y, Cycle[3].transform.localPosition.z);
			Cycle[4].transform.localPosition = new Vector3 (Mathf.Lerp(Cycle[4].transform.localPosition.x, 10.0f, Time.deltaTime*5), Cycle[4].transform.localPosition.y, Cycle[4].transform.localPosition.z);
			break;
			case 4:
			Cycle[0].transform.localPosition = new Vector3 (Mathf.Lerp(Cycle[0].transform.localPosition.x, -040.0f, Time.deltaTime*5), Cycle[0].transform.localPosition.y, Cycle[0].transform.localPosition.z);
			Cycle[1].transform.localPosition = new Vector3 (Mathf.Lerp(Cycle[1].transform.localPosition.x, -030.0f, Time.deltaTime*5), Cycle[1].transform.localPosition.y, Cycle[1].transform.localPosition.z);
			Cycle[2].transform.localPosition = new Vector3 (Mathf.Lerp(Cycle[2].transform.localPosition.x, -020.0f, Time.deltaTime*5), Cycle[2].transform.localPosition.y, Cycle[2].transform.localPosition.z);
			Cycle[3].transform.localPosition = new Vector3 (Mathf.Lerp(Cycle[3].transform.localPosition.x, -010.0f, Time.deltaTime*5), Cycle[3].transform.localPosition.y, Cycle[3].transform.localPosition.z);
			Cycle[4].transform.localPosition = new Vector3 (Mathf.Lerp(Cycle[4].transform.localPosition.x, 0000.0f, Time.deltaTime*5), Cycle[4].transform.localPosition.y, Cycle[4].transform.localPosition.z);
			break;
		}
	}
}
