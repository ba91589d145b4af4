/*
 * Decides win or loss for a timed level that uses the same staggered alert as the other level
 * scripts. Level time is counted from Start, and reaching 80 seconds before an outcome starts the
 * loss display. Clearing needs five or fewer enemies that are both present and not flagged dead.
 * Player death and two empty guns are also losses, with the ammo case deferred 6 seconds to
 * FinalCheck. OnGUI shows the elapsed whole seconds while the time is within the limit, and the
 * same expanding overlay as the other levels after a loss.
 */
using UnityEngine;
public class Level_3_Conditions : MonoBehaviour
{
	private GameObject[] enemy;

	public Texture2D deadTex;

	public Texture2D gameOverTex;

	public AudioClip deadFX;

	public AudioClip gameWinFX;

	public AudioClip fireWorkFX;

	public AudioClip sparksFX;

	public GUISkin gamePlaySkin;

	public GameObject winningSparks;

	public GameObject winningFireworks;

	public Transform[] sparkPoints;

	public Transform[] fireworkPoints;

	private Color transparentColor;

	private Color normalColor;

	private GameObject player;

	private GameObject sparkClone;

	private GameObject fireClone;

	private float deadTexSize;

	private float startTime;

	private float levelTime;

	private bool check;

	private bool gameOver;

	private bool enemiesElim;

	private bool levelClear;

	private int[] index;

	private bool deadTexDisplay;

	private bool gameOverTexDisplay;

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
		deadTexSize = 0f;
		startTime = Time.time;
		// levelTime starts at 0, so OnGUI has a value to show before the first Update.
		levelTime = Time.time - startTime;
		index = new int[enemy.Length];
		for (int i = 0; i < index.Length; i++)
		{
			index[i] = -1;
		}
	}

	private void Awake()
	{
		enemy = GameObject.FindGameObjectsWithTag("Enemy");
		player = GameObject.Find("Player");
	}

	private void Update()
	{
		levelTime = Time.time - startTime;
		// The timer uses scaled Time.time. The gameOver test keeps the time-out from starting the
		// loss sequence again on later frames, or after another outcome has begun.
		if (levelTime >= 80f && !gameOver)
		{
			GameOverDisplay();
		}
		if (deadTexDisplay || gameOverTexDisplay)
		{
			deadTexSize = Mathf.Lerp(deadTexSize, 0.2f, 0.005f);
		}
		if (!enemiesElim)
		{
			CheckEnemy();
		}
		// Setting gameOver at once makes the timer check above ignore the 6-second ammo wait.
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
		Invoke("FinalCheck", 6f);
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

	/// <summary>
	/// Reports a clear without testing or setting gameOver, unlike LevelClear.
	/// </summary>
	private void LevelClearDirect()
	{
		base.gameObject.GetComponent<GameManager>().LevelClear();
	}

	private void CheckEnemy()
	{
		int enemiesLeft = 0;
		for (int i = 0; i < enemy.Length; i++)
		{
			// check is cleared after the first trigger, so later enabled enemies do not queue the
			// others again.
			if (enemy[i] && enemy[i].GetComponentInChildren<MarineTroopHitDownToRun>().enabled && check)
			{
				int queued = 0;
				for (int j = 0; j < enemy.Length; j++)
				{
					if (i != j)
					{
						if (enemy[j] && !enemy[j].GetComponent<EnemyManager>().dead)
						{
							index[queued] = j;
							// The delay uses the array position, e.g. j = 1 and 4 activate after 8
							// and 17 seconds.
							Invoke("ActivateEnemy", 5f + j * 3f);
							queued++;
						}
					}
				}
				check = false;
			}
			// Both destroyed enemies and those flagged dead are excluded. For example, of 9 found,
			// with 2 destroyed and 2 flagged dead, 5 remain and the level clears.
			if (enemy[i] && !enemy[i].GetComponent<EnemyManager>().dead)
			{
				enemiesLeft++;
			}
		}
		if (enemiesLeft <= 5)
		{
			enemiesElim = true;
			LevelClear();
		}
	}

	/// <summary>
	/// Frees the first occupied slot on each call and activates that enemy only if it is still
	/// present and alive.
	/// </summary>
	private void ActivateEnemy()
	{
		int i = 0;
		int next = 0;
		for (i = 0; i < index.Length; i++)
		{
			if (index[i] != -1)
			{
				next = index[i];
				break;
			}
		}
		if (enemy[next] && !enemy[next].GetComponent<EnemyManager>().dead)
		{
			enemy[next].GetComponentInChildren<PatrolBehavior>().enabled = false;
			enemy[next].GetComponentInChildren<MarineTroopHitDownToRun>().enabled = true;
		}
		index[i] = -1;
	}

	private void OnGUI()
	{
		// FloorToInt turns 42.7 seconds into "42". Concatenating with string.Empty converts the
		// int to text. The counter shows while levelTime is at most 80 and levelClear is false.
		if (levelTime <= 80f && !levelClear)
		{
			GUI.color = transparentColor;
			GUI.Label(new Rect(Screen.width * 0.2f, Screen.height * 0.008f, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty + Mathf.FloorToInt(levelTime));
		}
		if (deadTexDisplay && deadTex != null)
		{
			GUI.color = transparentColor;
			// The overlay grows evenly around the screen centre using width-based margins, and its
			// scale is driven by Update after Dead or GameOverDisplay resets it to 0.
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
