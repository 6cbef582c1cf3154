/*
 * Counts a 120-second timer down, shown as mm:ss, only on levels 4, 8, 12 and 16; at 75.5 seconds
 * it shows 01:15.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeTrail : MonoBehaviour
{
	float timer;
	int minutes, seconds;

	public Text timing;

	void Start ()
	{
		timer = 120;
	}

	void Update ()
	{
		if (PlayerPrefs.GetInt ("LevelNumber") == 4 || PlayerPrefs.GetInt ("LevelNumber") == 8 || PlayerPrefs.GetInt ("LevelNumber") == 12 || PlayerPrefs.GetInt ("LevelNumber") == 16) {

			timer -= Time.deltaTime;
			minutes = (int)(timer / 60f);
			seconds = (int)(timer % 60f);
			timing.text = minutes.ToString ("00") + ":" + seconds.ToString ("00");
		}
	}
}
