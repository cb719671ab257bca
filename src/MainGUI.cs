/*
 * An immediate-mode menu shows three image buttons, each one screen width apart and all shifted by
 * Offset. Pressing a button stores its letter in GameController.ActiveTool and loads the "Shok"
 * scene. The arrow buttons move page between 1 and 3 and set the target OffsetDirection. Offset
 * then slides toward that target on each OnGUI call.
 */
using UnityEngine;
using AdmobUnity;

public class MainGUI : MonoBehaviour {


	public float Offset = 0;
	public float OffsetDirection = 0;

	public GUISkin Skin;

	public int page = 2;

	void OnGUI() 
	{
		GUI.skin = Skin;

		// Height of the arrow buttons: 81 pixels at a 638-pixel screen height, scaled in
		// proportion.
		float top = 81f * Screen.height / 638f;

		// Centers a 9:16 panel; at 1280x720, top≈91.4, panel width≈269.2, so the margin is about
		// 505.4 on each side.
		float WidthMargin = ( Screen.width - (Screen.height - 150 - top) * 9f/16f ) / 2 ;
		// The else-if chain acts on at most one click per pass, and Escape is only checked when no
		// button fired.
		if ( GUI.Button(new Rect( -Screen.width + WidthMargin + Offset, 50, Screen.width - 2 * WidthMargin , Screen.height - 180 - top),
						Resources.Load<Texture2D>("Buttons/a")))
		{
			GameController.ActiveTool = "a";
			Application.LoadLevel("Shok");
		}
		else if ( GUI.Button(new Rect( 0 + WidthMargin + Offset, 50, Screen.width - 2 * WidthMargin , Screen.height - 180 - top),
						 Resources.Load<Texture2D>("Buttons/b")))
		{
			GameController.ActiveTool = "b";
			Application.LoadLevel("Shok");
		}
		else if ( GUI.Button(new Rect( Screen.width + WidthMargin + Offset, 50, Screen.width - 2 * WidthMargin , Screen.height - 180 - top),
						 Resources.Load<Texture2D>("Buttons/c")))
		{
			GameController.ActiveTool = "c";
			Application.LoadLevel("Shok");
		}
		else if (Input.GetKeyDown( KeyCode.Escape )) 
		{
			Application.LoadLevel("Start");
		}


		if (page != 1 && GUI.Button(new Rect( 5, Screen.height - 120 - top, 150f * top/109f, top), Resources.Load<Texture2D>("buttons/vlevo"))) {
			
				page -= 1;
				// Page 1 gives OffsetDirection = +width, so the "a" button at -width slides into
				// view; page 3 gives -width.
				OffsetDirection = -(page - 2) * Screen.width;

		}

		if (page != 3 && GUI.Button(new Rect( Screen.width - 150f*top/109f - 5, Screen.height - 120 - top, 150f * top/109f, top ), Resources.Load<Texture2D>("buttons/vpravo"))) {
				page += 1;
				OffsetDirection = -(page - 2) * Screen.width;
		}

			// Screen.width/50 is integer division (1280 gives 25 per call), and Min/Max clamp the
			// last step so Offset stops exactly on the target.
			if (Offset < OffsetDirection) { Offset = Mathf.Min(Offset + Screen.width/50, OffsetDirection); }
			else if (Offset > OffsetDirection) { Offset = Mathf.Max(Offset - Screen.width/50, OffsetDirection); }

	}
	


}
