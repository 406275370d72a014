/*
 * Each test builds its level in a fresh GameTest world, wires it, runs frames with Engine.Run and
 * plays the player's part by calling trigger, pointer and button methods directly. A frame is 0.02
 * s, so Run(0.02f) is one frame and every wait here is a count of frames. Many tests run one frame
 * before acting, so that each behaviour has had its Start. Wins are checked through AssertWon,
 * which also expects the saved level and the number of ads opened.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The levels' wins and their buttons, with the ad that they show.</summary>
public class LevelTests : GameTest
{
    [Fact]
    public void InterstitialAd()
    {
        // One frame first; the test expects the controller to be initialised and its unit ID set
        // by then.
        Engine.Run(0.02f);
        var admob = AndroidAdMobController.instance;
        Assert.True(admob.IsInited);
        Assert.Equal("ca-app-pub-0000000000000000/0000000000", admob.InterstisialsUnitID);
        // IsInterstisialsAdReady is private, so it is read by reflection.
        var ready = typeof(Ad).GetField("IsInterstisialsAdReady", BindingFlags.NonPublic | BindingFlags.Instance);
        Assert.True((bool)ready.GetValue(ads));
        ads.ShowInterstitialAd();
        ads.ShowInterstitialAd();
        // These 74 frames bring the clock to 1.50 s, which is 1.48 s after the calls, and no ad
        // has opened yet. The next frame, 1.5 s after the calls, opens both together.
        Engine.Run(1.48f);
        Assert.Equal(0, AdsShown);
        Engine.Run(0.02f);
        Assert.Equal(2, AdsShown);
        Assert.False((bool)ready.GetValue(ads));
        // This raises the stub's in-app event by hand, as the ad service would, and the test
        // expects the handler to record success.
        admob.OnAdInAppRequest("coins");
        Assert.Equal(GADInAppResolution.RESOLUTION_SUCCESS, admob.InAppResolution);
    }

    [Theory]
    [InlineData("100", "正常人水平")]
    [InlineData("80", "人类低能水平")]
    [InlineData("50", "人类智力缺陷水平")]
    [InlineData("10", "动物高智商水平")]
    [InlineData("0", "动物智商水平")]
    [InlineData("-10", "动物低能水平")]
    [InlineData("-50", "智商严重缺陷")]
    [InlineData("101", "智商严重缺陷")]
    public void IQRating(string iq, string label)
    {
        var level = Wire(Make<LEVEL1>());
        // Set before the first frame; the matching rating is expected after that one frame.
        level.IQText.text = iq;
        Engine.Run(0.02f);
        Assert.Equal(label, level.IQLevelText.text);
    }

    [Fact]
    public void Level1Win()
    {
        var level = Wire(Make<LEVEL1>());
        // Wire filled Isentered with a new ToolsTester. Wiring it too gives it its own button,
        // character and tool, plus the player shared by name.
        var tools = Wire(level.Isentered);
        // Wire gave the level a different new button, so the level is pointed at the trigger's
        // button, which the press below sets.
        level.Isdown = tools.Actionbutton;
        tools.Tool.AddComponent<BoxCollider2D>();
        var rocket = Make<Rocket>();
        rocket.toolsTester = tools;
        rocket.playerController = tools.PC2D;
        level.IQText.text = "90";
        Engine.Run(0.02f);
        // First the trigger stay, then the press, then two frames; the test expects the death
        // tester off and play still going.
        Enter(tools, "OnTriggerStay2D");
        tools.Actionbutton.OnPointerDown(null);
        Engine.Run(0.04f);
        Assert.False(DeathTester.activeSelf);
        Assert.True(Playing.activeSelf);
        // Switched on by hand, so the test can see the win switch it off again.
        DeathCanvas.SetActive(true);
        // Dropping the player to y = -1 is expected to win level 1. BGM is still on one frame
        // later, and AssertWon's 1.6 s run expects it off.
        Player.transform.position = new Vector3(0, -1, 0);
        Engine.Run(0.02f);
        Assert.True(BGM.activeSelf);
        // Level 1 is expected to save 11 and open no ad.
        AssertWon(11, adsShown: 0);
        Assert.False(DeathCanvas.activeSelf);
        Assert.Equal(2000, tools.PC2D.m_JumpForce);
    }

    [Fact]
    public void LevelButtons()
    {
        var level = Make<LEVEL1>();
        level.Restart();
        Assert.Null(GameObject.Find("Player"));
        SceneManager.LoadScene("Level0");
        new GameObject("Player");
        // With Level0 active, the test expects Restart to keep the scene name Level0 and drop the
        // player, so Restart reloads whichever scene is active rather than Level1.
        level.Restart();
        Assert.Equal("Level0", SceneManager.GetActiveScene().name);
        Assert.Null(GameObject.Find("Player"));
        // NextLevel is expected to store "Level1" under levelNumber even from Level0, and then go
        // to the Loading scene.
        level.NextLevel();
        Assert.Equal("Level1", PlayerPrefs.GetString("levelNumber"));
        Assert.Equal("Loading", SceneManager.GetActiveScene().name);
        level.Menu();
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void NoHelperWarning()
    {
        var level = Wire(Make<LEVEL1>());
        level.NoHelp.SetActive(false);
        level.NoHelper();
        Assert.True(level.NoHelp.activeSelf);
        level.CloseNoHelperWarning();
        Assert.False(level.NoHelp.activeSelf);
    }

    [Theory]
    [InlineData(0, 31)]
    [InlineData(91, 91)]
    public void WinOnCall(int saved, int level)
    {
        PlayerPrefs.SetInt("level", saved);
        var next = Wire(Make<NextLevel>());
        Engine.Run(0.02f);
        next.Win();
        AssertWon(level);
        // Unlike the goal levels, this win leaves the player active.
        Assert.True(Player.activeSelf);
    }

    [Theory]
    [InlineData(-500, 50, false, true)]
    [InlineData(-400, 0, false, false)]
    [InlineData(-600, 0, false, false)]
    [InlineData(-500, 90, false, false)]
    [InlineData(-500, 0, true, false)]
    public void Level2Kick(float dx, float dy, bool buttonHeld, bool wins)
    {
        var level = Wire(Make<Level2>());
        var handle = Wire(level.IsWin);
        level.Effector.AddComponent<AudioSource>();
        handle.transform.position = new Vector3(700, 300, 0);
        Engine.Run(0.02f);
        if (buttonHeld)
        {
            handle.IsDown.OnPointerDown(null);
        }
        handle.OnBeginDrag(null);
        // Input.mousePosition is the pointer, and OnDrag is expected to move the handle to it.
        Input.mousePosition = new Vector3(700 + dx, 300 + dy, 0);
        handle.OnDrag(null);
        handle.OnEndDrag(null);
        // Twenty-four frames later, the handle is still at the drop point; the 25th frame, 0.5 s
        // after the release, puts it back at the start.
        Engine.Run(0.48f);
        Assert.Equal(Input.mousePosition, handle.transform.position);
        Engine.Run(0.02f);
        Assert.Equal(new Vector3(700, 300, 0), handle.transform.position);
        Assert.Equal(wins, Win.activeSelf);
        if (wins)
        {
            Assert.False(Player.activeSelf);
            AssertWon(21);
        }
    }

    [Fact]
    public void Level3Diamond()
    {
        var level = Wire(Make<Level3>());
        // A nonzero walking input, so the test can see the level set it to zero.
        level.StopWalking.h = 1;
        Engine.Run(0.02f);
        // Two trigger stays one frame apart; after the second, the test expects the diamond hidden
        // and the walking input at 0.
        Enter(level, "OnTriggerStay2D");
        Engine.Run(0.02f);
        Enter(level, "OnTriggerStay2D");
        Assert.False(level.Diamond.activeSelf);
        Assert.Equal(0, level.StopWalking.h);
        AssertWon(41);
    }

    [Fact]
    public void Level4Goal()
    {
        Goal(Wire(Make<Level4>()), 51);
        Assert.False(DeathTester.activeSelf);
    }

    [Fact]
    public void Level5Goal()
    {
        Goal(Wire(Make<Level5>()), 61);
        Assert.False(DeathTester.activeSelf);
    }

    [Fact]
    public void Level8Goal() => Goal(Wire(Make<Level8>()), 91);

    /// <summary>
    /// Shared by the goal levels: one frame for Start, then a trigger enter with the player's
    /// collider. After that, the player should be hidden and the win should save the given level.
    /// </summary>
    void Goal(Component goal, int level)
    {
        Engine.Run(0.02f);
        Enter(goal);
        Assert.False(Player.activeSelf);
        AssertWon(level);
    }

    [Fact]
    public void Level10Goal()
    {
        // The saved 5 is expected to stay 5 after this win.
        PlayerPrefs.SetInt("level", 5);
        var goal = Wire(Make<Level10>());
        Engine.Run(0.02f);
        Enter(goal);
        AssertWon(5);
        Assert.False(PauseCanvas.activeSelf || DeathTester.activeSelf || Player.activeSelf);
    }

    [Fact]
    public void ErrorLevel()
    {
        var first = Wire(Make<ErrorMaker>());
        // Switched off so the test can see the first frame switch it on.
        first.Errors.SetActive(false);
        Engine.Run(0.02f);
        Assert.True(first.Errors.activeSelf);
        Assert.False(first.ErrorRepairing.activeSelf);
        // A second ErrorMaker, made after the first has run a frame, is expected to show the
        // repair screen and keep Errors off.
        var next = Wire(Make<ErrorMaker>());
        next.ErrorRepairing.SetActive(false);
        Engine.Run(0.02f);
        Assert.True(next.ErrorRepairing.activeSelf);
        Assert.False(next.Errors.activeSelf);
        // Any text other than "100" is expected to empty the field and leave play going.
        next.RepairLoadingInputField.text = "1o0";
        next.RepairLoadingInputChanged();
        Assert.Equal("", next.RepairLoadingInputField.text);
        Assert.True(Playing.activeSelf);
        next.RepairLoadingInputField.text = "100";
        next.RepairLoadingInputChanged();
        // The right answer is expected to set the saved Error to 0 and save 71, with the clock
        // still running.
        Assert.Equal(0, PlayerPrefs.GetInt("Error"));
        AssertWon(71, clockStops: false);
    }

    [Fact]
    public void Monster()
    {
        var monster = Wire(Make<Monster>());
        // With the player at x = 10, the monster is expected at (7, 8) after one frame.
        Player.transform.position = new Vector3(10, 0, 0);
        monster.Danger.SetActive(false);
        monster.Attacker.SetActive(false);
        Engine.Run(0.02f);
        Assert.Equal(new Vector3(7, 8, 0), monster.transform.position);
        Assert.False(monster.Warn.activeSelf);
        var attacks = 0;
        // 1150 frames are 23 s. Counting the frames where Attacker turns from off to on gives the
        // number of attacks, expected to be 5, after which Safe is on.
        for (int frame = 0; frame < 1150; frame++)
        {
            var attacking = monster.Attacker.activeSelf;
            Engine.Run(0.02f);
            attacks += !attacking && monster.Attacker.activeSelf ? 1 : 0;
        }
        Assert.Equal(5, attacks);
        Assert.True(monster.Safe.activeSelf);
        Assert.False(monster.Warn.activeSelf || monster.Attacker.activeSelf);
        // SendMessage stands in for a click. After the first click and 2.5 s, the monster is
        // expected to be dangerous, with no win yet.
        monster.gameObject.SendMessage("OnMouseDown");
        Engine.Run(2.5f);
        Assert.False(Win.activeSelf || monster.Safe.activeSelf || monster.Up.activeSelf || monster.Left.activeSelf || monster.Right.activeSelf);
        Assert.True(monster.Danger.activeSelf);
        // The second click, followed by 1 s, is expected to win and save 81.
        monster.gameObject.SendMessage("OnMouseDown");
        Engine.Run(1f);
        AssertWon(81);
        Assert.False(monster.Danger.activeSelf || monster.Attacker.activeSelf || DeathTester.activeSelf);
        Assert.True(monster.Safe.activeSelf);
    }

    [Fact]
    public void LevelClock()
    {
        // Fifty frames add 50 × 0.02 = 1.0 s, printed as "1.0" with one decimal. Once StartEnd is
        // false, Update leaves the text alone.
        Engine.Run(1f);
        Assert.Equal("1.0", timer.TimerText.text);
        timer.StartEnd = false;
        Engine.Run(1f);
        Assert.Equal("1.0", timer.TimerText.text);
    }

    [Fact]
    public void DeleteSavedData()
    {
        PlayerPrefs.SetInt("level", 31);
        PlayerPrefs.SetString("levelNumber", "Level1");
        // The stub's PlayerPrefs reads a missing key as 0 or as the empty string, so both checks
        // pass only if both keys are gone.
        Make<EditorDoing>().DeleteAllPlayerPerfs();
        Assert.Equal(0, PlayerPrefs.GetInt("level"));
        Assert.Equal("", PlayerPrefs.GetString("levelNumber"));
    }

    [Fact]
    public void FakeLoadingScreen()
    {
        var loading = Wire(Make<LoadingChanger>());
        var image = loading.gameObject.AddComponent<Image>();
        // Each ColorChanger call gets one frame before the colour is checked: blue is 100 after
        // the first call and 255 after the second.
        loading.ColorChanger();
        Engine.Run(0.02f);
        Assert.Equal(new Color(0, 0, 100, 255), image.color);
        Assert.False(loading.YesBtn.activeSelf);
        loading.ColorChanger();
        Engine.Run(0.02f);
        Assert.Equal(new Color(0, 0, 255, 255), image.color);
        // Calls 3 to 20 are followed by 34 frames, which turn YesBtn on and ZheDangImage off. Two
        // more frames swap them, and one more brings blue back to 100.
        for (int step = 3; step <= 20; step++)
        {
            loading.ColorChanger();
        }
        Engine.Run(0.68f);
        Assert.True(loading.YesBtn.activeSelf);
        Assert.False(loading.ZheDangImage.activeSelf);
        Engine.Run(0.04f);
        Assert.False(loading.YesBtn.activeSelf);
        Assert.True(loading.ZheDangImage.activeSelf);
        Engine.Run(0.02f);
        Assert.Equal(new Color(0, 0, 100, 255), image.color);
        // The yes button is expected to hide the object held in Self.
        loading.YesButton();
        Assert.False(loading.Self.activeSelf);
    }
}
