using UnityEngine;

/// <summary>
/// Raises clickChanged for the engine's pointer messages on this object's collider, with the point
/// where the pointer hits the collider (its own position when the pointer is off it).
/// </summary>
[AddComponentMenu("Racer/BSGUI/Clickable")]
public class Clickable : MonoBehaviour
{
	public delegate void ClickChangedHandler(Clickable sender, TouchTracker.TouchData touch, Vector3 hitPoint, ClickedEvent type);
	
	public event ClickChangedHandler clickChanged;
	
	public void OnMouseDown()
	{
		Raise(ClickedEvent.clicked);
	}
	
	public void OnMouseDrag()
	{
		Raise(ClickedEvent.held);
	}
	
	public void OnMouseUp()
	{
		Raise(ClickedEvent.released);
	}
	
	public void OnMouseEnter()
	{
		Raise(ClickedEvent.entered);
	}
	
	public void OnMouseOver()
	{
		Raise(ClickedEvent.hover);
	}
	
	public void OnMouseExit()
	{
		Raise(ClickedEvent.exited);
	}
	
	void Raise(ClickedEvent type)
	{
		RaycastHit hit;
		Camera cam = Camera.main;
		Vector3 hitPoint = transform.position;
		if(collider.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit, cam.farClipPlane))
			hitPoint = hit.point;
		OnClick(new TouchTracker.TouchData(), hitPoint, type);
	}
	
	protected virtual void OnClick(TouchTracker.TouchData touch, Vector3 hitPoint, ClickedEvent type)
	{
		if(clickChanged != null)
			clickChanged(this, touch, hitPoint, type);
	}
}
