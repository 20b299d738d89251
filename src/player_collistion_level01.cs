/*
 * Watches the player's trigger exits and collisions to detect level progress and failure, and
 * draws game-over, next-level and pause panels with IMGUI. OnTriggerExit counts exits from
 * "Ending" triggers and sets gameover when the player leaves a "Falling" trigger. OnCollisionEnter
 * sets gameover when the player hits a "Trafic" object. OnGUI chooses panels each pass from
 * gameover, nextlevel and pause. Resuming is split: the panel button sets resume, and Update
 * restores Time.timeScale.
 */
using UnityEngine;
using System.Collections;
public class player_collistion_level01  : MonoBehaviour 
{
	public GUISkin GUISkin;
	public GameObject start;
	public Texture2D texMenu;
	public Texture2D GameOverMenu;
	public Texture2D NextLevelMenu;
	public Texture2D pauseMenu;
	public Texture2D texRestart;
	public bool gameover = false;
	public bool nextlevel = false;
	/// <summary>
	/// Counts exits from Ending-tagged triggers: at 3 the start object is destroyed, and at 6 the
	/// next-level panel opens.
	/// </summary>
	public int counter= 0;
	bool pause;
	bool resume;


	
	void OnTriggerExit(Collider coll)
	{
		if(coll.gameObject.tag == "Ending")
		{
				counter++;
				// The third exit destroys start once, since counter only rises. The sixth exit
				// sets nextlevel, and later exits change nothing more.
				if(counter ==3)
				{
				Destroy(start);
				}
				if(counter == 6)
				{
					nextlevel = true;
				}
		}

		if(coll.gameObject.tag == "Falling")
		{
			gameover = true;
		}			
	}
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "Trafic")
		{
			// StartCoroutine returns at the first yield, so gameover below is set right away,
			// while timer only waits 9.3 seconds and ends.
			StartCoroutine(timer());
			gameover = true;
		}
	}
	// Use this for initialization
	void Start () 
	{
		// Time is reset on scene start because a timeScale of 0 set by the pause button would
		// otherwise carry over from the previous scene.
		Time.timeScale = 1;
	}
	
	IEnumerator timer()
	{
		yield return new WaitForSeconds(9.3f);
	}
	
	// Update is called once per frame
	void Update () 
	{

		// Update still runs while timeScale is 0, so this picks up the resume request on the next
		// frame.
		if(resume)
		{
			Time.timeScale =1;
			resume = false;
		}
		 // Escape goes to scene 1 with time restored, whatever panel is open.
		 if(Input.GetKeyDown (KeyCode.Escape))
		{
			Time.timeScale = 1;
			Application.LoadLevel(1);
		}

	}
	void OnGUI()
	{
		if (GUI.Button(new Rect(Screen.width *0.9f, Screen.height * 0.01f,
				                                 Screen.width * 0.12f, Screen.height * 0.12f),
				                                      string.Empty, GUISkin.customStyles[3] )) 
				{
			// Freezes scaled time; OnGUI keeps running, so the panel buttons stay usable.
			Time.timeScale = 0;
			pause =true;

				}
		
		if(gameover == true)
		{	
			// Clearing pause on every pass while gameover or nextlevel is set keeps the pause
			// panel from drawing alongside these panels.
			pause = false;
			GUI.DrawTexture(new Rect(Screen.width *0.3f, Screen.height * 0.15f,
					Screen.width * 0.5f, Screen.height * 0.6f),GameOverMenu);
			if (GUI.Button(new Rect(Screen.width *0.4f, Screen.height * 0.4f,
				                            Screen.width * 0.15f, Screen.height * 0.15f),
				                                      string.Empty, GUISkin.customStyles[0] )) 
			{
				Time.timeScale = 1;
				Application.LoadLevel(2);
			}
			
			if (GUI.Button(new Rect(Screen.width *0.55f, Screen.height * 0.4f,
				                            Screen.width * 0.15f, Screen.height * 0.15f),
				                                     string.Empty, GUISkin.customStyles[1] ))
			{	
				Time.timeScale =1;
				Application.LoadLevel(1);
			}
			
		}
		if(nextlevel == true)
		{	
			pause =false;
			GUI.DrawTexture(new Rect(Screen.width *0.3f, Screen.height * 0.15f,
					Screen.width * 0.5f, Screen.height * 0.6f),NextLevelMenu);
			if (GUI.Button(new Rect(Screen.width *0.38f, Screen.height * 0.4f,
				                            Screen.width * 0.136f, Screen.height * 0.15f),
				                                      string.Empty, GUISkin.customStyles[0] )) 
			{
				Time.timeScale = 1;
				Application.LoadLevel(2);
			}
			
			if (GUI.Button(new Rect(Screen.width *0.4825f, Screen.height * 0.4f,
				                            Screen.width * 0.136f, Screen.height * 0.15f),
				                                      string.Empty, GUISkin.customStyles[2] )) 
			{
				Time.timeScale = 1;
				Application.LoadLevel(3);
			}
			if (GUI.Button(new Rect(Screen.width *0.585f, Screen.height * 0.4f,
				                            Screen.width * 0.136f, Screen.height * 0.15f),
				                                      string.Empty, GUISkin.customStyles[1] ))
			{	
				Time.timeScale =1;
				Application.LoadLevel(1);
			}
		}
		if(pause)
		{
			GUI.DrawTexture(new Rect(Screen.width *0.3f, Screen.height * 0.15f,
					Screen.width * 0.5f, Screen.height * 0.6f),pauseMenu);
			if (GUI.Button(new Rect(Screen.width *0.38f, Screen.height * 0.4f,
				                            Screen.width * 0.136f, Screen.height * 0.15f),
				                                      string.Empty, GUISkin.customStyles[0] )) 
			{
				Time.timeScale = 1;
				Application.LoadLevel(2);
			}
			
			if (GUI.Button(new Rect(Screen.width *0.4825f, Screen.height * 0.4f,
				                            Screen.width * 0.136f, Screen.height * 0.15f),
				                                      string.Empty, GUISkin.customStyles[1] )) 
			{
				Time.timeScale = 1;
				Application.LoadLevel(1);
			}
			if (GUI.Button(new Rect(Screen.width *0.585f, Screen.height * 0.4f,
				                            Screen.width * 0.136f, Screen.height * 0.15f),
				                                      string.Empty, GUISkin.customStyles[4] ))
			{	
				// Hides the panel now; Update restores time through resume.
				pause = false;
				resume = true;
			}

		}

	}
}
