/*
 * Runs the main menu: it resets the time scale and the music preference, starts and preloads an
 * ad, and lets Escape toggle an exit panel while hiding the menu buttons. The public methods are
 * button callbacks for play, store and social pages, and the exit prompt.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using StartApp;
public class StartScene : MonoBehaviour {
private int count;
	private GameObject sound;
	private GameObject EXIT;
	public bool isQuit;
	private GameObject butn;
	// Use this for initialization
	void Start () {

		sound = GameObject.Find("AudioHandler");
		isQuit = false;
		// The tag search finds only active objects, so EXIT must start active; it is hidden right
		// after.
		EXIT = GameObject.FindGameObjectWithTag("EXIT");
		butn = GameObject.FindGameObjectWithTag("buttons");
		EXIT.gameObject.SetActive (false);
		Time.timeScale = 1;

		// A missing key or any value other than "False" is stored as "True".
		if (PlayerPrefs.GetString ("MusicOn") == "False") {
			PlayerPrefs.SetString ("MusicOn", "False");
			PlayerPrefs.Save ();

		} else {
			PlayerPrefs.SetString ("MusicOn", "True");
			PlayerPrefs.Save ();

		}

		StartAppWrapper.init ();
		StartAppWrapper.loadAd();

	}
	
	// Update is called once per frame
	void Update () {
	if (Input.GetKeyDown (KeyCode.Escape)) {
			isQuit = !isQuit;
			if(isQuit )
			{StartAppWrapper.showAd();
				// Preloads the next ad after each one is shown.
				StartAppWrapper.loadAd();
			}
			butn.gameObject.SetActive (!isQuit);
		}
		
		if (isQuit) {
			EXIT.SetActive(true);
		} 
		if (!isQuit) {
			EXIT.gameObject.SetActive(false);
		}
	
	}
	public void Play()
	{
		// Loads the next scene in build order.
		Application.LoadLevel (Application.loadedLevel + 1);
	}
	public void Rate()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.parking.game");
	}
	public void More()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	public void Facebook()
	{
		Application.OpenURL("https://www.facebook.com/example.studio");
	}
	public void Twitter()
	{
		Application.OpenURL("https://twitter.com/example_studio");
	}
	public void yes()
	{
		Application.Quit();
	}
	public void no()
	{
		// Leaves the exit panel, which the next Update hides.
		isQuit = !isQuit;

		butn.gameObject.SetActive (true);
	}
}
