using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lets a card move freely while the pointer is held and snap back when it is let go, and tells the
/// manager whether the press has ended.
/// </summary>
public class ScrolViewController : MonoBehaviour
{

    ScrollRect scrollRect;

    public GeneralManager manager;

    // Start is called before the first frame update
    void Start()
    {
        // Needs a ScrollRect on the same object; without one Update throws on the first frame.
        scrollRect = GetComponent<ScrollRect>();
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame, so released is true whenever the button is not held and false while it
        // is.
        if (Input.GetMouseButton(0))
        {
            scrollRect.movementType = ScrollRect.MovementType.Unrestricted;
            manager.releasedSwitch(false);
        }
        else
        {
            scrollRect.movementType = ScrollRect.MovementType.Elastic;
            manager.releasedSwitch(true);
        }
    }
}
