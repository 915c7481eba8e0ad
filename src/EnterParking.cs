/*
 * Sets Parking.mee's backhit or fronthit when a collider named back or front enters this trigger.
 */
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
			Parking.mee.backhit = true;
		}
		if (col.gameObject.name == "front")
		{
			Parking.mee.fronthit = true;
		}
	}

}
