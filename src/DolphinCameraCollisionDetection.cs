using Cinemachine;
using UnityEngine;

public class DolphinCameraCollisionDetection : MonoBehaviour
{
    public CinemachineVirtualCamera camerass;
    private CinemachineTransposer transposer;
    private bool check=true;

    // Start is called before the first frame update
    void Start()
    {
        // The virtual camera needs a Transposer body, or the trigger handler has nothing to
        // adjust.
        transposer=camerass.GetCinemachineComponent<CinemachineTransposer>();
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
        transposer.m_FollowOffset = new Vector3(transposer.m_FollowOffset.x, transposer.m_FollowOffset.y, transposer.m_FollowOffset.z+2);
        }
      
    }

  
}
