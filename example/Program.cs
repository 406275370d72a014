// Plays Level 1 as Unity would, with the stand-in engine of stubs/: it builds the level's objects,
// wires the game's classes as the scene does, runs frames and delivers the trigger and the button
// press. Every result printed is computed by the game's classes.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets._2D;

// Loading a scene clears every object and coroutine the engine holds. So it must come before the
// objects below are made, or they would be dropped with it.
SceneManager.LoadScene("Level1");
var player = new GameObject("Player");
var playerCollider = player.AddComponent<BoxCollider2D>();
var character = player.AddComponent<PlatformerCharacter2D>();
var bgm = new GameObject("BGM");
var deathTester = new GameObject("DeathTester");
var playing = new GameObject("PlayingCanvas");
// Hidden makes an object and switches it off at once. These objects start inactive and get no
// Start or Update until something activates them.
var win = Hidden("WinCanvas");
var deathCanvas = Hidden("DeathCanvas");
var death = deathCanvas.AddComponent<Death>();
// Death's Update copies DiedBecause into this text every frame, so it needs a Text before its
// object is ever switched on.
death.DeathText = new GameObject("DeathText").AddComponent<Text>();
var winMusic = Hidden("WinMusic");
var winParticle = Hidden("WinParticle");

var clock = new GameObject("Clock").AddComponent<Timer>();
// Timer's Update writes the clock here each frame while StartEnd is true, so it must be set before
// the first Run.
clock.TimerText = clock.gameObject.AddComponent<Text>();
var actionButton = new GameObject("ActionButton").AddComponent<ActionButtonDown>();
var tool = new GameObject("Tool");
tool.AddComponent<BoxCollider2D>();
var toolTrigger = new GameObject("ToolTrigger").AddComponent<ToolsTester>();
// The tool trigger is given the same button, character, player and tool objects that the level and
// the rocket get below, as a scene would link them.
toolTrigger.Actionbutton = actionButton;
toolTrigger.PC2D = character;
toolTrigger.Player = player;
toolTrigger.Tool = tool;
var rocket = player.AddComponent<Rocket>();
rocket.toolsTester = toolTrigger;
rocket.playerController = character;
new GameObject("Ads").AddComponent<Ad>();

var level = new GameObject("Level").AddComponent<LEVEL1>();
level.Isdown = actionButton;
level.Isentered = toolTrigger;
level.WinCanvas = win;
level.PlayCanvas = playing;
level.DeathCanvas = deathCanvas;
level.WinParticle = winParticle;
level.timer = clock;
level.WinMusic = winMusic;
level.NoHelp = Hidden("NoHelp");
level.IQText = new GameObject("IQText").AddComponent<Text>();
// IQText starts at 100; Show prints it beside the rating that appears in IQLevelText.
level.IQText.text = "100";
level.IQLevelText = new GameObject("IQLevelText").AddComponent<Text>();

// One second is 50 frames of 0.02 s. The first frame gives every active behaviour its Start, and
// then each one gets Update.
Engine.Run(1f);
Show("Level 1 starts");

player.transform.position = new Vector3(2, 1, 0);
// This stands in for physics. SendMessage calls OnTriggerStay2D once, not every frame, on each
// behaviour of the trigger's object, passing the player's collider.
toolTrigger.gameObject.SendMessage("OnTriggerStay2D", playerCollider);
actionButton.OnPointerDown(new UnityEngine.EventSystems.PointerEventData());
// IsActionButtonDown stays true through these 25 frames, until the release below.
Engine.Run(0.5f);
Show("In the tool's trigger, the action button pressed");

actionButton.OnPointerUp(new UnityEngine.EventSystems.PointerEventData());
// With no physics, the fall is a direct move to y = -1.
player.transform.position = new Vector3(2, -1, 0);
Engine.Run(1.5f);
Show("The player drops below the floor");

GameObject Hidden(string name)
{
    var hidden = new GameObject(name);
    hidden.SetActive(false);
    return hidden;
}

// A local function that reads level and the other locals above; it is first called only after all
// of them are assigned.
void Show(string step)
{
    Console.WriteLine("== " + step);
    Console.WriteLine("IQ " + level.IQText.text + ": " + level.IQLevelText.text);
    Console.WriteLine("tool picked: " + toolTrigger.IsPicked + ", jump force: " + character.m_JumpForce + ", max speed: " + character.m_MaxSpeed);
    Console.WriteLine("canvases: playing " + playing.activeSelf + ", win " + win.activeSelf + ", death " + deathCanvas.activeSelf
        + "; win music " + winMusic.activeSelf + ", BGM " + bgm.activeSelf + ", death tester " + deathTester.activeSelf);
    // GetInt gives 0 while no "level" key is saved.
    Console.WriteLine("clock: " + clock.TimerText.text + ", saved level: " + PlayerPrefs.GetInt("level"));
}
