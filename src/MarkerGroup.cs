/*
 * Minimap marker group component that exposes its RectTransform, fetched on first access and
 * cached afterwards.
 */
using UnityEngine;

[AddComponentMenu("MiniMap/Marker Group")]
[RequireComponent(typeof(RectTransform))]
public class MarkerGroup : MonoBehaviour
{
    private RectTransform _rectTransform;

    public RectTransform MarkerGroupRect
    {
        get
        {
            // Unity's implicit bool is false for null or a destroyed object, so either case
            // triggers a fresh GetComponent.
            if (!_rectTransform)
            {
                _rectTransform = GetComponent<RectTransform>();
            }

            return _rectTransform;
        }
    }
}
