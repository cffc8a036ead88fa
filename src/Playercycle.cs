/*
 * Moves and steers the player's rider once the race has started, using a speed measured in units
 * per frame. Update waits for StartTime.raceStart and reads GamecontrolUI.ispause to halt forward
 * motion and GamecontrolUI.isbreakpressed to choose between braking and accelerating. It also
 * drives the Animator's racestart and slowing bools. Collisions with objects tagged colide cut
 * speed, and objects tagged boost raise acceleration for three seconds through a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
[System.Serializable]
public class Playercycle : MonoBehaviour
{
    Animator Playeranimator;
    AnimatorStateInfo cycling;
     /// <summary>
     /// Starts at 0.5; the clamp in Update keeps it from staying below 0.3.
     /// </summary>
     float speed = 0.5f;
   /// <summary>
   /// Set on touching a boost object and cleared by resetBoost; while it is set, acceleration is
   /// far faster.
   /// </summary>
   bool isplayerinboost;

    // Use this for initialization
    void Start()
    {
        Playeranimator = gameObject.GetComponent<Animator>();
        isplayerinboost = false;
    }

    // Update is called once per frame
    void Update()
    {
        // The clamp runs before the race checks, so a collision that drops speed below 0.3 is
        // lifted back on the next frame. Example: 0.6 minus 0.5 gives 0.1, which then becomes 0.3.
        if (speed < 0.3f)
        {
            speed = 0.3f;
        }
        if (StartTime.raceStart == true)     
        {
            cycling = Playeranimator.GetCurrentAnimatorStateInfo(0);
            Playeranimator.SetBool("racestart",true);
          
            if (GamecontrolUI.ispause == false)
            {
                // Translate moves speed units along local forward every frame, without scaling by
                // deltaTime.
                gameObject.transform.Translate(Vector3.forward * speed);
            }
                  if (GamecontrolUI.isbreakpressed == true)
            {
                Playeranimator.SetBool("slowing", true);
                // Braking lowers speed only while it is above 0.5, by deltaTime/20 (about 0.05 per
                // second), so braking alone never takes it below 0.5.
                if (speed > 0.5f)
                {
                    speed = speed - Time.deltaTime / 20;
                }

            }
            else {
                Playeranimator.SetBool("slowing", false);
                // Below 0.5, speed recovers at deltaTime/25. Between 0.5 and 10.5 it grows at
                // deltaTime/20, or while boosted at deltaTime*5 in level1 and level2 and
                // deltaTime*20 in level3. At 10.5 or more it stops growing.
                if (speed < 0.5f)
                {
                    speed = speed + Time.deltaTime / 25;
                }
                else if (speed < 10.5f)
                {
                    if (isplayerinboost == true) {
                        if (SceneManager.GetActiveScene().name == "level1" || SceneManager.GetActiveScene().name == "level2")
                        {
                            speed = speed + Time.deltaTime * 5;
                        }
                        else if (SceneManager.GetActiveScene().name == "level3") {
                            speed = speed + Time.deltaTime * 20;
                        }
                    }
                    else
                    {
                        speed = speed + Time.deltaTime / 20;
                    }
                }
            }
                  // The arrow keys turn the rider 27 degrees per second about local Y; the else
                  // branches write the angles back unchanged.
                  if (UnityEngine.Input.GetKey(KeyCode.LeftArrow)) //rotate anti-clockwise when left arrow key presses
                  {
                      transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y - Time.deltaTime * 27, transform.localEulerAngles.z);

                  }
                    else
                    {
                        transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, transform.localEulerAngles.z);
           
            }
                  if (UnityEngine.Input.GetKey(KeyCode.RightArrow)) //rotate clockwise when right arrow key presses
                  {
                      transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y + Time.deltaTime * 27, transform.localEulerAngles.z);
           
            }
            else
            {
                transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, transform.localEulerAngles.z);
            }


            //motion sensor
            if (UnityEngine.Input.acceleration.x < -0.1f)
            {
                transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y - Time.deltaTime * 30, transform.localEulerAngles.z);

            }
            else
            {
                transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, transform.localEulerAngles.z);
            }
            if (UnityEngine.Input.acceleration.x > 0.1f)
            {
                transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y + Time.deltaTime * 30, transform.localEulerAngles.z);

            }
            else
            {
                transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, transform.localEulerAngles.z);
            }
        }
    }

    private void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "colide")
        {
            speed = speed - 0.5f;
        }
        if (other.gameObject.tag == "boost")
        {
            isplayerinboost = true;
            StartCoroutine(resetBoost());
            
        }

    }
    /// <summary>
    /// WaitForSeconds counts scaled time, so pausing with timeScale 0 stretches the three-second
    /// boost.
    /// </summary>
    IEnumerator resetBoost() {
        yield return new WaitForSeconds(3);
        isplayerinboost = false;
    }
}
