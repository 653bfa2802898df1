/*
 * Plays a hit reaction: a Bullet-tagged collision sets the Animator bool named after this
 * GameObject to true, and Update clears it 14 frames later. The anim field must be assigned
 * beforehand.
 */
using System;
using UnityEngine;

[Serializable]
public class Zombie : UnityEngine.MonoBehaviour {
    public GameObject Zombies;
    public string boolname;
    public Animator anim;
    public int _count;
    
    public virtual void Start() {
        boolname = name;
    }
    
    public virtual void Update() {
        if (_count > 0) {
            _count--;
            if (_count == 0) anim.SetBool(boolname, false);
        }
    }
    
    public virtual void OnCollisionEnter(Collision Bullet) {
        if (Bullet.gameObject.tag == "Bullet") {
            Debug.Log(boolname);
            _count = 14;
            anim.SetBool(boolname, true);
        }
    }
    
    public virtual void Main() {
    }
}
