/*
 * Button handlers that each load one scene by build index: 5, 6, 7 or 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Play : MonoBehaviour
{
    public void start ()
    {
        SceneManager.LoadScene(5);
    }

    public void credits ()
    {
        SceneManager.LoadScene(6);
    }

    public void moreInfo ()
    {
        SceneManager.LoadScene(7);
    }

    public void goBack ()
    {
        SceneManager.LoadScene(0);
    }
}
