/*
 * Decides win or loss for a level by polling every frame. The level clears when three or fewer
 * tagged enemies remain. It is lost when the player dies, when both guns are empty, or when any
 * listed alarm enemy becomes active. gameOver is the latch that the clear, death and ammo checks
 * all test, so the first outcome to start blocks those checks from starting another. Loss paths
 * slow time, block input, mute the player and grow an overlay texture, then hand off to
 * GameManager.GameOver after 2 seconds.
 */
using UnityEngine;
public class Level_1_Conditions : MonoBehaviour
{
	public MarineTroopHitDownToRun[] alarmTriggeringEnemies;

	public Texture2D deadTex;

	public Texture2D gameOverTex;

	public AudioClip deadFX;

	public AudioClip alarmFX;

	private Color transparentColor;

	private Color normalColor;

	private GameObject[] enemy;

	private GameObject player;

	private float deadTexSize;

	private bool levelClear;

	private bool check;

	private bool gameOver;

	private bool enemiesElim;

	private bool deadTexDisplay;

	private bool gameOverTexDisplay;

	private bool alarmTriggered;

	private void Start()
	{
		transparentColor = new Color(1f, 1f, 1f, 0.7f);
		normalColor = new Color(1f, 1f, 1f, 1f);
		check = true;
		gameOver = false;
		enemiesElim = false;
		levelClear = false;
		deadTexDisplay = false;
		gameOverTexDisplay = false;
		alarmTriggered = false;
		deadTexSize = 0f;
	}

	private void Awake()
	{
		// Enemies are gathered once. Destroyed entries then test false in CheckEnemy, so the count
		// shrinks as enemies are removed.
		enemy = GameObject.FindGameObjectsWithTag("Enemy");
		player = GameObject.Find("Player");
	}

	private void Update()
	{
		if (deadTexDisplay || gameOverTexDisplay)
		{
			// After a loss the overlay scale starts at 0 and closes 0.5% of the remaining gap
			// toward 0.2 each frame.
			deadTexSize = Mathf.Lerp(deadTexSize, 0.2f, 0.005f);
		}
		if (!enemiesElim)
		{
			CheckEnemy();
		}
		if (!alarmTriggered)
		{
			CheckForAlarm();
		}
		// With both guns empty the outcome is deferred 15 seconds to FinalCheck. Setting gameOver
		// immediately stops this check and the death check from firing during the wait.
		if (player.GetComponent<PlayerManager>().m24_Gun_Empty && player.GetComponent<PlayerManager>().m24_Semi_Empty && !gameOver)
		{
			GameOverWithDelay();
		}
		if (player.GetComponent<PlayerManager>().playerHealth == 0 && !gameOver)
		{
			Dead();
		}
	}

	private void GameOverDisplay()
	{
		gameOver = true;
		deadTexSize = 0f;
		player.GetComponent<FPSInputController>().blockInput = true;
		player.audio.volume = 0f;
		audio.PlayOneShot(deadFX);
		// Half speed with a matching fixedDeltaTime keeps the physics step count per game second
		// unchanged. Invoke follows scaled time, so the 2-second wait lasts about 4 real seconds.
		Time.timeScale = 0.5f;
		Time.fixedDeltaTime = Time.timeScale * 0.02f;
		gameOverTexDisplay = true;
		Invoke("GameOver", 2f);
	}

	private void Dead()
	{
		gameOver = true;
		deadTexSize = 0f;
		player.GetComponent<FPSInputController>().blockInput = true;
		player.audio.volume = 0f;
		audio.PlayOneShot(deadFX);
		Time.timeScale = 0.5f;
		Time.fixedDeltaTime = Time.timeScale * 0.02f;
		deadTexDisplay = true;
		Invoke("GameOver", 2f);
	}

	private void GameOverWithDelay()
	{
		gameOver = true;
		Invoke("FinalCheck", 15f);
	}

	private void FinalCheck()
	{
		// A player killed during the wait has lost, even with the enemies down.
		if (!enemiesElim || player.GetComponent<PlayerManager>().playerHealth == 0)
		{
			GameOverDisplay();
		}
		else
		{
			base.gameObject.GetComponent<GameManager>().LevelClear();
		}
	}

	private void GameOver()
	{
		deadTexDisplay = false;
		gameOverTexDisplay = false;
		base.gameObject.GetComponent<GameManager>().GameOver();
	}

	private void LevelClear()
	{
		if (!gameOver)
		{
			base.gameObject.GetComponent<GameManager>().LevelClear();
			gameOver = true;
		}
	}

	private void CheckEnemy()
	{
		int enemiesLeft = 0;
		for (int i = 0; i < enemy.Length; i++)
		{
			if (enemy[i])
			{
				enemiesLeft++;
			}
		}
		// Counts enemies that have not been destroyed. For example, if 7 were found, the level
		// clears once 4 are gone.
		if (enemiesLeft <= 3)
		{
			enemiesElim = true;
			LevelClear();
		}
	}

	private void AlarmTriggered()
	{
		gameOver = true;
		alarmTriggered = true;
		GameObject.FindGameObjectWithTag("Alarm").audio.PlayOneShot(alarmFX);
		// The alarm sound plays immediately and the loss screen follows 5 seconds later. gameOver
		// is set first, so a level clear cannot start in the meantime.
		Invoke("GameOverDisplay", 5f);
	}

	private void CheckForAlarm()
	{
		for (int i = 0; i < alarmTriggeringEnemies.Length; i++)
		{
			// Any listed enemy whose component has been enabled raises the alarm. Destroyed
			// entries fail the null test and are skipped.
			if (alarmTriggeringEnemies[i] && alarmTriggeringEnemies[i].enabled)
			{
				AlarmTriggered();
				break;
			}
		}
	}

	private void OnGUI()
	{
		if (deadTexDisplay && deadTex != null)
		{
			GUI.color = transparentColor;
			// The rectangle grows equally on each side, with both margins based on screen width.
			// For example, at size 0.2 on a 1000x600 screen it spans 1200 by 800, starting at
			// (-100,-100).
			GUI.DrawTexture(new Rect(-(deadTexSize * 0.5f * Screen.width), -(deadTexSize * 0.5f * Screen.width), Screen.width + deadTexSize * Screen.width, Screen.height + deadTexSize * Screen.width), deadTex);
		}
		else
		{
			if (gameOverTexDisplay && gameOverTex != null)
			{
				GUI.color = transparentColor;
				GUI.DrawTexture(new Rect(-(deadTexSize * 0.5f * Screen.width), -(deadTexSize * 0.5f * Screen.width), Screen.width + deadTexSize * Screen.width, Screen.height + deadTexSize * Screen.width), gameOverTex);
			}
		}
	}
}
