/*
 * Mirror of Foot1Script for player 2: a trigger hit on a Head-tagged collider plays the slap,
 * increments the static ScoreP2 and turns head1 off for 0.6 seconds. P2Score and PlayAgainScript
 * read the total.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Adds point to the player2 whenever the player2 foot hits the other player's head
/// </summary>
public class Foot2Script : MonoBehaviour 
{
	public AudioSource Slap;//Audio source that deals with sfx
	/// <summary>
	/// Static, so it persists across scene reloads until PlayAgainScript zeroes it.
	/// </summary>
	public static int ScoreP2; //static to bring the reference to other class
	public BoxCollider2D head1;   //public variable of the boxcollider2d from the component

	/// <summary>
	/// Set up timer for time in seconds
	/// </summary>
	/// <returns>The timer.</returns>
	IEnumerator stopCollForAsec()
	{   
		head1.enabled = false; //turns off the collider
		yield return new WaitForSeconds (0.6F); //waits 0.6 seconds
		// If head1 was already re-enabled elsewhere during the wait, this leaves it alone.
		if (head1.enabled == false)
		{
			head1.enabled = true; //turns on the collider when it reaches to 0.6 seconds
		}
	}

	/// <summary>
	/// Add score if the other player (the other player has the respective foot when player2 has play1 head)
	/// </summary>
	/// <param name="coll">Coll.</param>
	void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "Head")
		{   
			Slap.Play();
			StartCoroutine (stopCollForAsec ());//time function from above
			// Counts past 10 as well; only the score scripts stop at exactly 10.
			ScoreP2=ScoreP2 + 1;//add score	
			print ("hiitt");
		}	
	}

}
