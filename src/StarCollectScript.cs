using UnityEngine;

/// <summary>
/// Star pickup: state selects which level script counts the star (0 for Level1Script, 1 for
/// level2Script, 3 for level4Script, 5 for level6FootballScript, the first level of each kind).
/// </summary>
public class StarCollectScript : MonoBehaviour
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
                    LO.GetComponent<Level1Script>().StarIncrement();
                    break;
                case 1:
                    LO.GetComponent<level2Script>().StarIncrement();
                    break;
                case 3:
                    LO.GetComponent<level4Script>().StarIncrement();
                    break;
                case 5:
                    LO.GetComponent<level6FootballScript>().StarIncrement();
                    break;
            }
            // Removing the star removes its trigger, so it counts once.
            Destroy(base.gameObject);
        }
    }
}
