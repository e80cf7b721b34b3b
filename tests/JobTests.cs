// One test a job of ../shared/jobs.md, then the rules and branches that the jobs rest on. Each
// test builds its scene through the example's set-up. The stand-in's state and the spawners'
// counters are static, so the tests run one at a time.
using System.IO;
using UnityEngine;
using Xunit;
using static Example;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test loads a scene through the host's builders, runs quarter-second frames with Wait, acts
/// as the player with Kill and Press, and then checks copies in Engine.scene, the last frame's
/// drawing, PlayerPrefs, the loaded level or the captured log. Timing checks bracket an event
/// between two waits: absent after n frames, present after one more. Nothing here resets
/// Engine.time, so only the intervals between frames matter.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Debug.Log and print write through Console, so redirecting it here captures what the scripts
    /// log, such as "LevelClear" or "Game Over".
    /// </summary>
    private readonly StringWriter log = new StringWriter();

    /// <summary>
    /// xUnit makes a new instance for each test, so this runs before every test. It does not touch
    /// EnemyInstantiate2's counters; a test that needs particular values sets them itself.
    /// </summary>
    public JobTests() {
        System.Console.SetOut(log);
        PlayerPrefs.DeleteAll();
        Application.platform = RuntimePlatform.LinuxPlayer;
        Joystick.isPlayerMoveActive = false;
        EnemyInstantiate.counter1 = EnemyInstantiate.counter2 = EnemyInstantiate.counter3 = 0;
    }

    /// <summary>
    /// Find matches only active objects in the loaded scene, so a missing copy throws here and
    /// fails the test instead of comparing.
    /// </summary>
    private static float X(string name) {
        return GameObject.Find(name).transform.position.x;
    }

    /// <summary>
    /// Each enemy's copy, in order from enemy1, stands at its point.
    /// </summary>
    private static void AssertPlacedAt(params string[] points) {
        // Points puts its points at x = 1, 2, 3, … in the order given, so equal x identifies the
        // point. For example, AssertPlacedAt("Dino1") checks that enemy1(Clone) stands at x = 1.
        for (int i = 0; i < points.Length; i++) {
            Assert.Equal(X(points[i]), X("enemy" + (i + 1) + "(Clone)"));
        }
    }

    /// <summary>
    /// Engine.drawn is cleared before each frame's OnGUI calls, so this sees only the last frame
    /// run.
    /// </summary>
    private static bool Drawn(string name) {
        return Engine.drawn.Exists(drawing => drawing.name == name);
    }

    [Fact]
    public void DinoSpawnerPlacesEachEnemyAndReplacesAKillHalfASecondLater() {
        DinoSpawner();
        Wait(0.25f);
        AssertPlacedAt("Dino1", "Dino2", "Enemy_Origin_pt3", "Enemy_Origin_pt4");
        Kill("enemy1");
        // That is two frames with no enemy1 copy; the third frame brings it back at Dino1.
        Wait(0.5f);
        Assert.Equal(0, Copies("enemy1"));
        Wait(0.25f);
        AssertPlacedAt("Dino1");
    }

    [Fact]
    public void OneKillSchedulesOneCopy() {
        DinoSpawner();
        Wait(0.25f);
        Kill("enemy2");
        // Eight frames after a single kill still leave exactly one copy, so the replacement does
        // not repeat.
        Wait(2);
        Assert.Equal(1, Copies("enemy2"));
        // Load destroys the Dino scene, and Engine.Call skips destroyed scripts, so none of its
        // pending Invokes can add to this scene.
        LevelWaves("level1");
        Wait(0.25f);
        Kill("enemy2");
        Wait(8);
        Assert.Equal(1, Copies("enemy2"));
        Assert.Equal(1, EnemyInstantiate2.counter2);
    }

    [Fact]
    public void LimitedSpawnerPlacesEachEnemyFourSecondsAfterTheFirstFrameAndAfterAKill() {
        LimitedSpawner();
        // Wait(4) is sixteen frames with no copy; the seventeenth frame places all four.
        Wait(4);
        Assert.Equal(0, Copies("enemy1"));
        Wait(0.25f);
        AssertPlacedAt("Enemy_Origin_pt1", "Enemy_Origin_pt2", "Enemy_Origin_pt3", "Enemy_Origin_pt4");
        Kill("enemy1");
        Wait(4);
        Assert.Equal(0, Copies("enemy1"));
        Wait(0.25f);
        AssertPlacedAt("Enemy_Origin_pt1");
    }

    [Fact]
    public void LimitedSpawnerPlacesEnemiesOneThreeAndFourTwiceAndEnemyTwoOnce() {
        LimitedSpawner();
        Wait(4.25f);
        Kill("enemy1", "enemy2", "enemy3", "enemy4");
        // After 4.5 s, which is eighteen frames, enemy2 alone has not come back.
        Wait(4.5f);
        Assert.Equal(new[] { 1, 0, 1, 1 }, new[] { Copies("enemy1"), Copies("enemy2"), Copies("enemy3"), Copies("enemy4") });
        Kill("enemy1", "enemy3", "enemy4");
        // Thirty-two more frames and none of the three killed slots returns.
        Wait(8);
        Assert.Equal(new[] { 0, 0, 0 }, new[] { Copies("enemy1"), Copies("enemy3"), Copies("enemy4") });
        // Loaded again in the same session, the shared counts are past their caps: one copy each.
        LimitedSpawner();
        Wait(4.25f);
        Kill("enemy1");
        Wait(4.5f);
        Assert.Equal(0, Copies("enemy1"));
    }

    [Fact]
    public void LevelWavesLogTheCarriedCountResetAndPlaceEightEnemies() {
        // These values are set before the scene's first frame, so the log must begin with 3, and
        // counter6 must read 0 after that frame.
        EnemyInstantiate2.counter1 = 3;
        EnemyInstantiate2.counter6 = 2;
        LevelWaves("level1");
        Wait(0.25f);
        Assert.StartsWith("3", log.ToString());
        Assert.Equal(0, EnemyInstantiate2.counter6);
        AssertPlacedAt("Enemy1", "Enemy2", "Enemy3", "Enemy4", "Enemy5", "Enemy6", "Enemy7", "Enemy8");
        Kill("enemy1");
        Wait(4);
        Assert.Equal(0, Copies("enemy1"));
        Wait(0.25f);
        AssertPlacedAt("Enemy1");
    }

    [Fact]
    public void InBuildIndexThreeASlotStopsAfterItsFourthKillAndTheActionCamTurnsOn() {
        // Level1 is build index 2. Its slot still respawns after four kills.
        LevelWaves("level1");
        for (int kill = 0; kill < 4; kill++) {
            Wait(4.25f);
            Kill("enemy1");
        }
        Wait(4.5f);
        Assert.Equal(1, Copies("enemy1"));
        // Level2 is build index 3. LevelWaves leaves actionCam inactive, so finding it active
        // shows the script turned it on.
        EnemyInstantiate2 waves = LevelWaves("level2");
        KillSlotsFourTimes();
        Assert.True(waves.actionCam.activeSelf);
        Wait(8);
        Assert.Equal(0, Copies("enemy1") + Copies("enemy2") + Copies("enemy3") + Copies("enemy4") + Copies("enemy5") + Copies("enemy6"));
    }

    [Fact]
    public void ClearingLevelOneUnlocksLevelTwoAndLoadsIt() {
        LevelWaves("level1");
        KillSlotsFourTimes();
        Assert.Contains("LevelClear", log.ToString());
        Assert.Equal(1, PlayerPrefs.GetInt("clear"));
        // Fifteen frames still show level1; the sixteenth loads level2.
        Wait(3.75f);
        Assert.Equal("level1", Application.loadedLevelName);
        Wait(0.25f);
        Assert.Equal("level2", Application.loadedLevelName);
        Assert.Equal(0, PlayerPrefs.GetInt("clear"));
        Assert.DoesNotContain("Game Over", log.ToString());
        // A fresh menu then reaches level2 on page two and can play it, build index 3.
        PagedSelection();
        Wait(0.25f);
        Press("next");
        Press("play");
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void ClearingLevelTwoLogsGameOverAndLoadsNothing() {
        LevelWaves("level2");
        KillSlotsFourTimes();
        Assert.Contains("Game Over", log.ToString());
        // Seventeen frames, one past the point where clearing level one had moved on, and level2
        // is still loaded.
        Wait(4.25f);
        Assert.Equal("level2", Application.loadedLevelName);
        Assert.Equal("", PlayerPrefs.GetString("level1cleared"));
    }

    [Fact]
    public void PlayerStatsStartResetAndSave() {
        PlayerProperties player = Player();
        Wait(0.25f);
        // The tuple compares each stat in order; only health changes, from 10000 to 1000.
        Assert.Equal((30, 0, 0, 10000f), (player.playerAmmos, player.playerArmorPower, player.playerGernadesHave, PlayerProperties.playerHealth));
        player.resetPlayerProperties();
        Assert.Equal((30, 0, 0, 1000f), (player.playerAmmos, player.playerArmorPower, player.playerGernadesHave, PlayerProperties.playerHealth));
        player.savePlayerProperties();
        Assert.Contains("savePlayerProperties", log.ToString());
    }

    [Fact]
    public void BreathingFollowsTheStickAndPlaysBothClipsInTheEditor() {
        Player();
        Animation breath = GameObject.Find("BreathAnim").animation;
        Joystick.isPlayerMoveActive = true;
        Wait(0.25f);
        Assert.True(breath.IsPlaying("BreathSimple"));
        // AnimationState starts at speed 1, so 4 shows that the script set it.
        Assert.Equal(4, breath["BreathSimple"].speed);
        Joystick.isPlayerMoveActive = false;
        Wait(0.25f);
        Assert.True(breath.IsPlaying("IdleBreath"));
        // Reloading destroys the old BreathAnim, so it must be found again on the fresh player.
        Player();
        breath = GameObject.Find("BreathAnim").animation;
        Application.platform = RuntimePlatform.WindowsEditor;
        Wait(0.25f);
        Assert.True(breath.IsPlaying("IdleBreath"));
        Assert.Equal(4, breath["BreathSimple"].speed);
    }

    [Fact]
    public void WithNoStoredGunTheMachineGunIsShownAndStoredForTheNextLoad() {
        PlayerProperties player = Player();
        // GunTT starts active so the test can see the load hide it. A missing key reads 0.
        player.GunTT.SetActive(true);
        player.loadPlayerProperties();
        Assert.Equal(2, player.SPlayerRotation.SelWeapon);
        Assert.Equal(1, PlayerPrefs.GetInt("SelectedGun"));
        Assert.True(player.GunMachine.activeSelf);
        Assert.False(player.GunTT.activeSelf);
        // The second load reads the 1 stored by the first and gives the same result.
        player.GunTT.SetActive(true);
        player.GunMachine.SetActive(false);
        player.loadPlayerProperties();
        Assert.Equal(2, player.SPlayerRotation.SelWeapon);
        Assert.True(player.GunMachine.activeSelf);
        Assert.False(player.GunTT.activeSelf);
    }

    [Fact]
    public void StoredGunTwoGivesWeaponOneWithGunTT() {
        PlayerProperties player = Player();
        PlayerPrefs.SetInt("SelectedGun", 2);
        player.loadPlayerProperties();
        Assert.Equal(1, player.SPlayerRotation.SelWeapon);
        Assert.True(player.GunTT.activeSelf);
        Assert.False(player.GunMachine.activeSelf);
    }

    [Fact]
    public void PagedSelectionPlaysLevelOneAndAClearedLevel() {
        // This is set to 1 so the test can see play reset it to 0.
        PlayerPrefs.SetInt("LoadFromLevelSelection", 1);
        PagedSelection();
        Wait(0.25f);
        Assert.Equal("uLevel11", Engine.drawn[0].name);
        // Width changes after the script exists, and the next frame draws at 400, so the menu
        // reads the screen size every frame.
        Screen.width = 400;
        Wait(0.25f);
        Assert.Equal(400, Engine.drawn[0].rect.width);
        Press("play");
        Assert.Equal(0, PlayerPrefs.GetInt("LoadFromLevelSelection"));
        Assert.Equal(2, Application.loadedLevel);
        // Three presses of next reach the fourth page, and play loads build index 5.
        PlayerPrefs.SetString("level3cleared", "true");
        PagedSelection();
        Wait(0.25f);
        Press("next");
        Press("next");
        Press("next");
        Press("play");
        Assert.Equal(5, Application.loadedLevel);
    }

    [Fact]
    public void ALockedPageHasNoPlayButtonAndNextStopsAtTheLastPage() {
        LevelSelection menu = PagedSelection();
        Wait(0.25f);
        // The first page draws no previous button. The second page, locked, draws LockedMessage
        // and no play button.
        Assert.False(Drawn("previous"));
        Press("next");
        Assert.False(Drawn("play"));
        Assert.True(Drawn("LockedMessage"));
        Press("next");
        Press("next");
        Press("next");
        // Four presses of next from the first page leave counter at 3, its last page.
        Assert.Equal(3, menu.counter);
        Press("exit");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void MapSelectionLoadsLevelOneAClearedLevelAndGoesBack() {
        MapSelection();
        // Height is set after the menu is built; the first drawing follows it.
        Screen.height = 240;
        Wait(0.25f);
        Assert.Equal(240, Engine.drawn[0].rect.height);
        // Each pass reloads the menu after level1cleared is set, so the unlocked "level2" style is
        // the one drawn and pressed.
        PlayerPrefs.SetString("level1cleared", "true");
        foreach ((string button, int scene) in new[] { ("level1", 2), ("level2", 3), ("back", 0) }) {
            MapSelection();
            Wait(0.25f);
            Press(button);
            Assert.Equal(scene, Application.loadedLevel);
        }
    }

    [Fact]
    public void MapSelectionLockedButtonsDoNothing() {
        foreach (string button in new[] { "level2 locked", "level3 locked", "level4 locked" }) {
            MapSelection();
            Wait(0.25f);
            // Press fails if the style was not drawn. Finding loadLevel afterwards shows that no
            // level load unloaded the menu.
            Press(button);
            Assert.NotNull(GameObject.Find("loadLevel"));
        }
    }
}
