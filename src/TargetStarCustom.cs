/*
 * Each frame pins the local y at 6, keeping x and z.
 */
using UnityEngine;

public class TargetStarCustom : MonoBehaviour
{

    void Update()
    {
        this.transform.localPosition = new Vector3(this.transform.localPosition.x, 6, this.transform.localPosition.z);
    }

}
