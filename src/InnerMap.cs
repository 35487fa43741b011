/*
 * Gives a minimap image's radius as the smaller of its half-width and half-height, and caches its
 * RectTransform on first use.
 */
using UnityEngine;
using UnityEngine.UI;

[AddComponentMenu("MiniMap/Inner map")]
[RequireComponent(typeof(Image))]
public class InnerMap : MonoBehaviour
{
	private RectTransform _innerMapRect;

	public RectTransform InnerMapRect
	{
		get
		{
			if (!_innerMapRect)
			{
				_innerMapRect = GetComponent<RectTransform>();
			}
			return _innerMapRect;
		}
	}

	public float getMapRadius()
	{
		Vector3[] v = new Vector3[4];
		InnerMapRect.GetLocalCorners(v);

		float radius;

		// Corner 0 is the bottom-left corner, measured from the pivot. For example, a 200x100 rect
		// with a centred pivot gives 50.
		if (Mathf.Abs(v[0].x) < Mathf.Abs(v[0].y))
		{
			radius = Mathf.Abs(v[0].x);
		}
		else
		{
			radius = Mathf.Abs(v[0].y);
		}
		return radius;
	}
}
