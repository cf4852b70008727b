/*
 * Keeps a play or pause state, which starts as Play, reachable through the most recently woken
 * instance.
 */
using UnityEngine;

public class NGameMenu : MonoBehaviour
{
    public enum NGameMenuState { Play, Pause }

    public static NGameMenu Instance;
    public NGameMenuState State;

    void Awake()
    {
        Instance = this;
    }
}
