/*
 * Repeatedly drops a missile on the player's current x position, firing faster as PlayUi reports
 * more distance covered. Start begins the loop unless the tutorial flag is unset, and
 * StartShootingMissile starts it later. Player is looked up after the coroutine starts, which
 * works because the loop waits before first using it. During boost the wait still runs but no
 * missile is spawned.
 */
using System.Collections;
using UnityEngine;

public class MissileShooting : MonoBehaviour
{
	GameObject Player;
	PlayUi playui;
	int MissileFireRate = 10;
	void Start ()
	{
		playui = FindObjectOfType(typeof(PlayUi)) as PlayUi;
		if (PlayerPrefs.GetString("IsPlayTutorial").Equals("No"))
		{
			StartCoroutine("FireMissile");
		}
		Player = GameObject.FindGameObjectWithTag("Player");

	}
	
	public void StartShootingMissile()
	{
		StartCoroutine("FireMissile");
	}


	IEnumerator FireMissile()
	{
		while (true)
		{
			// With MissileFireRate 10 the waits are 8 s up to 1000, then 7, 6 and 5 s, and 4 s
			// beyond 2500.
			if (playui.RunTimeDistanceCover() <= 1000)
			{
				yield return new WaitForSeconds(MissileFireRate - 2);
			}else if (playui.RunTimeDistanceCover() <= 1500)
			{
				yield return new WaitForSeconds(MissileFireRate - 1 - 2);
			}else if (playui.RunTimeDistanceCover() <= 2000)
			{
				yield return new WaitForSeconds(MissileFireRate - 2 - 2);
			}else if (playui.RunTimeDistanceCover() <= 2500)
			{
				yield return new WaitForSeconds(MissileFireRate - 3 - 2);
			}else
			{
				yield return new WaitForSeconds(MissileFireRate - 4 - 2);
			}
			if (!GameManager.BoostIsOn)
			{

				GameObject missileWarning = (GameObject) Instantiate(Resources.Load("MissileWarning"),
					new Vector3(Player.transform.position.x, 7, 0),
					Quaternion.Euler(0, 0, 0));
				// The warning tracks the player's x every 0.05 s for about eleven steps, roughly
				// half a second. The line then marks the final spot, and the missile appears 0.1 s
				// later.
				for (float followplayer = 1; followplayer >= 0f; followplayer-=0.1f)
				{
					yield return new WaitForSeconds(.05f);
					missileWarning.transform.position = new Vector3(Player.transform.position.x, 7, 0);
				}
				missileWarning.transform.position = new Vector3(Player.transform.position.x, 7, 0);
				Instantiate(Resources.Load("MissileLine"),
					new Vector3(Player.transform.position.x, 0, 0),
					Quaternion.Euler(0, 0, 0));
				Destroy(missileWarning);
				yield return new WaitForSeconds(.1f);
				Instantiate(Resources.Load("Missile"), new Vector3(Player.transform.position.x, 15, 0),
					Quaternion.Euler(0, 0, 0));
				
			}

		}
	}
	
}
