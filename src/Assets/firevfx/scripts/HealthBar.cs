/*
 * Animates a GUITexture health bar whose full width is 270 pixels. Each frame its width moves one
 * pixel toward GlobalVar.health's share of the maximum fixed at Start, or toward zero once health
 * goes negative.
 */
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
        // The division runs on integers before the float store, so 150 of 200 gives 75 and 199 of
        // 200 gives 99.
        healthPercent = health * 100 / MaxHealth;
        
        if (health >= 0) {
            if (guiTexture.pixelInset.width > 270 * healthPercent / 100) {
                var inset = guiTexture.pixelInset;
                inset.width -= 1;
                guiTexture.pixelInset = inset;
            } else if (guiTexture.pixelInset.width < 270 * healthPercent / 100) {
                var inset = guiTexture.pixelInset;
                inset.width += 1;
                guiTexture.pixelInset = inset;
            }
        } else {
            if (guiTexture.pixelInset.width > 0) {
                var inset = guiTexture.pixelInset;
                inset.width -= 1;
                guiTexture.pixelInset = inset;
            }
        }
    }
    
    public virtual void Main() {
    }
}
