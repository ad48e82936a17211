/*
 * Each test drives the scripts one message at a time against a fresh scene and checks scores,
 * stages, spawned cards, meter fills, scene loads, drag positions, velocities and log output.
 * xUnit creates a new instance for each test, so the constructor runs every time: it wires a card
 * spawner, parented to a private canvas, into the manager, then resets the static input flags and
 * the last loaded scene. The helpers build card objects carrying the components that the zones and
 * the drag code read.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The stand-in's input, scene and standard output are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One scene per test, built as the scene file would: an object per script, public fields wired,
/// and the engine's messages sent with SendMessage.
/// </summary>
public class JobTests
{
    private readonly Transform canvas = new GameObject().transform;
    private readonly GeneralManager manager = Make<GeneralManager>();

    /// <summary>
    /// Input and SceneManager are static, so values left by an earlier test would leak into this
    /// one unless they are reset here.
    /// </summary>
    public JobTests()
    {
        manager.cardSpawner = Make<CardSpawner>();
        manager.cardSpawner.canvas = canvas;
        Input.keysHeld.Clear();
        Input.mouseHeld = Input.mouseDown = Input.mouseUp = false;
        Input.touches = new Touch[0];
        // -1 means no scene has been asked for, so tests that expect no load assert -1.
        SceneManager.lastLoaded = -1;
    }

    private static T Make<T>() where T : Component, new()
    {
        return new GameObject().AddComponent<T>();
    }

    /// <summary>
    /// The anchored position starts at (5, 5), not zero, so a test can see that spawning centres
    /// the card.
    /// </summary>
    private static GameObject Card(string tag)
    {
        GameObject card = new GameObject { tag = tag };
        card.AddComponent<RectTransform>().anchoredPosition = new Vector2(5, 5);
        card.AddComponent<Collider2D>();
        card.AddComponent<Rigidbody2D>();
        card.AddComponent<swipeScript>();
        return card;
    }

    /// <summary>
    /// Puts the card straight under the canvas, as a spawned card would be, and returns its
    /// collider, which is the argument the zones expect in OnTriggerEnter2D.
    /// </summary>
    private Collider2D OnCanvas(string tag)
    {
        GameObject card = Card(tag);
        card.transform.parent = canvas;
        return card.GetComponent<Collider2D>();
    }

    [Theory]
    [InlineData("start", 5)]
    [InlineData("credits", 6)]
    [InlineData("moreInfo", 7)]
    [InlineData("goBack", 0)]
    public void MenuButtonLoadsItsScene(string button, int scene)
    {
        // The button name is the message name, so each InlineData string must match a Play method
        // exactly.
        Make<Play>().gameObject.SendMessage(button);
        Assert.Equal(scene, SceneManager.lastLoaded);
    }

    [Fact]
    public void StartSpawnsOneTestCardCentredUnderTheCanvas()
    {
        // Instantiate copies anchoredPosition along with the other fields, so the zero asserted
        // below has to come from the spawn itself.
        manager.cardSpawner.SetTest = new[] { Card("b1.1") };
        manager.gameObject.SendMessage("Start");
        Assert.Equal(1, canvas.childCount);
        Assert.Equal("b1.1", canvas.GetChild(0).gameObject.tag);
        Assert.Equal(Vector2.zero, ((RectTransform)canvas.GetChild(0)).anchoredPosition);
    }

    [Fact]
    public void SpawnTakesTheCurrentStagesPool()
    {
        // Each pool holds one card tagged with its own field name, so the newest child's tag shows
        // which pool was used; stage 1 maps to Set1.
        foreach (int stage in new[] { 1, 2, 5, 6, 12, 14, 17, 19, 27, 31, 39 })
        {
            typeof(CardSpawner).GetField("Set" + stage).SetValue(manager.cardSpawner, new[] { Card("Set" + stage) });
            manager.stageCh(stage);
            manager.spawn();
            Assert.Equal("Set" + stage, canvas.GetChild(canvas.childCount - 1).gameObject.tag);
        }
        // Stage 3 has no pool here, so spawning at stage 3 leaves the child count unchanged.
        int cards = canvas.childCount;
        manager.stageCh(3);
        manager.spawn();
        Assert.Equal(cards, canvas.childCount);
    }

    [Fact]
    public void LeftSwipeAppliesTheCardOnceReleased()
    {
        leftEntry zone = Make<leftEntry>();
        zone.manager = manager;
        manager.cardSpawner.Set14 = new[] { Card("b9.1") };
        Collider2D card = OnCanvas("b5.1");

        // While the press is held, entering the zone changes nothing: scores stay 2 and 2, the
        // stage stays 1 and the same card stays on the canvas.
        manager.releasedSwitch(false);
        zone.gameObject.SendMessage("OnTriggerEnter2D", card);
        Assert.Equal((2f, 2f, 1, card.transform), (manager.litScore, manager.waterScore, manager.stage, canvas.GetChild(0)));

        // Once released, b5.1 on the left moves lit from 2 to 1.6, water from 2 to 2.2 and the
        // stage to 14, so the Set14 card b9.1 replaces it as the only child.
        manager.releasedSwitch(true);
        zone.gameObject.SendMessage("OnTriggerEnter2D", card);
        Assert.Equal(1.6, manager.litScore, 3);
        Assert.Equal(2.2, manager.waterScore, 3);
        Assert.Equal(14, manager.stage);
        Assert.Equal("b9.1", canvas.GetChild(0).gameObject.tag);
        Assert.Equal(1, canvas.childCount);

        // Swiping a8.2 left ends the run with scene 4.
        zone.gameObject.SendMessage("OnTriggerEnter2D", OnCanvas("a8.2"));
        Assert.Equal(4, SceneManager.lastLoaded);
    }

    [Fact]
    public void RightSwipeAppliesTheCardOnceReleased()
    {
        rightEntry zone = Make<rightEntry>();
        zone.manager = manager;
        manager.cardSpawner.Set19 = new[] { Card("b5.2") };
        Collider2D card = OnCanvas("b1.2");

        manager.releasedSwitch(false);
        zone.gameObject.SendMessage("OnTriggerEnter2D", card);
        Assert.Equal((2f, 1, card.transform), (manager.litScore, manager.stage, canvas.GetChild(0)));

        // Once released, b1.2 on the right raises lit from 2 to 2.3 and sets stage 19, which
        // brings in the Set19 card b5.2.
        manager.releasedSwitch(true);
        zone.gameObject.SendMessage("OnTriggerEnter2D", card);
        Assert.Equal(2.3, manager.litScore, 3);
        Assert.Equal(19, manager.stage);
        Assert.Equal("b5.2", canvas.GetChild(0).gameObject.tag);
        Assert.Equal(1, canvas.childCount);

        // Swiping b9.1 right loads scene 1.
        zone.gameObject.SendMessage("OnTriggerEnter2D", OnCanvas("b9.1"));
        Assert.Equal(1, SceneManager.lastLoaded);
    }

    /// <summary>
    /// The fill is the score divided by 4, so water 1 gives 0.25. An empty or full meter loads a
    /// scene: water 0 loads 4, lit 0 loads 3, water 4 loads 2 and lit 4 loads 1. Scores of 1 and 3
    /// load nothing.
    /// </summary>
    [Theory]
    [InlineData(1, 3, -1)]
    [InlineData(0, 2, 4)]
    [InlineData(2, 0, 3)]
    [InlineData(4, 2, 2)]
    [InlineData(2, 4, 1)]
    public void MetersFillTheImagesAndEndTheGame(float water, float lit, int scene)
    {
        LevelUpdater updater = Make<LevelUpdater>();
        updater.manager = manager;
        updater.water = Make<Image>();
        updater.battery = Make<Image>();
        manager.waterScore = water;
        manager.litScore = lit;
        updater.gameObject.SendMessage("Update");
        Assert.Equal((water / 4, lit / 4), (updater.water.fillAmount, updater.battery.fillAmount));
        Assert.Equal(scene, SceneManager.lastLoaded);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void CardFollowsTheDragAlongXAndReturnsOnRelease(bool mouse)
    {
        // The card starts at x 0.5 and is pressed at 1.5. Moving to 3 shifts the card by 1.5 to x
        // 2, and y stays 0 although the input y is 7. On release the card goes to (0, 0, 0) and
        // the velocity of (5, 5) is cleared.
        GameObject card = Card("b1.1");
        card.transform.position = new Vector3(0.5f, 0, 0);
        card.SendMessage("Start");
        Rigidbody2D body = card.GetComponent<Rigidbody2D>();
        body.velocity = new Vector2(5, 5);
        // Feeds either the mouse flags or a single touch, so the theory runs the same drag with
        // each kind of input.
        void Frame(TouchPhase phase, float x)
        {
            if (mouse)
            {
                Input.mousePosition = new Vector3(x, 7, 0);
                Input.mouseDown = phase == TouchPhase.Began;
                Input.mouseHeld = phase != TouchPhase.Ended;
                Input.mouseUp = phase == TouchPhase.Ended;
            }
            else
            {
                Input.touches = new[] { new Touch { position = new Vector2(x, 7), phase = phase } };
            }
            card.SendMessage("Update");
        }

        Frame(TouchPhase.Began, 1.5f);
        Frame(TouchPhase.Moved, 3);
        Assert.Equal(new Vector3(2, 0, 0), card.transform.position);
        Frame(TouchPhase.Ended, 3);
        Assert.Equal(new Vector3(0, 0, 0), card.transform.position);
        Assert.Equal(Vector2.zero, body.velocity);
    }

    [Fact]
    public void HeldButtonFreesTheScrollAndMarksThePressUnreleased()
    {
        ScrolViewController controller = Make<ScrolViewController>();
        ScrollRect scrollRect = controller.gameObject.AddComponent<ScrollRect>();
        controller.manager = manager;
        // ScrollRect is added before Start is sent, so it is already on the object when Start
        // runs.
        controller.gameObject.SendMessage("Start");

        // Holding the button frees the scroll and marks the press as unreleased; letting go
        // switches back to Elastic and released true.
        Input.mouseHeld = true;
        controller.gameObject.SendMessage("Update");
        Assert.Equal((ScrollRect.MovementType.Unrestricted, false), (scrollRect.movementType, manager.released));

        Input.mouseHeld = false;
        controller.gameObject.SendMessage("Update");
        Assert.Equal((ScrollRect.MovementType.Elastic, true), (scrollRect.movementType, manager.released));
    }

    [Theory]
    [InlineData(10, 0, KeyCode.D)]
    [InlineData(-10, 0, KeyCode.A)]
    [InlineData(0, 10, KeyCode.W)]
    [InlineData(0, -10, KeyCode.D, KeyCode.A, KeyCode.S, KeyCode.W)]
    public void HeldKeySetsTheVelocityAndSWinsLast(float x, float y, params KeyCode[] keys)
    {
        MoveWithWasd player = Make<MoveWithWasd>();
        // The body is added before Start is sent, so it is already on the player when Start runs.
        Rigidbody2D body = player.gameObject.AddComponent<Rigidbody2D>();
        player.gameObject.SendMessage("Start");
        Input.keysHeld.UnionWith(keys);
        player.gameObject.SendMessage("Update");
        Assert.Equal(new Vector2(x, y), body.velocity);
    }

    [Fact]
    public void TriggerEntriesAreLogged()
    {
        // Debug.Log writes to the console, so redirecting Console captures both trigger messages.
        System.IO.StringWriter output = new System.IO.StringWriter();
        System.Console.SetOut(output);
        MoveWithWasd player = Make<MoveWithWasd>();
        LogOnTrigger wall = Make<LogOnTrigger>();
        wall.gameObject.SendMessage("OnTriggerEnter2D", player.gameObject.AddComponent<Collider2D>());
        player.gameObject.SendMessage("OnTriggerEnter2D", wall.gameObject.AddComponent<Collider2D>());
        // The wall logs hit and the player logs Hit; carriage returns are stripped so the
        // comparison holds with either line ending.
        Assert.Equal("hit\nHit\n", output.ToString().Replace("\r", ""));
    }
}
