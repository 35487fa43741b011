using Cinemachine;
using UnityEngine;

public class DolphinCameraCollisionDetection : MonoBehaviour
{
    public CinemachineVirtualCamera camerass;
    private CinemachineTransposer composer;
    private bool check=true;

    // Start is called before the first frame update
    void Start()
    {
        // The virtual camera needs a Transposer body, or the trigger handler has nothing to
        // adjust.
        composer=camerass.GetCinemachineComponent<CinemachineTransposer>();
    }

    // Update is called once per frame
    void Update()
    {
        
      
    }

     void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag =="Terrain")
        {
        // Each terrain entry adds 2 along z; the change builds up and is not undone here.
        composer.m_FollowOffset = new Vector3(composer.m_FollowOffset.x, composer.m_FollowOffset.y, composer.m_FollowOffset.z+2);
        }
      
    }

  
}
