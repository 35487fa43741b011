/*
 * Drives a dolphin from ControlFreak2 input each frame: held buttons start DOTween jump and
 * spin-attack coroutines, buttons and axes translate it in local space, and a touch-pad axis turns
 * it about its y axis. The jumpCheck flag, set while a jump or attack runs, is what lets the
 * dolphin rise above the height cap that Update otherwise enforces. Each coroutine hides its own
 * button and shows it again at its end. Touching an object tagged Ball plays a sound.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class DolphinMoveScript : MonoBehaviour
{
    public float movementFactor;
    public float speed;
	public float rotationSpeed;
    public Animator anim;
    public bool jumpCheck = false;
    public Transform jumpButton;
    public Transform AttackButton;
    private Rigidbody dolphinBody;
   public AudioClip ballHitSound;
   private AudioSource AS;



    void Start()
    {
        anim = GetComponent<Animator>();
        dolphinBody = GetComponent<Rigidbody>();
        AS = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        // At or above 54 with no jump or attack running, the dolphin snaps back to 53.5, just
        // under the cap.
        if (transform.position.y >= 54.0f && jumpCheck == false) {
            transform.position = new Vector3(transform.position.x, 53.5f, transform.position.z);
        }


        if (ControlFreak2.CF2Input.GetButton("JumpDolphin"))
        {
          jumpCheck = true;
          StartCoroutine(Jump());
        }

        if (ControlFreak2.CF2Input.GetButton("Attack1Dolphin"))
        {
          jumpCheck = true;
          StartCoroutine(Attack1());
        }

        if(ControlFreak2.CF2Input.GetButton("DownDolphin"))
        {
          // This button moves along positive local y, and only while below 54, so it cannot push
          // past the cap.
          if(transform.position.y < 54.0f) {
            movementFactor = 1 * Time.deltaTime;
            transform.Translate(0,movementFactor * speed,0);
          }

        }

        if(ControlFreak2.CF2Input.GetButton("UpDolphin"))
        {
          // Negative local y with no lower bound in this script.
          movementFactor = -1 * Time.deltaTime;
          transform.Translate(0,movementFactor * speed,0);
        }

        // Both movement calls set "speed"; the sideways one runs last and clears it only when neither
        // axis is moved.
        MovementForward();
        MovementSideWays();
        MovementTurn();
    }

    void MovementSideWays()
    {
        movementFactor = ControlFreak2.CF2Input.GetAxis("HorizontalDolphin") * Time.deltaTime;
        // Sideways runs at a quarter of the set speed; with speed 8, axis 1 and deltaTime 0.02
        // that is 0.04 units per frame.
        transform.Translate(movementFactor * speed/4, 0f, 0f);

        if (ControlFreak2.CF2Input.GetAxis("HorizontalDolphin") != 0)
            anim.SetBool("speed", true);
        else if (ControlFreak2.CF2Input.GetAxis("VerticleDolphin") == 0)
            anim.SetBool("speed", false);

    }

    void MovementForward()
    {
        movementFactor = ControlFreak2.CF2Input.GetAxis("VerticleDolphin") * Time.deltaTime;
        transform.Translate(0f, 0f, movementFactor * speed);

        if (ControlFreak2.CF2Input.GetAxis("VerticleDolphin") != 0)
            anim.SetBool("speed", true);
        else
            anim.SetBool("speed", false);
    }

   void MovementTurn()
	{
		// Only yaw changes; a full axis turns rotationSpeed degrees per second.
		transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y+ControlFreak2.CF2Input.GetAxis("TouchPadHori") * rotationSpeed * Time.deltaTime, transform.eulerAngles.z);
	}

    IEnumerator Jump() {
        jumpButton.gameObject.SetActive(false);
        // Each 1-second tween is followed by a 1.1-second wait so it ends before the next begins;
        // the net rise is 10 then the fall is 14, leaving the dolphin 4 lower than it started.
        transform.DOMoveY(transform.position.y + 10f, 1f);
        transform.DOLocalRotate(new Vector3(transform.eulerAngles.x-30f, transform.eulerAngles.y, transform.eulerAngles.z), 1f, RotateMode.Fast);
        yield return new WaitForSeconds(1.1f);
        transform.DOMoveY(transform.position.y - 14f, 1f);
        transform.DOLocalRotate(new Vector3(transform.eulerAngles.x+60f, transform.eulerAngles.y, transform.eulerAngles.z), 1f, RotateMode.Fast);
        yield return new WaitForSeconds(1.1f);
        // The pitch goes -30, +60, -30, ending where it began, but this last tween is not awaited
        // before the flag clears.
        transform.DOLocalRotate(new Vector3(transform.eulerAngles.x - 30f, transform.eulerAngles.y, transform.eulerAngles.z), 1f, RotateMode.Fast);

        jumpCheck = false;
        jumpButton.gameObject.SetActive(true);
  }

    IEnumerator Attack1() {
        anim.SetBool("Attack",true);
        AttackButton.gameObject.SetActive(false);
        // FastBeyond360 keeps the full -360 spin from being reduced to no turn at all.
        transform.DOLocalRotate(new Vector3(transform.eulerAngles.x-5f, transform.eulerAngles.y-360f, transform.eulerAngles.z), 0.5f, RotateMode.FastBeyond360);
        yield return new WaitForSeconds(1f);
        AttackButton.gameObject.SetActive(true);
        jumpCheck = false;
        anim.SetBool("Attack",false);

    }


    void OnCollisionEnter(Collision collision)
    {
      if (collision.gameObject.tag == "Ball")
       {
        // when dolphin hits ball
        AS.PlayOneShot(ballHitSound);
       }

    }


}
