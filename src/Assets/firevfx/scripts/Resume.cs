/*
 * Unpauses the game when this object is clicked, reversing the steps in ToPauseMenu.
 */
using System;
using UnityEngine;

[Serializable]
public class Resume : UnityEngine.MonoBehaviour {
    public GameObject PauseMenu;
    public GameObject instructionBoard;
    
    public virtual void Start() {
        // Looking the menu up by name replaces any value set in the Inspector.
        PauseMenu = GameObject.Find("PauseMenu");
    }
    
    public virtual void Update() {
    }
    
    public virtual void OnMouseDown() {
        // A time scale of 1 restarts the game time that pausing stopped.
        Time.timeScale = 1;
        PauseMenu.transform.position = new Vector3(0, 1, 30);
        // instructionBoard is never looked up, so it has to be assigned in the Inspector.
        instructionBoard.transform.position = new Vector3(0, 3, 20);
        GlobalVar.gamePause = false;
    }
    
    public virtual void Main() {
    }
}
