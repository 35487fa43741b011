/*
 * Points a minimap arrow UI element by setting its world rotation. It fetches its RectTransform on
 * first use and logs an error if there is none.
 */
using UnityEngine;

[AddComponentMenu("MiniMap/Map arrow")]
public class MapArrow : MonoBehaviour
{
    private RectTransform _arrowRect;

    public RectTransform ArrowRect
    {
        get
        {
            // Unity's null check is also true for a destroyed component, so the component is
            // looked up again.
            if (!_arrowRect)
            {
                _arrowRect = GetComponent<RectTransform>();
                if (!_arrowRect)
                {
                    Debug.LogError("RectTransform not found. MapArrow script must by attached to an Image.");
                }
            }
            return _arrowRect;
        }
    }

    public void rotate(Quaternion quat)
    {
        ArrowRect.transform.rotation = quat;
    }
}
