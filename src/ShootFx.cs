/*
 * Animates the shooter: the monster animator reacts to win, lose, ball launches and random blinks,
 * while a held mouse button aims the cannon head and a release plays the cannon shoot animation if
 * the catapult's ball can shoot. Listeners added in Start are cleared in OnDestroy.
 */
using UnityEngine;
using UnityEngine.Events;

public class ShootFx : MonoBehaviour {
    public static ShootFx instance;
    public Animator mon_animator;
    public Animator cannon_animator;
    public Transform cannon_head;
    public LineRenderer LR;

    void Awake () {
        instance = this;
    }

    void Start () {
        GamePlay.Instance.onWinBegin.AddListener (() => {
            mon_animator.SetTrigger ("win");
        });
        GamePlay.Instance.onLose.AddListener (() => {
            mon_animator.SetTrigger ("lose");
        });

        ball.onBallLaunched.AddListener(OnBallLaunched);

        StartCoroutine (BlinkEyes ());
    }

    void OnBallLaunched () {
        mon_animator.SetTrigger ("move");
    }

    System.Collections.IEnumerator BlinkEyes () {
        while (true) {
            yield return new WaitForSeconds (Random.Range (5f, 8f));
            if (GamePlay.Instance.GameStatus == EGameStatus.PLAYING) {
                // Blinks are skipped while the move animation is playing.
                if (!mon_animator.GetCurrentAnimatorStateInfo (0).IsName ("move")) {
                    mon_animator.SetTrigger ("eyes");
                }
            }
        }
    }

    void Update () {
        if (!InputWrapper.isCursorOverUI && Input.GetMouseButton(0)) {
            var pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
            // The z Euler angle from the cursor toward the cannon head lies in [0, 360).
            var rot = Quaternion.LookRotation (cannon_head.position - pos, Vector3.forward).eulerAngles.z;
            // Adding 230 and subtracting it back maps 350 to -10 and keeps 10 as 10, before the
            // clamp to ±65.
            rot = (rot + 230) % 360;
            rot -= 230;
            rot = Mathf.Clamp (rot, -65, 65);

            cannon_head.rotation = Quaternion.Euler (0, 0, rot);

        }
        if (Input.GetMouseButtonUp (0)) {
            GameObject ballInCat = transform.Find("boxCatapult").GetComponent<Grid>().Busy;
            if (ballInCat != null && ballInCat.GetComponent<ball>().CanShoot()) {
                cannon_animator.Play ("shoot");
            }
        }
    }

    public void OnDestroy()
    {
        // Clears every listener on these events, including those other objects added.
        ball.onBallLaunched.RemoveAllListeners();
        GamePlay.Instance.onWinBegin.RemoveAllListeners();
        GamePlay.Instance.onLose.RemoveAllListeners();
        Grid.onCreateBall.RemoveAllListeners();
    }
}
