/*
 * On a Dolphin-tagged hit, the ball reports to level4Script on LO when state is 3, then rises,
 * shrinks and destroys itself.
 */
using System;
using UnityEngine;
using DG.Tweening;

public class ballLevelScript : MonoBehaviour
{

    public Transform LO;




    public int state;


	private void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.tag == "Dolphin")
		{
            switch (state)
            {
                case 3:
                    LO.GetComponent<level4Script>().BallIncrement();
                    break;

            }



            base.transform.DOMoveY(base.transform.position.y +5, 1f, false);
			base.transform.DOScale(0, 1f);
			// Stops further hits from retriggering this during the one-second animation.
			GetComponent<Collider>().enabled = false;
			UnityEngine.Object.Destroy(base.gameObject, 1f);
		}
	}
}
