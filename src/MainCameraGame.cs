using UnityEngine;

public class MainCameraGame : MonoBehaviour {
    // Use this for initialization
    void Start() {
            Camera.main.aspect = 0.6f;
    }

    // Update is called once per frame
    void Update() {

    }
}
