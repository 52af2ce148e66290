/*
 * Each frame this turns the object about its vertical axis from mouse X input, unless
 * PlayerControl.stopControls is set, and moves it through its CharacterController with
 * accumulating gravity.
 */
using UnityEngine;

public class MoveMouse : MonoBehaviour {
    private float yaw = 0.0f;
    private float pitch = 0.0f;
    private CharacterController controller;
    private Vector3 moveVector = Vector3.zero;

    public float speedH = 2.0f;
    public float speedV = 2.0f;

    void Start() {
        controller = GetComponent<CharacterController>();
    }

    void Update() {
		if (!PlayerControl.stopControls) {
	        yaw += speedH * ControlFreak2.CF2Input.GetAxis("Mouse X");
	        pitch -= speedV * ControlFreak2.CF2Input.GetAxis("Mouse Y");
	        transform.eulerAngles = new Vector3(0.0f, yaw, 0.0f);
		}

        if (controller.isGrounded) {
            // Clears the built-up fall while grounded, so only one frame of gravity pushes the
            // controller down.
            moveVector = Vector3.zero;
        }
        moveVector += Physics.gravity; // apply gravity to the player
        controller.Move(moveVector * Time.deltaTime);
    }
}
