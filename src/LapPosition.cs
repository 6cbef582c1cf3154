/*
 * Tracks the player's race progress and ends the race with a win or fail screen. While the car can
 * be controlled, FixedUpdate walks the player through the scene's waypoint list, counting the
 * waypoints passed and the laps. Update compares that count with each "Vehicle" tagged AI car to
 * keep a running place, shows it, saves it as "PlayerPos" and runs a countdown on timed levels. A
 * race ends when no AI car is left, when the timer runs out on levels 4, 8, 12 and 16, or at the
 * second lap on odd levels. Each ending shows WinorFail, calls KillOrStartEngine and invokes a
 * result method three seconds later; that method loads a scene and may advance the saved level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LapPosition : MonoBehaviour
{
    /// <summary>
    /// Refreshed every Update from the "Vehicle" tag. Cars that are removed or deactivated
    /// therefore drop out of both the place count and the displayed total.
    /// </summary>
    private GameObject[] AICars;
    private int[] AI2;

    /// <summary>
    /// When unassigned, the place is neither shown nor saved to "PlayerPos", so the lap result
    /// reads whatever value was saved before.
    /// </summary>
    public Text pos;
    private RCC_CarControllerV3 carController;
    public Text lapNumb;
    private int PlayerPos;
    /// <summary>
    /// Player's place. It starts at 1 and goes up by one for each rival slot whose car has passed
    /// more waypoints. For example, a player on 10 with rivals on 12, 8 and 15 is at 1 + 2 = 3.
    /// </summary>
    private int posi = 1;
    public GameObject WinorFail;
    public Text WFText;
    private RCC_AIWaypointsContainer waypointsContainer;
    /// <summary>
    /// Index into the container's waypoints; it wraps back to 0 after the last one.
    /// </summary>
    public int currentWaypoint = 0;
    /// <summary>
    /// Horizontal distance, measured from the car, under which the current waypoint counts as
    /// passed.
    /// </summary>
    public int nextWaypointPassRadius = 40;
    private Vector3 tempWaypoint;
    /// <summary>
    /// Completed laps; raised each time currentWaypoint wraps back to 0.
    /// </summary>
    public int lap = 0;
    /// <summary>
    /// Waypoints passed across all laps; this is the number compared with each AI car's own
    /// totalWaypointPassed.
    /// </summary>
    public int totalWaypointPassed;
    private UnityEngine.AI.NavMeshAgent navigator;
    private GameObject navigatorObject;
    private float resltMAg;
    /// <summary>
    /// One flag per array slot, set while the car in that slot of AICars counts as ahead. The place
    /// is then added once and removed once, rather than on every frame.
    /// </summary>
    private bool rivalAhead0;
    private bool rivalAhead1;
    private bool rivalAhead2;
    private bool rivalAhead3;
    public Text timing;
    /// <summary>
    /// Seconds left on timed levels; it starts at 100, which shows as 01:40.
    /// </summary>
    private float timer;
    private int minutes, seconds;
    private bool[] jun;

    void Start()
    {
        AICars = GameObject.FindGameObjectsWithTag("Vehicle");
        carController = GetComponent<RCC_CarControllerV3>();
        // The scene's waypoint container; Navigation logs an error and does nothing if none is
        // found.
        waypointsContainer = FindObjectOfType(typeof(RCC_AIWaypointsContainer)) as RCC_AIWaypointsContainer;

        //Navigation Object
        navigatorObject = new GameObject("Navigator");
        // A child object carries the NavMeshAgent so it moves with the car; Update keeps resetting
        // its local position to x 0 and the front-left wheel collider's local height and depth.
        navigatorObject.transform.parent = transform;
        navigatorObject.transform.localPosition = Vector3.zero;

        // The agent is added once, its size, speed and avoidance priority are set, and the
        // reference is then cached.
        navigatorObject.AddComponent<UnityEngine.AI.NavMeshAgent>();
        navigatorObject.GetComponent<UnityEngine.AI.NavMeshAgent>().radius = 1f;
        navigatorObject.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 1f;
        navigatorObject.GetComponent<UnityEngine.AI.NavMeshAgent>().height = 1f;
        navigatorObject.GetComponent<UnityEngine.AI.NavMeshAgent>().avoidancePriority = 99;
        navigator = navigatorObject.GetComponent<UnityEngine.AI.NavMeshAgent>();
        timer = 100;
        
    }

    /// <summary>
    /// Runs the place count, the display and the timed-level check every frame until a result is
    /// shown.
    /// </summary>
    void Update()
    {
        // Once a result is up the race is decided, so it is not decided again on later frames.
        if (WinorFail.activeSelf)
            return;

        //Navigation object
        navigator.transform.localPosition = new Vector3(0, carController.FrontLeftWheelCollider.transform.localPosition.y, carController.FrontLeftWheelCollider.transform.localPosition.z);

         // Re-found every frame so the shrink checks and the knockout test below see cars that are
         // gone since the last frame.
         AICars = GameObject.FindGameObjectsWithTag("Vehicle");

        // A slot past the end of the list has lost its rival, so the place it added comes off.
        if (AICars.Length < 4 && rivalAhead3)
        {
            // Checked from the highest slot down. For example, with all four flags set and the
            // list shrinking from 4 cars to 2, slots 3 and 2 are cleared and posi falls by two.
            rivalAhead3 = false;
            posi--;
        }
        if (AICars.Length < 3 && rivalAhead2)
        {
            rivalAhead2 = false;
            posi--;
        }
        if (AICars.Length < 2 && rivalAhead1)
        {
            rivalAhead1 = false;
            posi--;
        }
        if (AICars.Length < 1 && rivalAhead0)
        {
            rivalAhead0 = false;
            posi--;
        }

        #region PossesionCalculation

        // Each block compares the player's waypoint count with the car in one slot. A rival
        // strictly further on adds a place once, and one strictly behind removes it again. Equal
        // counts change nothing, so a flag keeps its last state through a tie.
        if (AICars.Length == 4)
        {
            if (AICars[0] != null)
            {
                if (totalWaypointPassed < AICars[0].GetComponent<RCC_AICarController>().totalWaypointPassed && !rivalAhead0)
                {
                    posi++;
                    rivalAhead0 = true;
                }
                else if (totalWaypointPassed > AICars[0].GetComponent<RCC_AICarController>().totalWaypointPassed && rivalAhead0)
                {
                    rivalAhead0 = false;
                    posi--;
                }
            }
            if (AICars[1] != null)
            {
                if (totalWaypointPassed < AICars[1].GetComponent<RCC_AICarController>().totalWaypointPassed && !rivalAhead1)
                {
                    posi++;
                    rivalAhead1 = true;
                }
                else if (totalWaypointPassed > AICars[1].GetComponent<RCC_AICarController>().totalWaypointPassed && rivalAhead1)
                {
                    rivalAhead1 = false;
                    posi--;
                }
            }
            if (AICars[2] != null)
            {
                if (totalWaypointPassed < AICars[2].GetComponent<RCC_AICarController>().totalWaypointPassed && !rivalAhead2)
                {
                    posi++;
                    rivalAhead2 = true;
                }
                else if (totalWaypointPassed > AICars[2].GetComponent<RCC_AICarController>().totalWaypointPassed && rivalAhead2)
                {
                    rivalAhead2 = false;
                    posi--;
                }
            }
            if (AICars[3] != null)
            {
                if (totalWaypointPassed < AICars[3].GetComponent<RCC_AICarController>().totalWaypointPassed && !rivalAhead3)
                {
                    posi++;
                    rivalAhead3 = true;
                }
                else if (totalWaypointPassed > AICars[3].GetComponent<RCC_AICarController>().totalWaypointPassed && rivalAhead3)
                {
                    rivalAhead3 = false;
                    posi--;
                }
            }
           
        }
        // Same comparisons for three cars. A list longer than four matches no block, so no place
        // changes on that frame.
        if (AICars.Length == 3)
        {
                if (AICars[0] != null)
                {
                    if (totalWaypointPassed < AICars[0].GetComponent<RCC_AICarController>().totalWaypointPassed && !rivalAhead0)
                    {
                        posi++;
                        rivalAhead0 = true;
                    }
                    else if (totalWaypointPassed > AICars[0].GetComponent<RCC_AICarController>().totalWaypointPassed && rivalAhead0)
                    {
                        rivalAhead0 = false;
                        posi--;
                    }
                }
                if (AICars[1] != null)
                {
                    if (totalWaypointPassed < AICars[1].GetComponent<RCC_AICarController>().totalWaypointPassed && !rivalAhead1)
                    {
                        posi++;
                        rivalAhead1 = true;
                    }
                    else if (totalWaypointPassed > AICars[1].GetComponent<RCC_AICarController>().totalWaypointPassed && rivalAhead1)
                    {
                        rivalAhead1 = false;
                        posi--;
                    }
                }
                if (AICars[2] != null)
                {
                    if (totalWaypointPassed < AICars[2].GetComponent<RCC_AICarController>().totalWaypointPassed && !rivalAhead2)
                    {
                        posi++;
                        rivalAhead2 = true;
                    }
                    else if (totalWaypointPassed > AICars[2].GetComponent<RCC_AICarController>().totalWaypointPassed && rivalAhead2)
                    {
                        rivalAhead2 = false;
                        posi--;
                    }
                }
            
            
        }

        else if (AICars.Length == 2)
        {
            if (AICars[0] != null)
            {
                if (totalWaypointPassed < AICars[0].GetComponent<RCC_AICarController>().totalWaypointPassed && !rivalAhead0)
                {
                    posi++;
                    rivalAhead0 = true;
                }
                else if (totalWaypointPassed > AICars[0].GetComponent<RCC_AICarController>().totalWaypointPassed && rivalAhead0)
                {
                    rivalAhead0 = false;
                    posi--;
                }
            }
            if (AICars[1] != null)
            {
                if (totalWaypointPassed < AICars[1].GetComponent<RCC_AICarController>().totalWaypointPassed && !rivalAhead1)
                {
                    posi++;
                    rivalAhead1 = true;
                }
                else if (totalWaypointPassed > AICars[1].GetComponent<RCC_AICarController>().totalWaypointPassed && rivalAhead1)
                {
                    rivalAhead1 = false;
                    posi--;
                }
            }
        
        }
        else if (AICars.Length == 1)
        {
            if (AICars[0] != null)
            {
                if (totalWaypointPassed < AICars[0].GetComponent<RCC_AICarController>().totalWaypointPassed && !rivalAhead0)
                {
                    posi++;
                    rivalAhead0 = true;
                }
                else if (totalWaypointPassed > AICars[0].GetComponent<RCC_AICarController>().totalWaypointPassed && rivalAhead0)
                {
                    rivalAhead0 = false;
                    posi--;
                }
            }
        }

        #endregion PossesionCalculation

        else if (AICars.Length == 0)
        {
            // Both keys must be at most 15; the other pack's key is 0 while this one is played.
            if (PlayerPrefs.GetInt("LevelNumber") <= 15 && PlayerPrefs.GetInt("levelNumberDesert") <= 15)
            {
                // No tagged AI car is left, so the race is won outright. Levels up to 15 go on
                // through WinByKnockout, which advances the saved level.
                gameObject.GetComponent<RCC_CarControllerV3>().KillOrStartEngine();
                WinorFail.SetActive(true);
                WFText.text = "YOU WIN THIS RACE";
                Invoke("WinByKnockout", 3);
            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 16 || PlayerPrefs.GetInt("levelNumberDesert") == 16)
            {
                // Level 16 of either pack goes through WinLastByKnockout, which returns to
                // StartScreen without advancing the level.
                gameObject.GetComponent<RCC_CarControllerV3>().KillOrStartEngine();
                WinorFail.SetActive(true);
                WFText.text = "YOU WIN THIS RACE";
                Invoke("WinLastByKnockout", 3);
            }
            
        }

        #region pos print
        if (pos != null)
        {
            // Saved every frame so Navigation can read the place when the second lap ends. The
            // total counts the player too; for example, three rivals show "2 / 4".
            PlayerPrefs.SetInt("PlayerPos", posi);
            pos.text = posi + " / " + (AICars.Length + 1);
        }

        #endregion pos print

        #region TimerResult

        // Timed levels are the fourth of each group of four: 4, 8, 12 and 16 in either pack.
        if (PlayerPrefs.GetInt("LevelNumber") == 4 || PlayerPrefs.GetInt("LevelNumber") == 8 || PlayerPrefs.GetInt("LevelNumber") == 12 || PlayerPrefs.GetInt("LevelNumber") == 16 || PlayerPrefs.GetInt("levelNumberDesert") == 4 || PlayerPrefs.GetInt("levelNumberDesert") == 8 || PlayerPrefs.GetInt("levelNumberDesert") == 12 || PlayerPrefs.GetInt("levelNumberDesert") == 16)
        {
            // Counts down by frame time. For example, with 59.5 s left, minutes is 0 and seconds
            // is 59, shown as 00:59.
            timer -= Time.deltaTime;
            minutes = (int)(timer / 60f);
            seconds = (int)(timer % 60f);
            timing.text = minutes.ToString("00") + ":" + seconds.ToString("00");

            // The race is judged at one second left: first place wins and any other place fails.
            if ((timer <= 1f) && (posi == 1))
            {
                // Forest levels 1–15 are checked first, then desert levels 1–15, then level 16 of
                // either pack, which takes WinLast instead of Win.
                if (PlayerPrefs.GetInt("LevelNumber") <= 15 && PlayerPrefs.GetInt("LevelNumber") >= 1)
                {
                    gameObject.GetComponent<RCC_CarControllerV3>().KillOrStartEngine();
                    WinorFail.SetActive(true);
                    WFText.text = "YOU WIN THIS RACE";
                    timing.gameObject.SetActive(false);
                    Invoke("Win", 3);
                }
                else if (PlayerPrefs.GetInt("levelNumberDesert") <= 15 && PlayerPrefs.GetInt("levelNumberDesert") >= 1)
                {
                    gameObject.GetComponent<RCC_CarControllerV3>().KillOrStartEngine();
                    WinorFail.SetActive(true);
                    WFText.text = "YOU WIN THIS RACE";
                    timing.gameObject.SetActive(false);
                    Invoke("Win", 3);
                }
                else if (PlayerPrefs.GetInt("LevelNumber") == 16)
                {
                    gameObject.GetComponent<RCC_CarControllerV3>().KillOrStartEngine();
                    WinorFail.SetActive(true);
                    WFText.text = "YOU WIN THIS RACE";
                    timing.gameObject.SetActive(false);
                    Invoke("WinLast", 3);
                }
                else if (PlayerPrefs.GetInt("levelNumberDesert") == 16)
                {
                    gameObject.GetComponent<RCC_CarControllerV3>().KillOrStartEngine();
                    WinorFail.SetActive(true);
                    WFText.text = "YOU WIN THIS RACE";
                    timing.gameObject.SetActive(false);
                    Invoke("WinLast", 3);
                }
            }
            else if ((timer <= 1f) && (posi != 1))
            {
                gameObject.GetComponent<RCC_CarControllerV3>().KillOrStartEngine();
                WinorFail.SetActive(true);
                WFText.text = "YOU FAILED";
                timing.gameObject.SetActive(false);
                Invoke("Fail", 3);
            }
        }


        #endregion TimerResult
    }

    /// <summary>
    /// Loads EndingScreen and advances the level key of the pack named by "EnvNumb": 0 selects the
    /// forest key and 1 the desert key, while any other value leaves both keys alone.
    /// SceneManager.LoadScene completes on a later frame, so the writes after it still run.
    /// </summary>
    void WinByKnockout()
    {
       // The "winorretry" value of 1 is read by the ending screen as a win. Fail stores 0.
       PlayerPrefs.SetInt("winorretry",1);
        SceneManager.LoadScene("EndingScreen");
        if (PlayerPrefs.GetInt("EnvNumb") == 0)
        {
            // For example, forest level 5 is stored as 6.
            PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber") + 1);
        }
        else if (PlayerPrefs.GetInt("EnvNumb") == 1)
        {
            PlayerPrefs.SetInt("levelNumberDesert", PlayerPrefs.GetInt("levelNumberDesert") + 1);
        }

    }
    /// <summary>
    /// Returns to StartScreen after the last level. Each key is written back with its own value, so
    /// neither one advances.
    /// </summary>
    void WinLastByKnockout()
    {
       
        SceneManager.LoadScene("StartScreen");
        if (PlayerPrefs.GetInt("EnvNumb") == 0)
        {
            PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber"));
        }
        else if (PlayerPrefs.GetInt("EnvNumb") == 1)
        {
            PlayerPrefs.SetInt("levelNumberDesert", PlayerPrefs.GetInt("levelNumberDesert"));
        }
    }
    /// <summary>
    /// Does the same as WinByKnockout. It is used by the lap and timer wins.
    /// </summary>
    void Win()
    {
        PlayerPrefs.SetInt("winorretry", 1);
        SceneManager.LoadScene("EndingScreen");
        if (PlayerPrefs.GetInt("EnvNumb") == 0)
        {
            PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber") + 1);
        }
        else if (PlayerPrefs.GetInt("EnvNumb") == 1)
        {
            PlayerPrefs.SetInt("levelNumberDesert", PlayerPrefs.GetInt("levelNumberDesert") + 1);
        }

    }
    /// <summary>
    /// Counterpart of WinLastByKnockout for the lap and timer results on level 16.
    /// </summary>
    void WinLast()
    {
       
        SceneManager.LoadScene("StartScreen");
        if (PlayerPrefs.GetInt("EnvNumb") == 0)
        {
            PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber"));
        }
        else if (PlayerPrefs.GetInt("EnvNumb") == 1)
        {
            PlayerPrefs.SetInt("levelNumberDesert", PlayerPrefs.GetInt("levelNumberDesert"));
        }
    }
    /// <summary>
    /// Loads EndingScreen without touching either level key, so the saved level stays as it is.
    /// </summary>
    void Fail()
    {
        PlayerPrefs.SetInt("winorretry", 0);
        SceneManager.LoadScene("EndingScreen");
    }

    private void FixedUpdate()
    {
        #region Navigation
		// While canControl is false, no waypoint is passed and no lap result can fire.
		if (!carController.canControl)
			return;

		Navigation ();

        #endregion Navigation
    }

    private void Navigation()
    {
        // Both checks log and stop before waypoints[currentWaypoint] is read.
        if (waypointsContainer == null)
        {
            Debug.LogError("Waypoints Container Couldn't Found!");
            return;
        }

        if (waypointsContainer != null && waypointsContainer.waypoints.Count < 1)
        {
            Debug.LogError("Waypoints Container Doesn't Have Any Waypoints!");
            return;
        }

        // The waypoint is taken at the car's own height and moved into local space, so its
        // magnitude is the horizontal distance from the car. For example, a waypoint 30 units
        // ahead and 5 units above is under the radius of 40 and counts as passed.
        tempWaypoint = transform.InverseTransformPoint(new Vector3(waypointsContainer.waypoints[currentWaypoint].position.x, transform.position.y, waypointsContainer.waypoints[currentWaypoint].position.z));

        // The agent is sent to the same waypoint; Update puts its position back each frame.
        navigator.SetDestination(waypointsContainer.waypoints[currentWaypoint].position);

        if (tempWaypoint.magnitude < nextWaypointPassRadius)
        {
            print("Next");
            // A pass moves the target on and adds to the running total that Update uses for
            // places.
            currentWaypoint++;
            totalWaypointPassed++;

            // Wrapping past the last waypoint finishes a lap. For example, with 10 waypoints, lap
            // becomes 1 after the 10th pass and 2 after the 20th.
            if (currentWaypoint >= waypointsContainer.waypoints.Count)
            {
                currentWaypoint = 0;
                lap++;
                // The lap result runs only when lap is exactly 2; later laps are not checked.
                if (lap == 2)
                {
                    print("Win 1 laps  " + PlayerPrefs.GetInt("PlayerPos"));
                    // Lap races are the odd levels 1, 3, 5 … 15 of either pack; the place is read
                    // back from "PlayerPos", which Update saves.
                    if (PlayerPrefs.GetInt("LevelNumber") == 1 || PlayerPrefs.GetInt("LevelNumber") == 5 || PlayerPrefs.GetInt("LevelNumber") == 9 || PlayerPrefs.GetInt("LevelNumber") == 13 ||
                        PlayerPrefs.GetInt("LevelNumber") == 3 || PlayerPrefs.GetInt("LevelNumber") == 7 || PlayerPrefs.GetInt("LevelNumber") == 11 || PlayerPrefs.GetInt("LevelNumber") == 15
                        || PlayerPrefs.GetInt("levelNumberDesert") == 1 || PlayerPrefs.GetInt("levelNumberDesert") == 5 || PlayerPrefs.GetInt("levelNumberDesert") == 9 || PlayerPrefs.GetInt("levelNumberDesert") == 13 ||
                        PlayerPrefs.GetInt("levelNumberDesert") == 3 || PlayerPrefs.GetInt("levelNumberDesert") == 7 || PlayerPrefs.GetInt("levelNumberDesert") == 11 || PlayerPrefs.GetInt("levelNumberDesert") == 15)
                   {
                        // First or second place wins here, while the timer result needs first
                        // place.
                        if (PlayerPrefs.GetInt("PlayerPos") == 1 || PlayerPrefs.GetInt("PlayerPos") == 2)
                        {
                            // Levels up to 15 go on to the next level through Win.
                            if (PlayerPrefs.GetInt("LevelNumber") <= 15 && PlayerPrefs.GetInt("levelNumberDesert") <= 15)
                            {
                                gameObject.GetComponent<RCC_CarControllerV3>().KillOrStartEngine();
                                WinorFail.SetActive(true);
                                WFText.text = "YOU WIN THIS RACE";
                                lapNumb.gameObject.SetActive(false);
                                Invoke("Win", 3);
                            }
                            else if (PlayerPrefs.GetInt("LevelNumber") == 16 || PlayerPrefs.GetInt("levelNumberDesert") == 16)
                            {
                                gameObject.GetComponent<RCC_CarControllerV3>().KillOrStartEngine();
                                WinorFail.SetActive(true);
                                WFText.text = "YOU WIN THIS RACE";
                                lapNumb.gameObject.SetActive(false);
                                Invoke("WinLast", 3);
                            }
                        }
                        else
                        {
                            // Third place or lower fails the race.
                            gameObject.GetComponent<RCC_CarControllerV3>().KillOrStartEngine();
                            WinorFail.SetActive(true);
                            WFText.text = "YOU FAILED";
                            lapNumb.gameObject.SetActive(false);
                            Invoke("Fail", 3);
                        }
                    }
                 }
            }
        }


        #region lapcal
        // The lap counter is shown only on the odd lap-race levels; it is written on every
        // FixedUpdate that gets past the waypoint checks.
        if (PlayerPrefs.GetInt("LevelNumber") == 1 || PlayerPrefs.GetInt("LevelNumber") == 5 || PlayerPrefs.GetInt("LevelNumber") == 9 || PlayerPrefs.GetInt("LevelNumber") == 13
                        || PlayerPrefs.GetInt("LevelNumber") == 3 || PlayerPrefs.GetInt("LevelNumber") == 7 || PlayerPrefs.GetInt("LevelNumber") == 11 || PlayerPrefs.GetInt("LevelNumber") == 15
                        || PlayerPrefs.GetInt("levelNumberDesert") == 1 || PlayerPrefs.GetInt("levelNumberDesert") == 5 || PlayerPrefs.GetInt("levelNumberDesert") == 9 || PlayerPrefs.GetInt("levelNumberDesert") == 13
                        || PlayerPrefs.GetInt("levelNumberDesert") == 3 || PlayerPrefs.GetInt("levelNumberDesert") == 7 || PlayerPrefs.GetInt("levelNumberDesert") == 11 || PlayerPrefs.GetInt("levelNumberDesert") == 15)
        {

            lapNumb.text = lap.ToString();
        }
        #endregion lapcal
    }
}
