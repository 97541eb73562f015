/*
 * Player 2's jump button handler: each press plays the jump sound and disables the A2 button for
 * 1.2 seconds. The jump itself is applied elsewhere, for example by PlayerMovementTwo.TouchUp.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Deals with sfx and timer for player2 Jump button to be pressed again
/// </summary>
public class Jump2Sfx : MonoBehaviour
{
	public AudioSource jumpSfx2; //sound played when jump button pressed
	public Button A2; //the actual button variable to be referenced from the component

	/// <summary>
	/// cooldown for the jump button for player2
	/// </summary>
	/// <returns>The timer.</returns>
	public IEnumerator JumpTimer2()
	{
		// Turning off the Button component blocks repeated jump presses during the cooldown.
		A2.enabled = false; //disables the button for a cooldown
		yield return new WaitForSeconds (1.2F);
		if (A2.enabled == false) 
		{   
			A2.enabled = true; //when the cooldown is done for 1.2 seconds it enables the button again
		}
	}

	/// <summary>
	/// plays a sfx and calls the function above to disables the button
	/// </summary>
	public void JumpSfxM2()
	{
			// Unlike the kick handlers, this has no airborne check, so every press starts a
			// cooldown.
			jumpSfx2.Play ();
			StartCoroutine (JumpTimer2());
	}

}
