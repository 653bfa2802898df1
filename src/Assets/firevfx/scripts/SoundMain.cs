/*
 * Mutes this object's audio whenever the shared sound setting is off, checked every frame.
 */
using System;

[Serializable]
public class SoundMain : UnityEngine.MonoBehaviour {
    public virtual void Update() {
        audio.mute = !GlobalVar.SoundOn;
    }
    
    public virtual void Main() {
    }
}
