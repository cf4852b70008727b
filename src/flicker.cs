using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class flicker : MonoBehaviour {
    public float slider;
    public UISlider sl;
    public UISprite spr;
    private bool armed;
    private TweenAlpha tAlpha;
    private TweenColor tColor;

    // Use this for initialization
    void Start()
    {
        armed = true;
        tAlpha = GetComponent<TweenAlpha>();
        tColor = GetComponent<TweenColor>();
        tAlpha.enabled = true;
        tColor.enabled = true;
        tColor.to = Color.white;
    }
	
	// Update is called once per frame
    void Update()
    {
        // Pausing stops only the alpha tween. The red or white colour target still follows the
        // slider.
        if (NGameMenu.Instance.State == NGameMenu.NGameMenuState.Pause)
            tAlpha.enabled = false;
        else if (sl.value < 0.3f)
        {
            tAlpha.enabled = true;
            tAlpha.to = 0.07f;
        }
        // Below 30% the bar turns red. armed lets the countdown tick start at most once per 0.5 s
        // while the value stays low.
        if (sl.value < 0.3f)
        {
            tColor.to = Color.red;
            if (armed)
            {
                armed = false;
                StartCoroutine(playTimer());
            }
        }
        else
        {
            tColor.to = Color.white;
            tAlpha.to = 1;
        }
	}
    private IEnumerator playTimer()
    {
        SoundPlayer.Instance.Play("TimerCountdown-0.5s", 1f);
        yield return new WaitForSeconds(0.5f);
        // Re-arms the tick after the 0.5 s clip length, so ticks repeat back to back.
        armed = true;
    }
}
