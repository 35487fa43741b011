// Stand-in for the Cinemachine plug-in: a virtual camera whose body is a component on the same object, and the
// Transposer body's follow offset.
using UnityEngine;

namespace Cinemachine
{
    public class CinemachineComponentBase : MonoBehaviour
    {
    }

    public class CinemachineTransposer : CinemachineComponentBase
    {
        public Vector3 m_FollowOffset;
    }

    public class CinemachineVirtualCamera : MonoBehaviour
    {
        /// <summary>The body when it is a T, else null.</summary>
        public T GetCinemachineComponent<T>() where T : CinemachineComponentBase
        {
            return GetComponent<CinemachineComponentBase>() as T;
        }
    }
}
