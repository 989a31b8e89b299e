using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Types a string into a Text frame by frame over a duration, ending on the whole string, then
/// removes itself.
/// </summary>
public class AutoTypingText : MonoBehaviour
{
	Text target;
	string fullText;
	float duration;
	float elapsed;


	public static void TypeText( Text text, string value, float duration )
	{
		AutoTypingText typing = text.gameObject.AddComponent<AutoTypingText>();
		typing.target = text;
		typing.fullText = value;
		typing.duration = duration;
	}


	void Update()
	{
		elapsed += Time.deltaTime;

		if( elapsed < duration )
			target.text = fullText.Substring( 0, (int)( fullText.Length * elapsed / duration ) );
		else
		{
			target.text = fullText;
			Destroy( this );
		}
	}
}
