using System;

[Serializable]
public class HealthBar : UnityEngine.MonoBehaviour {
    public int MaxHealth;
    public int health;
    public float healthPercent;
    
    public virtual void Start() {
        MaxHealth = GlobalVar.healthLevel * 100 + 100;
    }
    
    public virtual void Update() {
        health = GlobalVar.health;
        healthPercent = health * 100 / MaxHealth;
        
        if (health >= 0) {
            if (guiTexture.pixelInset.width > 270 * healthPercent / 100) {
                var tempVar = guiTexture.pixelInset;
                tempVar.width -= 1;
                guiTexture.pixelInset = tempVar;
            } else if (guiTexture.pixelInset.width < 270 * healthPercent / 100) {
                var tempVar2 = guiTexture.pixelInset;
                tempVar2.width += 1;
                guiTexture.pixelInset = tempVar2;
            }
        } else {
            if (guiTexture.pixelInset.width > 0) {
                var tempVar3 = guiTexture.pixelInset;
                tempVar3.width -= 1;
                guiTexture.pixelInset = tempVar3;
            }
        }
    }
    
    public virtual void Main() {
    }
}
