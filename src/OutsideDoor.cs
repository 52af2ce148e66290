/*
 * Door trigger that reacts to three tags. The player is snapped to ObjPosition and played through
 * a walk animation with movement off. After 0.2 seconds Enables are turned on and Disables off,
 * and CloseDoor restores the player after two seconds. OtherPlayers only open the door and close
 * it later, while TCam opens it and turns on Enables. The trigger collider doubles as a busy flag
 * while the player is passing through.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OutsideDoor : MonoBehaviour
{
    public GameObject[] Enables;
    public GameObject[] Disables;
    [Space]
    public Animator DoorAnim;
    public GameObject ObjPosition;
    public GameObject Player;
    public GameManager GM;

    // Start is called before the first frame update
    void Start()
    {
        GM = FindObjectOfType<GameManager>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            Player = other.gameObject;
            // Turning the trigger off stops repeat entries while the player is moved through. It
            // also tells OtherCloseDoor to leave the door to CloseDoor.
            GetComponent<BoxCollider>().enabled = false;
            Player.GetComponent<Animator>().Play("DoorWalk");
            Player.GetComponent<BasicBehaviour>().enabled = false;
            Player.GetComponent<MoveBehaviour>().enabled = false;
            Player.transform.position = ObjPosition.transform.position;
            Player.transform.rotation = ObjPosition.transform.rotation;
            DoorAnim.SetBool("Oopen", true);
            // Invoke looks these methods up by name, so renaming EnableObjects or DisableObjects
            // breaks the swap without any compile error.
            Invoke("EnableObjects", .2f);
            Invoke("DisableObjects", .2f);
            StartCoroutine(CloseDoor());
        }

        if (other.gameObject.tag == "OtherPlayers")
        {
            DoorAnim.SetBool("Oopen", true);
            StartCoroutine(OtherCloseDoor());
        }

        if (other.gameObject.tag == "TCam")
        {
            DoorAnim.SetBool("Oopen", true);
            JustEnableDisables();
            StartCoroutine(TClose());
        }
    }

    /// <summary>
    /// Opens, sets open again after two seconds, then closes after one more second, three seconds
    /// in all.
    /// </summary>
    IEnumerator TClose()
    {
        yield return new WaitForSeconds(2f);
        DoorAnim.SetBool("Oopen", true);
        yield return new WaitForSeconds(1f);
        DoorAnim.SetBool("Oopen", false);
    }

    public void JustEnableDisables()
    {
        // Unlike EnableObjects, this has no map check and leaves Disables alone.
        for (int a = 0; a < Enables.Length; a++)
        {
            Enables[a].SetActive(true);
        }
    }

    public void EnableObjects()
    {
        // Swaps objects only if the map is tracking this same player transform, so another
        // character entering does not change the scenery.
        if (GM.Map.GetComponent<MapCanvasController>().playerTransform == Player.transform)
        {
            for (int a = 0; a < Enables.Length; a++)
            {
                Enables[a].SetActive(true);
            }
        }
    }

    public void DisableObjects()
    {
        if (GM.Map.GetComponent<MapCanvasController>().playerTransform == Player.transform)
        {
            for (int a = 0; a < Disables.Length; a++)
            {
                Disables[a].SetActive(false);
            }
        }
    }

    IEnumerator CloseDoor()
    {
        yield return new WaitForSeconds(2f);
        // Undoes the player setup from OnTriggerEnter. Re-enabling the collider lets the door fire
        // again.
        Player.GetComponent<Animator>().Play("Idle");
        Player.GetComponent<BasicBehaviour>().enabled = true;
        Player.GetComponent<MoveBehaviour>().enabled = true;
        GetComponent<BoxCollider>().enabled = true;
        DoorAnim.SetBool("Oopen", false);
    }

    IEnumerator OtherCloseDoor()
    {
        yield return new WaitForSeconds(4f);
        // A player walking through holds the trigger off; its CloseDoor closes the door.
        if (!GetComponent<BoxCollider>().enabled)
        {
            yield break;
        }
        GetComponent<BoxCollider>().enabled = true;
        DoorAnim.SetBool("Oopen", false);
    }
}
