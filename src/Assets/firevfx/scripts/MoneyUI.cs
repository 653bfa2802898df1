/*
 * Shows the shared money value in black text, with a dollar sign after the number.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class MoneyUI : UnityEngine.MonoBehaviour {
    public virtual void Start() {
        guiText.material.color = Color.black;
    }
    
    public virtual void Update() {
        // Rebuilt every frame, so a change to the money value shows at once.
        guiText.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, GlobalVar.money), "$");
    }
    
    public virtual void Main() {
    }
}
