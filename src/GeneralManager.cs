/*
 * Holds the two scores, the current stage and the released flag that the entry triggers,
 * ScrolViewController and LevelUpdater all share. Start spawns the first card from the test set.
 * After that, each card that reaches an entry trigger changes the scores and the stage through the
 * setter methods and then calls spawn, which takes the next card from the set that matches the new
 * stage.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GeneralManager : MonoBehaviour
{
    /// <summary>
    /// Both scores start at 2, half of the 4 that LevelUpdater treats as full, which shows as a
    /// fill of 0.5.
    /// </summary>
    public float waterScore = 2;
    public float litScore = 2;

    public CardSpawner cardSpawner;

    public int stage = 1;
    public bool released = true;

    public void Start()
    {
        cardSpawner.spawnCardTest();
    }
    public void watScoreCh(float change)
    {
        waterScore = waterScore + change;
    }

    public void litScoreCh(float change)
    {
        litScore = litScore + change;
    }

    public void stageCh(int newStage)
    {
        stage = newStage;
    }

    public void releasedSwitch(bool swit)
    {
        released = swit;
    }

    public void spawn()
    {
        // A stage with no branch, such as 3, spawns nothing; the ifs are separate, but at most one
        // can match a given value.
        if (stage == 1)
        {
            cardSpawner.spawnCard1();
        }
        if (stage == 2)
        {
            cardSpawner.spawnCard2();
        }

        if (stage == 5)
        {
            cardSpawner.spawnCard5();
        }

        if (stage == 6)
        {
            cardSpawner.spawnCard6();
        }

        if (stage == 12)
        {
            cardSpawner.spawnCard12();
        }

        if (stage == 14)
        {
            cardSpawner.spawnCard14();
        }

        if (stage == 17)
        {
            cardSpawner.spawnCard17();
        }

        if (stage == 19)
        {
            cardSpawner.spawnCard19();
        }

        if (stage == 27)
        {
            cardSpawner.spawnCard27();
        }
        if (stage == 31)
        {
            cardSpawner.spawnCard31();
        }
        if (stage == 39)
        {
            cardSpawner.spawnCard39();
        }
    }

}
