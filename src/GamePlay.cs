/*
 * Setting the status stores it first, then fires onWinBegin for WIN or onLose for GAMEOVER on
 * every such assignment, repeats included.
 */
using UnityEngine.Events;

public enum EGameStatus
{
	PLAYING,
	WIN,
	GAMEOVER
}

public class GamePlay
{
	public static GamePlay Instance = new ();
	public UnityEvent onWinBegin = new ();
	public UnityEvent onLose = new ();

	public EGameStatus GameStatus
	{
		get;
		set
		{
			field = value;
			if (value == EGameStatus.WIN)
				onWinBegin.Invoke ();
			if (value == EGameStatus.GAMEOVER)
				onLose.Invoke ();
		}
	}
}
