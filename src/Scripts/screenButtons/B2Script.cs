/*
 * Player 2's kick button handler. When PlayerMovementTwo.inAir2 is set, a press plays the kick
 * sound and locks the button for 1.2 seconds. Presses made on the ground do nothing here.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Deals with sfx and timer of player2 Kick button to be pressed again
/// </summary>
public class B2Script : MonoBehaviour 
{
	public AudioSource kickSfx2; //sound played when kick button pressed
	public Button B2; //the actual button variable to be referenced from the component

	/// <summary>
	/// cooldown for the Kick button for player2
	/// </summary>
	/// <returns>The timer.</returns>
	public IEnumerator KickTimer2()
	{ 
		// With the component off, further presses are ignored until the cooldown ends.
		B2.enabled = false; //disables the button for a cooldown
		yield return new WaitForSeconds (1.2F);
		if (B2.enabled == false) 
		{   
			B2.enabled = true; //when the cooldown is done for 1.2 seconds it enables the button again
		}
	}

	/// <summary>
	/// plays a sfx and calls the function above to disables the button
	/// </summary>
	public void Kicksfx2()
	{ 
		// Reads the static flag shared by all PlayerMovementTwo instances.
		if (PlayerMovementTwo.inAir2) 
		{ 
			print ("p2kick");
			kickSfx2.Play ();
			StartCoroutine (KickTimer2());
		}
	}

}
