/*
 * Applies a card's effect when the card's collider enters this trigger, choosing the effect by the
 * card's tag. A matching tag adds fixed amounts to the two scores through GeneralManager, may set
 * a new stage, or may load a scene by build index. Afterwards the card is destroyed and a
 * replacement is spawned for whatever stage is then current. Nothing happens while
 * GeneralManager.released is false, which ScrolViewController sets each frame while the left mouse
 * button is held.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class leftEntry : MonoBehaviour
{
    public GeneralManager manager;

    /// <summary>
    /// Unity calls this once when a 2D collider starts to overlap this trigger, so a card that
    /// enters while held is ignored until it leaves and enters again.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
        if (manager.released == true)
        {
            Debug.Log("left hit");

            // The ifs are independent, but a collider has one tag, so at most one block runs. For
            // every tag that changes a score here, rightEntry applies the same amounts with the
            // opposite sign.
            if (col.CompareTag("b1.1"))
            {
                // On this side, tags starting with b or l lower litScore, and tags starting with a
                // or w lower waterScore.
                manager.litScoreCh(-0.3f);
            }

            if (col.CompareTag("b1.2"))
            {
                manager.litScoreCh(-0.3f);
            }

            // With both scores at 2, b3 leaves litScore at 1.8 and waterScore at 2.1, which
            // LevelUpdater shows as fills of 0.45 and 0.525.
            if (col.CompareTag("b3"))
            {
                manager.litScoreCh(-0.2f);
                manager.watScoreCh(0.1f);
            }

            if (col.CompareTag("b4"))
            {
                manager.litScoreCh(-0.1f);
                manager.watScoreCh(0.1f);
            }

            if (col.CompareTag("b5.1"))
            {
                manager.litScoreCh(-0.4f);
                manager.watScoreCh(0.2f);
                // The new stage takes effect in the spawn call at the end of this method, so the
                // replacement card comes from Set14.
                manager.stageCh(14);
            }

            if (col.CompareTag("b5.2"))
            {
                manager.litScoreCh(-0.4f);
                manager.watScoreCh(0.2f);
                // Build index 3 is the same one LevelUpdater loads when litScore falls to 0 or
                // below. Execution continues past this call, so the destroy and spawn steps below
                // still run.
                SceneManager.LoadScene(3);
            }

            if (col.CompareTag("b6"))
            {
                manager.litScoreCh(-0.3f);
            }

            if (col.CompareTag("b7"))
            {
                manager.litScoreCh(-0.2f);
            }

            // Changes only the stage and leaves both scores as they are.
            if (col.CompareTag("b9.1"))
            {
                manager.stageCh(14);
            }

            if (col.CompareTag("b9.2"))
            {
                SceneManager.LoadScene(3);
            }

            if (col.CompareTag("b11"))
            {
                manager.litScoreCh(-0.4f);
                manager.watScoreCh(0.2f);
            }

            if (col.CompareTag("b12"))
            {
                manager.litScoreCh(-0.4f);
                manager.watScoreCh(0.3f);
            }

            if (col.CompareTag("b13"))
            {
                manager.litScoreCh(-0.4f);
                manager.watScoreCh(0.1f);
            }

            if (col.CompareTag("b14"))
            {
                manager.litScoreCh(-0.3f);
                manager.watScoreCh(0.4f);
            }

            if (col.CompareTag("l1"))
            {
                manager.litScoreCh(-0.2f);
            }

            if (col.CompareTag("l2"))
            {
                manager.litScoreCh(-0.2f);
                manager.watScoreCh(0.3f);
            }

            if (col.CompareTag("l3"))
            {
                manager.litScoreCh(-0.2f);
                manager.watScoreCh(0.2f);
            }

            if (col.CompareTag("l4"))
            {
                manager.litScoreCh(-0.1f);
            }

            if (col.CompareTag("l5"))
            {
                manager.litScoreCh(-0.1f);
                manager.watScoreCh(0.1f);
            }

            if (col.CompareTag("l6"))
            {
                manager.litScoreCh(-0.3f);
                manager.watScoreCh(0.3f);
            }

            if (col.CompareTag("l7"))
            {
                manager.litScoreCh(-0.4f);
            }

            if (col.CompareTag("l8"))
            {
                manager.litScoreCh(-0.2f);
                manager.watScoreCh(0.4f);
            }

            if (col.CompareTag("l9"))
            {
                manager.litScoreCh(-0.4f);
                manager.watScoreCh(0.1f);
            }

            if (col.CompareTag("l10"))
            {
                manager.litScoreCh(-0.1f);
                manager.watScoreCh(0.5f);
            }

            if (col.CompareTag("a2.1"))
            {
                manager.watScoreCh(-0.2f);
            }

            if (col.CompareTag("a2.2"))
            {
                manager.watScoreCh(-0.2f);
            }

            if (col.CompareTag("a3"))
            {
                manager.litScoreCh(0.1f);
                manager.watScoreCh(-0.2f);
            }

            if (col.CompareTag("a4"))
            {
                manager.litScoreCh(0.1f);
                manager.watScoreCh(-0.1f);
            }

            if (col.CompareTag("a6"))
            {
                manager.litScoreCh(0.1f);
                manager.watScoreCh(-0.1f);
            }

            if (col.CompareTag("a7"))
            {
                manager.watScoreCh(-0.2f);
            }

            if (col.CompareTag("a8.1"))
            {
                manager.litScoreCh(0.4f);
                manager.watScoreCh(-0.3f);
                // The next spawn draws from Set17, as a10.1 also arranges without changing any
                // score.
                manager.stageCh(17);
            }

            if (col.CompareTag("a8.2"))
            {
                // Build index 4 is the same one LevelUpdater loads when waterScore falls to 0 or
                // below.
                SceneManager.LoadScene(4);
            }

            if (col.CompareTag("a10.1"))
            {
                manager.stageCh(17);
            }

            if (col.CompareTag("a10.2"))
            {
                SceneManager.LoadScene(4);
            }

            if (col.CompareTag("a11"))
            {
                manager.litScoreCh(0.2f);
                manager.watScoreCh(-0.4f);
            }

            if (col.CompareTag("a12"))
            {
                manager.litScoreCh(0.4f);
                manager.watScoreCh(-0.4f);
            }

            if (col.CompareTag("a13"))
            {
                manager.litScoreCh(0.3f);
                manager.watScoreCh(-0.4f);
            }

            if (col.CompareTag("a14"))
            {
                manager.litScoreCh(0.4f);
                manager.watScoreCh(-0.3f);
            }

            if (col.CompareTag("w1"))
            {
                manager.watScoreCh(-0.2f);
            }

            if (col.CompareTag("w2"))
            {
                manager.litScoreCh(0.3f);
                manager.watScoreCh(-0.1f);
            }

            if (col.CompareTag("w3"))
            {
                manager.litScoreCh(0.2f);
                manager.watScoreCh(-0.2f);
            }

            if (col.CompareTag("w4"))
            {
                manager.litScoreCh(0.2f);
                manager.watScoreCh(-0.2f);
            }

            if (col.CompareTag("w5"))
            {
                manager.litScoreCh(0.1f);
                manager.watScoreCh(-0.1f);
            }

            if (col.CompareTag("w6"))
            {
                manager.litScoreCh(0.3f);
                manager.watScoreCh(-0.3f);
            }

            if (col.CompareTag("w7"))
            {
                manager.watScoreCh(-0.4f);
            }

            if (col.CompareTag("w8"))
            {
                manager.litScoreCh(0.4f);
                manager.watScoreCh(-0.2f);
            }

            if (col.CompareTag("w9"))
            {
                manager.litScoreCh(0.1f);
                manager.watScoreCh(-0.4f);
            }

            if (col.CompareTag("w10"))
            {
                manager.litScoreCh(0.5f);
                manager.watScoreCh(-0.1f);
            }

            // Runs for every collider that passes the released check, so an untagged or unmatched
            // object is also destroyed and followed by a spawn.
            Destroy(col.gameObject);

            // Tags that set no stage leave it unchanged, so the next card comes from the same set;
            // b3 at stage 1, for example, spawns from Set1 again.
            manager.spawn();
        }

    }
}
