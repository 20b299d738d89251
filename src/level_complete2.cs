/*
 * Checks that four trigger checkpoints are passed in order, counts completed passes, and draws the
 * pause and completion panels. OnTriggerEnter sets a flag for a checkpoint only when the flags
 * before it are set. The fourth checkpoint then adds one to counter and clears the flags through
 * allfalse. Update sets ifTriger once counter equals 2. OnGUI draws the completion panel from
 * ifTriger and the pause panel from ifpause, each with buttons that load scenes by build index.
 */
using UnityEngine;

public class level_complete2  : MonoBehaviour {

	
	public GUISkin GUISkin;
	public bool chk1 =false;
	public bool chk2 =false;
	public bool chk3 =false;
	public bool iscomplete =false;
	public bool ifpause =false;
	public bool ifTriger = false;
	/// <summary>
	/// Incremented once per full in-order pass; Update watches it for the value 2.
	/// </summary>
	public int counter = 0;
	
	public Texture2D NextLevel;
	public Texture2D PauseMenu;
	public AudioClip sound1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Example: after the second full pass counter is 2, and ifTriger is set and stays set.
		if(counter == 2)
		{
			ifTriger = true;
		}
	}
	
	void OnTriggerEnter(Collider col)
		{
		
			// The first checkpoint resets chk2 and chk3, so re-entering it mid-run makes the
			// player redo the later checkpoints.
			if(col.gameObject.name == "Check_point1")
			{
				print ("ok1");
				chk1 = true;
				chk2 = false;
				chk3 = false;
			}
			if(col.gameObject.name == "Check_point2"&& chk1)
			{
				print ("ok2");
				chk2 = true;
			}
			if(col.gameObject.name =="Check_point3" && chk1 && chk2)
			{
				print ("ok3");
				chk3 =true;
			}
			// Completion needs all three earlier flags; reaching the fourth checkpoint early
			// changes nothing.
			if(col.gameObject.name == "Check_point4" && chk1 && chk2 && chk3)
			{
				print ("ok4");
				iscomplete = true;
				counter++;
				allfalse();
			}
	}
	
	void allfalse()
	{
		chk1 = false;
		chk2 = false;
		chk3 = false;
	}

	
	void OnGUI()
	{
		if (GUI.Button(new Rect(Screen.width *0.90f, Screen.height * 0.010f,
				                                 Screen.width * 0.12f, Screen.height * 0.12f),
				                                      string.Empty, GUISkin.customStyles[4] )) 
				{
			ifpause = true;
			// Stopping time freezes movement, while the GUI still takes clicks to leave the pause
			// state.
			Time.timeScale = 0;
			audio.PlayOneShot(sound1);

				}
		
		
		if(ifTriger)
		{
			GUI.DrawTexture(new Rect(Screen.width *0.15f, Screen.height * 0.1f, Screen.width * 0.7f, Screen.height*0.8f), NextLevel);
			if (GUI.Button(new Rect(Screen.width *0.6f, Screen.height * 0.26f,
													      Screen.width * 0.24f, Screen.height * 0.2f),
				                                      string.Empty, GUISkin.customStyles[5] )) 
				{
				// Restoring time first matters because the timeScale value persists into the scene
				// that is loaded.
				Time.timeScale =1;
				Application.LoadLevel (2);
				audio.PlayOneShot(sound1);
				}
			
		  	if (GUI.Button(new Rect(Screen.width *0.6f, Screen.height * 0.41f,
				                            Screen.width * 0.24f, Screen.height * 0.2f),
				                                      	string.Empty, GUISkin.customStyles[2] )) 
				{
				Time.timeScale =1;
				Application.LoadLevel (3);
				audio.PlayOneShot(sound1);
				}
		  	if (GUI.Button(new Rect(Screen.width *0.6f, Screen.height * 0.56f,
				                            Screen.width * 0.24f, Screen.height * 0.2f),
				                                      		string.Empty, GUISkin.customStyles[3] ))
				{
				Time.timeScale =1;
				Application.LoadLevel (0);
				audio.PlayOneShot(sound1);
				}
		}
		 if(ifpause)
		 {
			GUI.DrawTexture(new Rect(Screen.width *0.15f, Screen.height * 0.1f, Screen.width * 0.7f, Screen.height*0.8f), PauseMenu);
			if (GUI.Button(new Rect(Screen.width *0.6f, Screen.height * 0.26f,
													      Screen.width * 0.24f, Screen.height * 0.2f),
				                                      string.Empty, GUISkin.customStyles[1] )) 
				{
				Time.timeScale =1;
				// Closes the pause panel and restarts time in the current scene.
				ifpause = false;
				audio.PlayOneShot(sound1);
				}
			
		  	if (GUI.Button(new Rect(Screen.width *0.6f, Screen.height * 0.41f,
				                            Screen.width * 0.24f, Screen.height * 0.2f),
				                                      	string.Empty, GUISkin.customStyles[2] )) 
				{
				Time.timeScale =1;
				Application.LoadLevel (3);
				audio.PlayOneShot(sound1);
				}
		  	if (GUI.Button(new Rect(Screen.width *0.6f, Screen.height * 0.56f,
				                            Screen.width * 0.24f, Screen.height * 0.2f),
				                                      		string.Empty, GUISkin.customStyles[3] ))
				{
				Time.timeScale =1;
				Application.LoadLevel (0);
				audio.PlayOneShot(sound1);
					
				}
		 }
		// Escape quits the application at any time.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}

	}
}
