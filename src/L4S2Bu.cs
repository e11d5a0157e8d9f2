using UnityEngine;

public class L4S2Bu : ParentSecondBuom {
    // Use this for initialization
    void Start() {
        base.Start();
    }
    // Update is called once per frame
    void Update() {
        base.Update();
    }
}
