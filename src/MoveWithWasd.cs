/*
 * Sets a 2D rigidbody's velocity from held W, A, S or D keys each frame, and logs when a trigger
 * is entered.
 */
using UnityEngine;

public class MoveWithWasd : MonoBehaviour
{
    private Rigidbody2D rb;
    [SerializeField] private float scalar = 10;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // Each held key overwrites the velocity, so later checks win: holding D and W gives (0,
        // scalar), and with no key held the velocity is left as it was.
        if (Input.GetKey(KeyCode.D))
        {
            rb.velocity = Vector2.right * scalar;
        }
        if(Input.GetKey(KeyCode.A))
        {
            rb.velocity = Vector2.left * scalar;
        }
        if(Input.GetKey(KeyCode.W))
        {
            rb.velocity = Vector2.up * scalar;
        }
        if(Input.GetKey(KeyCode.S))
        {
            rb.velocity = Vector2.down * scalar;
        }
    }
    private void OnTriggerEnter2D(Collider2D collider)
    {
        Debug.Log("Hit"); 
    }
}
