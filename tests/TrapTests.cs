/*
 * Unit tests for the game's trap, death, lagging-server and screen scripts, each driven through
 * the shared GameTest helpers. A test builds a component with Make, passes it to Wire, and
 * triggers collisions with Enter, which takes an optional callback name. It then advances time
 * with Engine.Run and checks objects, fields and the recorded death message. The float arguments
 * form timing windows: one run falls just short of a threshold and the next crosses it, so each
 * delay is pinned within a few hundredths of a second.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>Traps, deaths, the lagging server level and the screens' helpers.</summary>
public class TrapTests : GameTest
{
    [Fact]
    public void GateAndLift()
    {
        // The animators start disabled, so any enabled one was switched on by the trap.
        var lifts = Wire(Make<AnimatiorController>());
        var gate = lifts.gate.AddComponent<Animator>();
        var lift = lifts.lift.AddComponent<Animator>();
        gate.enabled = lift.enabled = false;
        Enter(lifts);
        // The gate reacts on entry, but the lift waits exactly one second: it is still off at 0.98
        // s and on at 1.00 s.
        Assert.True(gate.enabled);
        Engine.Run(0.98f);
        Assert.False(lift.enabled);
        Engine.Run(0.02f);
        Assert.True(lift.enabled);
        Engine.Run(5f);
        // At 6 s the block is gone and the lift is still shown, and by 7 s the lift is hidden as
        // well.
        Assert.False(lifts.Block.activeSelf);
        Assert.True(lifts.lift.activeSelf);
        Engine.Run(1f);
        Assert.False(lifts.lift.activeSelf);
    }

    [Fact]
    public void KilledByTheComputer()
    {
        var attacker = Wire(Make<Attacked>());
        Enter(attacker);
        Engine.Run(0.02f);
        AssertDead("未能敌过电脑。");
        // The Level7Dead flag is expected alongside the attacker's own IsDied.
        Assert.True(attacker.IsDied && death.Level7Dead);
        // A death tips the player onto its side, which is a 90-degree turn about z.
        Assert.Equal(Quaternion.Euler(0, 0, 90), Player.transform.rotation);
    }

    [Fact]
    public void KilledByTheFlag()
    {
        var flag = Wire(Make<FlagKiller>());
        Enter(flag);
        Engine.Run(0.02f);
        AssertDead("被终点旗 插 死了。");
        Assert.True(flag.IsDied);
        Assert.Equal(Quaternion.Euler(0, 0, 90), Player.transform.rotation);
    }

    [Fact]
    public void Level10Death()
    {
        var trap = Wire(Make<Level10Death>());
        Engine.Run(0.02f);
        // The trap does nothing while the player is active. It fires on the next tick after the
        // player is deactivated.
        Assert.False(trap.IsDied);
        Player.SetActive(false);
        Engine.Run(0.04f);
        AssertDead("进入了作者不想让你进入的地方。");
        Assert.True(trap.IsDied);
    }

    [Fact]
    public void Level7Void()
    {
        var trap = Wire(Make<Level7Dead>());
        Engine.Run(0.02f);
        Assert.False(trap.IsActionED);
        Player.SetActive(false);
        Engine.Run(0.04f);
        AssertDead("你以为这样就能摆脱了吗？");
        // Clearing the message and checking it stays empty shows the trap records the death only
        // once.
        death.DiedBecause = "";
        Engine.Run(4.92f);
        Assert.Equal("", death.DiedBecause);
        // The scene is still Level1 at about 4.96 s after the clear and has become Level7 by about
        // 5.02 s.
        Assert.Equal("Level1", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        Engine.Run(0.06f);
        Assert.Equal("Level7", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void BackFromTheBannedWindow()
    {
        var banned = Wire(Make<Banned>());
        banned.ListWindow.SetActive(false);
        banned.Changed.SetActive(false);
        banned.ButtonPressed();
        // The button hides the ban window, the change prompt and the player. It then reveals the
        // list and the changed-server view and moves the player to (0, 8, 0).
        Assert.False(banned.BannedWindow.activeSelf || banned.ForChange.activeSelf || Player.activeSelf);
        Assert.True(banned.ListWindow.activeSelf && banned.Changed.activeSelf);
        Assert.Equal(new Vector3(0, 8, 0), Player.transform.position);
    }

    [Fact]
    public void DraggersWhileInside()
    {
        var trigger = Wire(Make<CantJumpTrigger>());
        var draggers = new[] { trigger.Dragger1, trigger.Dragger2, trigger.Dragger3, trigger.Dragger4, trigger.Dragger5, trigger.Dragger6 };
        // The first callback is an exit, so all six draggers are hidden. Entry then shows them
        // all.
        Enter(trigger, "OnTriggerExit2D");
        Assert.All(draggers, dragger => Assert.False(dragger.activeSelf));
        Enter(trigger);
        Assert.All(draggers, dragger => Assert.True(dragger.activeSelf));
    }

    [Fact]
    public void ButtonClosesTheEffector()
    {
        var button = Wire(Make<CloseEffector>());
        button.SoundEffector.AddComponent<AudioSource>();
        // One tick lets the button script initialise before the player steps on it.
        Engine.Run(0.02f);
        Enter(button);
        Assert.False(button.AreaEffectorCollider.activeSelf || button.presser.activeSelf);
        button.AreaEffectorCollider.SetActive(true);
        // Re-enabling the collider and stepping on the button again turns it off a second time.
        // The button sits 0.06 below zero.
        Enter(button);
        Assert.False(button.AreaEffectorCollider.activeSelf);
        Assert.Equal(-0.06f, button.Button.transform.position.y, 0.001f);
    }

    [Fact]
    public void HelperScreen()
    {
        Wire(Make<HelperCanvas>());
        // The screen is expected to restore normal time even when the game was paused.
        Time.timeScale = 0;
        Engine.Run(0.04f);
        Assert.False(PauseCanvas.activeSelf || Playing.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void LaggingButtons()
    {
        var buttons = Wire(Make<ButtonController>());
        var left = Make<Level8Ping>();
        var right = Make<Level8PingRight>();
        left.BC = right.BC = buttons;
        // Each case pairs a button with its LorR code and its walk direction h. Left is 1 and -1,
        // right is 2 and 1, and left is repeated to check that state resets between rounds.
        foreach (var (button, direction, walk) in new (MonoBehaviour, int, float)[] { (left, 1, -1), (right, 2, 1), (left, 1, -1) })
        {
            ((IPointerDownHandler)button).OnPointerDown(null);
            // A press takes effect only after a 2.5 s lag: nothing at 2.48 s, the direction at
            // 2.52 s.
            Engine.Run(2.48f);
            Assert.Equal(0, buttons.LorR);
            Engine.Run(0.04f);
            Assert.Equal(direction, buttons.LorR);
            Assert.Equal(walk, buttons.PlayerControl.h);
            ((IPointerUpHandler)button).OnPointerUp(null);
            // Dropped: the release is pending.
            ((IPointerDownHandler)button).OnPointerDown(null);
            // Movement stops within 1.52 s of the release, and LorR clears within 2.52 s. The
            // press made meanwhile never takes effect.
            Engine.Run(1.52f);
            Assert.Equal(0, buttons.PlayerControl.h);
            Engine.Run(1f);
            Assert.Equal(0, buttons.LorR);
            // A quick tap: the release that came while the press was pending follows it.
            ((IPointerDownHandler)button).OnPointerDown(null);
            ((IPointerUpHandler)button).OnPointerUp(null);
            // Both events replay in order, so the direction is set after the lag and cleared about
            // 1.5 s later.
            Engine.Run(2.52f);
            Assert.Equal(direction, buttons.LorR);
            Engine.Run(1.52f);
            Assert.Equal(0, buttons.LorR);
        }
    }

    [Fact]
    public void Level8Countdown()
    {
        var servers = Wire(Make<ServerList>());
        var countdown = Wire(servers.Level8timer);
        countdown.BannedWindow.SetActive(false);
        servers.GuanFangServer();
        Engine.Run(0.1f);
        // The timer counts down from 15 in tenths: 15 − 0.1 = 14.9, 15 − 0.5 = 14.5, 15 − 3.5 =
        // 11.5.
        Assert.Equal("14.9", countdown.Level8timer.text);
        Engine.Run(0.4f);
        Assert.Equal("14.5", countdown.Level8timer.text);
        Engine.Run(3f);
        Assert.Equal("11.5", countdown.Level8timer.text);
        Engine.Run(11.4f);
        // At 14.9 s the ban window is still hidden. It opens by 15.0 s, when the count reaches
        // zero.
        Assert.False(countdown.BannedWindow.activeSelf);
        Engine.Run(0.1f);
        Assert.True(countdown.BannedWindow.activeSelf);
    }

    [Fact]
    public void ServerChoice()
    {
        var servers = Wire(Make<ServerList>());
        Wire(servers.Level8timer);
        var usual = new[] { servers.L8Time, servers.L8Ping, servers.L8Left, servers.L8Right };
        var changed = new[] { servers.ChangedTime, servers.ChangedPing, servers.ChangedLeft, servers.ChangedRight };
        // The alternate objects, the final object and the player start hidden, so showing them
        // proves HackServer did it.
        foreach (var shown in changed.Append(servers.Final).Append(Player))
        {
            shown.SetActive(false);
        }
        servers.HackServer();
        Assert.All(usual, shown => Assert.False(shown.activeSelf));
        Assert.All(changed, shown => Assert.True(shown.activeSelf));
        Assert.True(servers.Final.activeSelf && Player.activeSelf);
        Assert.False(servers.Serverlist.activeSelf);
        Player.SetActive(false);
        // Choosing the official server swaps the two sets back and shows the player again.
        servers.GuanFangServer();
        Assert.All(usual, shown => Assert.True(shown.activeSelf));
        Assert.All(changed, shown => Assert.False(shown.activeSelf));
        Assert.True(Player.activeSelf);
    }

    [Fact]
    public void Presser()
    {
        var trap = Wire(Make<Presser>());
        trap.PlayerController.m_Grounded = true;
        Enter(trap);
        Engine.Run(3.9f);
        Enter(trap, "OnTriggerExit2D");
        Engine.Run(1f);
        // Leaving after 3.9 s and waiting 1 s keeps the presser at y = 0.
        Assert.Equal(0, trap.presser.transform.position.y);
        Enter(trap);
        Engine.Run(5f);
        // Staying 5 s lowers it to about −1. Leaving while airborne, then grounded, does not raise
        // it within 1 s.
        Assert.Equal(-1f, trap.presser.transform.position.y, 0.03f);
        trap.PlayerController.m_Grounded = false;
        Engine.Run(1f);
        trap.PlayerController.m_Grounded = true;
        Enter(trap, "OnTriggerExit2D");
        Engine.Run(1f);
        Assert.Equal(-1f, trap.presser.transform.position.y, 0.03f);
    }

    [Fact]
    public void Rocket()
    {
        var rocket = Wire(Make<Rocket>());
        Engine.Run(0.02f);
        // Jump force is zero until the tool is picked.
        Assert.Equal(0, rocket.playerController.m_JumpForce);
        rocket.toolsTester.IsPicked = true;
        Engine.Run(0.02f);
        // Setting 5 here shows the rocket overrides the value each tick, to 2000 with max speed 2.
        rocket.playerController.m_JumpForce = 5;
        Engine.Run(0.02f);
        Assert.Equal(2000, rocket.playerController.m_JumpForce);
        Assert.Equal(2, rocket.playerController.m_MaxSpeed);
    }

    [Fact]
    public void TeachersHint()
    {
        var teacher = Wire(Make<Teacher>());
        // The hint is visible at 9.98 s and hidden by 10.02 s.
        Engine.Run(9.98f);
        Assert.True(teacher.teacherText.activeSelf);
        Engine.Run(0.04f);
        Assert.False(teacher.teacherText.activeSelf);
    }

    [Fact]
    public void PickingUpTheTool()
    {
        var tools = Wire(Make<ToolsTester>());
        var collider = tools.Tool.AddComponent<BoxCollider2D>();
        tools.PC2D.JumpBug = true;
        Enter(tools, "OnTriggerStay2D");
        // Standing on the tool clears JumpBug at once.
        Assert.False(tools.PC2D.JumpBug);
        Engine.Run(0.02f);
        Enter(tools, "OnTriggerExit2D");
        // A press made outside the trigger, and released before re-entry, does not pick the tool
        // up.
        tools.Actionbutton.OnPointerDown(null);
        Engine.Run(0.02f);
        tools.Actionbutton.OnPointerUp(null);
        Enter(tools, "OnTriggerStay2D");
        Engine.Run(0.02f);
        Assert.False(tools.IsPicked);
        Assert.True(collider.enabled);
        tools.Actionbutton.OnPointerDown(null);
        Engine.Run(0.02f);
        // A press while inside picks the tool, disables its collider, parents it to the player and
        // halves its x and y scale.
        Assert.True(tools.IsPicked);
        Assert.False(collider.enabled);
        Assert.Same(Player.transform, tools.Tool.transform.parent);
        Assert.Equal(new Vector3(0.5f, 0.5f, 1), tools.Tool.transform.localScale);
    }

    [Fact]
    public void DragHandle()
    {
        var handle = Make<MoveButton3>();
        handle.transform.position = new Vector3(100, 100, 0);
        handle.OnBeginDrag(null);
        Input.mousePosition = new Vector3(300, 150, 0);
        handle.OnDrag(null);
        handle.OnEndDrag(null);
        Engine.Run(1.98f);
        // After the drag the handle stays at the mouse for 1.98 s. By 2.0 s it snaps back to where
        // the drag began.
        Assert.Equal(Input.mousePosition, handle.transform.position);
        Engine.Run(0.02f);
        Assert.Equal(new Vector3(100, 100, 0), handle.transform.position);
    }
}
