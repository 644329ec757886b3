/*
 * Checks that each MenuManager method switches to a fixed build index, or quits, by reading the
 * active scene after each call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : Level
{
    readonly MenuManager menu;

    public MenuTests() => menu = new GameObject("MenuManager", typeof(MenuManager)).GetComponent<MenuManager>();

    static int Loaded => SceneManager.GetActiveScene().buildIndex;

    [Fact]
    public void Each_button_loads_its_build_index_and_Exit_quits()
    {
        menu.Intro();
        Assert.Equal(4, Loaded);
        menu.Credits();
        Assert.Equal(3, Loaded);
        menu.StartGame();
        Assert.Equal(2, Loaded);
        menu.PlayGame();
        Assert.Equal(1, Loaded);
        menu.Iniciar();
        Assert.Equal(0, Loaded);

        var quit = false;
        System.Action onQuit = () => quit = true;
        // The handler is removed right after Exit so it does not fire in later tests.
        Application.quitting += onQuit;
        menu.Exit();
        Application.quitting -= onQuit;
        Assert.True(quit);
    }

    [Fact]
    public void GameOver_loads_the_winners_scene_and_a_draw_keeps_the_scene()
    {
        // Starting at index 1 lets the test see that GameOver(0), a draw, leaves the scene as it
        // was.
        menu.PlayGame();
        menu.GameOver(0);
        Assert.Equal(1, Loaded);
        menu.GameOver(1);
        Assert.Equal(5, Loaded);
        menu.GameOver(2);
        Assert.Equal(6, Loaded);
    }
}
