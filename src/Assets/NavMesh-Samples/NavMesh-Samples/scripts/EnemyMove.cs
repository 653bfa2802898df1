/*
 * Drives one spawned zombie. Start picks its stats from the clone's object name, scales health by
 * the global turn and sets knockback from the current gun. FixedUpdate then steers a NavMeshAgent
 * toward the Player-tagged object, bites on a countdown when in range, and handles death. Bullet
 * or explosion collisions subtract gun damage and start a hurt countdown that the fixed step
 * reads. Player health, money, kills and zombie count live in GlobalVar and are changed here.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyMove : UnityEngine.MonoBehaviour {
    public GameObject target;
    public GameObject bloodOverlay;
    public int Health;
    public int MoveSpeed;
    public int Damage;
    public int Range;
    public int HitDelay;
    public int HitDelayMax;
    public int MoneyEarned;
    public int hurtDamage;
    public bool ScoreUp;
    public bool hurt;
    public int counthurt;
    public int nockback;
    public AudioClip biteSound;
    public AudioClip dieSound;
    public AudioClip hurtSound;
    public Animator anim;
    public bool die;
    
    public EnemyMove() {
        ScoreUp = true;
    }
    
    public virtual void Start() {
        float attackRange = 1.5f;
        // The target must exist with the Player tag when Start runs. Matching its height keeps the
        // distance checks in FixedUpdate level.
        target = GameObject.FindWithTag("Player");
        transform.position = new Vector3(transform.position.x, target.transform.position.y, transform.position.z);
        
        // Stats come from the instantiated prefab's name. A name matching none of these branches
        // keeps whatever values the fields already hold.
        if (gameObject.name == "Zombie01(Clone)") {
            Health = 40;
            MoveSpeed = 10;
            Damage = 10;
            // Casting truncates 1.5 to 1, so every listed type attacks within one unit.
            Range = (int)attackRange;
            HitDelay = 100;
            MoneyEarned = 100;
        } else if (gameObject.name == "Zombie02(Clone)") {
            Health = 30;
            MoveSpeed = 15;
            Damage = 15;
            Range = (int)attackRange;
            HitDelay = 75;
            MoneyEarned = 150;
        } else if (gameObject.name == "Zombie03(Clone)") {
            Health = 80;
            MoveSpeed = 15;
            Damage = 20;
            Range = (int)attackRange;
            HitDelay = 75;
            MoneyEarned = 200;
        } else if (gameObject.name == "Zombie04(Clone)") {
            Health = 60;
            MoveSpeed = 20;
            Damage = 30;
            Range = (int)attackRange;
            HitDelay = 50;
            MoneyEarned = 250;
        } else if (gameObject.name == "Zombie05(Clone)") {
            Health = 150;
            MoveSpeed = 20;
            Damage = 40;
            Range = (int)attackRange;
            HitDelay = 50;
            MoneyEarned = 300;
        } else if (gameObject.name == "Zombie06(Clone)") {
            Health = 120;
            MoveSpeed = 25;
            Damage = 55;
            Range = (int)attackRange;
            HitDelay = 30;
            MoneyEarned = 400;
        } else if (gameObject.name == "Zombie07(Clone)") {
            Health = 250;
            MoveSpeed = 25;
            Damage = 70;
            Range = (int)attackRange;
            HitDelay = 30;
            MoneyEarned = 400;
        } else if (gameObject.name == "Zombie08(Clone)") {
            Health = 200;
            MoveSpeed = 30;
            Damage = 90;
            Range = (int)attackRange;
            HitDelay = 30;
            MoneyEarned = 400;
        } else if (gameObject.name == "Zombie09(Clone)") {
            Health = 400;
            MoveSpeed = 30;
            Damage = 115;
            Range = (int)attackRange;
            HitDelay = 30;
            MoneyEarned = 400;
        } else if (gameObject.name == "Zombie010(Clone)") {
            Health = 300;
            MoveSpeed = 35;
            Damage = 150;
            Range = (int)attackRange;
            HitDelay = 30;
            MoneyEarned = 400;
        }
        
        // HitDelayMax keeps the starting delay so the attack countdown can be refilled after each
        // bite.
        HitDelayMax = HitDelay;
        
        // From turn 25 on, each extra turn adds 100 health; turn 30 adds (30 - 24) * 100 = 600.
        if (GlobalVar.turn > 24) Health += (GlobalVar.turn - 24) * 100;
        
        // Guns 1 and 2 give no knockback, while guns 3 to 5 give growing negative values, used as
        // a backward agent speed while hurt.
        if (GlobalVar.gunNumber == 1) nockback = 0; else if (GlobalVar.gunNumber == 2) nockback = 0; else if (GlobalVar.gunNumber == 3) nockback = -10; else if (GlobalVar.gunNumber == 4) nockback = -20; else if (GlobalVar.gunNumber == 5) nockback = -50;
        
        anim = gameObject.GetComponent<Animator>();
    }
    
    public virtual void FixedUpdate() {
        if (counthurt > 0) {
            counthurt--;
            // Integer division, so a nockback of -50 gives speed -5 and -10 gives -1.
            GetComponent<NavMeshAgent>().speed = nockback / 10;
        }
        
        if (!die) {
            // Pursuit waits until the hurt countdown ends, but the attack branch below runs
            // regardless of it.
            if (Vector3.Distance(transform.position, target.transform.position) > Range && counthurt == 0) {
                GetComponent<NavMeshAgent>().destination = target.transform.position;
                GetComponent<NavMeshAgent>().speed = MoveSpeed / 10f;
                anim.SetBool("Move", true);
            } else if (Vector3.Distance(transform.position, target.transform.position) <= Range) {
                transform.Translate(Vector3.zero);
                GetComponent<NavMeshAgent>().speed = 0;
                anim.SetBool("Move", false);
                anim.SetInteger("Attack", HitDelay);
                // Each fixed step in range lowers HitDelay by one. At zero the bite lands and the
                // countdown refills, so a HitDelay of 100 bites once per 100 steps.
                if (HitDelay > 0) HitDelay--;
                if (HitDelay == 0) {
                    audio.PlayOneShot(dieSound);
                    audio.PlayOneShot(biteSound);
                    HitDelay = HitDelayMax;
                    Instantiate(bloodOverlay, Vector3.zero, Quaternion.identity);
                    // Armor is subtracted from each bite, and a bite no stronger than the armor
                    // does nothing.
                    if (Damage - GlobalVar.armor > 0) GlobalVar.health -= Damage - GlobalVar.armor;
                    if (GlobalVar.health <= 0) GlobalVar.Die = true;
                }
            }
        } else {
            GetComponent<NavMeshAgent>().speed = 0;
            anim.SetBool("Die", true);
        }
        
        if (Health <= 0) {
            // ScoreUp stops the reward, kill count and zombie count from changing again on later
            // steps while the object waits to be destroyed.
            if (ScoreUp) {
                ScoreUp = false;
                GlobalVar.money += MoneyEarned;
                PlayerPrefs.SetInt("money", GlobalVar.money);
                GlobalVar.Killed++;
                GlobalVar.numberOfZombie--;
                // Restores restoreLevel * 5 health, capped at healthLevel * 100 + 100. With
                // healthLevel 1 and restoreLevel 2 the cap is 200, so 150 becomes 160 and 195
                // becomes 200.
                if (GlobalVar.health < GlobalVar.healthLevel * 100 + 100 - GlobalVar.restoreLevel * 5) GlobalVar.health += GlobalVar.restoreLevel * 5; else if (GlobalVar.health < GlobalVar.healthLevel * 100 + 100) GlobalVar.health = GlobalVar.healthLevel * 100 + 100;
                PlayerPrefs.Save();
            }
            Health = 0;
            die = true;
            // The two-second delay leaves time for the Die animation. die is recomputed from
            // Health every step.
            Destroy(gameObject, 2);
        } else die = false;
        
        anim.SetInteger("Hurt", counthurt);
    }
    
    public virtual void OnCollisionEnter(Collision Bullet) {
        if (Bullet.gameObject.tag == "Bullet" || Bullet.gameObject.tag == "Explosion") {
            audio.PlayOneShot(hurtSound);
            // Sixty fixed steps of hurt state: knockback speed, no pursuit, and the Hurt animator
            // value counting down.
            counthurt = 60;
            Debug.Log(Health);
            Health -= GlobalVar.gunDamage;
        }
    }
    
    public virtual void Main() {
    }
}
