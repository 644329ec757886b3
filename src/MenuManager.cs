/*
 * Holds scene-switching handlers for UI buttons, each loading a fixed build index from 0 to 4,
 * plus quitting the application and choosing a winner's scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuManager : MonoBehaviour
{
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Iniciar()
    {
        SceneManager.LoadScene(0);
    }

    public void PlayGame()
    {
        SceneManager.LoadScene(1);
    }

    public void StartGame()
    {
        SceneManager.LoadScene(2);
    }

    public void Credits()
    {
        SceneManager.LoadScene(3);
    }

    public void Intro()
    {
        SceneManager.LoadScene(4);
    }

    public void Exit()
    {
        // Application.Quit has no effect inside the Unity editor.
        Application.Quit();
    }

    /// <summary>
    /// A ganador of 1 loads index 5 and 2 loads index 6, the same scenes the two end-game scripts
    /// load. A value of 0 or any other number leaves the current scene as it is.
    /// </summary>
    public void GameOver(int ganador)
    {
        
        if(ganador == 0)
        {
            return;
        }
        if(ganador == 1)
        {
            SceneManager.LoadScene(5);
            return;
        }
        if(ganador == 2)
        {
            SceneManager.LoadScene(6);
        }
    }
}
