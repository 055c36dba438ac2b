using UnityEngine;

public class CheckNotTouch : MonoBehaviour
{
    private float timer;
    private float delayTimer = 10.0F;
    public AudioClip audioClip;

    // Use this for initialization
    void Start ()
    {
        timer = delayTimer;	
	}
	
	// Update is called once per frame
	void Update ()
    {
        // After 10 s without a click, the reminder is requested every frame. Any left click resets
        // the countdown.
        timer -= Time.deltaTime;
        if(timer < 0)
        {
            AudioManager.audioManager.PlaySingle(audioClip, true);
        }
        if(Input.GetMouseButtonDown(0))
        {
            timer = delayTimer;
        }
	}
}
