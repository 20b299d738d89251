using UnityEngine;

public class level_complete3 : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Only logs when an object named Cube leaves this trigger.
	/// </summary>
	void OnTriggerExit(Collider col)
	{
		if(col.gameObject.name == "Cube")
		{
			print ("ok");
		}
		
	}

}
