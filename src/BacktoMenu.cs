/*
 * Button handler that replaces the current scene with the Menu scene.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class BacktoMenu : MonoBehaviour
{
    public void backtomenu()
    {
        SceneManager.LoadScene("Menu");
    }
}
