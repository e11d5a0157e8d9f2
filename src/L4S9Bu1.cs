using UnityEngine;

public class L4S9Bu1: ParentSecondBuom {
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
        iTween.EaseType type = iTween.EaseType.linear;
        Vector3[] path = iTweenPath.GetPath("PathLevel4");
        transform.position = path[0];
        iTween.MoveTo(gameObject, iTween.Hash("path", path, "time", 15, "easetype", type));
    }
}
