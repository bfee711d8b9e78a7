/*
 * Counts collisions with Traffic-tagged objects and logs a game-over message once the count
 * reaches trafficCount.
 */
using UnityEngine;

public class AI_Hit : MonoBehaviour 
{

	private int hit;
	private int trafficCount = 3;
	private bool isHit = true;
	void Start () 
	{
	
	}
	

	void Update () 
	{
	
	}
	void OnCollisionEnter(Collision col)
	{
		if (isHit) 
		{
			if (col.gameObject.tag == "Traffic") 
			{
				hit++;
				print ("Car Hit " + hit);
				// This blocks further counting until OnCollisionExit sees a Traffic contact end,
				// so one sustained contact counts only once.
				isHit = false;
				if(hit>=trafficCount)
				{
					Debug.Log("Gameover");
				}
				
			}
		}
	}

	void OnCollisionExit(Collision col)
	{
		if (!isHit) 
		{
			if (col.gameObject.tag == "Traffic") 
			{
				isHit = true;
			}
		}
	}

}
