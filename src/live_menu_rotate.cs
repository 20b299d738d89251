using UnityEngine;

public class live_menu_rotate : MonoBehaviour {
	
	public GameObject obj;
	public GUISkin gui;
	public AudioClip sound1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns 20 degrees per second around Y, scaled by deltaTime, so one full turn takes 18
		// seconds.
		obj.transform.Rotate(new Vector3(0,20,0)* Time.deltaTime);

		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}

		/// <summary>
		/// Starts the large Android activity indicator. OnApplicationPause stops it when the player
		/// comes back from the store page.
		/// </summary>
		void Load()
		{
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				Handheld.StartActivityIndicator();
		}

	void OnApplicationPause (bool paused)
	{
		if (!paused)
			Handheld.StopActivityIndicator();
	}
	
	
	void OnGUI ()
	{
		if (GUI.Button(new Rect(Screen.width *0.8f, Screen.height * 0.7f,
				                                       Screen.width * 0.2f, Screen.height * 0.18f),
				                                             string.Empty, gui.customStyles[0] ))	
		{
				Load();

				// Loads scene index 1 from the build settings.
				Application.LoadLevel (1);

				audio.PlayOneShot(sound1);

		}	
		
		
		if (GUI.Button(new Rect(Screen.width *0.8f, Screen.height * 0.83f,
				                                       Screen.width * 0.2f, Screen.height * 0.18f),
				                                             string.Empty, gui.customStyles[6] ))	
		{
				Load();
				Application.OpenURL ("https://play.google.com/store/apps/dev?id=0000000000000000000");
				audio.PlayOneShot(sound1);
				}
	}
}
