/*
 * Plays whole games through Player.Play with newline-separated command scripts and checks the
 * printed lines, here around level flow: starting a level, retrying after a game over, Next after
 * a win or after the fifth mission, and how often an alerted enemy hits. Each script begins with
 * Mission and a level button's name, such as easy or mi5, and Fire adds shots at an enemy between
 * the host's get, wait and tap commands. Positions are compared as strings in Vector3's
 * one-decimal form.
 */
using System.Linq;
using Xunit;
using static Player;

public class GameTests
{
    /// <summary>
    /// The player's position just after level one is placed.
    /// </summary>
    const string LevelOne = "(-231.9, 264.2, -967.8)";

    [Fact]
    public void PlayThenEasyPlacesThePlayerAtLevelOne()
    {
        string[] shown = Play(Mission + "easy\nget FPSController/Transform/position");
        // Engine.Load prints one "Scene" line per load, so this checks that main, level selection
        // and the game load in that order.
        Assert.Equal(new[] { "Scene main", "Scene leveSelection", "Scene Game Sean" }, shown.Where(l => l.StartsWith("Scene ")));
        Assert.Equal(LevelOne, shown.Last());
    }

    [Fact]
    public void RetryAfterGameOverReloadsTheLevelWithFullHealthAndTimeRunning()
    {
        // After a single shot at enemey1, 4.5 s of waiting is enough for the game over canvas to
        // come on.
        string[] shown = Play(Mission + "easy\n" + Fire("enemey1") + "wait 4.5\nget over/Canvas/enabled\n" +
            "tap FirstPersonCharacter/pasue_button/retry\nget over/Canvas/enabled\nget FPSController/Player_Helath/health\n" +
            "get FPSController/Transform/position\nwait 0.5\nget enemey1/Transform/position");
        // The last position shows enemey1 moving again 0.5 s after the retry, so time is running.
        Assert.Equal(new[] { "True", "Scene Game Sean", "Game Sean", "Banner hidden", "Interstitial destroyed", "False", "100", LevelOne, "(-108.3, 267.7, -980.0)" },
            shown.TakeLast(9));
    }

    [Fact]
    public void NextAfterAWinLoadsTheNextLevel()
    {
        string[] shown = Play(Mission + "easy\n" + Fire("enemey1") + Fire("enemey1") + Fire("enemey2") + Fire("enemey2") +
            "get win/Canvas/enabled\ntap FirstPersonCharacter/pasue_button/Next\nget FPSController/Transform/position\nget enemey3/Transform/position");
        Assert.Equal(new[] { "True", "Scene Game Sean", "Game Sean", "(-234.4, 264.2, -1003.6)", "(-174.6, 238.3, -993.9)" }, shown.TakeLast(5));
    }

    [Fact]
    public void NextAfterTheFifthMissionLoadsLevelOne()
    {
        // Two shots at each of the six enemies.
        string hits = string.Concat(Enumerable.Range(1, 6).Select(i => Fire("enemey" + i) + Fire("enemey" + i)));
        string[] shown = Play(Mission + "mi5\n" + hits + "get win/Canvas/enabled\ntap FirstPersonCharacter/pasue_button/Next\n" +
            "get FPSController/Transform/position\nget enemey2/Transform/position\nget point4/Transform/position");
        Assert.Equal(new[] { "True", "Scene Game Sean", "Game Sean", LevelOne, "(-199.5, 237.0, -969.5)", "(-164.9, 236.6, -947.8)" }, shown.TakeLast(6));
    }

    [Fact]
    public void AnAlertedEnemyAttacksThePlayerEachTwoSeconds()
    {
        // "fire fire" is Enemy_shoot's hit, "hit" is Attack's.
        string[] shown = Play(Mission + "easy\n" + Fire("enemey1") + "wait 1.9\nget FPSController/Player_Helath/health\n" +
            "wait 0.2\nget FPSController/Player_Helath/health");
        // Both hits land between 1.9 s and 2.1 s, taking health from 75 to 25.
        Assert.Equal(new[] { "fire fire", "75", "fire fire", "hit", "25" }, shown.TakeLast(5));
    }
}
