/*
 * Lets the player spin the "outerPockets" object about z by dragging the mouse around its screen
 * position. A press stores the gap between its right axis and the pointer direction, and holding
 * keeps that gap so it turns without snapping.
 */
using UnityEngine;

public class rotat_pockets : MonoBehaviour
{
	public Camera myCam;
	
	Vector3 screenPos;
	float angleOffset;
	
	
	
	// Use this for initialization
	void Start ()
	{
		
		
		
	}
	public event System.Action ActionDownEvent;	
	public event System.Action ActionMoveEvent;	
	public event System.Action ActionUpEvent;
	
	Vector3 screenPoint;	
	Vector3 offset;
	public Vector3 myPos;
	public int Sortorder;
	
	
	
	void Update ()
	{
		
		if(Input.GetMouseButtonDown(0)){
			screenPos = myCam.WorldToScreenPoint (GameObject.Find("outerPockets").transform.position);
			Vector3 v3 = Input.mousePosition - screenPos;
			// Example: right axis at 0°, pointer at 90° gives an offset of -90, so dragging to
			// 120° sets z to 30.
			angleOffset = (Mathf.Atan2 ((GameObject.Find("outerPockets").transform.right).y, GameObject.Find("outerPockets").transform.right.x) - Mathf.Atan2 (v3.y, v3.x)) * Mathf.Rad2Deg;
		}
		if(Input.GetMouseButton(0)){
			Vector3 v3 = Input.mousePosition - screenPos;
			float angle = Mathf.Atan2 (v3.y, v3.x) * Mathf.Rad2Deg;
		GameObject.Find("outerPockets").transform.eulerAngles = new Vector3 (0, 0, angle + angleOffset);}
		
	
	}
	
}
