using UnityEngine;

public class L4S2 : ParentSecond {
    // Use this for initialization
    void Start() {
        base.Start();
        float randX = Random.RandomRange(-1.5f, 1.5f);
        Vector3[] path = {
            new Vector3(randX, 4.5f, 0),
            new Vector3(randX, -4.52f, 0)
        };
        transform.position = path[0];
        iTween.MoveTo(gameObject, iTween.Hash("path", path, "time", 8, "easetype", iTween.EaseType.linear));
    }

    // Update is called once per frame
    void Update() {
        base.Update();
    }
}
