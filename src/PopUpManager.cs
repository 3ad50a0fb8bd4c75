/*
 * Shows one shared popup canvas in one of four modes: a plain OK message, a $600 cash respawn, a
 * video respawn or a quit confirmation. Each display method hides the other modes' buttons, shows
 * its own, and then activates the canvas. Each button handler hides the canvas and then acts. It
 * respawns the player through MainGameUIManager on the object named "ScriptManager", shows a
 * rewarded video through "AdsInappManager", starts LoseGame or quits. Awake keeps a single
 * instance alive across scene loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopUpManager : MonoBehaviour {

	/// <summary>
	/// Set by the first Awake and cleared only when that same instance is destroyed.
	/// </summary>
	static PopUpManager instance = null;

	// The OK Button
	public Image okButton;
	// The popup Canvas
	public GameObject popUpCanvas;
	// The popup heading text
	public Text popUpHeadingText;
	// The popup message text
	public Text popUpMessageText;
	// The yes and no buttons for cash respawn
	public Image spawnYesButton;
	public Image spawnNoButton;
	// The yes and no buttons for video respawn 
	public Image watchVideoYesButton;
	public Image watchVideoNoButton;
	// The yes and no buttons for quit application pop up
	public Image appQuitYesButton;
	public Image appQuitNoButton;


	// Awake Callback
	void Awake () {
		// A copy arriving with a later scene removes itself at once, so only the first manager
		// survives.
		if(instance)
		DestroyImmediate(gameObject);
		else
		{
			DontDestroyOnLoad(gameObject);
			instance = this;
		}
	}

	// Start Callback
	void Start ()
	{
		// Marks the canvas and text objects too, so the popup survives scene loads along with the
		// manager.
		DontDestroyOnLoad(gameObject);
		DontDestroyOnLoad(popUpCanvas);
		DontDestroyOnLoad(popUpHeadingText);
		DontDestroyOnLoad(popUpMessageText);
	}

	// Destroy Callback
	void OnDestroy()
	{
		// A destroyed duplicate never became the instance, so this check stops it from clearing
		// the live one.
		if(instance == this)
		instance = null;
	}

	/// <summary>
	/// Sets no text, so the heading and message shown are whatever was last assigned to them.
	/// </summary>
	public void DisplayPopUp ()
	{
		appQuitNoButton.gameObject.SetActive (false);
		appQuitYesButton.gameObject.SetActive (false);
		watchVideoNoButton.gameObject.SetActive (false);
		watchVideoYesButton.gameObject.SetActive (false);
		spawnYesButton.gameObject.SetActive (false);
		spawnNoButton.gameObject.SetActive (false);
		okButton.gameObject.SetActive (true);
		popUpCanvas.gameObject.SetActive (true);
	}

	public void OKPressed ()
	{
		popUpCanvas.gameObject.SetActive (false);
	}

	//method for quit alert 
	public void displayApplicationQuitPopup ()
	{
		watchVideoNoButton.gameObject.SetActive (false);
		watchVideoYesButton.gameObject.SetActive (false);
		okButton.gameObject.SetActive (false);
		spawnYesButton.gameObject.SetActive (false);
		spawnNoButton.gameObject.SetActive (false);
		appQuitNoButton.gameObject.SetActive (true);
		appQuitYesButton.gameObject.SetActive (true);

		popUpHeadingText.text = "Alert";
		popUpMessageText.text = "Are you sure you want to quit this game?";

		popUpCanvas.gameObject.SetActive (true);
	}

		public void quitGame ()
		{
				Application.Quit ();
		}

	public void DisplaySpawnPopup (){


		appQuitNoButton.gameObject.SetActive (false);
		appQuitYesButton.gameObject.SetActive (false);
		okButton.gameObject.SetActive (false);
		watchVideoNoButton.gameObject.SetActive (false);
		watchVideoYesButton.gameObject.SetActive (false);
		spawnYesButton.gameObject.SetActive (true);
		spawnNoButton.gameObject.SetActive (true);

		popUpHeadingText.text = "Alert";
		popUpMessageText.text = "Do you want to spend $600 to respawn?";

		popUpCanvas.gameObject.SetActive (true);

	}


	public void SpawnYesButtonPressed ()
	{
		 
		GameObject ScriptManager = GameObject.Find ("ScriptManager");

		// The 600 matches the amount quoted in DisplaySpawnPopup. For example, 1000 becomes 400,
		// and the cash label is then rewritten from that new total.
		ScriptManager.GetComponent <MainGameUIManager> ().playerCash -= 600;
		ScriptManager.GetComponent <MainGameUIManager> ().cashText.text = "" + ScriptManager.GetComponent <MainGameUIManager> ().playerCash;
		ScriptManager.GetComponent <MainGameUIManager> ().player.GetComponent <Opsive.ThirdPersonController.CharacterRespawner> ().Spawn ();
	
		popUpCanvas.gameObject.SetActive (false);
	}

	
	public void SpawnNoButtonPressed(){
			
		// The coroutine runs on this persistent manager, so it keeps going after the canvas is
		// hidden.
		StartCoroutine(GameObject.Find("ScriptManager").GetComponent<MainGameLogic>().LoseGame());
		popUpCanvas.gameObject.SetActive(false);
	}

	public void DisplayVideoSpawnPopup ()
	{
		appQuitNoButton.gameObject.SetActive (false);
		appQuitYesButton.gameObject.SetActive (false);
		okButton.gameObject.SetActive (false);
		spawnYesButton.gameObject.SetActive (false);
		spawnNoButton.gameObject.SetActive (false);
		watchVideoNoButton.gameObject.SetActive (true);
		watchVideoYesButton.gameObject.SetActive (true);

		popUpHeadingText.text = "Watch Video!";
		popUpMessageText.text = "Do you want to watch a video to respawn?";

		popUpCanvas.gameObject.SetActive (true);
	}


	public void watchVideoYesPressed (){
		popUpCanvas.gameObject.SetActive (false); 
		GameObject ScriptManager = GameObject.Find ("ScriptManager");

		// The player respawns only once the video has been watched
		GameObject AdsManager = GameObject.Find("AdsInappManager");
		// Spawn is passed as a delegate and is not called here, so the ads manager decides when
		// the respawn runs.
		AdsManager.GetComponent<AdsInappManager>().showRewardedVideo(ScriptManager.GetComponent <MainGameUIManager> ().player.GetComponent <Opsive.ThirdPersonController.CharacterRespawner> ().Spawn);
	}

	public void WatchVideoNoPressed (){
		StartCoroutine(GameObject.Find("ScriptManager").GetComponent<MainGameLogic>().LoseGame());
		popUpCanvas.gameObject.SetActive(false);
	}
}
