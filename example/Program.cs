// The start: does the host's part that Unity's scenes would do. It makes the menu with the game's
// own classes, clicks the open level, and in the scene that loads plays one kitchen step (the
// butter dragged onto the pot), printing what happens.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

static class Program
{
    static GameObject Make(string name, float x = 0f, float y = 0f, Transform parent = null)
    {
        var go = new GameObject(name);
        // Roots start inactive so that AddComponent does not wake a script before its fields are
        // filled. A child stays active itself and wakes when its root is switched on. The position
        // is set after parenting, as a world position.
        if (parent != null) go.transform.SetParent(parent); else go.SetActive(false);
        go.transform.position = new Vector3(x, y, 0f);
        return go;
    }

    static GameObject MakeCamera()
    {
        GameObject cam = Make("Main Camera");
        // With the stub camera's fixed 1280 by 720 screen, world (0, 0) maps to screen (640, 360),
        // and one unit is 72 pixels.
        cam.transform.position = new Vector3(0f, 0f, -10f);
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        return cam;
    }

    static void Main()
    {
        PlayerPrefs.SetInt("Level2", 2);
        Console.WriteLine("Saved progress: Level2 = 2");

        GameObject cam = MakeCamera();
        GameObject sound = Make("AudioManager");
        AudioManager audio = sound.AddComponent<AudioManager>();
        audio.effectSource = sound.AddComponent<AudioSource>();
        audio.musicSource = sound.AddComponent<AudioSource>();
        MenuManager menu = Make("MenuManager").AddComponent<MenuManager>();

        GameObject hands = Make("ManagerBanTay");
        ManagerBanTay banTay = hands.AddComponent<ManagerBanTay>();
        banTay.listBanTay = new GameObject[10];
        for (int i = 0; i < 10; i++)
        {
            banTay.listBanTay[i] = Make("BanTay" + (i + 1), 0f, 0f, hands.transform);
            // Each hand is switched off itself, so it stays hidden when its parent is activated;
            // the check after the first Run prints any hand a script has turned on.
            banTay.listBanTay[i].SetActive(false);
        }

        var buttons = new GameObject[3];
        for (int level = 1; level <= 3; level++)
        {
            // Buttons land at x = level * 3 - 6, which gives -3, 0 and 3, so Level2 sits at the
            // world origin where the click goes.
            GameObject button = buttons[level - 1] = Make("Level" + level, level * 3f - 6f, 0f);
            // A press finds its button by hit-testing circle colliders of radius 0.5, and the
            // collider's enabled flag is read later as the button being open.
            button.AddComponent<CircleCollider2D>();
            button.AddComponent<LoadLevelChoose>().myLevel = level;
            ClickButton click = button.AddComponent<ClickButton>();
            click.menuManager = menu;
            click.nameLevel = "Level" + level;
            // 500 samples at 1000 Hz make a clip 0.5 s long.
            click.audioClip = AudioClip.Create("click", 500, 1, 1000, false);
            Make("icon", 0f, 0f, button.transform).AddComponent<SpriteRenderer>();
            Make("number", 0f, 0f, button.transform).AddComponent<SpriteRenderer>();
        }

        foreach (GameObject go in new[] { cam, sound, menu.gameObject, hands, buttons[0], buttons[1], buttons[2] }) go.SetActive(true);
        // 0.1 s is five frames of 0.02 s, enough for Start and a few Updates.
        Host.Run(0.1f);
        foreach (GameObject button in buttons)
        {
            bool open = button.GetComponent<Collider2D>().enabled;
            Console.WriteLine(button.name + ": " + (open ? "open" : "greyed, can't be clicked"));
        }
        foreach (GameObject hand in banTay.listBanTay)
            if (hand.activeSelf) Console.WriteLine("The pointing hand shows on " + hand.name);

        Console.WriteLine("Click on Level2");
        // Press hit-tests at this point and sends OnMouseDown in one frame; Release sends
        // OnMouseUp to the same object in the next frame.
        Host.Press(buttons[1].transform.position);
        Host.Release();
        // menu == null goes through Object's ==, which is true once the object is destroyed;
        // LoadScene queues every root not kept by DontDestroyOnLoad for destruction at the frame's
        // end.
        Console.WriteLine("Scene loaded: " + SceneManager.GetActiveScene().name + ", menu gone: " + (menu == null)
            + ", click sound: " + audio.effectSource.clip.name);

        // The kitchen scene: its camera, the main character, the pot and the butter.
        cam = MakeCamera();
        Animator hero = Make("NVChinh").AddComponent<Animator>();
        GameObject pot = Make("Xoong", 2f, -1f);
        pot.tag = "Xoong";
        pot.AddComponent<CircleCollider2D>();
        // The pot has a Rigidbody2D and the butter's collider is a trigger, because trigger
        // messages need one of each in a pair.
        pot.AddComponent<Rigidbody2D>();
        // The butter at (-3, -1) and the pot at (2, -1) are 5 apart, beyond the 1 unit at which
        // two 0.5 circles meet, so they touch only after the drag.
        GameObject butter = Make("Bo", -3f, -1f);
        butter.AddComponent<SpriteRenderer>();
        butter.AddComponent<CircleCollider2D>().isTrigger = true;
        Make("hint", -3f, -1f, butter.transform);
        Dragable2 drag = butter.AddComponent<Dragable2>();
        drag.banTayNext = Make("BanTayNext");
        Bo bo = butter.AddComponent<Bo>();
        bo.bo = Make("BoTrongXoong", 2f, -1f);
        bo.actionNext = Make("NextStep");
        foreach (GameObject go in new[] { cam, hero.gameObject, pot, butter }) go.SetActive(true);
        Host.Run(0.1f);

        Console.WriteLine("Drag the butter onto the pot");
        Host.Press(butter.transform.position);
        Console.WriteLine("Pressed: the hand to the pot shows: " + drag.banTayNext.activeSelf);
        Host.Move(new Vector3(2f, -1f, 0f));
        // Physics runs before the mouse messages in each frame, so a position changed by the drag
        // message is checked for overlap only in the next frame; this frame gives that check
        // before Release.
        Host.Frame();
        Host.Release();
        Console.WriteLine("NVChinh trigger VoTay set: " + hero.GetBool("VoTay"));
        Console.WriteLine("Butter sprite shown: " + butter.GetComponent<SpriteRenderer>().enabled + ", butter in the pot shown: " + bo.bo.activeSelf);
        Host.Run(0.5f);
        Console.WriteLine("Next step shown after 0.5 s: " + bo.actionNext.activeSelf);
    }
}
