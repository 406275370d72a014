using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The stand-in engine's world is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The tests' one helper: each test starts a new world in scene "Level1" with the objects that the
/// levels find by name or are wired with, and wires a class's public fields as a scene would.
/// </summary>
public abstract class GameTest
{
    protected readonly GameObject Player, BGM, DeathTester, Playing, Win, Music, Particle, DeathCanvas, PauseCanvas;
    protected readonly Collider2D Other;
    protected readonly Timer timer;
    protected readonly Death death;
    protected readonly Ad ads;
    protected int AdsShown;
    readonly Dictionary<string, object> parts;

    protected GameTest()
    {
        SceneManager.LoadScene("Level1");
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AndroidAdMobController.instance = new AndroidAdMobController();
        AndroidAdMobController.instance.OnInterstitialOpened += () => AdsShown++;
        Player = new GameObject("Player");
        Other = Player.AddComponent<BoxCollider2D>();
        BGM = new GameObject("BGM");
        DeathTester = new GameObject("DeathTester");
        Playing = new GameObject("PlayingCanvas");
        PauseCanvas = new GameObject("PauseCanvas");
        Win = Off("WinCanvas");
        Music = Off("WinMusic");
        Particle = Off("WinParticle");
        DeathCanvas = Off("DeathCanvas");
        death = DeathCanvas.AddComponent<Death>();
        death.DeathText = Make<Text>();
        timer = Make<Timer>();
        timer.TimerText = Make<Text>();
        ads = Make<Ad>();
        parts = new Dictionary<string, object>
        {
            ["Player"] = Player, ["DeathTester"] = DeathTester, ["PlayingCanvas"] = Playing, ["PlayCanvas"] = Playing,
            ["PauseCanvas"] = PauseCanvas, ["WinCanvas"] = Win, ["WinMusic"] = Music, ["WinParticle"] = Particle,
            ["DeathCanvas"] = DeathCanvas, ["death"] = death, ["VoidDeath"] = death, ["timer"] = timer, ["ads"] = ads,
        };
    }

    protected static T Make<T>() where T : Component, new() => new GameObject(typeof(T).Name).AddComponent<T>();

    protected static GameObject Off(string name)
    {
        var gameObject = new GameObject(name);
        gameObject.SetActive(false);
        return gameObject;
    }

    /// <summary>
    /// Fills each empty public field: the level's shared objects by their field names, any other
    /// object or component with a new one of its own.
    /// </summary>
    protected T Wire<T>(T component) where T : Component
    {
        foreach (var field in typeof(T).GetFields())
        {
            if (field.GetValue(component) != null)
            {
                continue;
            }
            parts.TryGetValue(field.Name, out var part);
            if (part is GameObject shared && field.FieldType == typeof(Transform))
            {
                part = shared.transform;
            }
            else if (part == null && field.FieldType == typeof(GameObject))
            {
                part = new GameObject(field.Name);
            }
            else if (part == null && typeof(Component).IsAssignableFrom(field.FieldType))
            {
                part = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(field.FieldType).Invoke(new GameObject(field.Name), null);
            }
            if (field.FieldType.IsInstanceOfType(part))
            {
                field.SetValue(component, part);
            }
        }
        return component;
    }

    protected void Enter(Component trigger, string message = "OnTriggerEnter2D") => trigger.gameObject.SendMessage(message, Other);

    /// <summary>Runs on past the delayed ad and BGM, then checks the win screen.</summary>
    protected void AssertWon(int level, bool clockStops = true, int adsShown = 1)
    {
        Engine.Run(1.6f);
        Assert.True(Win.activeSelf && Music.activeSelf && Particle.activeSelf);
        Assert.False(Playing.activeSelf || BGM.activeSelf);
        Assert.NotEqual(clockStops, timer.StartEnd);
        Assert.Equal(level, PlayerPrefs.GetInt("level"));
        Assert.Equal(adsShown, AdsShown);
    }

    protected void AssertDead(string because)
    {
        Assert.False(Playing.activeSelf);
        Assert.True(DeathCanvas.activeSelf);
        Assert.Equal(because, death.DeathText.text);
    }
}
