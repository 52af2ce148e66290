/*
 * Runs the passing game for the ball this component sits on. FatherToDaughter and FatherToSon each
 * start a coroutine that locks both buttons, turns the ball toward the target, plays the player's
 * kick and pushes the ball out with forces. It then holds the ball kinematic briefly, pushes it
 * back with mirrored forces and unlocks the buttons. A full pass takes about 11.6 seconds (1 + 1.4
 * + 4 + 0.2 + 0.8 + 4 + 0.2). The choice is judged against count at press time: a daughter pass at
 * count 5 sets GM.levelUp, and a son pass at count 0, 3 or 5 sets GM.LevelFail.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Passing mini-game. Each pass kicks the ball to a child and then back, and both buttons stay
/// locked until the return leg ends.
/// </summary>
public class FootBall : MonoBehaviour
{
    public GameObject Daughter;
    public GameObject Son;
    public GameObject Player;
    public AnimationClip kick;
    public GameManager GM;
    public UnityEngine.UI.Text Ins;
    /// <summary>
    /// Number of completed outgoing legs. It is read before it is incremented, so the first press
    /// sees 0.
    /// </summary>
    public int count;
    public GameObject[] myButtons;
    // Start is called before the first frame update
    void Start()
    {
        GM = FindObjectOfType<GameManager>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void FatherToDaughter()
    {
        StartCoroutine(FatherKickingDaughter());
    }

    IEnumerator FatherKickingDaughter()
    {
        // Checked before the kick, so the win is decided by the press made after five passes.
        if (count == 5)
        {
            GM.levelUp = true;
        }

        myButtons[0].GetComponent<UnityEngine.UI.Button>().interactable = false;
        myButtons[1].GetComponent<UnityEngine.UI.Button>().interactable = false;

        // The forces below are applied along world axes, so turning the ball does not change where
        // it goes. Only the sideways sign differs between the two targets.
        transform.LookAt(Daughter.transform);

        yield return new WaitForSeconds(1f);
        Player.GetComponent<Animator>().Play(kick.name);
        yield return new WaitForSeconds(1.4f);
        // The forces use the default ForceMode and are applied in one frame: 800 forward, 250 to
        // the left, 50 up.
        this.GetComponent<Rigidbody>().AddForce(Vector3.forward * 800f);
        this.GetComponent<Rigidbody>().AddForce(Vector3.left * 250f);
        this.GetComponent<Rigidbody>().AddForce(Vector3.up * 50f);
        yield return new WaitForSeconds(4f);
        count++;

        // Holding the ball kinematic for 0.2 seconds stops it under physics before the return
        // kick.
        this.GetComponent<Rigidbody>().isKinematic = true;
        yield return new WaitForSeconds(0.2f);
        this.GetComponent<Rigidbody>().isKinematic = false;

        yield return new WaitForSeconds(0.8f);

        // This mirrors the outgoing forces and sends the ball back toward the player.
        this.GetComponent<Rigidbody>().AddForce(Vector3.back * 800f);
        this.GetComponent<Rigidbody>().AddForce(Vector3.right * 250f);
        this.GetComponent<Rigidbody>().AddForce(Vector3.up * 50f);
        yield return new WaitForSeconds(4f);
        this.GetComponent<Rigidbody>().isKinematic = true;
        yield return new WaitForSeconds(0.2f);
        this.GetComponent<Rigidbody>().isKinematic = false;
        // The buttons reopen only here, so no second pass can start while the ball is in flight.
        myButtons[0].GetComponent<UnityEngine.UI.Button>().interactable = true;
        myButtons[1].GetComponent<UnityEngine.UI.Button>().interactable = true;
    }

    public void FatherToSon()
    {
        StartCoroutine(FatherKickingSon());
    }

    IEnumerator FatherKickingSon()
    {
        // A pass to the son at these counts fails the level. At any other count it is just a pass.
        if (count == 0 || count == 3 || count == 5)
        {
            GM.LevelFail = true;
        }

        myButtons[0].GetComponent<UnityEngine.UI.Button>().interactable = false;
        myButtons[1].GetComponent<UnityEngine.UI.Button>().interactable = false;

        transform.LookAt(Son.transform);

        yield return new WaitForSeconds(1f);
        Player.GetComponent<Animator>().Play(kick.name);
        yield return new WaitForSeconds(1.4f);
        this.GetComponent<Rigidbody>().AddForce(Vector3.forward * 800f);
        // Sideways force is to the right here, the opposite of the daughter pass.
        this.GetComponent<Rigidbody>().AddForce(Vector3.right * 250f);
        this.GetComponent<Rigidbody>().AddForce(Vector3.up * 50f);
        yield return new WaitForSeconds(4f);
        count++;



        this.GetComponent<Rigidbody>().isKinematic = true;
        yield return new WaitForSeconds(0.2f);
        this.GetComponent<Rigidbody>().isKinematic = false;

        yield return new WaitForSeconds(0.8f);

        this.GetComponent<Rigidbody>().AddForce(Vector3.back * 800f);
        this.GetComponent<Rigidbody>().AddForce(Vector3.left * 250f);
        this.GetComponent<Rigidbody>().AddForce(Vector3.up * 50f);
        yield return new WaitForSeconds(4f);
        this.GetComponent<Rigidbody>().isKinematic = true;
        yield return new WaitForSeconds(0.2f);
        this.GetComponent<Rigidbody>().isKinematic = false;
        myButtons[0].GetComponent<UnityEngine.UI.Button>().interactable = true;
        myButtons[1].GetComponent<UnityEngine.UI.Button>().interactable = true;
    }
}
