/*
 * Moves an animated sprite along a looping random path and turns it to face its direction of
 * travel. Start loads a random sprite set, then restarts the 15-second path tween every 15
 * seconds. Each Update samples the position to turn the sprite and advances the frame animation on
 * a timer. beginPos and waitRotate are shared by Update, WaitRotate and AngleChange.
 */
using UnityEngine;
using System.Collections;

public class BoMenu : MonoBehaviour {
    /// <summary>
    /// Position sampled when the latest WaitRotate began; the change from it to the current
    /// position gives the heading.
    /// </summary>
    protected Vector3 beginPos;
    /// <summary>
    /// True while no WaitRotate is pending, so Update starts at most one at a time.
    /// </summary>
    protected bool waitRotate = true;
    protected Sprite[] ArraySpr;
    protected SpriteRenderer SprRend;
    private int frame = 0;
    private bool flagAnimation = true;
    private int animationFrames = 16;

    private float timeMidAnimation = 0;
    /// <summary>
    /// Seconds between sprite frames. At 0.05 this gives at most about twenty frames a second, and
    /// never more than one per Update.
    /// </summary>
    protected float timMidAnimationK = 0.05f;

    public void Awake() {
        SprRend = GetComponent<SpriteRenderer>();
    }

    /// <summary>
    /// initSprite must run before animationFrames is read, and Awake has already set SprRend for
    /// it. The 15-second wait matches the tween time, so a new path starts as the old one ends.
    /// </summary>
    IEnumerator Start() {
        beginPos = transform.position;
        initSprite();
        animationFrames = ArraySpr.Length;
        while (true) {
            init();
            yield return new WaitForSeconds(15);
        }

    }

    // Update is called once per frame
    void Update() {
        if (waitRotate) {
            StartCoroutine(WaitRotate());
        }
        animationSprite();
    }

    protected virtual void initSprite() {
        // Integer Range excludes its upper bound, so the set number is 1 to 19.
        int randSpr = Random.Range(1, 20);
        Sprite[] gg = Resources.LoadAll<Sprite>("Image/GamePlay/Bo/Bo" + randSpr);
        // The array is one shorter than the loaded count and is filled by sprite name, from index
        // 0 upward.
        ArraySpr = new Sprite[gg.Length - 1];
        for (int i = 0; i < ArraySpr.Length; i++)
            ArraySpr[i] = Resources.Load<Sprite>("Image/GamePlay/Bo/Bo" + randSpr + "/Bo" + randSpr + "-" + i);

        SprRend.sortingLayerName = "Enemy";
    }

    private void AngleChange() {
        Vector3 targetDir = gameObject.transform.position - beginPos;

        // A zero move keeps the last rotation.
        if (targetDir != Vector3.zero) {
            // Adding 90 degrees turns the heading into a sprite angle. Moving right (1,0) gives 0
            // + 90 = 90, and moving down (0,-1) gives -90 + 90 = 0.
            float angle = Mathf.Atan2(targetDir.y, targetDir.x) * Mathf.Rad2Deg + 90;
            transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
        }
    }

    protected void init() {
        iTween.EaseType type = iTween.EaseType.linear;
        float randX = Random.Range(-2f, -1.5f);
        float randX2 = Random.Range(3f, 3.4f);
        float randX3 = Random.Range(-0.5f, 0f);
        float randX4 = Random.Range(1.5f, 2f);
        float randX5 = Random.Range(-2f, -1.5f);
        float randX6 = Random.Range(0.5f, 1f);
        float randX7 = Random.Range(-0.5f, 0f);
        float randX8 = Random.Range(-1f, -0.5f);
        float randX9 = Random.Range(-2f, -1.5f);
        float randXA = Random.Range(-3f, -2.5f);
        float randXB = Random.Range(-0.5f, 0.5f);
        float randXC = Random.Range(-3f, -2.5f);
        float randXD = Random.Range(1.5f, 2.2f);
        float randXE = Random.Range(-4f, -2f);
        float randXF = Random.Range(1f, 1.5f);
        float randXG = Random.Range(-0.5f, 0.5f);
        // The first and last points are the same, so each run ends where the next one begins.
        Vector3[] path = {
            new Vector3(1.65f, 3.55f, 0),
            new Vector3(randX, randX2, 0),
            new Vector3(randX3,randX4, 0),
            new Vector3(randX5,randX6, 0),
            new Vector3(randX7,randX8, 0),
            new Vector3(randX9,randXA, 0),
            new Vector3(randXB,randXC, 0),
            new Vector3(randXD,randXE, 0),
            new Vector3(randXF,randXG, 0),
           new Vector3(1.65f, 3.55f, 0)
        };
        transform.position = path[0];
        iTween.MoveTo(gameObject, iTween.Hash("path", path, "time", 15, "easetype", type));
    }

    protected IEnumerator WaitRotate() {
        beginPos = transform.position;
        waitRotate = false;
        yield return new WaitForSeconds(Time.deltaTime);
        this.AngleChange();
        waitRotate = true;
    }

    private void animationSprite() {
        timeMidAnimation += Time.deltaTime;
        if (timeMidAnimation > timMidAnimationK) {
            timeMidAnimation = 0;
            flagAnimation = true;
        }

        // flagAnimation starts true, so the first sprite is shown on the first Update.
        if (flagAnimation) {
            flagAnimation = false;
            SprRend.sprite = ArraySpr[frame];
            frame++;
            if (frame == animationFrames)
                frame = 0;
        }
    }

}
