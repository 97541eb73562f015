/*
 * Each physics step checks whether either static score equals 10 and, if so, shows the play-again
 * text with its Yes and No buttons. Yes reloads scene 1 and No loads scene 0. Both restore
 * timeScale and zero both scores, because neither is reset by a scene load.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayAgainScript : MonoBehaviour
{
	public Text playAgainText;
	public Image NoIm;
	public Image YesIm;
	public Button NoBut;
	public Button YesBut;
	public Text Notext;
	public Text Yestext;



	/// <summary>
	/// Show are player playagain scene when one of the players reaches 10
	/// </summary>
	public void ShowPlayAgain()
	{
		// Runs before the 0.5 second freeze in P1Score and P2Score, so the prompt appears while
		// FixedUpdate is still being called.
		if (Foot1Script.ScoreP1 == 10 || Foot2Script.ScoreP2 == 10)
		{   
			playAgainText.enabled = true;
			YesButton ();
			NoButton ();
		} 

	}

	public void PlayAgainYes ()
	{   
		// Resetting time and scores here is needed because the static fields and timeScale carry
		// over into the reloaded scene.
		Application.LoadLevel (1); //reloads the game scene to start a new game
		Time.timeScale = 1.0f;// reverse the time pause
		Foot1Script.ScoreP1 = 0;//resets the player1 score
		Foot2Script.ScoreP2 = 0;//resets the player2 score
	}

	public void PlayAgainNo ()
	{
		
		// Menu scene is build index 0, matching MenuScript loading index 1 for play.
		Application.LoadLevel(0); //load in menu scene to go to the menu to exit the game with the exit button
		Time.timeScale = 1.0f;// reverse the time pause
		Foot1Script.ScoreP1 = 0;//resets the player1 score
		Foot2Script.ScoreP2 = 0;//resets the player2 score
	}

	/// <summary>
	/// Shows the yes button
	/// </summary>
	public void YesButton()
	{
		// Image, Button and Text are enabled separately, so all three must be switched for the
		// button to appear and respond.
		YesIm.enabled = true; 
		YesBut.enabled = true;	
		Yestext.enabled = true;
	}

	/// <summary>
	/// Shows the no button
	/// </summary>
	public void NoButton()
	{
		NoIm.enabled = true;
		NoBut.enabled = true;
		Notext.enabled = true;
	}
	public void FixedUpdate ()
	{
		// Called every physics step, so the prompt is re-shown on each step while a score is 10.
		ShowPlayAgain ();
	}


}
