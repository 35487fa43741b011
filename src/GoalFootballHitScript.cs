/*
 * Scores a ball that hits this goal while state is 3. LO's level6FootballScript counts it, and the
 * ball floats up five units and shrinks away over one second.
 */
using UnityEngine;
using DG.Tweening;

public class GoalFootballHitScript : MonoBehaviour
{
    public Transform LO;
    public int state = 0;

    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Ball")
        {
            switch (state)
            {
                case 3:
                    // This capsule collider is switched off so it raises no further hits while the
                    // ball tweens away.
                    other.gameObject.GetComponent<CapsuleCollider>().enabled = false;
                    LO.GetComponent<level6FootballScript>().BallIncrement();
                    other.gameObject.transform.DOMoveY(transform.position.y + 5, 1);
                    other.gameObject.transform.DOScale(0, 1f);
                    break;
            }
        }
    }
}
