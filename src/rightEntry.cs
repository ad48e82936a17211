/*
 * Handles cards entering the other trigger in the same way as leftEntry: when released is true it
 * applies the amounts for the card's tag, sets a stage or loads a scene, then destroys the card
 * and spawns the next one. For every tag that changes a score, the amounts have the opposite sign
 * to leftEntry's, and the stage and scene tags lead to different targets.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class rightEntry : MonoBehaviour
{

    public GeneralManager manager;
    /// <summary>
    /// As in leftEntry, a card that enters while the mouse is held is ignored until it leaves and
    /// enters again.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {

        if (manager.released == true)
        {
            Debug.Log("right hit");

            if (col.CompareTag("b1.1"))
            {
                manager.litScoreCh(0.3f);
                // Stages set on this side: b1.1 to 2, b1.2 to 19, b5.1 to 6, b5.2 to 31, a2.1 to
                // 5, a2.2 to 27, a8.1 to 12 and a8.2 to 39. Together with leftEntry's 14 and 17,
                // every stage set by either trigger has a branch in GeneralManager.spawn.
                manager.stageCh(2);
            }

            if (col.CompareTag("b1.2"))
            {
                manager.litScoreCh(0.3f);
                manager.stageCh(19);
            }

            if (col.CompareTag("b3"))
            {
                // Here, tags starting with b or l raise litScore, and tags starting with a or w
                // raise waterScore.
                manager.litScoreCh(0.2f);
                manager.watScoreCh(-0.1f);
            }

            if (col.CompareTag("b4"))
            {
                manager.litScoreCh(0.1f);
                manager.watScoreCh(-0.1f);
            }

            if (col.CompareTag("b5.1"))
            {
                manager.litScoreCh(0.4f);
                manager.watScoreCh(-0.2f);
                manager.stageCh(6);
            }

            if (col.CompareTag("b5.2"))
            {
                manager.litScoreCh(0.4f);
                manager.watScoreCh(-0.2f);
                manager.stageCh(31);
            }

            if (col.CompareTag("b6"))
            {
                manager.litScoreCh(0.3f);
            }

            if (col.CompareTag("b7"))
            {
                manager.litScoreCh(0.2f);
            }

            if (col.CompareTag("b9.1"))
            {
                // Both b9 tags load build index 1, the same one LevelUpdater loads when litScore
                // reaches 4. The method still goes on to destroy the card and spawn.
                SceneManager.LoadScene(1);
            }

            if (col.CompareTag("b9.2"))
            {
                SceneManager.LoadScene(1);
            }

            if (col.CompareTag("b11"))
            {
                manager.litScoreCh(0.4f);
                manager.watScoreCh(-0.2f);
            }

            if (col.CompareTag("b12"))
            {
                manager.litScoreCh(0.4f);
                manager.watScoreCh(-0.3f);
            }

            if (col.CompareTag("b13"))
            {
                manager.litScoreCh(0.4f);
                manager.watScoreCh(-0.1f);
            }

            if (col.CompareTag("b14"))
            {
                manager.litScoreCh(0.3f);
                // With both scores at 2, b14 leaves litScore at 2.3 and waterScore at 1.6.
                manager.watScoreCh(-0.4f);
            }

            if (col.CompareTag("l1"))
            {
                manager.litScoreCh(0.2f);
            }

            if (col.CompareTag("l2"))
            {
                manager.litScoreCh(0.2f);
                manager.watScoreCh(-0.3f);
            }

            if (col.CompareTag("l3"))
            {
                manager.litScoreCh(0.2f);
                manager.watScoreCh(-0.2f);
            }

            if (col.CompareTag("l4"))
            {
                manager.litScoreCh(0.1f);
            }

            if (col.CompareTag("l5"))
            {
                manager.litScoreCh(0.1f);
                manager.watScoreCh(-0.1f);
            }

            if (col.CompareTag("l6"))
            {
                manager.litScoreCh(0.3f);
                manager.watScoreCh(-0.3f);
            }

            if (col.CompareTag("l7"))
            {
                manager.litScoreCh(0.4f);
            }

            if (col.CompareTag("l8"))
            {
                manager.litScoreCh(0.2f);
                manager.watScoreCh(-0.4f);
            }

            if (col.CompareTag("l9"))
            {
                manager.litScoreCh(0.4f);
                manager.watScoreCh(-0.1f);
            }

            if (col.CompareTag("l10"))
            {
                manager.litScoreCh(0.1f);
                // A drop of 0.5 is the largest water change on this side; from 0.4 it leaves -0.1,
                // and LevelUpdater then loads build index 4 on its next Update.
                manager.watScoreCh(-0.5f);
            }

            if (col.CompareTag("a2.1"))
            {
                manager.watScoreCh(0.2f);
                manager.stageCh(5);
            }

            if (col.CompareTag("a2.2"))
            {
                manager.watScoreCh(0.2f);
                manager.stageCh(27);
            }

            if (col.CompareTag("a3"))
            {
                manager.litScoreCh(-0.1f);
                manager.watScoreCh(0.2f);
            }

            if (col.CompareTag("a4"))
            {
                manager.litScoreCh(-0.1f);
                manager.watScoreCh(0.1f);
            }

            if (col.CompareTag("a6"))
            {
                manager.litScoreCh(-0.1f);
                manager.watScoreCh(0.1f);
            }

            if (col.CompareTag("a7"))
            {
                manager.watScoreCh(0.2f);
            }

            if (col.CompareTag("a8.1"))
            {
                manager.litScoreCh(-0.4f);
                manager.watScoreCh(0.3f);
                // a8.1 and a8.2 apply the same amounts and differ only in the stage, 12 or 39; in
                // leftEntry, a8.2 loads a scene instead.
                manager.stageCh(12);
            }

            if (col.CompareTag("a8.2"))
            {
                manager.litScoreCh(-0.4f);
                manager.watScoreCh(0.3f);
                manager.stageCh(39);
            }

            if (col.CompareTag("a10.1"))
            {
                // Both a10 tags load build index 2, which LevelUpdater also loads once waterScore
                // reaches 4.
                SceneManager.LoadScene(2);
            }

            if (col.CompareTag("a10.2"))
            {
                SceneManager.LoadScene(2);
            }

            if (col.CompareTag("a11"))
            {
                manager.litScoreCh(-0.2f);
                manager.watScoreCh(0.4f);
            }

            if (col.CompareTag("a12"))
            {
                manager.litScoreCh(-0.4f);
                manager.watScoreCh(0.4f);
            }

            if (col.CompareTag("a13"))
            {
                manager.litScoreCh(-0.3f);
                manager.watScoreCh(0.4f);
            }

            if (col.CompareTag("a14"))
            {
                manager.litScoreCh(-0.4f);
                manager.watScoreCh(0.3f);
            }

            if (col.CompareTag("w1"))
            {
                manager.watScoreCh(0.2f);
            }

            if (col.CompareTag("w2"))
            {
                manager.litScoreCh(-0.3f);
                manager.watScoreCh(0.1f);
            }

            if (col.CompareTag("w3"))
            {
                manager.litScoreCh(-0.2f);
                manager.watScoreCh(0.2f);
            }

            if (col.CompareTag("w4"))
            {
                manager.litScoreCh(-0.2f);
                manager.watScoreCh(0.2f);
            }

            if (col.CompareTag("w5"))
            {
                manager.litScoreCh(-0.1f);
                manager.watScoreCh(0.1f);
            }

            if (col.CompareTag("w6"))
            {
                manager.litScoreCh(-0.3f);
                manager.watScoreCh(0.3f);
            }

            if (col.CompareTag("w7"))
            {
                manager.watScoreCh(0.4f);
            }

            if (col.CompareTag("w8"))
            {
                manager.litScoreCh(-0.4f);
                manager.watScoreCh(0.2f);
            }

            if (col.CompareTag("w9"))
            {
                manager.litScoreCh(-0.1f);
                manager.watScoreCh(0.4f);
            }

            if (col.CompareTag("w10"))
            {
                // A drop of 0.5 is the largest lit change on this side; from 0.4 it leaves -0.1,
                // and LevelUpdater then loads build index 3.
                manager.litScoreCh(-0.5f);
                manager.watScoreCh(0.1f);
            }

            // As in leftEntry, every collider that passes the released check is destroyed and
            // replaced, whether or not its tag matched.
            Destroy(col.gameObject);

            // Uses the stage just set above, so b1.1 at stage 1 spawns the next card from Set2.
            manager.spawn();
        }
    }
}
