/*
 * Frees the mouse cursor once, when the scene starts.
 */
using System;
using UnityEngine;

[Serializable]
public class StartSceneoutOfGamePlay : UnityEngine.MonoBehaviour {
    public virtual void Start() {
        Screen.lockCursor = false;
    }
    
    public virtual void Main() {
    }
}
