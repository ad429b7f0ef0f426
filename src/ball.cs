/*
 * Fires onBallLaunched at most once per ball, on a mouse-button release while the status is
 * PLAYING.
 */
using UnityEngine;
using UnityEngine.Events;

public class ball : MonoBehaviour
{
	public static UnityEvent onBallLaunched = new ();
	bool launched;

	public bool CanShoot ()
	{
		return GamePlay.Instance.GameStatus == EGameStatus.PLAYING && !launched;
	}

	void Update ()
	{
		if (Input.GetMouseButtonUp (0) && CanShoot ())
		{
			launched = true;
			onBallLaunched.Invoke ();
		}
	}
}
