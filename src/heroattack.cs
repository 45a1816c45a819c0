/*
 * Runs the player's melee combat against ten enemies placed in the scene. Three short rays cast
 * from raycube find which enemy tagged Enemy is in front, to the right or to the left. The punch
 * and kick buttons start a coroutine that plays a blow on each enemy those rays currently report
 * and adds one to that enemy's hit counter. Update reads the counters every frame: it recolours
 * one child per hit, and on the third hit it shuts the enemy down, counts the kill and schedules
 * its destruction. The counters, death flags and kill total are static and Start resets them,
 * while the static excavatorselectionscript.bus value (1, 2 or 3) picks which button pair is
 * toggled and which camera messages are sent. Ten counted kills start lvlcomplete.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class heroattack : MonoBehaviour {

    /// <summary>
    /// Target of every camera message sent with SendMessageUpwards, so the robo1camera1 through
    /// robo3camera2 receivers have to sit on this object or on one of its parents.
    /// </summary>
    public GameObject MainCamera;
    public GameObject MainCamer1;
    /// <summary>
    /// Ten fixed enemy slots, each paired by number with one eneCounter, one enemykilled flag, one
    /// b_death flag and one enemyDeath coroutine. Each enemy needs at least three children with a
    /// Renderer, because successive hits recolour child 0, then 1, then 2. The enemy object itself
    /// needs a BoxCollider, CharterScript, CharacterController and Animation, and Enemy2 also needs
    /// attacking2.
    /// </summary>
    public GameObject Enemy1;
	public GameObject Enemy2;
	public GameObject Enemy3;
	public GameObject Enemy4;
	public GameObject Enemy5;
	public GameObject Enemy6;
    public GameObject Enemy7;
	public GameObject Enemy8;
	public GameObject Enemy9;
    public GameObject Enemy10;
    /// <summary>
    /// Enabled by lvlcomplete when the level ends. Nothing in this class disables it again.
    /// </summary>
    public GameObject cam4;
    /// <summary>
    /// Hits taken per enemy. Values 0 to 2 mean alive and 3 is the kill value Update looks for.
    /// Update then jumps the counter to 5 so that none of its 1, 2 or 3 branches can match again,
    /// and any later hit only pushes it further past 5.
    /// </summary>
    private static int eneCounter1 = 0;
    private static int eneCounter2 = 0;
    private static int eneCounter3 = 0;
    private static int eneCounter4 = 0;
    private static int eneCounter5 = 0;
    private static int eneCounter6 = 0;
    private static int eneCounter7 = 0;
    private static int eneCounter8 = 0;
    private static int eneCounter9 = 0;
    private static int eneCounter10 = 0;
    /// <summary>
    /// Hidden by lvlcomplete at the end of the level and not shown again in this class.
    /// </summary>
    public GameObject Joystick;

    /// <summary>
    /// Three punch/kick button pairs. Only the pair matching excavatorselectionscript.bus is hidden
    /// while an attack coroutine runs and shown again when it finishes, so that pair cannot start a
    /// second attack in the meantime.
    /// </summary>
    public GameObject punchBtn;
    public GameObject kickbtn;
    public GameObject punchBtnrobo2;
    public GameObject kickbtnrobo2;
    public GameObject punchBtnrobo3;
    public GameObject kickbtnrobo3;
    /// <summary>
    /// Latest enemy found by the front, right and left rays, rewritten on every Update. The attack
    /// coroutines compare each EnemyN against these three fields to decide which enemies a blow
    /// lands on.
    /// </summary>
    public GameObject Enemy;
    public GameObject Enemy_2;
    public GameObject Enemy_3;
    /// <summary>
    /// Filled by Physics.Raycast in Update. Only the collider of each result is read.
    /// </summary>
    RaycastHit hit;
    RaycastHit lefthit;
    RaycastHit ritehit;
    RaycastHit backhit;

    /// <summary>
    /// Added to raycube's position to give each ray its own origin. The same sum is used for
    /// Debug.DrawRay and for the cast, so the drawn line matches the tested ray.
    /// </summary>
    Vector3 frontoffSets;
    Vector3 leftoffSets;
    Vector3 riteoffSets;
    Vector3 backoffSets;
    Ray ray;

    /// <summary>
    /// Supplies the origin of the three detection rays, and its local forward, right and left axes
    /// set their directions.
    /// </summary>
    public GameObject raycube;
	/// <summary>
	/// Stored into Enemy, Enemy_2 or Enemy_3 whenever a ray misses or hits something not tagged
	/// Enemy, so a target seen on an earlier frame does not linger.
	/// </summary>
	private GameObject empty;
	/// <summary>
	/// Assigned to one child renderer per hit as the visible sign of damage.
	/// </summary>
	public Material theNewMaterial;

    /// <summary>
    /// Set once per enemy when its third hit is processed and cleared in Start. Being public and
    /// static, these flags can be read without a reference to this component.
    /// </summary>
    public static bool enemykilled1 = false;
    public static bool enemykilled2 = false;
    public static bool enemykilled3 = false;
    public static bool enemykilled4 = false;
    public static bool enemykilled5 = false;
    public static bool enemykilled6 = false;
    public static bool enemykilled7 = false;
    public static bool enemykilled8 = false;
    public static bool enemykilled9 = false;
    public static bool enemykilled10 = false;
    /// <summary>
    /// Marks that an enemy's death branch has already run, so its kill adds to EnemyCount only once
    /// and the total cannot pass ten.
    /// </summary>
    public static bool b_death1 = false;
    public static bool b_death2 = false;
    public static bool b_death3 = false;
    private static bool b_death4 = false;
    private static bool b_death5 = false;
    private static bool b_death6 = false;
    private static bool b_death7 = false;
    private static bool b_death8 = false;
    private static bool b_death9 = false;
    private static bool b_death10 = false;
    private static bool b_lvlComplete = false;
    /// <summary>
    /// Kills so far, from 0 to 10. Each death branch adds one, and Update starts lvlcomplete when
    /// the total equals 10.
    /// </summary>
    public static int EnemyCount = 0; 
    public TextMesh target;
    /// <summary>
    /// hitsound plays on a punch press, hitsound2 on a kick press, and hitsound3 each time a blow
    /// lands on an enemy.
    /// </summary>
    public AudioClip hitsound;
	public AudioClip hitsound2;
	public AudioClip hitsound3;

    /// <summary>
    /// Resets all the static combat state. Static fields are shared by every instance and keep
    /// their values across scene loads, so without this a reloaded level would start with enemies
    /// already hit or killed, and EnemyCount might already equal 10.
    /// </summary>
    void Start()
    {
        b_lvlComplete = false;
        EnemyCount = 0;
        eneCounter1 = 0;
        eneCounter2 = 0;
        eneCounter3 = 0;
        eneCounter4 = 0;
        eneCounter5 = 0;
        eneCounter6 = 0;
        eneCounter7 = 0;
        eneCounter8 = 0;
        eneCounter9 = 0;
        eneCounter10 = 0;
        b_death1 = false;
        b_death2 = false;
        b_death3 = false;
        b_death4 = false;
        b_death5 = false;
        b_death6 = false;
        b_death7 = false;
        b_death8 = false;
        b_death9 = false;
        b_death10 = false;
        enemykilled1 = false;
        enemykilled2 = false;
        enemykilled3 = false;
        enemykilled4 = false;
        enemykilled5 = false;
        enemykilled6 = false;
        enemykilled7 = false;
        enemykilled8 = false;
        enemykilled9 = false;
        enemykilled10 = false;
    }
    /// <summary>
    /// Each frame it first applies the ten hit counters, then checks for the tenth kill, then
    /// refreshes the three ray targets. Coroutines waiting on WaitForSeconds resume after Update,
    /// so an attack reads the targets set in the same frame.
    /// </summary>
    void Update()
    {
        // Logs the running kill total every frame.
        print("Enemy Count " + EnemyCount);

        // First hit recolours child 0. This check and the next one reassign the material on every
        // frame the counter stays at that value, so what is shown follows the counter alone.
        if (eneCounter1 == 1)
        {
            Enemy1.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        if (eneCounter1 == 2)
        {
            Enemy1.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        // Third hit. The counter moves to 5 first, so from the next frame none of this enemy's
        // branches match, and b_death1 adds a second guard so the kill is counted once. Example:
        // three blows take eneCounter1 from 0 to 1, 2 and 3, and on the following frame this
        // branch runs and leaves it at 5.
        if (eneCounter1 == 3)
        {
            eneCounter1 = 5;
            if (b_death1 == false)
            {
                enemykilled1 = true;
                Enemy1.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                // Disabling the BoxCollider and the CharacterController, which is itself a
                // collider, takes the body out of the raycasts. The ray fields therefore stop
                // naming it, and no further blows land during the death animation.
                Enemy1.gameObject.GetComponent<BoxCollider>().enabled = false;
                Enemy1.gameObject.GetComponent<CharterScript>().enabled = false;
                Enemy1.gameObject.GetComponent<CharacterController>().enabled = false;
                // Cross-fades to death and stops attack1, so an attack clip that is still playing
                // does not continue over the death clip.
                Enemy1.transform.GetComponent<Animation>().CrossFade("death");
                Enemy1.transform.GetComponent<Animation>().Stop("attack1");


                // Destroys Enemy1 after two seconds. The coroutine is started by its name as a
                // string, so renaming enemyDeath1 would silently break this call.
                StartCoroutine("enemyDeath1");
                EnemyCount = EnemyCount + 1;
                b_death1 = true;
            }
        }
        // Enemy2 goes through the same counter states: 1 and 2 recolour children 0 and 1, and 3
        // runs the death branch.
        if (eneCounter2 == 1)
        {

            Enemy2.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        if (eneCounter2 == 2)
        {
            Enemy2.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        if (eneCounter2 == 3)
        {
            eneCounter2 = 5;
            if (b_death2 == false)
            {
                enemykilled2 = true;
                Enemy2.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
               Enemy2.gameObject.GetComponent<BoxCollider>().enabled = false;
               Enemy2.gameObject.GetComponent<CharterScript>().enabled = false;
               Enemy2.gameObject.GetComponent<CharacterController>().enabled = false;
               Enemy2.transform.GetComponent<Animation>().CrossFade("death");
                Enemy2.transform.GetComponent<Animation>().Stop("attack1");
                StartCoroutine("enemyDeath2");
                // Of the ten death branches, only Enemy2's turns off an attacking2 component.
                Enemy2.transform.GetComponent<attacking2>().enabled = false;
                EnemyCount = EnemyCount + 1;
                b_death2 = true;
            }
        }
        if (eneCounter3 == 1)
        {

            Enemy3.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }

        if (eneCounter3 == 2)
        {
            Enemy3.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        // From Enemy3 on, the death branch does not stop attack1. It only requests the death
        // cross-fade and otherwise matches the Enemy1 steps.
        if (eneCounter3 == 3)
        {
            eneCounter3 = 5;
            if (b_death3 == false)
            {
                enemykilled3 = true;
                Enemy3.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy3.gameObject.GetComponent<BoxCollider>().enabled = false;
                Enemy3.gameObject.GetComponent<CharterScript>().enabled = false;
                Enemy3.gameObject.GetComponent<CharacterController>().enabled = false;
                Enemy3.transform.GetComponent<Animation>().CrossFade("death");
                StartCoroutine("enemyDeath3");
                EnemyCount = EnemyCount + 1;
                b_death3 = true;
            }
        }
        if (eneCounter4 == 1)
        {

            Enemy4.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        if (eneCounter4 == 2)
        {
            Enemy4.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        // The same third-hit step as above, with the counter parked at 5 and b_death4 set at the
        // end of the block.
        if (eneCounter4 == 3)
        {
            eneCounter4 = 5;
            if (b_death4 == false)
            {
                enemykilled4 = true;
                Enemy4.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy4.gameObject.GetComponent<BoxCollider>().enabled = false;
                Enemy4.gameObject.GetComponent<CharterScript>().enabled = false;
                Enemy4.gameObject.GetComponent<CharacterController>().enabled = false;
                Enemy4.transform.GetComponent<Animation>().CrossFade("death");
                // Enemies 4 to 10 use the five-second removal coroutines, while Enemies 1 to 3 use
                // the two-second ones, so the later enemies stay visible longer after dying.
                StartCoroutine("enemyDeath4");
                EnemyCount = EnemyCount + 1;
                b_death4 = true;
            }
        }
        if (eneCounter5 == 1)
        {

            Enemy5.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        if (eneCounter5 == 2)
        {
            Enemy5.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        if (eneCounter5 == 3)
        {
            eneCounter5 = 5;
            if (b_death5 == false)
            {
                enemykilled5 = true;
                Enemy5.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy5.gameObject.GetComponent<BoxCollider>().enabled = false;
                Enemy5.gameObject.GetComponent<CharterScript>().enabled = false;
                Enemy5.gameObject.GetComponent<CharacterController>().enabled = false;
                Enemy5.transform.GetComponent<Animation>().CrossFade("death");
                StartCoroutine("enemyDeath5");
                EnemyCount = EnemyCount + 1;
                b_death5 = true;
            }
        }
        if (eneCounter6 == 1)
        {

            Enemy6.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        if (eneCounter6 == 2)
        {
            Enemy6.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        // Same death sequence for Enemy6: the third recolour, the colliders and CharterScript off,
        // the death clip, delayed removal and one added kill.
        if (eneCounter6 == 3)
        {
            eneCounter6 = 5;
            if (b_death6 == false)
            {
                enemykilled6 = true;
                Enemy6.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy6.gameObject.GetComponent<BoxCollider>().enabled = false;
                Enemy6.gameObject.GetComponent<CharterScript>().enabled = false;
                Enemy6.gameObject.GetComponent<CharacterController>().enabled = false;
                Enemy6.transform.GetComponent<Animation>().CrossFade("death");
                StartCoroutine("enemyDeath6");
                EnemyCount = EnemyCount + 1;
                b_death6 = true;
            }
        }
        if (eneCounter7 == 1)
        {
            Enemy7.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        if (eneCounter7 == 2)
        {
            Enemy7.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        if (eneCounter7 == 3)
        {
            eneCounter7 = 5;
            if (b_death7 == false)
            {
                enemykilled7 = true;
                Enemy7.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy7.gameObject.GetComponent<BoxCollider>().enabled = false;
                Enemy7.gameObject.GetComponent<CharterScript>().enabled = false;
                Enemy7.gameObject.GetComponent<CharacterController>().enabled = false;
                Enemy7.transform.GetComponent<Animation>().CrossFade("death");
                StartCoroutine("enemyDeath7");
                EnemyCount = EnemyCount + 1;
                b_death7 = true;
            }
        }

        if (eneCounter8 == 1)
        {

            Enemy8.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        if (eneCounter8 == 2)
        {
            Enemy8.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        // Enemy8 follows the identical pattern. Enemies can be killed in any order, since each
        // counter is checked on its own.
        if (eneCounter8 == 3)
        {
            eneCounter8 = 5;
            if (b_death8 == false)
            {
                enemykilled8 = true;
                Enemy8.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy8.gameObject.GetComponent<BoxCollider>().enabled = false;
                Enemy8.gameObject.GetComponent<CharterScript>().enabled = false;
                Enemy8.gameObject.GetComponent<CharacterController>().enabled = false;
                Enemy8.transform.GetComponent<Animation>().CrossFade("death");
                StartCoroutine("enemyDeath8");
                EnemyCount = EnemyCount + 1;
                b_death8 = true;
            }
        }
        if (eneCounter9 == 1)
        {

            Enemy9.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        if (eneCounter9 == 2)
        {
            Enemy9.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        if (eneCounter9 == 3)
        {
            eneCounter9 = 5;
            if (b_death9 == false)
            {
                enemykilled9 = true;
                Enemy9.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy9.gameObject.GetComponent<BoxCollider>().enabled = false;
                Enemy9.gameObject.GetComponent<CharterScript>().enabled = false;
                Enemy9.gameObject.GetComponent<CharacterController>().enabled = false;
                Enemy9.transform.GetComponent<Animation>().CrossFade("death");
                StartCoroutine("enemyDeath9");
                EnemyCount = EnemyCount + 1;
                b_death9 = true;
            }
        }
        if (eneCounter10 == 1)
        {

            Enemy10.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        if (eneCounter10 == 2)
        {
            Enemy10.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        // Whichever enemy dies tenth makes EnemyCount reach 10 in the check just below, whatever
        // the order of kills.
        if (eneCounter10 == 3)
        {
            eneCounter10 = 5;
            if (b_death10 == false)
            {
                enemykilled10 = true;
                Enemy10.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy10.gameObject.GetComponent<BoxCollider>().enabled = false;
                Enemy10.gameObject.GetComponent<CharterScript>().enabled = false;
                Enemy10.gameObject.GetComponent<CharacterController>().enabled = false;
                Enemy10.transform.GetComponent<Animation>().CrossFade("death");
                StartCoroutine("enemyDeath10");
                EnemyCount = EnemyCount + 1;
                b_death10 = true;
            }
        }
        // The tenth kill ends the level, once: lvlcomplete sets b_lvlComplete until the next Start.
        if (EnemyCount == 10 && b_lvlComplete == false)
        {
            // Kills are added above in this same Update, so the tenth kill starts lvlcomplete in
            // the frame it is processed. StartCoroutine runs lvlcomplete up to its first yield
            // inside this call, so b_lvlComplete is already true when Update continues, and later
            // frames skip this branch.
            StartCoroutine("lvlcomplete");
        }

		// Front ray, 1.5 units long. TransformDirection rotates Vector3.forward*1.5 into world
		// space without scaling it, so fwd has length 1.5 and the debug line ends where the 1.5
		// cast distance ends.
		Vector3 fwd = raycube.transform.TransformDirection(Vector3.forward*1.5f);
		Debug.DrawRay(raycube.transform.position+frontoffSets, fwd, Color.red);
		// Only a collider tagged Enemy counts. The stored value is the collider's own GameObject,
		// so it equals EnemyN in the coroutines only when the enemy's collider sits on that enemy
		// object and not on one of its children.
		if (Physics.Raycast (raycube.transform.position + frontoffSets, fwd, out hit, 1.5f)) {
			if (hit.collider.tag == "Enemy") {
				Enemy = hit.collider.gameObject;
			}else{
				Enemy = empty;
			}
		} else {
			Enemy = empty;
		}

		// The right and left rays are 1 unit long, shorter than the front ray. Their direction
		// vectors also have length 1, matching their cast distance.
		Vector3 right = raycube.transform.TransformDirection(Vector3.right*1f);
		Debug.DrawRay(raycube.transform.position+riteoffSets, right, Color.red);
		if (Physics.Raycast (raycube.transform.position + riteoffSets, right, out ritehit, 1f)) {
			if (ritehit.collider.tag == "Enemy") {
				Enemy_2 = ritehit.collider.gameObject;
			}else{
				Enemy_2 = empty;
			}
		} else {
			Enemy_2 = empty;
		}

		// The three rays are independent, so one enemy can appear in more than one of Enemy,
		// Enemy_2 and Enemy_3. The coroutines test the three with OR, so the enemy still takes
		// only one blow per attack.
		Vector3 left = raycube.transform.TransformDirection(Vector3.left * 1f);
		Debug.DrawRay(raycube.transform.position+leftoffSets, left, Color.red);
		if (Physics.Raycast (raycube.transform.position + leftoffSets, left, out lefthit, 1f)) {
			if (lefthit.collider.tag == "Enemy") {
				Enemy_3 = lefthit.collider.gameObject;
			}else{
				Enemy_3 = empty;
			}
		} else {
			Enemy_3 = empty;
		}
        	}
	/// <summary>
	/// UI entry point for the punch button. It starts puncing, hides the current button pair until
	/// puncing shows it again, and plays hitsound. StartCoroutine runs puncing up to its first 0.01
	/// s wait before the buttons are hidden.
	/// </summary>
	public void punchButton(){
		print ("PunchPress");
		// Started by name, so the string has to match the coroutine's method name exactly.
		StartCoroutine ("puncing");
        // Only bus values 1, 2 and 3 hide a pair. Any other value hides none, and the buttons stay
        // pressable while the attack runs.
        if (excavatorselectionscript.bus == 1)
        {
            punchBtn.SetActive(false);
            kickbtn.SetActive(false);
        }
        if (excavatorselectionscript.bus == 2)
        {
            punchBtnrobo2.SetActive(false);
            kickbtnrobo2.SetActive(false);
        }
        if (excavatorselectionscript.bus == 3)
        {
            punchBtnrobo3.SetActive(false);
            kickbtnrobo3.SetActive(false);
        }
        // PlayOneShot plays the given clip on top of whatever the source is already playing, so
        // quick successive sounds do not cut each other off.
        GetComponent<AudioSource>().clip = hitsound;
		GetComponent<AudioSource>().PlayOneShot(hitsound);
	}

	/// <summary>
	/// Kick press. It follows the same flow as punchButton, but plays hitsound2 before starting the
	/// kicking coroutine instead of after.
	/// </summary>
	public void kickButton(){
		GetComponent<AudioSource>().clip = hitsound2;
		GetComponent<AudioSource>().PlayOneShot(hitsound2);
		print ("PunchPress");
		StartCoroutine ("kicking");
        if (excavatorselectionscript.bus == 1)
        {
            punchBtn.SetActive(false);
            kickbtn.SetActive(false);
        }
        if (excavatorselectionscript.bus == 2)
        {
            punchBtnrobo2.SetActive(false);
            kickbtnrobo2.SetActive(false);
        }
        if (excavatorselectionscript.bus == 3)
        {
            punchBtnrobo3.SetActive(false);
            kickbtnrobo3.SetActive(false);
        }
    }

	/// <summary>
	/// Punch sequence. After 0.01 s it plays attack2 on the player, then checks Enemy1 to Enemy10
	/// in order. For each enemy that one of the three ray fields names at that moment, it turns the
	/// player toward the enemy, plays the enemy's hit clip, waits 0.3 s, returns it to idle2 and
	/// adds one to its counter. Example: one enemy in front gives 0.01 + 0.3 + 1 = 1.31 s before
	/// the buttons return, and another 0.5 s before the camera1 message.
	/// </summary>
	IEnumerator puncing(){
		yield return new WaitForSeconds (0.01f);
		transform.GetComponent<Animation>().CrossFade("attack2");
		// Unity's object truth test is false once enemyDeath1 has destroyed Enemy1, so an emptied
		// slot is skipped instead of its transform being touched.
		if (Enemy1) {
			if (Enemy == Enemy1 || Enemy_2 == Enemy1 || Enemy_3 == Enemy1) {
                // Sends the camera2 message that matches the current bus value. Nothing is sent
                // when bus is outside 1 to 3.
                if (excavatorselectionscript.bus == 1)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo1camera2");
                }
                if (excavatorselectionscript.bus == 2)
                {
                    print("cameraaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa");
                    MainCamera.gameObject.SendMessageUpwards("robo2camera2");
                }
                if (excavatorselectionscript.bus == 3)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo3camera2");
                }
                // LookAt turns the player to face the enemy's position before the blow plays.
                transform.LookAt (Enemy1.transform.position);
				Enemy1.transform.GetComponent<Animation>().CrossFade("hit");
				// Update keeps running during this wait, so the counter still holds its old value
				// and the enemy's look changes only after the increment below.
				yield return new WaitForSeconds (.3f);
				Enemy1.transform.GetComponent<Animation>().CrossFade("idle2");
				// The counter rises only after the 0.3 s hit clip, and Update applies the new
				// value on its next frame.
				eneCounter1 = eneCounter1 + 1;
				GetComponent<AudioSource>().clip = hitsound3;
				GetComponent<AudioSource>().PlayOneShot(hitsound3);
			}
		}
		// Each enemy is tested on its own, so one punch can land on several enemies one after
		// another, at 0.3 s each. Because of those waits, the ray fields may have changed by the
		// time a later enemy is checked.
		if (Enemy2) {
			if (Enemy == Enemy2 || Enemy_2 == Enemy2 || Enemy_3 == Enemy2) {
                if (excavatorselectionscript.bus == 1)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo1camera2");
                }
                if (excavatorselectionscript.bus == 2)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo2camera2");
                }
                if (excavatorselectionscript.bus == 3)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo3camera2");
                }
                // The same turn, hit clip, 0.3 s wait, idle2 and increment as for Enemy1, applied
                // to Enemy2.
                transform.LookAt (Enemy2.transform.position);
				Enemy2.transform.GetComponent<Animation>().CrossFade("hit");
				yield return new WaitForSeconds (.3f);
				Enemy2.transform.GetComponent<Animation>().CrossFade("idle2");
				eneCounter2 = eneCounter2 + 1;
				GetComponent<AudioSource>().clip = hitsound3;
				GetComponent<AudioSource>().PlayOneShot(hitsound3);
			}
		}
		if (Enemy3) {
			if (Enemy == Enemy3 || Enemy_2 == Enemy3 || Enemy_3 == Enemy3) {
                if (excavatorselectionscript.bus == 1)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo1camera2");
                }
                if (excavatorselectionscript.bus == 2)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo2camera2");
                }
                if (excavatorselectionscript.bus == 3)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo3camera2");
                }
                transform.LookAt (Enemy3.transform.position);
				Enemy3.transform.GetComponent<Animation>().CrossFade("hit");
				yield return new WaitForSeconds (.3f);
				Enemy3.transform.GetComponent<Animation>().CrossFade("idle2");
				eneCounter3 = eneCounter3 + 1;
				GetComponent<AudioSource>().clip = hitsound3;
				GetComponent<AudioSource>().PlayOneShot(hitsound3);
			}
		}
        if (Enemy4)
        {
            // Enemy4 is checked against the three ray fields as they stand after any earlier blows
            // in this attack.
            if (Enemy == Enemy4 || Enemy_2 == Enemy4 || Enemy_3 == Enemy4)
            {
                if (excavatorselectionscript.bus == 1)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo1camera2");
                }
                if (excavatorselectionscript.bus == 2)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo2camera2");
                }
                if (excavatorselectionscript.bus == 3)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo3camera2");
                }
                transform.LookAt(Enemy4.transform.position);
                Enemy4.transform.GetComponent<Animation>().CrossFade("hit");
                yield return new WaitForSeconds(.3f);
                Enemy4.transform.GetComponent<Animation>().CrossFade("idle2");
                eneCounter4 = eneCounter4 + 1;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }

        }
        if (Enemy5)
        {
            if (Enemy == Enemy5 || Enemy_2 == Enemy5 || Enemy_3 == Enemy5)
            {
                if (excavatorselectionscript.bus == 1)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo1camera2");
                }
                if (excavatorselectionscript.bus == 2)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo2camera2");
                }
                if (excavatorselectionscript.bus == 3)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo3camera2");
                }
                transform.LookAt(Enemy5.transform.position);
                Enemy5.transform.GetComponent<Animation>().CrossFade("hit");
                yield return new WaitForSeconds(.3f);
                Enemy5.transform.GetComponent<Animation>().CrossFade("idle2");
                eneCounter5 = eneCounter5 + 1;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy6)
        {
            if (Enemy == Enemy6 || Enemy_2 == Enemy6 || Enemy_3 == Enemy6)
            {
                if (excavatorselectionscript.bus == 1)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo1camera2");
                }
                if (excavatorselectionscript.bus == 2)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo2camera2");
                }
                if (excavatorselectionscript.bus == 3)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo3camera2");
                }
                transform.LookAt(Enemy6.transform.position);
                Enemy6.transform.GetComponent<Animation>().CrossFade("hit");
                yield return new WaitForSeconds(.3f);
                Enemy6.transform.GetComponent<Animation>().CrossFade("idle2");
                eneCounter6 = eneCounter6 + 1;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy7)
        {
            if (Enemy == Enemy7 || Enemy_2 == Enemy7 || Enemy_3 == Enemy7)
            {
                if (excavatorselectionscript.bus == 1)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo1camera2");
                }
                if (excavatorselectionscript.bus == 2)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo2camera2");
                }
                if (excavatorselectionscript.bus == 3)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo3camera2");
                }
                transform.LookAt(Enemy7.transform.position);
                Enemy7.transform.GetComponent<Animation>().CrossFade("hit");
                yield return new WaitForSeconds(.3f);
                Enemy7.transform.GetComponent<Animation>().CrossFade("idle2");
                eneCounter7 = eneCounter7 + 1;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy8)
        {
            if (Enemy == Enemy8 || Enemy_2 == Enemy8 || Enemy_3 == Enemy8)
            {
                if (excavatorselectionscript.bus == 1)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo1camera2");
                }
                if (excavatorselectionscript.bus == 2)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo2camera2");
                }
                if (excavatorselectionscript.bus == 3)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo3camera2");
                }
                transform.LookAt(Enemy8.transform.position);
                Enemy8.transform.GetComponent<Animation>().CrossFade("hit");
                yield return new WaitForSeconds(.3f);
                Enemy8.transform.GetComponent<Animation>().CrossFade("idle2");
                eneCounter8 = eneCounter8 + 1;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy9)
        {
            if (Enemy == Enemy9 || Enemy_2 == Enemy9 || Enemy_3 == Enemy9)
            {
                if (excavatorselectionscript.bus == 1)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo1camera2");
                }
                if (excavatorselectionscript.bus == 2)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo2camera2");
                }
                if (excavatorselectionscript.bus == 3)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo3camera2");
                }
                transform.LookAt(Enemy9.transform.position);
                Enemy9.transform.GetComponent<Animation>().CrossFade("hit");
                yield return new WaitForSeconds(.3f);
                Enemy9.transform.GetComponent<Animation>().CrossFade("idle2");
                eneCounter9 = eneCounter9 + 1;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy10)
        {
            if (Enemy == Enemy10 || Enemy_2 == Enemy10 || Enemy_3 == Enemy10)
            {
                if (excavatorselectionscript.bus == 1)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo1camera2");
                }
                if (excavatorselectionscript.bus == 2)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo2camera2");
                }
                if (excavatorselectionscript.bus == 3)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo3camera2");
                }
                transform.LookAt(Enemy10.transform.position);
                Enemy10.transform.GetComponent<Animation>().CrossFade("hit");
                yield return new WaitForSeconds(.3f);
                Enemy10.transform.GetComponent<Animation>().CrossFade("idle2");
                eneCounter10 = eneCounter10 + 1;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        // The buttons come back one second after the last blow, so there are at least about 1.01 s
        // between the starts of two attacks made through the same pair.
        yield return new WaitForSeconds (1f);
        if (excavatorselectionscript.bus == 1)
        {
            punchBtn.SetActive(true);
            kickbtn.SetActive(true);
        }
        if (excavatorselectionscript.bus == 2)
        {
            punchBtnrobo2.SetActive(true);
            kickbtnrobo2.SetActive(true);
        }
        if (excavatorselectionscript.bus == 3)
        {
            punchBtnrobo3.SetActive(true);
            kickbtnrobo3.SetActive(true);
        }
        // Half a second more passes before the camera1 message, so the attack camera stays in view
        // briefly after the buttons return.
        yield return new WaitForSeconds (.5f);

        // The default camera returns only while b_lvlComplete is false. That flag is reset to
        // false in Start and set by lvlcomplete when the tenth enemy is killed.
        if (b_lvlComplete == false)
        {
            if (excavatorselectionscript.bus == 1)
            {
                MainCamera.gameObject.SendMessageUpwards("robo1camera1");
            }
            if (excavatorselectionscript.bus == 2)
            {
                MainCamera.gameObject.SendMessageUpwards("robo2camera1");
            }
            if (excavatorselectionscript.bus == 3)
            {
                MainCamera.gameObject.SendMessageUpwards("robo3camera1");
            }
        }
    }

    /// <summary>
    /// Kick counterpart of puncing. The target checks, timings, counter increments and camera
    /// messages are the same, but the player plays attack3. A kick and a punch each count as one of
    /// the three hits that kill an enemy.
    /// </summary>
    IEnumerator kicking()
    {
        yield return new WaitForSeconds(0.01f);
        transform.GetComponent<Animation>().CrossFade("attack3");
        // Each enemy block here duplicates the one in puncing, so a change to how a blow lands has
        // to be made in both coroutines.
        if (Enemy1)
        {
            if (Enemy == Enemy1 || Enemy_2 == Enemy1 || Enemy_3 == Enemy1)
            {
                if (excavatorselectionscript.bus == 1)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo1camera2");
                }
                if (excavatorselectionscript.bus == 2)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo2camera2");
                }
                if (excavatorselectionscript.bus == 3)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo3camera2");
                }
                transform.LookAt(Enemy1.transform.position);
                Enemy1.transform.GetComponent<Animation>().CrossFade("hit");
                yield return new WaitForSeconds(.3f);
                Enemy1.transform.GetComponent<Animation>().CrossFade("idle2");
                eneCounter1 = eneCounter1 + 1;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy2)
        {
            if (Enemy == Enemy2 || Enemy_2 == Enemy2 || Enemy_3 == Enemy2)
            {
                if (excavatorselectionscript.bus == 1)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo1camera2");
                }
                if (excavatorselectionscript.bus == 2)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo2camera2");
                }
                if (excavatorselectionscript.bus == 3)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo3camera2");
                }
                transform.LookAt(Enemy2.transform.position);
                Enemy2.transform.GetComponent<Animation>().CrossFade("hit");
                yield return new WaitForSeconds(.3f);
                Enemy2.transform.GetComponent<Animation>().CrossFade("idle2");
                eneCounter2 = eneCounter2 + 1;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy3)
        {
            if (Enemy == Enemy3 || Enemy_2 == Enemy3 || Enemy_3 == Enemy3)
            {
                if (excavatorselectionscript.bus == 1)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo1camera2");
                }
                if (excavatorselectionscript.bus == 2)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo2camera2");
                }
                if (excavatorselectionscript.bus == 3)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo3camera2");
                }
                transform.LookAt(Enemy3.transform.position);
                Enemy3.transform.GetComponent<Animation>().CrossFade("hit");
                yield return new WaitForSeconds(.3f);
                Enemy3.transform.GetComponent<Animation>().CrossFade("idle2");
                eneCounter3 = eneCounter3 + 1;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy4)
        {
            if (Enemy == Enemy4 || Enemy_2 == Enemy4 || Enemy_3 == Enemy4)
            {
                if (excavatorselectionscript.bus == 1)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo1camera2");
                }
                if (excavatorselectionscript.bus == 2)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo2camera2");
                }
                if (excavatorselectionscript.bus == 3)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo3camera2");
                }
                transform.LookAt(Enemy4.transform.position);
                Enemy4.transform.GetComponent<Animation>().CrossFade("hit");
                yield return new WaitForSeconds(.3f);
                Enemy4.transform.GetComponent<Animation>().CrossFade("idle2");
                eneCounter4 = eneCounter4 + 1;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy5)
        {
            if (Enemy == Enemy5 || Enemy_2 == Enemy5 || Enemy_3 == Enemy5)
            {
                if (excavatorselectionscript.bus == 1)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo1camera2");
                }
                if (excavatorselectionscript.bus == 2)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo2camera2");
                }
                if (excavatorselectionscript.bus == 3)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo3camera2");
                }
                transform.LookAt(Enemy5.transform.position);
                Enemy5.transform.GetComponent<Animation>().CrossFade("hit");
                yield return new WaitForSeconds(.3f);
                Enemy5.transform.GetComponent<Animation>().CrossFade("idle2");
                eneCounter5 = eneCounter5 + 1;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy6)
        {
            if (Enemy == Enemy6 || Enemy_2 == Enemy6 || Enemy_3 == Enemy6)
            {
                if (excavatorselectionscript.bus == 1)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo1camera2");
                }
                if (excavatorselectionscript.bus == 2)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo2camera2");
                }
                if (excavatorselectionscript.bus == 3)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo3camera2");
                }
                transform.LookAt(Enemy6.transform.position);
                Enemy6.transform.GetComponent<Animation>().CrossFade("hit");
                yield return new WaitForSeconds(.3f);
                Enemy6.transform.GetComponent<Animation>().CrossFade("idle2");
                eneCounter6 = eneCounter6 + 1;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy7)
        {
            if (Enemy == Enemy7 || Enemy_2 == Enemy7 || Enemy_3 == Enemy7)
            {
                if (excavatorselectionscript.bus == 1)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo1camera2");
                }
                if (excavatorselectionscript.bus == 2)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo2camera2");
                }
                if (excavatorselectionscript.bus == 3)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo3camera2");
                }
                transform.LookAt(Enemy7.transform.position);
                Enemy7.transform.GetComponent<Animation>().CrossFade("hit");
                yield return new WaitForSeconds(.3f);
                Enemy7.transform.GetComponent<Animation>().CrossFade("idle2");
                eneCounter7 = eneCounter7 + 1;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy8)
        {
            if (Enemy == Enemy8 || Enemy_2 == Enemy8 || Enemy_3 == Enemy8)
            {
                if (excavatorselectionscript.bus == 1)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo1camera2");
                }
                if (excavatorselectionscript.bus == 2)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo2camera2");
                }
                if (excavatorselectionscript.bus == 3)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo3camera2");
                }
                transform.LookAt(Enemy8.transform.position);
                Enemy8.transform.GetComponent<Animation>().CrossFade("hit");
                yield return new WaitForSeconds(.3f);
                Enemy8.transform.GetComponent<Animation>().CrossFade("idle2");
                eneCounter8 = eneCounter8 + 1;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy9)
        {
            if (Enemy == Enemy9 || Enemy_2 == Enemy9 || Enemy_3 == Enemy9)
            {
                if (excavatorselectionscript.bus == 1)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo1camera2");
                }
                if (excavatorselectionscript.bus == 2)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo2camera2");
                }
                if (excavatorselectionscript.bus == 3)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo3camera2");
                }
                transform.LookAt(Enemy9.transform.position);
                Enemy9.transform.GetComponent<Animation>().CrossFade("hit");
                yield return new WaitForSeconds(.3f);
                Enemy9.transform.GetComponent<Animation>().CrossFade("idle2");
                eneCounter9 = eneCounter9 + 1;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy10)
        {
            if (Enemy == Enemy10 || Enemy_2 == Enemy10 || Enemy_3 == Enemy10)
            {
                if (excavatorselectionscript.bus == 1)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo1camera2");
                }
                if (excavatorselectionscript.bus == 2)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo2camera2");
                }
                if (excavatorselectionscript.bus == 3)
                {
                    MainCamera.gameObject.SendMessageUpwards("robo3camera2");
                }
                transform.LookAt(Enemy10.transform.position);
                Enemy10.transform.GetComponent<Animation>().CrossFade("hit");
                yield return new WaitForSeconds(.3f);
                Enemy10.transform.GetComponent<Animation>().CrossFade("idle2");
                eneCounter10 = eneCounter10 + 1;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        // The same 1 s and 0.5 s waits as in puncing come before the buttons and the default
        // camera return.
        yield return new WaitForSeconds(1f);
        if (excavatorselectionscript.bus == 1)
        {
            punchBtn.SetActive(true);
            kickbtn.SetActive(true);
        }
        if (excavatorselectionscript.bus == 2)
        {
            punchBtnrobo2.SetActive(true);
            kickbtnrobo2.SetActive(true);
        }
        if (excavatorselectionscript.bus == 3)
        {
            punchBtnrobo3.SetActive(true);
            kickbtnrobo3.SetActive(true);
        }
        yield return new WaitForSeconds(.5f);

        // Same b_lvlComplete guard as in puncing: a kick that finishes after the level ends sends
        // no camera1 message.
        if (b_lvlComplete == false)
        {
            if (excavatorselectionscript.bus == 1)
            {
                MainCamera.gameObject.SendMessageUpwards("robo1camera1");
            }
            if (excavatorselectionscript.bus == 2)
            {
                MainCamera.gameObject.SendMessageUpwards("robo2camera1");
            }
            if (excavatorselectionscript.bus == 3)
            {
                MainCamera.gameObject.SendMessageUpwards("robo3camera1");
            }
        }
    }

    /// <summary>
    /// Removes Enemy1 two seconds after its death branch, leaving time for the death cross-fade.
    /// Destroy removes the GameObject together with its children, after which the Enemy1 checks in
    /// both attack coroutines are false.
    /// </summary>
    IEnumerator enemyDeath1()
    {
        yield return new WaitForSeconds(2f);
        Destroy(Enemy1);
    }
    IEnumerator enemyDeath2()
    {
        yield return new WaitForSeconds(2f);
        Destroy(Enemy2);
    }
    IEnumerator enemyDeath3()
    {
        yield return new WaitForSeconds(2f);
        Destroy(Enemy3);
    }

    /// <summary>
    /// Enemies 4 to 10 wait five seconds instead of two before they are removed.
    /// </summary>
    IEnumerator enemyDeath4()
    {
        yield return new WaitForSeconds(5f);
        Destroy(Enemy4);
    }

    IEnumerator enemyDeath5()
    {
        yield return new WaitForSeconds(5f);
        Destroy(Enemy5);
    }

    IEnumerator enemyDeath6()
    {
        yield return new WaitForSeconds(5f);
        Destroy(Enemy6);
    }

    IEnumerator enemyDeath7()
    {
        yield return new WaitForSeconds(5f);
        Destroy(Enemy7);
    }

    IEnumerator enemyDeath8()
    {
        yield return new WaitForSeconds(5f);
        Destroy(Enemy8);
    }

    IEnumerator enemyDeath9()
    {
        yield return new WaitForSeconds(5f);
        Destroy(Enemy9);
    }

    IEnumerator enemyDeath10()
    {
        yield return new WaitForSeconds(5f);
        Destroy(Enemy10);
    }

    /// <summary>
    /// End-of-level step. It idles the player, switches to cam4 and hides the joystick and the
    /// current vehicle's attack buttons, and sets b_lvlComplete so that an attack still running
    /// no longer brings back the default view. Update starts it by this exact name on the tenth kill.
    /// </summary>
    IEnumerator lvlcomplete()
    {
        // Set first, before any other step or wait, so both attack coroutines' camera-return
        // checks see it as soon as the tenth kill is processed.
        b_lvlComplete = true;
        // Replaces any attack clip still playing on the player with idle2.
        transform.GetComponent<Animation>().CrossFade("idle2");
        cam4.SetActive(true);
        Joystick.SetActive(false);
        // Only the pair matching bus is hidden, while the joystick is hidden whatever the bus
        // value.
        if (excavatorselectionscript.bus == 1)
        {
            punchBtn.SetActive(false);
            kickbtn.SetActive(false);
        }
        if (excavatorselectionscript.bus == 2)
        {
            punchBtnrobo2.SetActive(false);
            kickbtnrobo2.SetActive(false);
        }
        if (excavatorselectionscript.bus == 3)
        {
            punchBtnrobo3.SetActive(false);
            kickbtnrobo3.SetActive(false);
        }
        Joystick.SetActive(false);
        yield return new WaitForSeconds(7f);
    }
}
