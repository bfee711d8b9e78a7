using UnityEngine;
using UnityEngine.SceneManagement;

public class menuController : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Build index 1 must be the gameplay scene in the build settings.
	/// </summary>
	public void PlayBtn()
	{
		SceneManager.LoadScene (1);
	}

}
