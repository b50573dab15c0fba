/*
 * Loads a scene by build index in a coroutine, filling the progress image each frame with the
 * load's progress until the load is done.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class HTWLoading : MonoBehaviour {

	public Image progressImg;
	private float progress;
	public int Level;
	void Start () {
	
	}
	public void showAnimFinished()
	{
		loadLevel (Level);
	}
	public void loadLevel(int level)
	{
		StartCoroutine(LoadLevelAsync(level));
	}

	IEnumerator LoadLevelAsync(int level)
	{
		AsyncOperation async = Application.LoadLevelAsync(level);

		while(!async.isDone)
		{
			progress=async.progress;
			progressImg.fillAmount=progress;
			yield return null;
		}
	}
}
