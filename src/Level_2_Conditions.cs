/*
 * Decides win or loss for a level that uses a staggered alert. Once any enemy's
 * MarineTroopHitDownToRun is enabled, every other living enemy is queued to switch from patrolling
 * to that behaviour, with one delayed ActivateEnemy call per enemy. The level clears when six or
 * fewer enemies remain, and loss comes from player death or from both guns being empty. The index
 * array holds the queued enemy positions, with -1 marking a free slot. It is sized in Start from
 * the enemies found in Awake, and Unity runs Awake before Start.
 */
using UnityEngine;
public class Level_2_Conditions : MonoBehaviour
{
	private GameObject[] enemy;

	public Texture2D deadTex;

	public Texture2D gameOverTex;

	public AudioClip deadFX;

	private Color transparentColor;

	private Color normalColor;

	private GameObject player;

	private float deadTexSize;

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
		// One slot per enemy is enough, because at most all but the triggering enemy are ever
		// queued.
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
		if (deadTexDisplay || gameOverTexDisplay)
		{
			deadTexSize = Mathf.Lerp(deadTexSize, 0.2f, 0.005f);
		}
		if (!enemiesElim)
		{
			CheckEnemy();
		}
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
		// Out of ammo, the decision waits 6 seconds before FinalCheck reads the final state.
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

	private void CheckEnemy()
	{
		int enemiesLeft = 0;
		for (int i = 0; i < enemy.Length; i++)
		{
			// check lets the alert chain start only once, using the first enemy found with the
			// behaviour enabled.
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
							// The delay grows with array position j, not queue position. For
							// example, queued enemies at j = 0, 2 and 3 activate after 5, 11 and
							// 14 seconds.
							Invoke("ActivateEnemy", 5f + j * 3f);
							queued++;
						}
					}
				}
				check = false;
			}
			if (enemy[i])
			{
				enemiesLeft++;
			}
		}
		// Counts entries that have not been destroyed. Unlike the queueing loop, an enemy flagged
		// dead but still present is included in the count.
		if (enemiesLeft <= 6)
		{
			enemiesElim = true;
			LevelClear();
		}
	}

	/// <summary>
	/// Each call takes the first slot that is not -1. Queue order and delays both rise with j, so
	/// calls pair with queued enemies in order. An enemy that is destroyed or flagged dead by its
	/// turn is skipped, but its slot is still freed.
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
			// Patrol is switched off before the alert behaviour is switched on, so the two are
			// never enabled together.
			enemy[next].GetComponentInChildren<PatrolBehavior>().enabled = false;
			enemy[next].GetComponentInChildren<MarineTroopHitDownToRun>().enabled = true;
		}
		index[i] = -1;
	}

	private void OnGUI()
	{
		if (deadTexDisplay && deadTex != null)
		{
			GUI.color = transparentColor;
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
