using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class KilledUI : UnityEngine.MonoBehaviour {
    public string SceneName;
    
    public virtual void Start() {
        SceneName = Application.loadedLevelName;
        
        string switchVariable = SceneName;
        if (switchVariable == "Level2") {
            GlobalVar.Killed = 0;
            guiText.material.color = Color.black;
        } else if (switchVariable == "GameOver") {
            guiText.material.color = Color.white;
        }
    }
    
    public virtual void FixedUpdate() {
        guiText.text = RuntimeServices.op_Addition(string.Empty, GlobalVar.Killed);
    }
    
    public virtual void Main() {
    }
}
