/*
 * Drops a ParentSecondBuom object straight down a fixed column at x -1, from y 4.5 to y -4.52,
 * over 8 seconds; base.Start runs first.
 */
using UnityEngine;

public class L4S5Bu1 : ParentSecondBuom {
    // Use this for initialization
    void Start() {
        base.Start();
        initBuom();
    }
    // Update is called once per frame
    void Update() {
        base.Update();
    }
    protected void initBuom() {
        float randX = -1;
        Vector3[] path = {
            new Vector3(randX, 4.5f, 0),
            new Vector3(randX, -4.52f, 0)
        };
        transform.position = path[0];
        iTween.MoveTo(gameObject, iTween.Hash("path", path, "time", 8, "easetype", iTween.EaseType.linear));
    }
}
