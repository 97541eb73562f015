/*
 * Handles player 1's kick button. A press plays the kick sound and disables the button for 1.2
 * seconds, but only while PlayerMovement.inAir is true. The kick force itself is applied
 * elsewhere.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Deals with sfx and timer of player1 Kick button to be pressed again
/// </summary>
public class B1Script : MonoBehaviour 
{
	public AudioSource kickSfx1; //sound played when kick button pressed
	public Button B1; //the actual button variable to be referenced from the component

	/// <summary>
	/// cooldown for the Kick button for player1
	/// </summary>
	/// <returns>The timer.</returns>
	public IEnumerator KickTimer1()
	{   
		// Disabling the Button component stops it reacting to clicks for the cooldown.
		B1.enabled = false; //disables the button for a cooldown
		yield return new WaitForSeconds (1.2F);
		if (B1.enabled == false) 
		{   
			// Skipped if the button was already re-enabled during the wait.
			B1.enabled = true; //when the cooldown is done for 1.2 seconds it enables the button again
		}
	}

	/// <summary>
	/// plays a sfx and calls the function above to disables the button
	/// </summary>
	public void Kicksfx()
	{ 
		// Grounded presses get no sound and no cooldown, since a kick needs a jump first.
		if (PlayerMovement.inAir) 
		{   
			kickSfx1.Play ();
			StartCoroutine (KickTimer1());
		}
	}

}
