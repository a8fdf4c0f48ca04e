/*
 * Tests each job of the game through the host's commands: menu buttons, the back key, music, level
 * buttons, patrols, shooting, enemy fire, game over, winning, pause, leaving the game and zoom.
 * Each test builds a script from Get, which makes one get line per path, plus taps, keys and
 * waits. It runs the script with Play and compares only the last lines, or those after start-up,
 * so earlier output does not matter.
 */
using System.Linq;
using Xunit;
using static Player;

// One test a job of the game, played through example/ as a player would.
public class JobTests
{
    /// <summary>
    /// Pause is the path prefix for taps on pasue_button, while Buttons is a whole tap command for
    /// the in-game Buttons object.
    /// </summary>
    const string Pause = "FirstPersonCharacter/pasue_button/";
    const string Buttons = "tap Buttons/Buttons_script/";
    /// <summary>
    /// enemey2's position while paused, and its position after one more second of walking: 3 units
    /// along x, from -199.4 to -196.4.
    /// </summary>
    const string Standing = "(-199.4, 237.0, -969.5)", Walked = "(-196.4, 237.0, -969.3)";

    [Fact]
    public void MainMenuButtons()
    {
        // The ad object's sound is not playing in main and is playing once level selection has
        // loaded.
        string[] shown = Play(Get("Admanger/AudioSource/isPlaying") + ToLevels + Get("Admanger/AudioSource/isPlaying"));
        Assert.Equal(new[] { "False", "Scene leveSelection", "True" }, shown.TakeLast(3));

        // quite sets Engine.quit, so Host stops reading and the get after it prints nothing. The
        // last three lines are the three taps' own output.
        shown = Play("tap Main Camera/Buttons_script/rateus\ntap Main Camera/Buttons_script/more_appp\ntap Main Camera/Buttons_script/quite\n" + Get("menu/Canvas/enabled"));
        Assert.Equal(new[] {
            "Open https://play.google.com/store/apps/details?id=com.example.Sinper3D&hl=en",
            "Open https://play.google.com/store/apps/developer?id=Example%20Developer&hl=en",
            "Application quits" }, shown.TakeLast(3));
    }

    [Fact]
    public void BackKeyOpensTheExitPanelInMainAndGoesBackFromLevelSelection()
    {
        // Skip(2) drops two start-up lines. In level selection, Escape plus 0.1 s goes back to
        // main, which has no Level object, so the get fails with the host's message.
        string[] shown = Play("key Escape\n" + Get("exit/Canvas/enabled") + "tap Main Camera/Buttons_script/NO\n" + Get("exit/Canvas/enabled", "menu/Canvas/enabled") +
            "tap Main Camera/Buttons_script/yes\n" + Get("exit/Canvas/enabled", "menu/Canvas/enabled") + ToLevels + "key Escape\nwait 0.1\n" + Get("Level/Level_Data/level"));
        Assert.Equal(new[] { "True", "False", "True", "True", "False", "Scene leveSelection",
            "Interstitial destroyed", "Banner hidden", "Banner destroyed", "Scene main", "Banner shown",
            "Can't follow 'get Level/Level_Data/level': no object Level" }, shown.Skip(2));
    }

    [Fact]
    public void MusicOffThenOn()
    {
        // Each block reads three values: whether the music source is enabled, and whether the off
        // and on buttons are active.
        string music = Get("Main Camera/AudioSource/enabled", "music off/GameObject/activeSelf", "music on/GameObject/activeSelf");
        string[] shown = Play("tap Main Camera/music_scirpt/music_off\n" + music + "tap Main Camera/music_scirpt/music_on\n" + music);
        Assert.Equal(new[] { "False", "False", "True", "True", "True", "False" }, shown.TakeLast(6));
    }

    [Fact]
    public void ALevelButtonPlacesThatLevel()
    {
        string[] shown = Play(Mission + "hard\n" + Get("Level/Level_Data/level", "FPSController/Transform/position", "enemey4/Transform/position", "point8/Transform/position"));
        // hard places level 3: the player, enemey4 and its second point, point8.
        Assert.Equal(new[] { "3", "(-158.2, 270.0, -908.1)", "(-61.7, 267.8, -919.3)", "(-70.8, 268.3, -914.6)" }, shown.TakeLast(4));
    }

    [Fact]
    public void EnemiesPatrolTheirPoints()
    {
        string[] shown = Play(Mission + "easy\nwait 1\n" + Get("enemey2/Enemy_AI_patrol/curwaypoint") + "wait 3\n" + Get("enemey2/Enemy_AI_patrol/curwaypoint", "enemey2/Transform/position") +
            "wait 5.5\n" + Get("enemey1/Enemy_AI_patrol/curwaypoint", "enemey1/Transform/position"));
        // enemey2 is heading for waypoint 0 at 1 s and waypoint 1 at 4 s, and enemey1 is back to 0
        // at 9.5 s.
        Assert.Equal(new[] { "0", "1", "(-186.9, 237.0, -967.9)", "0", "(-92.2, 267.7, -961.3)" }, shown.TakeLast(5));

        // Alerted (dopatrol off) just over 1 unit before its last point: it snaps onto it and stays.
        shown = Play(Mission + "easy\nwait 8.9\n" + Fire("enemey1") + "wait 1\n" + Get("enemey1/Enemy_AI_patrol/curwaypoint", "enemey1/Transform/position"));
        Assert.Equal(new[] { "2", "(-91.1, 267.7, -960.1)" }, shown.TakeLast(2));
    }

    [Fact]
    public void PlayerFireAlertsThenKillsAndMissesCountNothing()
    {
        string enemy = Get("FirstPersonCharacter/Level/dead_counter", "enemey1/Enemy_AI_patrol/Speed", "enemey1/Animation/playing", "enemey1/Transform/forward",
            "enemey1/Enemy_AI_patrol/Dead", "enemey1/CharacterController/enabled");
        string[] shown = Play(Mission + "easy\n" + Fire("enemey1") + enemy + Fire("enemey1") + enemy + "wait 2.1\n" + Fire("enemey1") + enemy);
        // The first shot alerts enemey1: Speed becomes 0, it plays "Idle Firing" and it turns
        // toward the player. The second shot kills it, setting Dead to True and turning off its
        // CharacterController. The third shot then hits nothing, because Physics.Raycast skips
        // disabled controllers, so the counter stays at 2.
        Assert.Equal(new[] {
            "Perss Fire", "fire", "1", "0", "Idle Firing", "(-1.0, -0.0, 0.1)", "False", "True",
            "Perss Fire", "Enemy Dead", "fire", "2", "0", "Idle", "(0.0, 1.0, -0.0)", "True", "False",
            "Perss Fire", "2", "0", "None", "(0.0, 1.0, -0.0)", "True", "False" }, shown.Skip(6));
    }

    [Fact]
    public void AnEnemyFacingThePlayerShootsEachSecond()
    {
        string player = Get("FPSController/Player_Helath/health", "FPSController/Player_Helath/hurt", "FPSController/AudioSource/isPlaying", "FPSController/AudioSource/time");
        string[] shown = Play(Mission + "easy\n" + Fire("enemey1") + "wait 0.5\n" + player + "wait 0.6\n" + player + "wait 0.5\n" + player);
        // Health drops once, from 100 to 75, within the 0.6 s after the first read. The shot sound
        // then runs 30 more frames of 1/60 s, so its time goes from 0.13333334 to 0.6333334.
        Assert.Equal(new[] { "100", "False", "False", "0", "fire fire", "75", "True", "True", "0.13333334", "75", "False", "True", "0.6333334" }, shown.TakeLast(13));
    }

    [Fact]
    public void GameOverStopsTimeAndShowsTheInterstitialOnceEachTime()
    {
        string death = Fire("enemey1") + "wait 4\n";
        // Engine.Frame adds the raw frame length to a playing AudioSource, not Time.deltaTime, so
        // its time grows by a whole second while time is frozen.
        string[] shown = Play(Mission + "easy\n" + death + Get("enemey2/Transform/position", "over/Canvas/enabled", "controll/Canvas/enabled", "FPSController/AudioSource/time") +
            "wait 1\n" + Get("enemey2/Transform/position", "FPSController/AudioSource/time"));
        Assert.Single(shown, "Interstitial shown");
        // The last six lines are the four reads followed by the two taken a second later. enemey2
        // does not move while time is frozen, and over is on while controll is off.
        Assert.Equal(shown[^6], shown[^2]);
        Assert.Equal(new[] { "True", "False" }, shown.Skip(shown.Length - 5).Take(2));
        // The last shot's sound plays once and runs on; it doesn't restart while time is frozen.
        Assert.Equal(new[] { "0.9999997", "1.9999988" }, new[] { shown[^3], shown[^1] });

        shown = Play(Mission + "easy\n" + death + "tap " + Pause + "retry\n" + death);
        // One interstitial is shown for each game over.
        Assert.Equal(2, shown.Count(line => line == "Interstitial shown"));
    }

    [Fact]
    public void WinningShowsTheWinCanvasAloneAndTheBackKeyOffersExit()
    {
        string canvases = Get("controll/Canvas/enabled", "textpointcanvas/Canvas/enabled", "puse/Canvas/enabled", "over/Canvas/enabled", "win/Canvas/enabled", "exit/Canvas/enabled");
        string[] shown = Play(Mission + "easy\n" + Fire("enemey1") + Fire("enemey1") + Fire("enemey2") + canvases + Fire("enemey2") + canvases +
            "key Escape\n" + Get("exit/Canvas/enabled") + "tap " + Pause + "no\n" + Get("exit/Canvas/enabled"));
        // After the third shot the play canvases are on and the rest off; after the fourth, win is
        // the only one on. Escape then opens exit, and no closes it.
        Assert.Equal(new[] { "True", "True", "False", "False", "False", "False", "Perss Fire", "Enemy Dead", "fire",
            "False", "False", "False", "False", "True", "False", "Banner shown", "game sean hardware", "True", "False" }, shown.Skip(13));
    }

    [Fact]
    public void PauseStopsTimeAndResumeRestartsIt()
    {
        string state = Get("puse/Canvas/enabled", "controll/Canvas/enabled", "joystick/GameObject/activeSelf", "enemey2/Transform/position") + "wait 1\n" + Get("enemey2/Transform/position");
        string[] shown = Play(Mission + "easy\nkey Escape\n" + state + "tap " + Pause + "resuem\n" + state);
        // Escape pauses and hides the joystick, and enemey2 stays at Standing through the waited
        // second. After resuem it walks again.
        Assert.Equal(new[] { "game sean hardware", "True", "False", "False", Standing, "Banner shown", Standing,
            "Banner hidden", "False", "True", "True", Standing, Walked }, shown.Skip(6));

        shown = Play(Mission + "easy\n" + Buttons + "Puse\n" + state + Buttons + "Resume\n" + state);
        // Pausing through Buttons keeps the joystick active and stops enemey2 at a slightly
        // earlier position. Resume gets it walking again.
        Assert.Equal(new[] { "True", "False", "True", "(-199.5, 237.0, -969.5)", "(-199.5, 237.0, -969.5)",
            "False", "True", "True", Standing, Walked }, shown.Skip(6));
    }

    [Fact]
    public void HomeAndLevelSelectionFromTheGame()
    {
        string[] shown = Play(Mission + "easy\n" + Buttons + "Home\n" + Get("Level/Level_Data/level"));
        // Home destroys both ads before main loads, then a new banner is shown. Main has no Level
        // object.
        Assert.Equal(new[] { "Interstitial destroyed", "Banner destroyed", "Scene main", "Banner shown",
            "Can't follow 'get Level/Level_Data/level': no object Level" }, shown.TakeLast(5));

        shown = Play(Mission + "hard\n" + Buttons + "Selection_meun\n" + Get("Level/Level_Data/level"));
        // Going from the game back to level selection finds a Level object again.
        Assert.Equal(new[] { "Scene leveSelection", "1" }, shown.TakeLast(2));
    }

    [Fact]
    public void ZoomInAndOut()
    {
        string view = Get("FirstPersonCharacter/Camera/fieldOfView", "FPSController/FirstPersonController/m_MouseLook.XSensitivity", "FPSController/FirstPersonController/m_MouseLook.YSensitivity",
            "scope/GameObject/activeSelf", "gun/GameObject/activeSelf", "hands/GameObject/activeSelf", "zoom in/GameObject/activeSelf", "zoom out/GameObject/activeSelf");
        string[] shown = Play(Mission + "easy\ntap FirstPersonCharacter/Zoom_script/on_press_zoomin\n" + view + "tap FirstPersonCharacter/Zoom_script/on_press_zoomout\n" + view);
        // Zoom in sets the field of view to 10 and sensitivity to 0.2, shows the scope and the
        // zoom out button, and hides the gun, the hands and zoom in. Zoom out restores 60, 2 and
        // the rest.
        Assert.Equal(new[] { "zoom in", "10", "0.2", "0.2", "True", "False", "False", "False", "True",
            "zoom out", "60", "2", "2", "False", "True", "True", "True", "False" }, shown.TakeLast(18));
    }
}
