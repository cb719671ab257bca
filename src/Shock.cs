/*
 * When the screen is pressed, the selected tool's image and sound play. OnGUI skins a large repeat
 * button with img/<ActiveTool>, and pressing it sets start. Update then steps a timed animation
 * through numbered textures while the clip plays. ResetState clears start so another press replays
 * the effect.
 */
using AdmobUnity;
using UnityEngine;
public class Shock : MonoBehaviour {

	/// <summary>
	/// Seconds between animation steps.
	/// </summary>
	public float animationSpeed = 0.33f;
	/// <summary>
	/// Step 0 is idle, steps 1–3 show numbered frames, steps 4–7 show the base image, and step 8
	/// resets.
	/// </summary>
	private int animationStep = 0;
	private float timer;
	
	public GUISkin skin;
	
	private bool start = false;
	

	void OnGUI() {
		
		float size = (Screen.height - 54f - 10f) * 9f / 16f;
		
		GUI.skin = skin;

		Texture2D img = Resources.Load<Texture2D>("img/" + GameController.ActiveTool);
		AudioClip sound = Resources.Load<AudioClip>("sounds/" + GameController.ActiveTool);

		AudioSource audio = camera.GetComponent<AudioSource>();
		audio.clip = sound;

		// Only while idle, so animation frames set by PlayGun aren't overwritten each pass.
		if (start == false) {
			skin.button.active.background = skin.button.hover.background = skin.button.normal.background = img;
		}


		// RepeatButton reports true while held; a press only starts a run when none is in
		// progress.
		if (GUI.RepeatButton(new Rect((Screen.width - size)/2  ,64, size, Screen.height - 35 - 120), string.Empty)) {
			if (start == false) {
			   start = true;
			}
		}

		if (GUI.Button(new Rect(Screen.width - 77.25f - 10 ,5, 77.25f, 54), "Menu", skin.customStyles[0]) || 
			Input.GetKeyDown( KeyCode.Escape ) ) 
		{
			Application.LoadLevel("Start");
			
		}
	}

	// Once a frame; OnGUI runs several times a frame.
	void Update() {
		PlayGun();
	}

	private void PlayGun() {
		if (start == true) {
			timer += Time.deltaTime;
			
			// Here audio is the component's own AudioSource property, not the local from OnGUI; it
			// starts only at step 0.
			if (!audio.isPlaying && animationStep == 0) {
				audio.Play();
			}

			// With 0.33 s, frames 1–3 appear at about 0.33, 0.66 and 0.99 s, and the reset comes
			// near 2.64 s.
			if (timer >= animationSpeed)  {
				animationStep++;


				if (animationStep >= 4) {
					skin.button.active.background = skin.button.hover.background = skin.button.normal.background = Resources.Load<Texture2D>("img/" + GameController.ActiveTool);
				} else {
					skin.button.active.background = skin.button.hover.background = skin.button.normal.background = Resources.Load<Texture2D>("img/" + GameController.ActiveTool + animationStep.ToString()) ;
				}
				timer = 0;
			}

		}
		
		if (animationStep == 8) {
			ResetState();
		}
	}
	
	private void ResetState() {
		skin.button.active.background = skin.button.hover.background = Resources.Load<Texture2D>("img/" + GameController.ActiveTool);
		audio.Stop();
		// Back at step 0, the next press restarts the sound.
		animationStep = 0;
		start = false;
	}
}
