/*
 * Clears every saved PlayerPrefs key and value when DeleteAllPlayerPerfs is called.
 */
using UnityEngine;

public class EditorDoing : MonoBehaviour
{
	public void DeleteAllPlayerPerfs()
	{
		PlayerPrefs.DeleteAll ();
	}

}
