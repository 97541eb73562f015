/*
 * On start, shows a Unity ad if one is ready, otherwise waits one second, tries once more and logs
 * an error if none is ready. ChangeToScene loads a scene by build index, for use from UI button
 * events.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;


public class UnityAdsButton : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () 
	{
		StartCoroutine(ShowAds());
	}

	IEnumerator ShowAds()
	{
		if(Advertisement.IsReady())
		{
			Advertisement.Show();
		}
		else
		{
			// The one-second wait is the only retry; after it the coroutine ends either way.
			yield return new WaitForSeconds(1f);
			if(Advertisement.IsReady())
			{
				Advertisement.Show();
			}
			else
			{
				Debug.LogError("Something wrong");
			}
		}
	}

	/// <summary>
	/// Method to Change scenes
	/// </summary>
	/// <param name="sceneToChangeTo"></param>
	public void ChangeToScene (int sceneToChangeTo)
	{
		// The index refers to the scene order in the build settings.
		Application.LoadLevel(sceneToChangeTo);
	}
}
