/*
 * Keeps one object alive across scene loads. Its static LoadLevel runs a coroutine on that object
 * that shows a panel while a scene loads asynchronously and hides it afterwards.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using System.Collections;

public class LoadLevelManager : MonoBehaviour 
{
	private static LoadLevelManager instance;
	public GameObject panel;
	public bool B=false;

	public static bool ShowRate = false;

	void Awake()
	{
		// When B is set in the inspector, every saved PlayerPrefs value is erased on each Awake.
		if (B) 
		{
			PlayerPrefs.DeleteAll ();
			PlayerPrefs.Save ();
		}
		instance = this;
		DontDestroyOnLoad (this);
		ProcessGameDataFromXML ();
	}
    public static void LoadLevel(string levelName)
    {
        // instance is set only in Awake, so this needs an Awake to have run first.
        instance.StartCoroutine(instance.LoadLevelRoutine(levelName));
    }

	IEnumerator LoadLevelRoutine(string levelName)
	{
		panel.SetActive (true);
		yield return SceneManager.LoadSceneAsync (levelName);
		panel.SetActive (false);
	}

	void ProcessGameDataFromXML ()
	{
		using System.IO.StreamReader sr = new System.IO.StreamReader (Application.dataPath + "/SweetHalloween/Resources/TMX/1.tmx");
		print (sr.ReadToEnd ());
	}
}
