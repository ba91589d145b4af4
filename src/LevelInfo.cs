/*
 * Shows a level briefing panel that slides in from the left when the level starts and is dismissed
 * by any key. Start picks the text, box height and label positions from the loaded scene index.
 * Scenes 2 through 7 override the defaults; any other index keeps the defaults and leaves the text
 * null. Update eases the panel in, and OnGUI draws the heading and text only after the panel has
 * arrived. A key press then restores normal time and asks the GameManager on the same object to
 * resume and unblock input.
 */
using UnityEngine;
public class LevelInfo : MonoBehaviour
{
	public GUISkin mainMenuSkin;

	public GUISkin gamePlaySkin;

	public Texture2D levelInfoBox;

	private Color transparentColor;

	private Color normalColor;

	private string infoContent;

	private float xPos;

	private float boxSize;

	private float headingYPos;

	private float contentYPos;

	private bool showInfo;

	private bool xPosReached;

	private bool load;

	private bool skip;

	private void Start()
	{
		transparentColor = new Color(1f, 1f, 1f, 0.5f);
		normalColor = new Color(1f, 1f, 1f, 1f);
		xPos = 0.5f;
		boxSize = 0.2f;
		headingYPos = 0.355f;
		contentYPos = 0.4f;
		// Font sizes scale with screen width using integer division. For example, on a
		// 1200-pixel-wide screen the heading style gets 20 and the body style gets 16.
		gamePlaySkin.customStyles[7].fontSize = Screen.width * 1 / 60;
		gamePlaySkin.customStyles[9].fontSize = Screen.width * 1 / 75;
        xPosReached = false;
        showInfo = true;
        // The scene index chooses the briefing. Unlisted indices leave infoContent null and keep
        // the default layout.
        switch (Application.loadedLevel)
		{
		case 2:
			infoContent = "The bar below health bar shows the amount of time for your steady aim. \nYour target time for this level is 90 seconds. \nThe amount of time you save will be added to the remaining steady aim time for the \nnext level. \nEliminate 4 terrorists silently but beware that the terrorists on the top have direct access to \nalarm. Don't let the Alarm Trigered.\nHeadshots would be a good idea.";
			boxSize = 0.35f;
			headingYPos = 0.357f;
			contentYPos = 0.41f;
			break;
		case 3:
			infoContent = "Eliminate 4 Terrorists. \nYour target time for this level is 60 seconds. \nCAUTION: Hitting an enemy anywhere other than head will trigger all of them one by \none after fixed intervals \nHeadshots would be a good idea.";
			boxSize = 0.25f;
			headingYPos = 0.351f;
			contentYPos = 0.41f;
			break;
		case 4:
			infoContent = " \nEliminate 5 Terrorists within 80 seconds. \nCAUTION: Hitting the enemies anywhere other than Head will trigger all of them one by \none after fixed intervals. \nHeadshots would be a good idea.";
			boxSize = 0.25f;
			headingYPos = 0.351f;
			contentYPos = 0.4f;
			break;
		case 5:
			infoContent = " \nEliminate the remaining Terrorists within 90 seconds. \nCAUTION: Hitting the enemies anywhere other than Head will trigger all of them one by \none after fixed intervals. \nHeadshots would be a good idea. \n Beware of the alarm.";
			boxSize = 0.25f;
			headingYPos = 0.351f;
			contentYPos = 0.4f;
			break;
		case 6:
			infoContent = " \nEliminate 5 Terrorists within 60 seconds. \nCAUTION: Hitting the enemies anywhere other than Head will trigger all of them one by \none after fixed intervals. \nHeadshots would be a good idea.";
			boxSize = 0.25f;
			headingYPos = 0.351f;
			contentYPos = 0.4f;
			break;
		case 7:
			infoContent = " It's the final level \nEliminate All the remaining Terrorists within 100 seconds. \nCAUTION: Hitting the enemies anywhere other than Head will trigger all of them one by \none after fixed intervals. \nHeadshots would be a good idea.";
			boxSize = 0.25f;
			headingYPos = 0.351f;
			contentYPos = 0.4f;
			break;
		}
	}

	private void Update()
	{
		if (!xPosReached && showInfo)
		{
			// Each frame moves xPos 10% of the way toward -0.2, so 0.5 becomes 0.43 and then
			// 0.367. Because the target lies past 0, the check below always trips after a few
			// frames. The speed depends on frame rate.
			xPos = Mathf.Lerp(xPos, -0.2f, 0.099999994f);
			if (xPos <= 0f)
			{
				xPosReached = true;
			}
		}
	}

	private void OnGUI()
	{
		GUI.skin = gamePlaySkin;
		GUI.depth = -1;
		GUI.color = transparentColor;
		if (showInfo)
		{
			// The panel's left edge is -xPos times the screen width, so xPos 0.5 starts it fully
			// off-screen to the left. Update stops moving it once xPos is 0 or less, so it rests
			// at or slightly right of the screen edge.
			GUI.DrawTexture(new Rect(-Screen.width * xPos, Screen.height * 0.35f, Screen.width * 0.5f, Screen.height * boxSize), levelInfoBox);
		}
		if (showInfo && xPosReached)
		{
			GUI.Label(new Rect(Screen.width * 0.215f, Screen.height * headingYPos, Screen.width * 0.1f, Screen.height * 0.1f), "LEVEL INFO", gamePlaySkin.customStyles[7]);
			GUI.Label(new Rect(Screen.width * 0.01f, Screen.height * contentYPos, Screen.width * 0.48f, Screen.height * 0.2f), infoContent, gamePlaySkin.customStyles[9]);
			// Dismissal sets time scale back to 1 and keeps fixedDeltaTime at 0.02 times the
			// scale, the same pairing the level scripts use when they slow time.
			if (Input.anyKey)
			{
				showInfo = false;
				Time.timeScale = 1f;
				Time.fixedDeltaTime = 0.02f * Time.timeScale;
				base.gameObject.GetComponent<GameManager>().infoStop = false;
				base.gameObject.GetComponent<GameManager>().UnblockInput();
			}
		}
	}
}
