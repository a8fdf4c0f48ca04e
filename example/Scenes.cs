// What the three scene files would hold, laid out in code with the inspector's values. Missing art
// (the blood overlay) is a blank placeholder.
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;

public static class Scenes
{
    public static void Register()
    {
        // The keys must match the names passed to LoadScene exactly, spelling included.
        // Engine.Load calls the method after removing every object not kept by DontDestroyOnLoad,
        // then calls Awake on what it made.
        Engine.scenes["main"] = MainMenu;
        Engine.scenes["leveSelection"] = LevelSelection;
        Engine.scenes["Game Sean"] = Game;
    }

    static GameObject Make(string name, Transform parent = null, bool active = true)
    {
        var o = new GameObject(name);
        // The GameObject constructor already adds the object to Engine.objects, so creation order
        // here is the order in which Named and GameObject.Find search.
        o.transform.parent = parent;
        o.SetActive(active);
        return o;
    }

    static Canvas MakeCanvas(string name, bool on)
    {
        var canvas = Make(name).AddComponent<Canvas>();
        // Only the Canvas component is switched, not its object, so the object stays active and
        // tests read Canvas/enabled.
        canvas.enabled = on;
        return canvas;
    }

    static void MainMenu()
    {
        var ads = Make("Admanger");
        var admanger = ads.AddComponent<Admanger>();
        admanger.banner_android = "banner-android";
        admanger.fullad_android = "interstitial-android";
        admanger.banner_ios = "banner-ios";
        admanger.fullad_ios = "interstitial-ios";
        ads.AddComponent<AudioSource>();

        var camera = Make("Main Camera");
        // The array's order fixes each canvas's index: menu is 0 and exit is 1.
        camera.AddComponent<Buttons_script>().mean = new[] { MakeCanvas("menu", true), MakeCanvas("exit", false) };
        camera.AddComponent<HardWare_key>();
        var music = camera.AddComponent<music_scirpt>();
        music.music = camera.AddComponent<AudioSource>();
        music.b_off = Make("music off");
        // Of the two music buttons, off starts shown and on starts hidden.
        music.b_on = Make("music on", active: false);
    }

    static void LevelSelection()
    {
        Make("Level").AddComponent<Level_Data>();
        var camera = Make("Main Camera");
        camera.AddComponent<Buttons_script>();
        camera.AddComponent<HardWare_key>();
    }

    static void Game()
    {
        var player = Make("FPSController");
        player.tag = "Player";
        player.AddComponent<CharacterController>();
        player.AddComponent<FirstPersonController>();
        var health = player.AddComponent<Player_Helath>();
        health.blood = new Texture();
        health.shot = player.AddComponent<AudioSource>();

        // The view is a child of the player, so its world position is the player's plus (0, 0.8,
        // 0) and it follows the player when the player moves.
        var view = Make("FirstPersonCharacter", player.transform);
        view.transform.localPosition = new Vector3(0, 0.8f, 0);
        var camera = view.AddComponent<Camera>();
        view.AddComponent<HardWare_key>();
        var pause = view.AddComponent<pasue_button>();
        // These are the indices used below and by the tests: 0 controll, 1 textpointcanvas, 2
        // puse, 3 over, 4 win, 5 exit.
        pause.can = new[] { MakeCanvas("controll", true), MakeCanvas("textpointcanvas", true), MakeCanvas("puse", false),
            MakeCanvas("over", false), MakeCanvas("win", false), MakeCanvas("exit", false) };
        pause.ob = new[] { Make("joystick") };
        health.Health_text = Make("Health_text", pause.can[1].transform).AddComponent<Text>();
        // This second Buttons_script gets controll at index 0 and puse at index 1.
        Make("Buttons").AddComponent<Buttons_script>().mean = new[] { pause.can[0], pause.can[2] };

        var level = view.AddComponent<Level>();
        level.Player = player;
        var points = Make("points");
        points.transform.position = new Vector3(-179.01f, 238.26f, -1099.59f);
        // All twelve points start at the points object's position. Reflection stores each one in
        // Level's public field of the same name, point1 to point12. A name with no such field
        // makes GetField return null, and SetValue then throws.
        for (int i = 1; i <= 12; i++) typeof(Level).GetField("point" + i).SetValue(level, Make("point" + i, points.transform));
        for (int i = 1; i <= 6; i++)
        {
            var enemy = Make("enemey" + i);
            enemy.tag = "Enemy";
            enemy.AddComponent<CharacterController>();
            enemy.AddComponent<Animation>();
            enemy.AddComponent<Animator>();
            enemy.AddComponent<Enemy_shoot>();
            var patrol = enemy.AddComponent<Enemy_AI_patrol>();
            // Enemy i patrols point 2i−1 and then point 2i, so enemey3 gets point5 and point6.
            // Find can see these points only because they were created active above.
            patrol.waypoints = new[] { GameObject.Find("point" + (2 * i - 1)).transform, GameObject.Find("point" + 2 * i).transform };
            patrol.Speed = 3;
            patrol.fpsTarget = view.transform;
            // Fills Level's fields enemey1 to enemey6 in the same way as the points.
            typeof(Level).GetField("enemey" + i).SetValue(level, enemy);
        }

        view.AddComponent<Player_shooting>().firesound = view.AddComponent<AudioSource>();
        var zoom = view.AddComponent<Zoom_script>();
        // The scope and the zoom out button start hidden, while the gun, the hands and the zoom in
        // button start shown.
        zoom.image = Make("scope", active: false);
        zoom.gun = Make("gun");
        zoom.hands = Make("hands");
        zoom.zoomin_button = Make("zoom in");
        zoom.zoomout_button = Make("zoom out", active: false);
        zoom.came = camera;
        zoom.fps = player;
    }
}
