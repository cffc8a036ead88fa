/*
 * Drives four splineMove opponents through a timed start and three speed-ups. Start pauses all
 * four, waits 4.5 seconds, resumes them and sets first speeds. Then firstphase, Secondphase and
 * finalphase each wait 9, 10 and 10 seconds before raising speeds, so the last change lands 33.5
 * seconds after the start. Speeds are chosen only for scenes named level1 or level3. Update pushes
 * the four speed fields to the splines every frame, so the values a phase wrote last are the ones
 * in effect.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class EnemyAIControl : MonoBehaviour
{
    public EnemySpline e1;
    public EnemySpline e2;
    public EnemySpline e3;
    public EnemySpline e4;
    /// <summary>
    /// Defaults used until a phase overwrites them, and kept for the whole run in scenes other than
    /// level1 and level3.
    /// </summary>
    public float enemy1newspeed = 1.5f;
    public float enemy2newspeed = 1.5f;
    public float enemy3newspeed = 1.5f;
    public float enemy4newspeed = 1.5f;
    private IEnumerator Start()
    {
        yield return new WaitForSeconds(0);
      

        e1.enemy.Pause(0);
        e2.enemy.Pause(0);
        e3.enemy.Pause(0);
        e4.enemy.Pause(0);
        // Countdown before the opponents move, while Update keeps calling ChangeSpeed on the
        // paused splines.
        yield return new WaitForSeconds(4.5f);

        e1.enemy.Resume();
        e2.enemy.Resume();
        e3.enemy.Resume();
        e4.enemy.Resume();
        if (SceneManager.GetActiveScene().name == "level1")
        {
            enemy1newspeed = 30f;
            enemy2newspeed = 20f;
            enemy3newspeed = 10f;
            enemy4newspeed = 40f;
        }else if(SceneManager.GetActiveScene().name == "level3")
        {
            enemy1newspeed = 30f;
            enemy2newspeed = 15f;
            enemy3newspeed = 20f;
            enemy4newspeed = 45f;
        }
            // The phases chain: each coroutine starts the next one after its own wait.
            StartCoroutine(firstphase());
    }
    IEnumerator firstphase()
    {
        yield return new WaitForSeconds(9f);
        if (SceneManager.GetActiveScene().name == "level1")
        {
            enemy1newspeed = 30;
            enemy2newspeed = 25f;
            enemy3newspeed = 20;
            enemy4newspeed = 40f;
        }
        else if (SceneManager.GetActiveScene().name == "level3")
        {
            enemy1newspeed = 40f;
            enemy2newspeed = 30f;
            enemy3newspeed = 25f;
            enemy4newspeed = 45f;
        }
        StartCoroutine(Secondphase());
    }
    IEnumerator Secondphase()
    {
        yield return new WaitForSeconds(10f);
        if (SceneManager.GetActiveScene().name == "level1")
        {
            enemy1newspeed = 40;
            enemy2newspeed = 25f;
            enemy3newspeed = 30f;
            enemy4newspeed = 40f;
        }else if (SceneManager.GetActiveScene().name == "level3")
        {
            enemy1newspeed = 45f;
            enemy2newspeed = 35f;
            enemy3newspeed = 36;
            enemy4newspeed = 50f;
        }
        StartCoroutine(finalphase());
    }


    IEnumerator finalphase()
    {
        yield return new WaitForSeconds(10f);



        if (SceneManager.GetActiveScene().name == "level1")
        {
            enemy1newspeed = 50;
            enemy2newspeed = 45f;
            enemy3newspeed = 40;
            enemy4newspeed = 50f;
        }
        else if (SceneManager.GetActiveScene().name == "level3")
        {
            enemy1newspeed = 50f;
            enemy2newspeed = 55f;
            enemy3newspeed = 55;
            enemy4newspeed = 60f;
        }
    }
    /// <summary>
    /// Runs every frame, including during the paused countdown, and reapplies the current speed
    /// fields to each spline.
    /// </summary>
    void Update()
    {
      
        e1.enemy.ChangeSpeed(enemy1newspeed);
        e2.enemy.ChangeSpeed(enemy2newspeed);
        e3.enemy.ChangeSpeed(enemy3newspeed);
        e4.enemy.ChangeSpeed(enemy4newspeed);
    }

    [System.Serializable]
    public class EnemySpline
    {
        public SWS.splineMove enemy;
    }
}
