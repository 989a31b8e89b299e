/*
 * Takes the string already in the Text component, clears the component, and passes that string
 * along with typeDuration to AutoTypingText.TypeText.
 */
using UnityEngine;
using UnityEngine.UI;

public class typingtext : MonoBehaviour {

	public string text = "Jane Doe";
	public float typeDuration = 2;

	// Use this for initialization
	void Start () {

		text = GetComponent<Text>().text;
		GetComponent<Text> ().text = string.Empty;
		AutoTypingText.TypeText (GetComponent < Text > (), text , typeDuration);

	}
}
