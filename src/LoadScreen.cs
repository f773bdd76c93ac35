/*
 * Shows a loading screen while a scene loads asynchronously: the scene saved under "SELECTEDSCENE"
 * over a saved screenshot, or, when loadMenu is set, the "Menu" scene over a random backdrop.
 * Start runs as a coroutine, refreshing the progress bar each frame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LoadScreen : MonoBehaviour {

	public GameObject background;
	public GameObject backBackground;
	public Sprite[] backgrounds;
	public Sprite[] toMenuBackgrounds;
	public int sceneIndex;
	public Image levelProgressBar;
	public Texture2D tex;
	public bool loadMenu;
	IEnumerator Start () {

		if (!loadMenu) {
			tex = ES2.Load<Texture2D> ("screenshot");
		
			sceneIndex = PlayerPrefs.GetInt ("SELECTEDSCENE");
			// Selectable scenes start at index 3, so scene 3 uses backgrounds[0].
			backBackground.GetComponent<Image> ().sprite = backgrounds [sceneIndex - 3]; 
			if (tex != null) {
				background.GetComponent<Image> ().sprite = Sprite.Create (tex, new Rect (0, 0, Screen.width, Screen.height), new Vector2 (0, 0), 1f); 
			}

			AsyncOperation async = Application.LoadLevelAsync (sceneIndex);
			levelProgressBar.fillAmount = async.progress;
			async.allowSceneActivation = true;
			while (!async.isDone) {
				// Unity reports loading progress only up to 0.9 before activation, so dividing
				// maps 0.45 to half the bar and 0.9 to full.
				levelProgressBar.fillAmount = async.progress / 0.9f; 
				yield return null; 
			}
		} else {
			background.GetComponent<Image> ().sprite = toMenuBackgrounds [Random.Range (0, toMenuBackgrounds.Length)];
			AsyncOperation async = Application.LoadLevelAsync ("Menu");
			levelProgressBar.fillAmount = async.progress;
			async.allowSceneActivation = true;
			while (!async.isDone) {
				levelProgressBar.fillAmount = async.progress / 0.9f; 
				yield return null; 
			}


		}


	}


}
