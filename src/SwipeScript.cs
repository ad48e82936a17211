/*
 * Reads touch and mouse input each frame and moves the Rigidbody2D along x only, with y pinned to
 * 0. A press stores the offset between pointer and card in deltaX, which both input paths share,
 * and dragging keeps that offset. Release also clears the velocity.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Drags a card horizontally with the first touch or the mouse and returns it to the origin when
/// the press ends.
/// </summary>
public class swipeScript : MonoBehaviour
{

    private Vector2 startPosition;
    private float deltaX;
    private Rigidbody2D rb;
    private void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        // The coroutine waits one frame before reading the position, so it records where the card
        // sits after its first frame.
        StartCoroutine(CacheStartPositionRoutine());
    }

    IEnumerator CacheStartPositionRoutine()
    {
        yield return null;
        startPosition = transform.position;
    }

    private void Update()
    {
        UpdateMobile();
        UpdateEditor();
    }

    /// <summary>
    /// Mouse version of UpdateMobile with the same drag behaviour; Update calls both.
    /// </summary>
    private void UpdateEditor()
    {
        Vector2 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        if (Input.GetMouseButtonDown(0))
        {
            // For example, a card at x 1 and a press at x 1.5 give a deltaX of 0.5; moving the
            // pointer to x 3 then puts the card at 2.5, so the card does not jump under the
            // pointer.
            deltaX = mousePosition.x - transform.position.x;
        }
        else if (Input.GetMouseButton(0))
        {
            // GetMouseButton is also true on the press frame, but the else-if chain leaves that
            // frame to the offset step alone.
            rb.MovePosition(new Vector2(mousePosition.x - deltaX, 0));
        }
        else if (Input.GetMouseButtonUp(0))
        {
            rb.velocity = Vector2.zero;
            rb.MovePosition(Vector2.zero);
        }
    }

    private void UpdateMobile()
    {
        if (Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch(0);
            Vector2 touchPosition = Camera.main.ScreenToWorldPoint(touch.position);

            // The Stationary and Canceled phases match no case, so a cancelled touch leaves the
            // card where it is.
            switch (touch.phase)
            {
                case TouchPhase.Began:
                    deltaX = touchPosition.x - transform.position.x;
                    break;

                case TouchPhase.Moved:
                    rb.MovePosition(new Vector2(touchPosition.x - deltaX, 0));
                    break;

                case TouchPhase.Ended:
                    rb.velocity = Vector2.zero;
                    rb.MovePosition(Vector2.zero);
                    break;
            }
        }
    }

}
