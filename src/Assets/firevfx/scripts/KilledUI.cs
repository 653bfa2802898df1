/*
 * Shows the global kill count as GUI text, refreshed each fixed step. Entering Level2 resets the
 * count and turns the text black, while GameOver shows it in white.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class KilledUI : UnityEngine.MonoBehaviour {
    public string SceneName;
    
    public virtual void Start() {
        SceneName = Application.loadedLevelName;
        
        if (SceneName == "Level2") {
            GlobalVar.Killed = 0;
            guiText.material.color = Color.black;
        } else if (SceneName == "GameOver") {
            guiText.material.color = Color.white;
        }
    }
    
    public virtual void FixedUpdate() {
        guiText.text = RuntimeServices.op_Addition(string.Empty, GlobalVar.Killed);
    }
    
    public virtual void Main() {
    }
}
