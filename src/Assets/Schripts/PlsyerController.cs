/*
 * Reads raw horizontal input each frame and sets the Rigidbody2D's horizontal velocity from it,
 * keeping vertical velocity. It then turns the sprite to face the movement and feeds the input
 * size to the animator's Speed.
 */
using UnityEngine;

public class PlsyerController : MonoBehaviour
{
    Rigidbody2D rb;
    SpriteRenderer sr;
    Animator animator;

    [SerializeField] private float moveSpeed = 1f;

    [SerializeField] private float dashSpeed = 2f;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        sr = GetComponent<SpriteRenderer>();
        animator = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        float x = Input.GetAxisRaw("Horizontal");


        if (Input.GetKey(KeyCode.LeftShift))
        {
            // With a raw axis of 1, holding Shift gives x 1.5, so velocity is 1.5 times moveSpeed
            // and Speed reads 1.5.
            x *= 1.5f;
        }

        rb.velocity = new Vector2(x * moveSpeed, rb.velocity.y);

        if (sr != null)
        {
            // An x of 0 leaves flipX unchanged, so the sprite keeps its last facing.
            if (x > 0)
            {
                sr.flipX = false;
            }
            else if (x < 0)
            {
                sr.flipX = true;
            }
        }
        if (animator != null )
        {
            animator.SetFloat("Speed", Mathf.Abs(x));
        }
    }
}
