using UnityEngine;

[RequireComponent(typeof (PlatformerCharacter2D))]
public class Platformer2DUserControl : MonoBehaviour
{
    private PlatformerCharacter2D character;
    /// <summary>
    /// Set in Update and cleared in FixedUpdate, so a press waits for the next physics step.
    /// </summary>
    private bool jump;

    private void Awake()
    {
        character = GetComponent<PlatformerCharacter2D>();
    }


    private void Update()
    {
        // Read the jump input in Update so button presses aren't missed.
        if (CrossPlatformInput.GetButtonDown("Jump"))
        {
            jump = true;
        }
    }


    private void FixedUpdate()
    {
        // Read the inputs.
        bool crouch = Input.GetKey(KeyCode.LeftControl);
        float h = CrossPlatformInput.GetAxis("Horizontal");
        // Pass all parameters to the character control script.
        character.Move(h, crouch, jump);
        // Cleared after Move so one press makes only one jump, even when several physics steps run
        // in one frame.
        jump = false;
    }
}
