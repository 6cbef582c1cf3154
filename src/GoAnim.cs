/*
 * Holds the race start until the intro animation on this object leaves its "Forest1" state, then
 * hands the view to RCC_Camera and runs a four-step sprite countdown, one second per step. At the
 * end it hides the start panel, clears the player's Rigidbody constraints, enables the AI
 * controller on each car tagged "Vehicle" at Start, and shows the check text. Three seconds later
 * the component destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class GoAnim : MonoBehaviour
{
    public GameObject startGamePanel;
    public Image img;
    public Sprite img1, img2, img3,imggo;
    public GameObject StartImage;
    private GameObject[] AICars;
    public Text check;

	void Start ()
    {
        check.gameObject.SetActive(false);
        AICars = GameObject.FindGameObjectsWithTag("Vehicle");
    }

    // Update is called once per frame
    void Update ()
    {
        // Enabling the camera makes this test false on later frames, so the countdown coroutine is
        // started once.
        if (!gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Forest1") && !gameObject.GetComponent<RCC_Camera>().isActiveAndEnabled)
        {
            gameObject.GetComponent<RCC_Camera>().enabled = true;
            gameObject.GetComponent<Animator>().enabled = false;
            StartCoroutine("StartingGame");
        }     
    }

    #region GameStart
    IEnumerator StartingGame()
    {
        StartImage.SetActive(true);
        img.sprite = img1;
        yield return new WaitForSeconds(1);
        img.sprite = img2;
        yield return new WaitForSeconds(1);
        img.sprite = img3;
        yield return new WaitForSeconds(1);
        img.sprite = imggo;
        yield return new WaitForSeconds(1);
        startGamePanel.SetActive(false);
        GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        for (int i = 0; i < AICars.Length; i++)
        {
            AICars[i].GetComponent<RCC_AICarController>().enabled = true;
         }
        check.gameObject.SetActive(true);
        yield return new WaitForSeconds(3);
        Destroy(gameObject.GetComponent<GoAnim>());
    }
    #endregion GameStart
    
}
