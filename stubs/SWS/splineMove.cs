// Stand-in for the SWS waypoint mover that the rivals ride on: from its Start it moves its object
// forward along z at speed units a second of scaled time, until paused.
using UnityEngine;

namespace SWS
{
	public class splineMove : MonoBehaviour
	{
		public float speed;
		bool paused;

		void Update()
		{
			if (!paused)
				transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, transform.localPosition.z + speed * Time.deltaTime);
		}

		/// <summary>Stops until Resume; the rivals' code passes no delay.</summary>
		public void Pause(float seconds)
		{
			paused = true;
		}

		public void Resume()
		{
			paused = false;
		}

		public void ChangeSpeed(float value)
		{
			speed = value;
		}
	}
}
