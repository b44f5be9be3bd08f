/*
 * Shows a message by activating textObject and writing the string into its child Text; a null or
 * empty string leaves the display unchanged.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class TextManager : MonoBehaviour {

	[SerializeField]private GameObject textObject;

	private Text textMessage;

	void Start()
	{
		textMessage = textObject.GetComponentInChildren<Text>();
	}

	public void ShowText(string text)
	{
		if(string.IsNullOrEmpty(text)) return;
		
		textObject.SetActive(true);
		textObject.GetComponentInChildren<Text>().text = text;
	}
}
