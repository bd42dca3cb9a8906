/*
 * Runs one level round through shared Globals values. LevelManager resets those values on start
 * and opens input after 0.3 seconds; Pan moves an object toward pointB at a rate scaled by
 * Globals.panspeed, and SpeedUpPan raises that rate on click. When Globals.LevelCompleted becomes
 * 1 or 2, LevelManager plays a sound and reveals the pass or fail screen. On a pass, stars are
 * shown against thresholds that StarScores writes in Awake, and the unlocked count is saved.
 * TextManager mirrors the score every frame.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class LevelManager : MonoBehaviour
{
	public Camera Cammy;
	public AudioClip[] clippers;
	/// <summary>
	/// These latch so the pass or fail sequence starts only once, although Update keeps seeing the
	/// same LevelCompleted value.
	/// </summary>
	public int winonce;
	public int loseonce;
	public Transform PassText;
	public Transform FailText;
	public Transform Paper;
	public Transform ScoreMesh;
	public Transform ScoreText;
	public Transform EndScore;
	public Transform GC1;
	public Transform GC2;
	public Transform GC3;
	public Transform C1;
	public Transform C2;
	public Transform C3;
	public Transform next;
	public Transform menu;
	public Transform replay;

	public virtual void Start()
	{
		// Loaded here so that LevelPassed or LevelFailed can show it later.
		AdmobAd.Instance().LoadInterstitialAd(true);
		Globals.score = 0;
		Globals.levelopen = 0;
		Globals.panspeed = 1;
		Globals.panover = 0;
		Globals.LevelCompleted = 0;
		// Input gated by Globals.levelopen stays off for the first 0.3 seconds of the level.
		StartCoroutine(FreeScores());
	}

	public virtual IEnumerator FreeScores()
	{
		yield return new WaitForSeconds(0.3f);
		Globals.levelopen = 1;
	}

	public virtual void Update()
	{
		// LevelCompleted 1 means passed and 2 means failed; clippers[0] is the pass sound and
		// clippers[1] the fail sound.
		if (Globals.LevelCompleted == 1 && winonce == 0)
		{
			winonce = 1;
			GetComponent<AudioSource>().clip = clippers[0];
			GetComponent<AudioSource>().Play();
			StartCoroutine(LevelPassed());
		}
		if (Globals.LevelCompleted == 2 && loseonce == 0)
		{
			loseonce = 1;
			GetComponent<AudioSource>().clip = clippers[1];
			GetComponent<AudioSource>().Play();
			StartCoroutine(LevelFailed());
		}
	}

	public virtual IEnumerator LevelPassed()
	{
		yield return new WaitForSeconds(1);
		AdmobAd.Instance().ShowInterstitialAd();
		PassText.gameObject.SetActive(true);
		Paper.gameObject.SetActive(true);
		ScoreMesh.gameObject.SetActive(false);
		ScoreText.gameObject.SetActive(false);
		EndScore.gameObject.SetActive(true);
		GC1.gameObject.SetActive(true);
		GC2.gameObject.SetActive(true);
		GC3.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		// Stars appear one by one after staggered delays, each only if the score reaches its
		// threshold.
		if (Globals.score >= Globals.OneStar)
		{
			C1.gameObject.SetActive(true);
		}
		yield return new WaitForSeconds(0.3f);
		if (Globals.score >= Globals.TwoStar)
		{
			C2.gameObject.SetActive(true);
		}
		yield return new WaitForSeconds(0.3f);
		if (Globals.score >= Globals.ThreeStar)
		{
			C3.gameObject.SetActive(true);
		}
		// This only raises the unlocked count: finishing scene 3 with levelsunlocked 3 stores 4,
		// and replaying an earlier scene changes nothing.
		if (Application.loadedLevel >= Globals.levelsunlocked)
		{
			Globals.levelsunlocked = Application.loadedLevel + 1;
			PlayerPrefs.SetInt("LevelsUnlcoked", Globals.levelsunlocked);
		}
		yield return new WaitForSeconds(0.3f);
		next.gameObject.SetActive(true);
		menu.gameObject.SetActive(true);
		replay.gameObject.SetActive(true);
	}

	public virtual IEnumerator LevelFailed()
	{
		yield return new WaitForSeconds(1);
		AdmobAd.Instance().ShowInterstitialAd();
		FailText.gameObject.SetActive(true);
		Paper.gameObject.SetActive(true);
		ScoreMesh.gameObject.SetActive(false);
		ScoreText.gameObject.SetActive(false);
		EndScore.gameObject.SetActive(true);
		GC1.gameObject.SetActive(true);
		GC2.gameObject.SetActive(true);
		GC3.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		menu.gameObject.SetActive(true);
		replay.gameObject.SetActive(true);
	}
}

[Serializable]
public class Pan : MonoBehaviour
{
	public Vector3 pointB;

	public virtual IEnumerator Start()
	{
		Vector3 pointA = transform.position;
		yield return StartCoroutine(MoveObject(transform, pointA, pointB, 5.0f));
	}

	public virtual IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
	{
		float i = 0.0f;
		while (i < 1.0f)
		{
			// With time 5 and panspeed 1, i grows by 0.1 per second, so the move takes 10 seconds;
			// at panspeed 4 it grows by 0.4 per second.
			i += Time.deltaTime * Globals.panspeed / time / 2.0f;
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
		if (!(i < 1.0f))
		{
			// Signals arrival and restores normal speed for the next run.
			Globals.panover = 1;
			Globals.panspeed = 1;
		}
	}
}

[Serializable]
public class SpeedUpPan : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		// Clicks during the first 0.3 seconds are ignored; the button removes itself after one
		// use.
		if (Globals.levelopen == 1)
		{
			Globals.panspeed = 4;
			Destroy(gameObject);
		}
	}
}

[Serializable]
public class StarScores : MonoBehaviour
{
	public int OneStarScore;
	public int TwoStarScore;
	public int ThreeStarScore;

	/// <summary>
	/// Awake runs before the level can end, so this scene's thresholds replace any left over from
	/// an earlier level.
	/// </summary>
	public virtual void Awake()
	{
		Globals.OneStar = OneStarScore;
		Globals.TwoStar = TwoStarScore;
		Globals.ThreeStar = ThreeStarScore;
	}
}

[Serializable]
public class TextManager : MonoBehaviour
{
	public Text levelscore;
	public Text endscore;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Both labels are rebuilt every frame from Globals.score.
		levelscore.text = Globals.score.ToString();
		endscore.text = "Score: " + Globals.score.ToString();
	}
}
