/*
 * Shows the shared health value as text and refreshes it every frame.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class HealthUI : UnityEngine.MonoBehaviour {
    public virtual void Start() {
    }
    
    public virtual void Update() {
        // Adding the value to an empty string turns it into text.
        guiText.text = RuntimeServices.op_Addition(string.Empty, GlobalVar.health);
    }
    
    public virtual void Main() {
    }
}
