using UnityEngine;

public class EnterParking : MonoBehaviour 
{
	void Start ()
	{
	}
	
	void Update () 
	{
	}
	
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.name == "back")
		{
		}
		if (col.gameObject.name == "front")
		{
		}
	}

}
