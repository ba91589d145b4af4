using UnityEngine;
/// <summary>
/// Level 2 rules: hitting one enemy sets the others running in turn, and the level clears when six
/// or fewer enemies remain.
/// </summary>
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
		// index must match enemy's length and is filled in Start, after Awake has collected the
		// enemies.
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
		bool flag = deadTexDisplay || gameOverTexDisplay;
		if (flag)
		{
			deadTexSize = Mathf.Lerp(deadTexSize, 0.2f, 0.005f);
		}
		bool flag2 = !enemiesElim;
		if (flag2)
		{
			CheckEnemy();
		}
		bool flag3 = player.GetComponent<PlayerManager>().m24_Gun_Empty && player.GetComponent<PlayerManager>().m24_Semi_Empty && !gameOver;
		if (flag3)
		{
			GameOverWithDelay();
		}
		bool flag4 = player.GetComponent<PlayerManager>().playerHealth == 0 && !gameOver;
		if (flag4)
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
		bool flag = !enemiesElim || player.GetComponent<PlayerManager>().playerHealth == 0;
		if (flag)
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
		bool flag = !gameOver;
		if (flag)
		{
			base.gameObject.GetComponent<GameManager>().LevelClear();
			gameOver = true;
		}
	}

	private void CheckEnemy()
	{
		int num = 0;
		for (int i = 0; i < enemy.Length; i++)
		{
			// check makes this fan-out run only once, on the first enemy found running.
			bool flag = enemy[i] && enemy[i].GetComponentInChildren<MarineTroopHitDownToRun>().enabled && check;
			if (flag)
			{
				int num2 = 0;
				for (int j = 0; j < enemy.Length; j++)
				{
					bool flag2 = i != j;
					if (flag2)
					{
						bool flag3 = enemy[j] && !enemy[j].GetComponent<EnemyManager>().dead;
						if (flag3)
						{
							// index holds queued enemies in order; each ActivateEnemy call takes
							// the first slot that is not -1 and clears it.
							index[num2] = j;
							// Enemy j starts at 5 + 3j seconds, e.g. j = 2 gives 11 s, so
							// activation follows array order, not discovery order.
							Invoke("ActivateEnemy", 5f + (float)j * 3f);
							num2++;
						}
					}
				}
				check = false;
			}
			// Only destruction counts here; an enemy marked dead but not yet destroyed still
			// counts as present.
			bool flag4 = enemy[i];
			if (flag4)
			{
				num++;
			}
		}
		bool flag5 = num <= 6;
		if (flag5)
		{
			enemiesElim = true;
			LevelClear();
		}
	}

	private void ActivateEnemy()
	{
		int i = 0;
		int num = 0;
		for (i = 0; i < index.Length; i++)
		{
			bool flag = index[i] != -1;
			if (flag)
			{
				num = index[i];
				break;
			}
		}
		// An enemy that died before its turn is skipped, but its queue slot is still cleared.
		bool flag2 = enemy[num] && !enemy[num].GetComponent<EnemyManager>().dead;
		if (flag2)
		{
			enemy[num].GetComponentInChildren<PatrolBehavior>().enabled = false;
			enemy[num].GetComponentInChildren<MarineTroopHitDownToRun>().enabled = true;
		}
		index[i] = -1;
	}

	private void OnGUI()
	{
		bool flag = deadTexDisplay && deadTex != null;
		if (flag)
		{
			GUI.color = transparentColor;
			GUI.DrawTexture(new Rect(-(deadTexSize * 0.5f * (float)Screen.width), -(deadTexSize * 0.5f * (float)Screen.width), (float)Screen.width + deadTexSize * (float)Screen.width, (float)Screen.height + deadTexSize * (float)Screen.width), deadTex);
		}
		else
		{
			bool flag2 = gameOverTexDisplay && gameOverTex != null;
			if (flag2)
			{
				GUI.color = transparentColor;
				GUI.DrawTexture(new Rect(-(deadTexSize * 0.5f * (float)Screen.width), -(deadTexSize * 0.5f * (float)Screen.width), (float)Screen.width + deadTexSize * (float)Screen.width, (float)Screen.height + deadTexSize * (float)Screen.width), gameOverTex);
			}
		}
	}
}
