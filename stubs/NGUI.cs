// Stands in for the NGUI kit: only what the scripts call.
using UnityEngine;

public class UISprite : MonoBehaviour { }

public class UISlider : MonoBehaviour
{
    public float value = 1;
}

public class TweenAlpha : MonoBehaviour
{
    public float to;
}

public class TweenColor : MonoBehaviour
{
    public Color to;
}
