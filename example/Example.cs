// The host's part for the game's scripts: it builds each scene's objects in code, as the engine
// would load them from the scene, runs frames through the UnityEngine stand-in and acts as the
// player. No engine scene is written; prefabs, textures and styles are blank named placeholders.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Example
{
    public static readonly string[] styles = { "level1", "level2", "level3", "level4", "level2 locked", "back", "level3 locked", "level4 locked", "next", "play", "previous", "exit" };

    public static void Main() {
        Console.WriteLine("1. Dino spawner");
        DinoSpawner();
        Wait(0.25f);
        Show();
        Kill("enemy1");
        Wait(1);
        Show();

        Console.WriteLine("2. Limited spawner");
        LimitedSpawner();
        for (int round = 0; round < 3; round++) {
            Wait(4.25f);
            Show();
            Kill("enemy1", "enemy2", "enemy3", "enemy4");
        }

        Console.WriteLine("3. Level waves, 4. Level clear");
        foreach (string level in new[] { "level1", "level2" }) {
            EnemyInstantiate2 waves = LevelWaves(level);
            Wait(0.25f);
            Show();
            KillSlotsFourTimes();
            Console.WriteLine("actionCam active: " + waves.actionCam.activeSelf + ", clear: " + PlayerPrefs.GetInt("clear"));
            Wait(4);
            Console.WriteLine("loaded: " + Application.loadedLevelName + ", level1cleared: " + PlayerPrefs.GetString("level1cleared"));
        }

        Console.WriteLine("5. Player stats");
        PlayerProperties player = Player();
        Wait(0.25f);
        Console.WriteLine("ammo " + player.playerAmmos + ", armour " + player.playerArmorPower + ", grenades " + player.playerGernadesHave + ", health " + PlayerProperties.playerHealth);
        player.resetPlayerProperties();
        Console.WriteLine("ammo " + player.playerAmmos + ", armour " + player.playerArmorPower + ", grenades " + player.playerGernadesHave + ", health " + PlayerProperties.playerHealth);
        player.savePlayerProperties();

        Console.WriteLine("6. Breathing");
        Joystick.isPlayerMoveActive = true;
        Wait(0.25f);
        ShowBreath();
        Joystick.isPlayerMoveActive = false;
        Wait(0.25f);
        ShowBreath();
        Console.WriteLine("  in the Windows editor:");
        Application.platform = RuntimePlatform.WindowsEditor;
        Wait(0.25f);
        ShowBreath();
        Application.platform = RuntimePlatform.LinuxPlayer;

        Console.WriteLine("7. Selected gun");
        foreach (int stored in new[] { 0, 1, 2 }) {
            PlayerPrefs.SetInt("SelectedGun", stored);
            player.loadPlayerProperties();
            Console.WriteLine("stored " + stored + ": SelWeapon " + player.SPlayerRotation.SelWeapon + ", GunTT " + player.GunTT.activeSelf + ", GunMachine " + player.GunMachine.activeSelf + ", now stored " + PlayerPrefs.GetInt("SelectedGun"));
        }

        Console.WriteLine("8. Paged level selection");
        PagedSelection();
        Wait(0.25f);
        foreach (string button in new[] { "next", "next", "next", "previous", "previous", "play" }) {
            ShowScreen();
            Press(button);
        }
        Console.WriteLine("loaded scene " + Application.loadedLevel);

        Console.WriteLine("9. Map level selection");
        foreach (string button in new[] { "level3 locked", "level2", "back" }) {
            MapSelection();
            Wait(0.25f);
            ShowScreen();
            Press(button);
            Console.WriteLine("loaded scene " + Application.loadedLevel);
        }
    }

    /// <summary>
    /// Makes build scene index the loaded one, fresh and empty, at an 800 by 480 screen.
    /// </summary>
    public static void Load(int index) {
        Application.levels = new[] { "scene0", "scene1", "level1", "level2", "level3", "level4" };
        Screen.width = 800;
        Screen.height = 480;
        Application.LoadLevel(index);
    }

    public static DinoEnemySpawner DinoSpawner() {
        Load(2);
        Points("Dino1", "Dino2", "Enemy_Origin_pt3", "Enemy_Origin_pt4");
        return Script<DinoEnemySpawner>();
    }

    public static EnemyInstantiate LimitedSpawner() {
        Load(2);
        Points("Enemy_Origin_pt1", "Enemy_Origin_pt2", "Enemy_Origin_pt3", "Enemy_Origin_pt4");
        return Script<EnemyInstantiate>();
    }

    public static EnemyInstantiate2 LevelWaves(string level) {
        Load(Array.IndexOf(Application.levels, level));
        Points("Enemy1", "Enemy2", "Enemy3", "Enemy4", "Enemy5", "Enemy6", "Enemy7", "Enemy8");
        EnemyInstantiate2 waves = Script<EnemyInstantiate2>();
        waves.actionCam.SetActive(false);
        return waves;
    }

    /// <summary>
    /// The player with both guns and the rocket launcher hidden, and nothing yet loaded.
    /// </summary>
    public static PlayerProperties Player() {
        Load(2);
        Animation breath = new GameObject("BreathAnim").AddComponent<Animation>();
        breath.AddClip(new AnimationClip(), "BreathSimple");
        breath.AddClip(new AnimationClip(), "IdleBreath");
        PlayerProperties player = Script<PlayerProperties>();
        player.SPlayerRotation = new GameObject("Player").AddComponent<PlayerFire>();
        player.GunTT.SetActive(false);
        player.GunMachine.SetActive(false);
        player.RL.SetActive(false);
        return player;
    }

    public static LevelSelection PagedSelection() {
        Load(1);
        return Script<LevelSelection>();
    }

    public static loadLevel MapSelection() {
        Load(1);
        return Script<loadLevel>();
    }

    /// <summary>
    /// Runs frames of a quarter second for that much clock time.
    /// </summary>
    public static void Wait(float seconds) {
        for (float time = 0; time < seconds; time += 0.25f) {
            Engine.Frame(0.25f);
        }
    }

    /// <summary>
    /// Destroys the live copy of each enemy that has one.
    /// </summary>
    public static void Kill(params string[] enemies) {
        foreach (string enemy in enemies) {
            GameObject copy = GameObject.Find(enemy + "(Clone)");
            if (copy != null) {
                Object.Destroy(copy);
            }
        }
    }

    public static int Copies(string enemy) {
        return Engine.scene.Count(gameObject => gameObject.name == enemy + "(Clone)");
    }

    /// <summary>
    /// Kills slots 1 to 6 four times, each time once their copies are back, and runs the frame
    /// that sees the last kills.
    /// </summary>
    public static void KillSlotsFourTimes() {
        for (int kill = 0; kill < 4; kill++) {
            Wait(4.25f);
            Kill("enemy1", "enemy2", "enemy3", "enemy4", "enemy5", "enemy6");
        }
        Wait(0.25f);
    }

    /// <summary>
    /// Clicks the middle of the button that the last frame drew in that style, then runs the frame
    /// that takes the click and the one that shows what follows.
    /// </summary>
    public static void Press(string style) {
        Rect rect = Engine.drawn.First(drawing => drawing.name == style).rect;
        Engine.Click(rect.x + rect.width / 2, rect.y + rect.height / 2);
        Wait(0.5f);
    }

    /// <summary>
    /// Named points along x, in the order given.
    /// </summary>
    static void Points(params string[] names) {
        for (int i = 0; i < names.Length; i++) {
            new GameObject(names[i]).transform.position = new Vector3(i + 1, 0, 0);
        }
    }

    /// <summary>
    /// The script on its own object, with its scene references set: a blank named object for each
    /// GameObject, a blank named texture for each Texture, and the menus' one skin.
    /// </summary>
    static T Script<T>() where T : MonoBehaviour, new() {
        T script = new GameObject(typeof(T).Name).AddComponent<T>();
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public)) {
            if (field.FieldType == typeof(GameObject)) {
                field.SetValue(script, new GameObject(field.Name));
            }
            if (field.FieldType == typeof(Texture)) {
                field.SetValue(script, new Texture { name = field.Name });
            }
            if (field.FieldType == typeof(GUISkin)) {
                field.SetValue(script, new GUISkin { name = "skin", customStyles = styles.Select(style => new GUIStyle { name = style }).ToArray() });
            }
        }
        return script;
    }

    static void Show() {
        Console.WriteLine("  " + string.Join(", ", Engine.scene.Where(gameObject => gameObject.name.EndsWith("(Clone)")).Select(gameObject => gameObject.name + " at " + gameObject.transform.position)));
    }

    static void ShowBreath() {
        Animation breath = GameObject.Find("BreathAnim").animation;
        Console.WriteLine("  BreathSimple playing: " + breath.IsPlaying("BreathSimple") + " at speed " + breath["BreathSimple"].speed + ", IdleBreath playing: " + breath.IsPlaying("IdleBreath"));
    }

    static void ShowScreen() {
        Console.WriteLine("  screen: " + string.Join(", ", Engine.drawn.Select(drawing => drawing.name)));
    }
}
