/*
 * Opens and closes the help dialog from Prefabs/Help and keeps the static flagHelp in step with
 * it. BtnAudioGame reads flagHelp to ignore clicks while the dialog is open.
 */
using UnityEngine;

public class BtnHelp : BtnParent {

    public static bool flagHelp = false;
    private GameObject DialogHelp;

    void Start() {
        base.Start();
        Down = Resources.Load<Sprite>("Image/Menu/BtnGuideDown");
        Up = Resources.Load<Sprite>("Image/Menu/BtnGuideUp");
    }

    void Update() {

        // Escape quits the app when no help is shown; otherwise it only closes the dialog.
        if (Input.GetKeyDown(KeyCode.Escape)) {
            if (!flagHelp) {
                Application.Quit();
            } else {
                flagHelp = false;
                this.GetComponent<SpriteRenderer>().sprite = Up;
                Destroy(DialogHelp);
            }
        }
    }

    /// <summary>
    /// Only swaps the sprite; the dialog opens or closes on mouse up.
    /// </summary>
    protected void OnMouseDown() {
        if (!flagHelp) {
            this.GetComponent<SpriteRenderer>().sprite = Down;
        } else {
            this.GetComponent<SpriteRenderer>().sprite = Up;
        }
    }

    protected void OnMouseUp() {
        if (!flagHelp) {
            DialogHelp = (GameObject)(Instantiate(Resources.Load("Prefabs/Help")));
            flagHelp = true;
        } else {
            flagHelp = false;
            Destroy(DialogHelp);
        }
    }
}
