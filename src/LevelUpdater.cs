/*
 * Each frame, copies both scores into image fill amounts and loads a scene by build index when
 * either score reaches 0 or 4.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelUpdater : MonoBehaviour
{

    public Image water;
    public Image battery;
    public GeneralManager manager;

    // Update is called once per frame
    void Update()
    {
        // Dividing by 4 maps a score of 2 to a fill of 0.5.
        water.fillAmount = manager.waterScore / 4;

        battery.fillAmount = manager.litScore / 4;

        if (manager.waterScore <= 0)
        {
            SceneManager.LoadScene(4);
        }

        if (manager.litScore <= 0)
        {
            SceneManager.LoadScene(3);
        }

        if (manager.waterScore >= 4)
        {
            SceneManager.LoadScene(2);
        }

        if (manager.litScore >= 4)
        {
            SceneManager.LoadScene(1);
        }
    }
}
