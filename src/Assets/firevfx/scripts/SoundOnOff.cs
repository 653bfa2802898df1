/*
 * Shows a sound on or off icon matching GlobalVar.SoundOn every frame. Clicking the texture or
 * pressing the M key flips that flag.
 */
using System;
using UnityEngine;

[Serializable]
public class SoundOnOff : UnityEngine.MonoBehaviour {
    public Texture2D soundOn;
    public Texture2D soundOff;
    
    public virtual void Start() {
    }
    
    public virtual void Update() {
        if (GlobalVar.SoundOn) {
            guiTexture.texture = soundOn;
        } else {
            guiTexture.texture = soundOff;
        }
        
        if (Input.GetKeyDown("m")) OnMouseDown();
    }
    
    public virtual void OnMouseDown() {
        if (GlobalVar.SoundOn) GlobalVar.SoundOn = false; else GlobalVar.SoundOn = true;
    }
    
    public virtual void Main() {
    }
}
