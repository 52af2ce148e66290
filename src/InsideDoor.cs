/*
 * Opens and closes a door when something enters its trigger, reacting by tag. A "Player" is walked
 * through: the trigger is switched off, movement is disabled, the character snaps to ObjPosition
 * and plays a walk animation, the door opens, and after 0.2 seconds the Enables and Disables lists
 * are applied if that character is the one the map follows. Two seconds later movement and the
 * trigger return and the door closes. "OtherPlayers" and "TCam" only open the door and close it
 * later, with TCam also switching on the Enables list unchecked.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class InsideDoor : MonoBehaviour
{
    public GameObject[] Enables;
    public GameObject[] Disables;
    public Animator DoorAnim;
    public GameObject ObjPosition;
    public GameObject Player;

    public GameManager GM;
    // Start is called before the first frame update
    void Start()
    {
        // Found at Start because EnableObjects and DisableObjects read the map target through it.
        GM = FindObjectOfType<GameManager>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {
            Player = other.gameObject;
            // Off for the whole walk so the same character cannot trigger again; OtherCloseDoor
            // also reads it and leaves the closing to CloseDoor.
            GetComponent<BoxCollider>().enabled = false;
            Player.GetComponent<Animator>().Play("DoorWalk");
            Player.GetComponent<BasicBehaviour>().enabled = false;
            Player.GetComponent<MoveBehaviour>().enabled = false;
            Player.transform.position = ObjPosition.transform.position;
            Player.transform.rotation = ObjPosition.transform.rotation;
            DoorAnim.SetBool("Iopen", true);
            // Both run 0.2 seconds after entry, while the door is open and the character is
            // already at ObjPosition.
            Invoke("EnableObjects", 0.2f);
            Invoke("DisableObjects", 0.2f);
            StartCoroutine(CloseDoor());

        }
        if(other.gameObject.tag == "OtherPlayers")
        {
            DoorAnim.SetBool("Iopen", true);
            StartCoroutine(OtherCloseDoor());
        }

        if(other.gameObject.tag == "TCam")
        {
            DoorAnim.SetBool("Iopen", true);
            JustEnableDisables();
            StartCoroutine(TClose());
        }

    }
    public void JustEnableDisables()
    {
        for(int i = 0; i < Enables.Length; i++)
        {
           Enables[i] .SetActive(true);
        }
    }
    /// <summary>
    /// Opens at once, sets the open flag again after two seconds, and closes after three seconds in
    /// total.
    /// </summary>
    IEnumerator TClose()
    {
        yield return new WaitForSeconds(2);
        DoorAnim.SetBool("Iopen", true);
        yield return new WaitForSeconds(1);
        DoorAnim.SetBool("Iopen", false);
    }
    void EnableObjects()
    {
        print("Enable");
        // Only the character the map follows changes which objects are shown; a player-tagged
        // character the map is not following leaves them as they are.
        if (GM.Map.GetComponent<MapCanvasController>().playerTransform == Player.transform)
        {
         
            for (int i = 0; i < Enables.Length; i++)
            {
                Enables[i].SetActive(true);
            }
        }
      
    }
    void DisableObjects()
    {
        if (GM.Map.GetComponent<MapCanvasController>().playerTransform == Player.transform)
        {
            

            for (int i = 0; i < Disables.Length; i++)
            {
                Disables[i].SetActive(false);
            }
        }
 

    }
    IEnumerator CloseDoor()
    {
        yield return new WaitForSeconds(2);
        Player.GetComponent<Animator>().Play("Idle");
        Player.GetComponent<BasicBehaviour>().enabled = true;
        Player.GetComponent<MoveBehaviour>().enabled = true;
        GetComponent<BoxCollider>().enabled = true;
        DoorAnim.SetBool("Iopen", false);
    }
    IEnumerator OtherCloseDoor()
    {
        yield return new WaitForSeconds(4);
        // A player walking through holds the trigger off; its CloseDoor closes the door.
        if (!GetComponent<BoxCollider>().enabled)
        {
            yield break;
        }
        GetComponent<BoxCollider>().enabled = true;
        DoorAnim.SetBool("Iopen", false);

    }
}
