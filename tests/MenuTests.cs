// Menus and shared services.
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// These tests cover the menu scripts and the shared singletons. Every timing below is measured
/// from the call or click just before it.
/// </summary>
public class MenuTests : Scene
{
    [Fact]
    public void AudioManagerKeepsOneInstanceAcrossScenes()
    {
        // The first Run activates the AudioManager built by Scene, so it has woken before the
        // scene change.
        Run(0.1f);
        SceneManager.LoadScene("Level1");
        GameObject second = Go("AudioManager2");
        second.AddComponent<AudioManager>();
        Run(0.1f);
        // The second AudioManager is destroyed, and the first one survives the LoadScene.
        Assert.True(audio != null && second == null);
        Assert.Same(audio, AudioManager.audioManager);
    }

    [Fact]
    public void AudioManagerPlaysCutsOffWaitsAndLoops()
    {
        // The clips last 2 s, 1 s and 1 s, which sets when each one ends.
        AudioClip a = Clip("a", 2f), b = Clip("b", 1f), c = Clip("c");
        Run(0.1f);
        audio.PlaySingle(a, false);
        // With false, a new clip cuts off the one already playing.
        audio.PlaySingle(b, false);
        Assert.Same(b, audio.effectSource.clip);
        // With true, the call does nothing while b is still playing.
        audio.PlaySingle(c, true);
        Assert.Same(b, audio.effectSource.clip);
        // After 1.1 s the 1 s clip b has ended, so c now plays.
        Run(1.1f);
        audio.PlaySingle(c, true);
        Assert.True(audio.effectSource.isPlaying && audio.effectSource.clip == c);
        audio.PlaySingleLoop(a);
        // The test waits 3 s, longer than a's 2 s, so a still playing proves it loops.
        Run(3f);
        Assert.True(audio.effectSource.isPlaying && audio.effectSource.loop);
        audio.StopSingle(a);
        Assert.False(audio.effectSource.isPlaying);
        audio.PlayMusic(b);
        Assert.False(audio.musicSource.loop);
        audio.PlayMusicLoop(c);
        Assert.True(audio.musicSource.isPlaying && audio.musicSource.loop && audio.musicSource.clip == c);
    }

    [Fact]
    public void GameManager1KeepsTheFirstInstanceWhenItsSceneLoadsAgain()
    {
        // The first GameManager1 wakes during the Run that follows and becomes GM1.
        Go("GameManager").AddComponent<GameManager1>();
        Run(0.1f);
        GameManager1 first = GameManager1.GM1;
        SceneManager.LoadScene("Level1");
        GameObject again = Go("GameManager");
        again.AddComponent<GameManager1>();
        Run(0.1f);
        // The copy made after the scene load is destroyed, and GM1 still holds the first instance.
        Assert.True(first != null && again == null);
        Assert.Same(first, GameManager1.GM1);
        GameObject next = Hidden("next");
        first.ActionNext(next);
        Assert.True(On(next));
    }

    static string FreeAddress()
    {
        // Binding port 0 makes the system choose an unused loopback port. The port is released at
        // once, and the URL root is kept for a listener, or left with nothing listening.
        var port = new TcpListener(IPAddress.Loopback, 0);
        port.Start();
        string root = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
        port.Stop();
        return root;
    }

    (LoadXmlImage, LoadAdsInApp, LoadRemotePolicy) MakePolicy(string link, string linkEnd)
    {
        // LoadXmlImage and LoadAdsInApp share the "LoadAdsApp" object. The links are set while the
        // roots are still inactive, so they are in place when the components wake.
        GameObject ads = Go("LoadAdsApp");
        LoadRemotePolicy policy = Go("Policy").AddComponent<LoadRemotePolicy>();
        policy.LinkServer = link;
        policy.LinkServerForEnd = linkEnd;
        return (ads.AddComponent<LoadXmlImage>(), ads.AddComponent<LoadAdsInApp>(), policy);
    }

    [Fact]
    public void LoadRemotePolicyReadsBothPolicyStrings()
    {
        string root = FreeAddress();
        var server = new HttpListener();
        server.Prefixes.Add(root);
        server.Start();
        int endRequests = 0;
        // The loop answers each request until server.Stop makes GetContext throw
        // HttpListenerException, and then the task returns.
        Task.Run(() =>
        {
            while (server.IsListening)
            {
                HttpListenerContext context;
                try { context = server.GetContext(); } catch (HttpListenerException) { return; }
                bool end = context.Request.Url.AbsolutePath == "/end";
                if (end) endRequests++;
                // The bodies are pipe-separated key=value pairs. Under the assertions below, h and
                // g feed xml.first and second, and e and f feed ads.first and second; for example
                // "h=X8" gives xml.first "X8".
                byte[] body = System.Text.Encoding.UTF8.GetBytes(end ? "a=A0|b=A1|c=X2|d=X3"
                    : "privacy=on|policy=off|case=3|load=7|show=9|e=A5|f=A6|g=X7|h=X8");
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        });
        var (xml, ads, policy) = MakePolicy(root + "start", root + "end");
        Run(0.1f);
        // Within 0.1 s of start, the start body is read into the two enums and the three numbers.
        Assert.Equal(LoadRemotePolicy.ParentsControl.On, policy.BtPrivacyShow);
        Assert.Equal(LoadRemotePolicy.PolicyControl.Off, policy.PolicyShow);
        Assert.Equal((3, 7, 9), (policy.caseToUse, policy.loadTime, policy.showTime));
        Assert.Equal(("X8", "X7", "A5", "A6"), (xml.first, xml.second, ads.first, ads.second));
        // The end link is fetched between 2.9 s and 3.1 s after start, and its d, c, a, b values
        // then replace the four strings.
        Run(2.8f);
        Assert.Equal(0, endRequests);
        Run(0.2f);
        Assert.Equal(1, endRequests);
        Assert.Equal(("X3", "X2", "A0", "A1"), (xml.first, xml.second, ads.first, ads.second));
        // Six more seconds bring no second end request, so the end link is read only once.
        Run(6f);
        Assert.Equal(1, endRequests);
        server.Stop();
    }

    [Fact]
    public void LoadRemotePolicyLeavesEverythingWhenTheServerIsUnreachable()
    {
        string root = FreeAddress();
        var (xml, ads, policy) = MakePolicy(root + "start", root + "end");
        // With nothing listening on the port, the defaults 2, 5, 2 and PolicyShow On remain after
        // 3.5 s, and neither string is set.
        Run(3.5f);
        Assert.Equal((2, 5, 2), (policy.caseToUse, policy.loadTime, policy.showTime));
        Assert.Equal(LoadRemotePolicy.PolicyControl.On, policy.PolicyShow);
        Assert.Null(xml.first ?? ads.first);
    }

    GameObject LevelButton(int level, out MenuManager menu)
    {
        // Buttons sit at x = level*2 - 4, so level 3 is at 2 and level 2 is at 0. Child 0 is the
        // hint and child 1 is "number"; both get sprites whose colour the tests read.
        GameObject button = Target("Level" + level, level * 2f - 4f, 0f, "Untagged");
        button.transform.GetChild(0).gameObject.AddComponent<SpriteRenderer>();
        Go("number", button).AddComponent<SpriteRenderer>();
        button.AddComponent<LoadLevelChoose>().myLevel = level;
        ClickButton click = button.AddComponent<ClickButton>();
        click.menuManager = menu = Go("MenuManager").AddComponent<MenuManager>();
        click.nameLevel = "Level" + level;
        click.audioClip = Clip("click");
        return button;
    }

    [Fact]
    public void LockedLevelIsGreyedAndCannotBeClicked()
    {
        GameObject button = LevelButton(3, out MenuManager menu);
        // The pref is written before Click activates the pending objects, so the components wake
        // with it already in place.
        PlayerPrefs.SetInt("Level3", 0);
        Click(button);
        // A level whose pref holds 0 has both its sprites greyed, no scene loads (the active scene
        // name stays empty), and the menu stays.
        Assert.Equal(Color.gray, button.transform.GetChild(1).GetComponent<SpriteRenderer>().color);
        Assert.Equal(Color.gray, button.transform.GetChild(0).GetComponent<SpriteRenderer>().color);
        Assert.Equal("", SceneManager.GetActiveScene().name);
        Assert.True(menu != null);
    }

    [Fact]
    public void OpenLevelLoadsItsSceneOnAClick()
    {
        GameObject button = LevelButton(2, out MenuManager menu);
        PlayerPrefs.SetInt("Level2", 2);
        // A pref of 2 for Level2 lets the click load "Level2" and play the click clip.
        Click(button);
        Assert.Equal("Level2", SceneManager.GetActiveScene().name);
        Assert.Equal("click", audio.effectSource.clip.name);
        // Objects are destroyed at the end of the frame, so one frame later the menu and button
        // are gone while the AudioManager remains.
        Host.Frame();
        Assert.True(menu == null && button == null && audio != null);
    }

    [Fact]
    public void ManagerBanTayShowsTheHandOfTheHighestOpenLevel()
    {
        var first = new ManagerBanTay[2];
        for (int i = 0; i < 2; i++)
        {
            (first[i] = Go("hands" + i, null, i == 0).AddComponent<ManagerBanTay>()).listBanTay = new GameObject[10];
            for (int n = 0; n < 10; n++) first[i].listBanTay[n] = Hidden("hand" + n, first[i].gameObject);
        }
        PlayerPrefs.SetInt("Level2", 2);
        PlayerPrefs.SetInt("Level5", 5);
        // Level7 stores 3 rather than 7, and the expected hand is index 4 (level 5), not index 6.
        PlayerPrefs.SetInt("Level7", 3);
        Run(0.1f);
        Assert.True(On(first[0].listBanTay[4]) && !On(first[0].listBanTay[0]) && !On(first[0].listBanTay[1]));
        PlayerPrefs.SetInt("Level2", 0);
        PlayerPrefs.SetInt("Level5", 0);
        // After Level2 and Level5 are cleared, the second manager wakes and shows hand 0 rather
        // than hand 4.
        first[1].gameObject.SetActive(true);
        Run(0.1f);
        Assert.True(On(first[1].listBanTay[0]) && !On(first[1].listBanTay[4]));
    }

    [Fact]
    public void ManagerBarTalksThenHidesThePanel()
    {
        ManagerBar bar = Target("bar", 0f, 3f, "Untagged").AddComponent<ManagerBar>();
        bar.panel = Go("panel");
        // Each clip lasts 20 s, so any switch before that comes from the manager's own timing.
        AudioClip a = Clip("a", 20f), b = Clip("b", 20f), c = Clip("c", 20f);
        (bar.audioClip, bar.audioClip1, bar.audioClip2) = (a, b, c);
        Run(0.1f);
        bar.Talk();
        Assert.Same(a, audio.effectSource.clip);
        // Clip b replaces a between 10.8 s and 11.0 s after Talk, and c is playing by 23.8 s.
        Run(10.8f);
        Assert.Same(a, audio.effectSource.clip);
        Run(0.2f);
        Assert.Same(b, audio.effectSource.clip);
        Run(12.8f);
        Assert.Same(c, audio.effectSource.clip);
        // The panel is still shown 33.0 s after Talk and hidden by 33.2 s.
        Run(9.2f);
        Assert.True(On(bar.panel));
        Run(0.2f);
        Assert.False(On(bar.panel));
    }

    [Fact]
    public void ManagerBarClickHidesThePanelAndSilencesTheTalk()
    {
        ManagerBar bar = Target("bar", 0f, 3f, "Untagged").AddComponent<ManagerBar>();
        bar.panel = Go("panel");
        bar.audioClip = Clip("a", 20f);
        Run(0.1f);
        bar.Talk();
        // A click during the talk hides the panel and stops the effect source at once.
        Click(bar.gameObject);
        Assert.False(On(bar.panel) || audio.effectSource.isPlaying);
    }

    [Fact]
    public void ManagerPopUpNoiTalksShrinksAndHandsOn()
    {
        GameObject popup = Go("popup");
        GameObject bubble = Go("bubble", popup);
        ManagerPopUpNoi noi = popup.AddComponent<ManagerPopUpNoi>();
        // With time set to 1 s, the bubble shrinks after the talk starts, and the hand-over
        // follows.
        noi.time = 1f;
        noi.audioClip = Clip("talk", 5f);
        noi.actionNext = Hidden("next");
        noi.actionNext2 = Go("previous");
        Run(0.1f);
        noi.NvNoi();
        // The talk clip plays on the music source, not the effect source, and without looping.
        Assert.True(audio.musicSource.isPlaying && !audio.musicSource.loop);
        Run(1.25f);
        // At 1.25 s the bubble child is partly shrunk and actionNext is still hidden.
        Assert.InRange(bubble.transform.localScale.x, 0.1f, 0.9f);
        Assert.False(On(noi.actionNext));
        Run(0.3f);
        // By 1.55 s actionNext shows, the previous step is hidden, and the popup object has been
        // destroyed.
        Assert.True(On(noi.actionNext) && !On(noi.actionNext2) && popup == null);
    }

    [Fact]
    public void PopupTickShowsTicksThenThePanel()
    {
        GameObject frame = Go("frame");
        PopupTick popup = Go("ticks", frame).AddComponent<PopupTick>();
        popup.tick = new[] { Hidden("t0"), Hidden("t1"), Hidden("t2") };
        popup.panel = Hidden("panel");
        // The ticks show about every 0.5 s, starting within 0.04 s.
        Run(0.04f);
        Assert.True(On(popup.tick[0]) && !On(popup.tick[1]));
        Run(0.5f);
        Assert.True(On(popup.tick[1]) && !On(popup.tick[2]));
        Run(0.5f);
        Assert.True(On(popup.tick[2]) && !On(popup.panel));
        // About 1 s after the last tick the panel shows and the frame parent is deactivated.
        Run(1f);
        Assert.True(On(popup.panel) && !On(frame));
    }

    [Fact]
    public void PanelFinishShowsTwoStarsAndSometimesAThird()
    {
        // Twelve panels are used, and the test expects at least one panel with a third star and at
        // least one without.
        var panels = new PanelFinish[12];
        for (int i = 0; i < panels.Length; i++)
        {
            panels[i] = Go("finish" + i).AddComponent<PanelFinish>();
            (panels[i].sao1, panels[i].sao2, panels[i].sao3) = (Hidden("s1"), Hidden("s2"), Hidden("s3"));
        }
        // The second star follows the first by about 0.5 s.
        Run(0.54f);
        Assert.True(On(panels[0].sao1) && !On(panels[0].sao2));
        Run(0.5f);
        Assert.True(On(panels[0].sao2));
        // No third star shows before about 1.44 s, and some panels show one by 1.54 s.
        Run(0.4f);
        Assert.DoesNotContain(panels, p => On(p.sao3));
        Run(0.1f);
        int third = System.Array.FindAll(panels, p => On(p.sao3)).Length;
        Assert.InRange(third, 1, panels.Length - 1);
    }
}
