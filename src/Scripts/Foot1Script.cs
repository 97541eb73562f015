/*
 * Scores a point for player 1 when this object's trigger touches a collider tagged Head. Each hit
 * plays the slap sound, adds to the static ScoreP1 and turns off the assigned head2 collider for
 * 0.6 seconds. P1Score and PlayAgainScript read ScoreP1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Adds point to the player1 whenever the player1 foot hits the other player's head
/// </summary>
public class Foot1Script : MonoBehaviour 
{
	public AudioSource Slap;             //Slap Sound effect
	/// <summary>
	/// Static, so other scripts read it without a reference. It also keeps its value across scene
	/// loads, which is why PlayAgainScript sets it back to 0.
	/// </summary>
	public static int ScoreP1;            //Score player1
	public BoxCollider2D head2;   //Public Boxcolider2d variable where we use it to turn on and off the collider of the other player
	/// <summary>
	/// Turns the other player's head collider off for 0.6 seconds
	/// </summary>
	/// <returns>The timer.</returns>

	IEnumerator stopCollForAsec()
	{   
		head2.enabled = false; 
		yield return new WaitForSeconds (0.6F);
		// Re-enables only if still off; if something turned it back on during the wait, nothing
		// changes.
		if (head2.enabled == false)
		{
			head2.enabled = true;
		}
	}

	/// <summary>
	/// When the object collides with an object this function is called
	/// </summary>
	/// <param name="coll">Colider.</param>
	void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "Head")
		{
			Slap.Play();
			StartCoroutine (stopCollForAsec ()); //timer function when the collider is true the cooldown set to 0.6 seconds to take effect
			print ("Hit! P2 in the head!");
			// No upper limit here; the score scripts treat exactly 10 as the win.
			ScoreP1=ScoreP1 + 1;
		}	



	}

}
