/*
 * On Start, opens the panel and pauses time if the tutorial isn't marked as shown; closing marks
 * it shown, saves, and resumes time.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour
{
	public GameObject TutorialPanel;
	private PlayerData Data;
	
	void Awake ()
	{
	}

	void Start () 
	{
		Data = PlayerData.instance;
		if(!Data.tutorialShow)
		{
			TutorialPanel.SetActive(true);
			Time.timeScale = 0;
		}
	}

	public void OnCloseButtonClick()
	{
		Data.SetTutorialShownAndSave(true);
		TutorialPanel.SetActive(false);
		Time.timeScale = 1.0f;
	}
}
