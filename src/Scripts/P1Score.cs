/*
 * Each physics step, copies player 1's static score into a UI text. At 10 it shows WINNER and
 * freezes game time half a second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class P1Score : MonoBehaviour 
{
	public Text p1text; //text variable where the UI could it be acesess through the game



	/// <summary>
	/// Fixed update will constantly show player1 score and if its 10 shows WINNER and pauses the game
	/// </summary>
	void FixedUpdate()
	{  
		p1text.text = Foot1Script.ScoreP1.ToString ();
		// The check compares the text, so only exactly 10 triggers the win.
		if (p1text.text == "10") 
		{
			p1text.text = "WINNER";
			// This runs every physics step while the score is 10, starting a new coroutine each
			// time until timeScale reaches 0 and FixedUpdate stops.
			StartCoroutine (TimePause());  //starts the time pause so the game wont count any touches when the winner has appeared
		} 
	}



	/// <summary>
	/// waits for 0.5seconds then pauses the game
	/// </summary>
	/// <returns>The timer.</returns>
	IEnumerator TimePause() //when p1 player reaches 10 to make 0.5 second to pause the wnner screen then pauses the game
	{
		yield return new WaitForSeconds (0.5F);
		// A timeScale of 0 halts FixedUpdate and scaled waits; PlayAgainScript restores it to 1.
		Time.timeScale = 0.0f;

	}
}
