/*
 * Animates one card object frame by frame using counters. ToFront slides it 0.1 along x per frame
 * for dist frames, then lifts it 0.02 and turns it 3 degrees about z per frame for 60 frames, 180
 * degrees in all. Move glides it to a point in 20 equal steps.
 */
using UnityEngine;

public class Card : MonoBehaviour {

    public Transform FrontRoot;

    private float xMove;
    private float yMove;
    private float zMove;

    private float dist;

    /// <summary>
    /// Counters start far past their limits so nothing moves until a message resets one of them to
    /// 0.
    /// </summary>
    private float anglect = 99999;
    private float rightct = 99999;
    private float movect = 99999;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        //表へ

        if (anglect < 60)
        {
            transform.Rotate(0, 0, 3);
            anglect++;
        }
        if (rightct < dist)
        {

            transform.position = new Vector3(transform.position.x + 0.1f, transform.position.y, transform.position.z);
            rightct++;
        }

        // Fires once, on the frame rightct reaches dist exactly; for example, dist 3 gives three
        // slides and then the lift and flip.
        if (rightct == dist)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y + 0.02f, transform.position.z);
            anglect = 0;
            rightct++;
        }

        if (movect < 20)
        {
            transform.position = new Vector3(transform.position.x + xMove, transform.position.y + yMove, transform.position.z + zMove);
            movect++;
        }
	}

    void FrontTex(CardInfo card)
    {
        FrontRoot.gameObject.GetComponent<FrontView>().FrontTexture(card);
    }

    void ToFront(float dist)
    {
        this.dist = dist;
        rightct = 0;
    }

    void Move(Vector3 toPosition)
    {
        // Each step is one twentieth of the gap; for example, a gap of 2 units gives 0.1 per
        // frame.
        xMove = (toPosition.x - transform.position.x) / 20;
        yMove = (toPosition.y - transform.position.y) / 20;
        zMove = (toPosition.z - transform.position.z) / 20;
        movect = 0;
    }
}
