/*
 * Switches the main menu between its button view and the how-to-play view, and handles loading the
 * play scene or quitting. GoToHowMode and ReturnBut are exact opposites, so changes to one must be
 * mirrored in the other.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Game UI Class
/// </summary>
public class MenuScript : MonoBehaviour 
{
	public GameObject playBut, howBut, returnButGO;
	public Image returnIm;
	public Text returnText;
	public Button returnBut;
	public Text howTutText;

	/// <summary>
	/// Shows the how-to-play text and the return button
	/// </summary>
	public void GoToHowMode()
	{
		// Play and how buttons are hidden by deactivating their GameObjects, while the return
		// controls and tutorial text only have components enabled or disabled.
		playBut.gameObject.SetActive(false);
		howBut.gameObject.SetActive (false);
		howTutText.enabled =true;
		returnIm.enabled = true;
		returnBut.enabled = true;	
		returnText.enabled = true;
	}
	/// <summary>
	/// Loads play scene
	/// </summary>
	public void GoToPlayMode()
	{
		// Build index 1; PlayAgainScript reloads the same index for a rematch.
		Application.LoadLevel (1);
	}
	/// <summary>
	/// Closes the game
	/// </summary>
	public void ExitGame()
	{
		// Quit has no effect when running inside the editor.
		Application.Quit();
	}


	/// <summary>
	/// Return button function
	/// </summary>
	public void ReturnBut()
	{
		returnIm.enabled = false;
		returnBut.enabled = false;	
		returnText.enabled = false;
		playBut.gameObject.SetActive(true);
		howBut.gameObject.SetActive (true);
		howTutText.enabled=false;
	}
}
