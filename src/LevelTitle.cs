/*
 * On start, shows the current pack's level in the TextMesh, counting from one.
 */
using UnityEngine;

public class LevelTitle : MonoBehaviour
{
	void Start ()
	{
		TextMesh text = GetComponent<TextMesh>();
		// Adds one to the level index, so index 0 reads "Level 1".
		text.text =  string.Format( "Level {0}",  App.currentPack.currentLevel + 1);
		useGUILayout = false;
	}
	
	void Update ()
	{
	}
}
