/*
 * The start screen's buttons, found by GameObject name, are wired to loading the menu, quitting
 * and opening external pages. Escape also quits.
 */
using UnityEngine;
using UnityEngine.UI;
using AdmobUnity;
using UnityEngine.Events;

public class StartGUI : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		UnityEvent eventHandler;

		// Find returns null when no active object has this name, so each button must be present
		// when Start runs.
		eventHandler = GameObject.Find("PlayButton").GetComponent<Button>().onClick;
		eventHandler.AddListener (() => {
			Application.LoadLevel("Main");	
		});

		eventHandler = GameObject.Find("ExitButton").GetComponent<Button>().onClick;
		eventHandler.AddListener (() => {
			Application.Quit();	
		});

		eventHandler = GameObject.Find("MarketButton").GetComponent<Button>().onClick;
		eventHandler.AddListener (() => {
			// The market: scheme is handled by the Android store app.
			Application.OpenURL("market://search?q=pub:Example Games");	
		});

		eventHandler = GameObject.Find("VKButton").GetComponent<Button>().onClick;
		eventHandler.AddListener (() => {
			Application.OpenURL("https://vk.com/examplegames");	
		});
		
		eventHandler = GameObject.Find("TwitterButton").GetComponent<Button>().onClick;
		eventHandler.AddListener (() => {
			Application.OpenURL("https://twitter.com/ExampleGames");	
		});
		
	}

	/// <summary>
	/// Escape is also what the Android back key sends.
	/// </summary>
	void Update() {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.Quit();
		}
	}
	
	
}
