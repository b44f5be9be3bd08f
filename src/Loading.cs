/*
 * Starts loading the scene named in PlayerData.loadSceneName asynchronously on Start and shows
 * that load's progress on a slider every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Loading : MonoBehaviour 
{
	public Slider loadingSlider;
	private AsyncOperation loadOperation;

	private void Start()
	{
		Debug.Log (PlayerData.instance.loadSceneName);
		loadOperation = SceneManager.LoadSceneAsync (PlayerData.instance.loadSceneName);
	}

	private void Update()
	{
		loadingSlider.value = loadOperation.progress;
	}
}
