/*
 * xUnit checks that drive scene 1 through Example.Play exactly as console lines would, then
 * inspect the objects directly. Each test starts with Open(1), which clears Engine's components
 * and timers, so objects left by another test are gone.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    [Fact]
    public void KeysSteerAndTheCameraFollows()
    {
        Example.Open(1);
        Example.Play("dw");
        Example.Play("as");
        var cube = Object.FindObjectOfType<GameManager>().Player;
        Assert.True(Vector3.Distance(new(0, 0, 1.6f), cube.GetComponent<Rigidbody>().velocity) < 1e-4);
        // The camera began at 0,2,-5 with the cube at the origin, so this checks that it keeps
        // that offset while the cube moves.
        Assert.True(Vector3.Distance(new(0, 2, -5), Object.FindObjectOfType<FollowCam>().transform.position - cube.transform.position) < 1e-4);
    }

    [Fact]
    public void ObstacleEndsTheRun()
    {
        Example.Open(1);
        var manager = Object.FindObjectOfType<GameManager>();
        var cube = manager.Player.transform;
        Example.Play("hit Ground");
        Assert.False(manager.GameOverPanel.activeSelf);
        var position = cube.position;
        Example.Play("hit Obstacle");
        // Fifty frames at the 0.02 s step advance the clock by one second, and the held d key must
        // not move the cube.
        for (var i = 0; i < 50; i++) Example.Play("d");
        Assert.Equal("2 Seconds", Object.FindObjectOfType<CountDown>().countdownText.text);
        Assert.Equal(position, cube.position);
        // A hundred more frames make three seconds in all; a different GameManager means the scene
        // was loaded again.
        for (var i = 0; i < 100; i++) Example.Play("d");
        Assert.NotSame(manager, Object.FindObjectOfType<GameManager>());
    }

    [Fact]
    public void OnlyThePlayerCompletesTheLevel()
    {
        Example.Open(1);
        var panel = Object.FindObjectOfType<GameManager>().CompletedPanel;
        Example.Play("enter Obstacle");
        Assert.False(panel.activeSelf);
        Example.Play("enter Player");
        Assert.True(panel.activeSelf);
    }

    [Fact]
    public void ButtonsWork()
    {
        Example.Open(1);
        var panel = Object.FindObjectOfType<StartGame>().InsPanel;
        Example.Play("StartLevel");
        Assert.False(panel.activeSelf);
        Example.Play("startLe1");
        Assert.Equal("2", SceneManager.GetActiveScene().name);
        Example.Play("startScene");
        Example.Play("startGame");
        Assert.Equal("1", SceneManager.GetActiveScene().name);
        Example.Play("Quit");
        Assert.True(Application.quit);
    }
}
