/*
 * Same as P1Score but for player 2: the text shows ScoreP2, and at exactly 10 it becomes WINNER
 * before time is frozen after 0.5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Constantly checks the score of player2
/// </summary>
public class P2Score : MonoBehaviour 
{
	public Text p2text;//text variable to be read from the UI

	/// <summary>
	/// Constantly checks the score of player2
	/// </summary>
	void FixedUpdate()
	{   
		p2text.text = Foot2Script.ScoreP2.ToString ();
		// String comparison, so the win fires only when the score is exactly 10.
		if (p2text.text == "10") 
		{   
			p2text.text = "WINNER";
			// Repeats every physics step until the freeze stops FixedUpdate.
			StartCoroutine (TimePause());  //starts the time pause so the game wont count any touches when the winner has appeared
		} 
	}
	/// <summary>
	/// waits for 0.5seconds then pauses the game
	/// </summary>
	/// <returns>The timer.</returns>
	IEnumerator TimePause() //when p2 player reaches 10 to make 0.5 second to pause the wnner screen then pauses the game
	{
		yield return new WaitForSeconds (0.5F);
		// Stops physics updates for all scripts, not just this one, until PlayAgainScript sets it
		// back.
		Time.timeScale = 0.0f;

	}



}
