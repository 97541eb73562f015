/*
 * Player 1's jump button handler: a press plays the jump sound and disables A1 for 1.2 seconds. It
 * mirrors Jump2Sfx.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Deals with sfx and timer for player1 Jump button cooldown
/// </summary>
public class JumpSfx : MonoBehaviour 
{
	public AudioSource jumpSfx; //sound played when jump button pressed
	public Button A1; //the actual button variable to be referenced from the component

	/// <summary>
	/// cooldown for the jump button for player1
	/// </summary>
	/// <returns>The timer.</returns>
	public IEnumerator JumpTimer()
	{
		// The disabled button ignores clicks until the coroutine turns it back on.
		A1.enabled = false; //disables the button for a cooldown
		yield return new WaitForSeconds (1.2F);
		if (A1.enabled == false) 
		{   
			A1.enabled = true; //when the cooldown is done for 1.2 seconds it enables the button again
		}
	}

	/// <summary>
	/// plays a sfx and calls the function above to disables the button
	/// </summary>
	public void JumpSfxM()
	{ 
		// Runs on every press with no inAir check, so even a press that cannot jump starts the
		// cooldown.
		jumpSfx.Play ();
		StartCoroutine (JumpTimer());
	}

}
