/*
 * Pauses the game when this object is clicked or P is pressed, by stopping game time and moving
 * the pause menu to a set position.
 */
using System;
using UnityEngine;

[Serializable]
public class ToPauseMenu : UnityEngine.MonoBehaviour {
    public GameObject PauseMenu;
    
    public virtual void Start() {
        PauseMenu = GameObject.Find("PauseMenu");
    }
    
    public virtual void Update() {
        // Pressing P runs the same steps as a click.
        if (Input.GetKeyDown("p")) OnMouseDown();
    }
    
    public virtual void OnMouseDown() {
        // Update still runs at time scale zero, so the P key keeps working while paused.
        Time.timeScale = 0;
        PauseMenu.transform.position = new Vector3(0, 0, 30);
        GlobalVar.gamePause = true;
    }
    
    public virtual void Main() {
    }
}
