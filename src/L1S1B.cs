/*
 * Starts a falling object on a path chosen by the static SceneGame.LEVEL, BONUS and LEVEL1 values,
 * using iTween to move it linearly from the top (y 4.5) to the bottom (y -4.52). Bonus rounds use
 * short, wide or curved paths. Normal rounds fall more slowly and take less time at higher LEVEL1
 * steps.
 */
using UnityEngine;

public class L1S1B : ParentSecond {
    // Use this for initialization
    void Start() {
        base.Start();
        // A LEVEL1 value outside 0 to 4 starts no tween, so the object stays where it was placed.
        if (SceneGame.LEVEL == 1) {
            if (SceneGame.BONUS == 1) {
                init1(-2f, 2f, 2.5f);
            } else {
                // The fall time shrinks with LEVEL1; for example, step 3 gives 11 - 0.7 = 10.3
                // seconds.
                float fallTime = 11;
                if (SceneGame.LEVEL1 == 0) {
                    // Step 0 keeps the object near the centre, between x -0.2 and 0.2.
                    init1(-0.2f, 0.2f, fallTime);
                } else if (SceneGame.LEVEL1 == 1) {
                    init1(-2f, 2f, fallTime - 0.2f);
                } else if (SceneGame.LEVEL1 == 2) {
                    init1(-2f, 2f, fallTime - 0.4f);
                } else if (SceneGame.LEVEL1 == 3) {
                    init1(-2f, 2f, fallTime - 0.7f);
                } else if (SceneGame.LEVEL1 == 4) {
                    init1(-2f, 2f, fallTime - 1.0f);
                }
            }
        } else if (SceneGame.LEVEL == 2) {
            if (SceneGame.BONUS == 2) {
                init2(-2f, 2f, 2f);
            } else {
                // For example, level 2 step 4 falls in 10 - 1.0 = 9 seconds.
                float fallTime = 10;
                if (SceneGame.LEVEL1 == 0) {
                    init2(-2f, 2f, fallTime);
                } else if (SceneGame.LEVEL1 == 1) {
                    init2(-2f, 2f, fallTime - 0.2f);
                } else if (SceneGame.LEVEL1 == 2) {
                    init2(-2f, 2f, fallTime - 0.4f);
                } else if (SceneGame.LEVEL1 == 3) {
                    init2(-2f, 2f, fallTime - 0.7f);
                } else if (SceneGame.LEVEL1 == 4) {
                    init2(-2f, 2f, fallTime - 1.0f);
                }
            }
        } else if (SceneGame.BONUS == 3) {
            initBonus3();
        }
    }
    // Update is called once per frame
    void Update() {
        base.Update();
    }

    void OnMouseDown()
    {
        base.OnMouseDown();
    }

    /// <summary>
    /// Drops straight down at one random x in the given range, taking time seconds.
    /// </summary>
    protected void init1(float lefX, float RigX, float time) {
        float randX = Random.RandomRange(lefX, RigX);
        Vector3[] path = {
            new Vector3(randX, 4.5f, 0),
            new Vector3(randX, -4.52f, 0)
        };
        transform.position = path[0];
        iTween.MoveTo(gameObject, iTween.Hash("path", path, "time", time, "easetype", iTween.EaseType.linear));
    }
    protected void init2(float lefX, float RigX, float time) {
        float randX = Random.RandomRange(lefX, RigX);
        // The end x comes from a range shifted 0.01 to the left, so the fall can drift slightly
        // sideways.
        float randX1 = Random.RandomRange(lefX - 0.01f, RigX - 0.01f);
        Vector3[] path = {
            new Vector3(randX, 4.5f, 0),
            new Vector3(randX1, -4.52f, 0)
         };
        transform.position = path[0];
        iTween.MoveTo(gameObject, iTween.Hash("path", path, "time", time, "easetype", iTween.EaseType.linear));
    }
    protected void initBonus3() {
        float randX = Random.RandomRange(-2.4f, -1.5f);
        float randX2 = Random.RandomRange(1.5f, 2.2f);
        float randX3 = Random.RandomRange(-2.2f, -1.5f);
        float randX4 = Random.RandomRange(1.5f, 2.5f);
        float randX5 = Random.RandomRange(-2.5f, -1.5f);
        // This gives 0 or 1, since the integer upper bound is excluded. The second case negates
        // the x values, so the object zigzags across the screen in the other direction.
        int randWay = Random.Range(0, 2);
        if (randWay == 0) {
            // Starts left of centre at randX and ends at -randX on the right, passing a high
            // right-hand point and then a low left-hand point, all within 2 seconds.
            Vector3[] path = {
                new Vector3(randX, 4.5f, 0),
                new Vector3(randX2, randX4, 0),
                new Vector3(randX3,randX5, 0),
                new Vector3(-randX, -4.52f, 0)
            };
            transform.position = path[0];
            iTween.MoveTo(gameObject, iTween.Hash("path", path, "time", 2, "easetype", iTween.EaseType.linear));
        } else {
            Vector3[] path = {
                new Vector3(-randX, 4.5f, 0),
                new Vector3(-randX2, randX4, 0),
                new Vector3(-randX3, randX5, 0),
                new Vector3(randX, -4.52f, 0)
            };
            transform.position = path[0];
            iTween.MoveTo(gameObject, iTween.Hash("path", path, "time", 2, "easetype", iTween.EaseType.linear));
        }
    }
}
