// Stands in for NGUI, the UI kit the scripts use: only the members that they call.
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
