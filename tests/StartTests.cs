/*
 * Taps through the opening wait into the Main scene, checks its starting coin, key and diamond
 * texts, then checks that a restart shows coins changed through PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void NewSaveOpensTheMenuAndARestartKeepsTheProgress()
    {
        using var game = new Session();
        game.Tap("wait 3");
        Assert.Equal("Main", Engine.ActiveScene);
        Assert.Equal("100", game.Text("MainTotalCoins"));
        Assert.Equal("5", game.Text("mainTotalKeys"));
        Assert.Equal("5", game.Text("diamondtext"));

        // Only the stored coin count changes, so the diamond text should still read 5 after the
        // restart.
        PlayerPrefs.SetInt("TotalCoins", 250);
        game.Restart();
        Assert.Equal("250", game.Text("MainTotalCoins"));
        Assert.Equal("5", game.Text("diamondtext"));
    }
}
