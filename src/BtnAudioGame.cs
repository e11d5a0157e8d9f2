/*
 * Turns background music on and off, stores the choice in PlayerPrefs under AudioGame, and swaps
 * the button sprite to match. Clicks are ignored while the help dialog from BtnHelp is open.
 */
using UnityEngine;

public class BtnAudioGame : MonoBehaviour {
    public GameObject audioBg;
    private GameObject audioBgClone;
    public Sprite On, Off;
    void Start() {
        Instantiate(audioBg);
        // Unity names an instantiated copy after its prefab with "(Clone)" appended, and that name
        // is how the new music object is found here.
        audioBgClone = GameObject.Find("AudioBg(Clone)");
        On = Resources.Load<Sprite>("Image/Menu/AudioOn");
        Off = Resources.Load<Sprite>("Image/Menu/AudioOff");
        // The collider lets OnMouseDown receive clicks.
        gameObject.AddComponent<BoxCollider2D>();
        // A missing key defaults to 1, so music starts on.
        VariableStatic.AudioGame = (PlayerPrefs.GetInt("AudioGame", 1) == 1) ? true : false;
        if (VariableStatic.AudioGame) {
            gameObject.GetComponent<SpriteRenderer>().sprite = On;
            if (!audioBgClone.GetComponent<AudioSource>().isPlaying) {
                audioBgClone.GetComponent<AudioSource>().Play();
            }
        } else {
            gameObject.GetComponent<SpriteRenderer>().sprite = Off;
            audioBgClone.GetComponent<AudioSource>().Pause();
        }
    }

    // Update is called once per frame
    void Update() {
    }

    void OnMouseDown() {
        if (!BtnHelp.flagHelp) {
            if (VariableStatic.AudioGame) {
                VariableStatic.AudioGame = false;
                audioBgClone.GetComponent<AudioSource>().Pause();
                PlayerPrefs.SetInt("AudioGame", 0);
                gameObject.GetComponent<SpriteRenderer>().sprite = Off;
            } else {
                VariableStatic.AudioGame = true;
                audioBgClone.GetComponent<AudioSource>().Play();
                PlayerPrefs.SetInt("AudioGame", 1);
                gameObject.GetComponent<SpriteRenderer>().sprite = On;
            }
        }
    }
}
