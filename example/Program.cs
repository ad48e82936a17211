// The start: plays the engine's part for the scripts in src/. It builds one scene in code, as the
// scene file would, sends Start, then plays the actions given as arguments a frame at a time.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// The spawner's parent for new cards; Card treats its first child as the card in play.
    /// </summary>
    private static readonly Transform canvas = new GameObject().transform;
    /// <summary>
    /// Static fields initialise in order before Main runs, and each script gets its own GameObject,
    /// so a message sent to one object reaches only that script and whatever BuildScene adds next
    /// to it.
    /// </summary>
    private static readonly GeneralManager manager = Make<GeneralManager>();
    private static readonly leftEntry leftZone = Make<leftEntry>();
    private static readonly rightEntry rightZone = Make<rightEntry>();
    private static readonly LevelUpdater levelUpdater = Make<LevelUpdater>();
    private static readonly ScrolViewController scrolView = Make<ScrolViewController>();
    private static readonly Play menu = Make<Play>();
    private static readonly MoveWithWasd player = Make<MoveWithWasd>();
    private static readonly LogOnTrigger wall = Make<LogOnTrigger>();
    /// <summary>
    /// The last card sent Start, so each spawned card is started once, however many times Card is
    /// called.
    /// </summary>
    private static GameObject startedCard;

    public static void Main(string[] args)
    {
        // Keeps the three-decimal scores and Vector2 text printed with a dot whatever the
        // machine's locale.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // The fields have to be wired before Start is sent, as the scripts read them there.
        BuildScene();
        foreach (MonoBehaviour script in new MonoBehaviour[] { manager, leftZone, rightZone, levelUpdater, scrolView, menu, player, wall })
        {
            script.gameObject.SendMessage("Start");
        }
        // The manager's Start puts a card under the canvas, and this call sends that card its own
        // Start; the returned card is not needed.
        Card();

        foreach (string action in args)
        {
            // Stays empty except after a move key, where it is appended to the report line.
            string velocity = "";
            switch (action)
            {
                case "start":
                case "credits":
                case "moreInfo":
                case "goBack":
                    // The action text is sent as the method name, so only these four spellings
                    // reach the menu.
                    menu.gameObject.SendMessage(action);
                    break;
                case "left":
                    // Sets where the card is dragged to. The zone is messaged directly, so this
                    // number only moves the card.
                    Swipe(leftZone, -300);
                    break;
                case "right":
                    Swipe(rightZone, 300);
                    break;
                case "w":
                case "a":
                case "s":
                case "d":
                    // KeyCode has A, D, S and W, so "w" parses to KeyCode.W. The key is held for
                    // one frame and then cleared, so the next action starts with no keys held.
                    Input.keysHeld.Add(Enum.Parse<KeyCode>(action.ToUpperInvariant()));
                    Frame();
                    Input.keysHeld.Clear();
                    // After the move, trigger entries are sent both ways: the wall first, then the
                    // player.
                    wall.gameObject.SendMessage("OnTriggerEnter2D", player.GetComponent<Collider2D>());
                    player.gameObject.SendMessage("OnTriggerEnter2D", wall.GetComponent<Collider2D>());
                    // Vector2 prints as (x, y), so holding w appends " velocity (0, 10)".
                    velocity = " velocity " + player.GetComponent<Rigidbody2D>().velocity;
                    break;
                default:
                    Console.WriteLine(action + " is not an action");
                    // Skips the report line, which only valid actions get.
                    continue;
            }
            // Card may also start a card spawned by this action. "none" stands for an empty canvas
            // or a lastLoaded of -1.
            Console.WriteLine($"{action}: water {manager.waterScore:0.###} lit {manager.litScore:0.###}"
                + $" fill {levelUpdater.water.fillAmount:0.###}/{levelUpdater.battery.fillAmount:0.###}"
                + $" stage {manager.stage} card {Card()?.tag ?? "none"}"
                + $" scene {(SceneManager.lastLoaded < 0 ? "none" : SceneManager.lastLoaded)}" + velocity);
        }
    }

    private static T Make<T>() where T : Component, new()
    {
        return new GameObject().AddComponent<T>();
    }

    /// <summary>
    /// Card prefabs, one per tag, as the entry zones know them.
    /// </summary>
    private static GameObject[] Cards(params string[] tags)
    {
        // RectTransform replaces each card's transform. The collider, body and swipeScript are
        // what the zones and the drag code read.
        return Array.ConvertAll(tags, tag =>
        {
            GameObject card = new GameObject { tag = tag };
            card.AddComponent<RectTransform>();
            card.AddComponent<Collider2D>();
            card.AddComponent<Rigidbody2D>();
            card.AddComponent<swipeScript>();
            return card;
        });
    }

    private static void BuildScene()
    {
        CardSpawner spawner = Make<CardSpawner>();
        spawner.canvas = canvas;
        spawner.SetTest = Cards("b1.1", "b1.2");
        spawner.Set1 = Cards("b3", "b4");
        spawner.Set2 = Cards("a2.1", "a2.2");
        spawner.Set5 = Cards("a3", "a4");
        spawner.Set6 = Cards("b6", "b7");
        spawner.Set12 = Cards("a11", "a12");
        spawner.Set14 = Cards("b9.1", "b9.2");
        spawner.Set17 = Cards("a13", "a14");
        spawner.Set19 = Cards("b5.1", "b5.2");
        spawner.Set27 = Cards("a8.1", "a8.2");
        spawner.Set31 = Cards("l1", "l2");
        spawner.Set39 = Cards("w1", "w2");
        manager.cardSpawner = spawner;
        leftZone.manager = manager;
        rightZone.manager = manager;
        levelUpdater.manager = manager;
        levelUpdater.water = Make<Image>();
        levelUpdater.battery = Make<Image>();
        scrolView.manager = manager;
        scrolView.gameObject.AddComponent<ScrollRect>();
        player.gameObject.AddComponent<Rigidbody2D>();
        player.gameObject.AddComponent<Collider2D>();
        wall.gameObject.AddComponent<Collider2D>();
    }

    /// <summary>
    /// The card now under the canvas, sent Start the first time it is seen.
    /// </summary>
    private static GameObject Card()
    {
        // Destroy detaches a card from the canvas, so after a swipe only its replacement is
        // counted.
        GameObject card = canvas.childCount > 0 ? canvas.GetChild(0).gameObject : null;
        if (card != null && card != startedCard)
        {
            startedCard = card;
            card.SendMessage("Start");
        }
        return card;
    }

    private static void Frame()
    {
        // The scroll view runs first, so the released flag it sets is current when the card
        // handles the same frame.
        scrolView.gameObject.SendMessage("Update");
        Card()?.SendMessage("Update");
        levelUpdater.gameObject.SendMessage("Update");
        player.gameObject.SendMessage("Update");
    }

    /// <summary>
    /// One frame with the finger and the mouse at x in that phase.
    /// </summary>
    private static void Press(TouchPhase phase, float x)
    {
        // Touch and mouse get the same x, so the card sees this position whichever input it reads.
        Input.touches = new[] { new Touch { position = new Vector2(x, 0), phase = phase } };
        Input.mousePosition = new Vector3(x, 0, 0);
        Input.mouseDown = phase == TouchPhase.Began;
        Input.mouseHeld = phase != TouchPhase.Ended;
        Input.mouseUp = phase == TouchPhase.Ended;
        Frame();
    }

    /// <summary>
    /// Drags the card to x, where the zone is, and lets go: the zone sees it once while held and
    /// once after the release.
    /// </summary>
    private static void Swipe(MonoBehaviour zone, float x)
    {
        // A card has to be on the canvas; with none, Card returns null and the next line throws.
        GameObject card = Card();
        Collider2D collider = card.GetComponent<Collider2D>();
        // Pressing at the card's own x gives no offset, so the card ends the drag at x itself.
        Press(TouchPhase.Began, card.transform.position.x);
        Press(TouchPhase.Moved, x);
        // The first entry comes while the press is held and applies nothing; the second comes
        // after Ended clears the hold, and it applies the card.
        zone.gameObject.SendMessage("OnTriggerEnter2D", collider);
        Press(TouchPhase.Ended, x);
        zone.gameObject.SendMessage("OnTriggerEnter2D", collider);
        // An input-free frame lets Card start the newly spawned card.
        Input.touches = new Touch[0];
        Input.mouseUp = false;
        Frame();
    }
}
