/*
 * Drops the object straight down at x 1.5, from y 4.5 to y -4.52, over 8 seconds after the base
 * class setup.
 */
using UnityEngine;

public class L4S1N1 : ParentSecond {
    void Start() {
        base.Start();
        Vector3[] path = {
            new Vector3(1.5f, 4.5f, 0),
            new Vector3(1.5f, -4.52f, 0)
        };
        transform.position = path[0];
        iTween.MoveTo(gameObject, iTween.Hash("path", path, "time", 8, "easetype", iTween.EaseType.linear));
    }
    // Update is called once per frame
    void Update() {
        base.Update();
    }
}
