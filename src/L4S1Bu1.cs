/*
 * Starts a ParentSecondBuom object on a four-point zigzag, picked at random from two mirror-image
 * versions. It runs for 8 seconds from y 4.5 to y -4.52.
 */
using UnityEngine;

public class L4S1Bu1 : ParentSecondBuom {
    void Start() {
        base.Start();
        initBuom();
    }
    // Update is called once per frame
    void Update() {
        base.Update();
    }
    protected void initBuom() {
        float randX = Random.RandomRange(-2.4f, -1.5f);
        float randX2 = Random.RandomRange(1.5f, 2.2f);
        float randX3 = Random.RandomRange(-2.2f, -1.5f);
        float randX4 = Random.RandomRange(1.5f, 2.5f);
        float randX5 = Random.RandomRange(-2.5f, -1.5f);
        // Range(0, 2) yields 0 or 1 with equal odds.
        int randWay = Random.Range(0, 2);
        if (randWay == 0) {
            // Runs left to right. It starts at randX (x -2.4 to -1.5), swings to a high right-hand
            // point and then a low left-hand point, and exits at -randX.
            Vector3[] path = {
                new Vector3(randX, 4.5f, 0),
                new Vector3(randX2, randX4, 0),
                new Vector3(randX3,randX5, 0),
                new Vector3(-randX, -4.52f, 0)
            };
            transform.position = path[0];
            iTween.MoveTo(gameObject, iTween.Hash("path", path, "time", 8, "easetype", iTween.EaseType.linear));
        } else {
            // Uses the same points with x negated, so the path runs right to left.
            Vector3[] path = {
                new Vector3(-randX, 4.5f, 0),
                new Vector3(-randX2, randX4, 0),
                new Vector3(-randX3, randX5, 0),
                new Vector3(randX, -4.52f, 0)
            };
            transform.position = path[0];
            iTween.MoveTo(gameObject, iTween.Hash("path", path, "time", 8, "easetype", iTween.EaseType.linear));
        }
    }
}
