/*
 * Busy holds a GameObject; onCreateBall is one static event shared by all grids.
 */
using UnityEngine;
using UnityEngine.Events;

public class Grid : MonoBehaviour
{
	public GameObject Busy;
	public static UnityEvent onCreateBall = new ();
}
