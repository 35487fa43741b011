using UnityEngine;
using DG.Tweening;

/// <summary>
/// Ring trigger: state selects which level script is told about the pass (0 for Level1Script, 1 or
/// 2 for level2Script).
/// </summary>
public class level1RingScript : MonoBehaviour
{
    public Transform LO;
    public int state;
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Dolphin")
        {
            switch (state)
            {
                case 0:
                    LO.GetComponent<Level1Script>().RingIncrement();
                    break;
                case 1:
                    LO.GetComponent<level2Script>().RingIncrement();
                    break;
                case 2:
                    LO.GetComponent<level2Script>().RingIncrement();
                    break;
            }
            // Doubles the ring parent's scale over 2 seconds, but the parent is destroyed after 1
            // second, so the tween reaches only part of the way.
            base.gameObject.transform.parent.transform.DOScale(base.gameObject.transform.parent.transform.localScale.x+ base.gameObject.transform.parent.transform.localScale.x, 2f);
            // The trigger is switched off at once, so each ring counts once while its parent lives on
            // for the second before it is destroyed.
            GetComponent<Collider>().enabled = false;
            Destroy(base.gameObject.transform.parent.gameObject, 1f);
        }
    }
}
