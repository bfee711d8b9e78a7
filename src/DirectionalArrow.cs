/*
 * Turns this object to face the first active pick point, then, once that point deactivates, the
 * first active drop point.
 */
using UnityEngine;

public class DirectionalArrow : MonoBehaviour 
{
	public int index;
	public int gameIndex;
	public Transform[] dropPoint;
	public Transform[] pickPoint;
	Transform pickUp;
	Transform drop;
	bool canPickUp = false;
	bool isPickUp = true;
	
	void Start () 
	{
		index = 0;
		// Until this delayed search runs, canPickUp stays false, so Update does nothing.
		Invoke ("FindActivePickPoint", 0.2f);
	}
	
	void FindActivePickPoint ()
	{
		// Only the first active point in array order is chosen; if none is active, Update keeps
		// doing nothing.
		for (int i = 0; i < pickPoint.Length; i++) {
			if(pickPoint[i].gameObject.activeInHierarchy)
			{
				pickUp=pickPoint[i];
				print ("Pick: "+pickUp.gameObject.name);
				isPickUp=true;
				canPickUp=true;
				break;

			}
		}
	}

	void FindActiveDropPoint ()
	{
		for (int i = 0; i < dropPoint.Length; i++) {
			if(dropPoint[i].gameObject.activeInHierarchy)
			{
					drop=dropPoint[i];
					print ("Drop: "+drop.gameObject.name);
					// If no drop point is active, isPickUp stays true, so Update retries this
					// search every frame.
					isPickUp=false;
					break;
			}
		}
	}
	
	void Update () 
	{
		if (canPickUp) 
		{
			if (isPickUp) 
			{
				if(pickUp.gameObject.activeInHierarchy)
				{
					transform.LookAt (pickUp.position);
					isPickUp=true;
				}
				// Once the pickup deactivates, the arrow follows the first active drop point for good.
				if(!pickUp.gameObject.activeInHierarchy)
				{
					FindActiveDropPoint();
				}
			}
			else
			{
				if(drop.gameObject.activeInHierarchy)
				{
					transform.LookAt (drop.position);
				}
			}
		}
	}
}
