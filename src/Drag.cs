/*
 * Lets the player drag an object with the mouse. While the button is held, the object follows the
 * pointer, and on release it snaps back to where it was picked up. Other scripts can subscribe to
 * the press, move and release events. For the object named dress_1, a press also starts the sewing
 * sound and restarts the looping needle and roller tweens, and a release pauses them and stops the
 * sound.
 */
using UnityEngine;
using System;

/// <summary>
/// Unity only sends the OnMouse messages to objects that have a collider, so the attribute
/// guarantees one is present.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour {
	private bool isDrag;// 是否在拖拽
	private Vector3 screenPoint;// 物体的屏幕坐标
	private Vector3 offset;// 世界坐标系的偏移量
	public event Action ActionDownEvent;// 拖动事件
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	void OnMouseDown()
	{
		// Stores the object's depth on screen and the gap between the grab point and the object's
		// centre, so the object moves with the pointer instead of jumping to it.
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		offset = gameObject.transform.position- Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// 屏幕坐标系转换成世界坐标系
		if (gameObject.transform.name == "dress_1") {
			SharedClass1.SharedClass.AudioPlay ("sewing machine (1)");
			iTween.Resume (GameObject.Find ("needal"));
			iTween.Resume (GameObject.Find ("Roller"));
			GameObject.Find ("Machine").GetComponent<BoxCollider> ().enabled = true;
			iTween.MoveTo(GameObject.Find("needal"), iTween.Hash("y", -1.49, "time", 0.06f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "islocal", true));
			iTween.RotateTo (GameObject.Find ("Roller"), iTween.Hash ("z", -2, "time", 0.06f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "islocal", true));

		}
		Cursor.visible = false;
		if (ActionDownEvent != null)
		{
			ActionDownEvent ();
		}
		isDrag = true;
		// The return point lives in the shared GameManager singleton rather than on this object,
		// so anything that writes is_old_position between press and release changes where this
		// object snaps back.
		GameManager.Instance.is_old_position = gameObject.transform.position;
	}

	void OnMouseDrag()
	{
		// Reusing the depth captured on press keeps the object at the same distance from the
		// camera for the whole drag.
		Vector3 mousePosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 newPosition = Camera.main.ScreenToWorldPoint(mousePosition) + offset;
		transform.position = newPosition;// 设置物体新的位置；浅拷贝
		if (ActionMoveEvent != null)
		{
			ActionMoveEvent ();
		}
	}

	void OnMouseUp()
	{
		Cursor.visible = true;
		if (ActionUpEvent != null)
		{
			ActionUpEvent ();
		}


		if (gameObject.transform.name == "dress_1") {
			//resting all sew animation
			iTween.Pause (GameObject.Find ("needal"));
			iTween.Pause(GameObject.Find("Roller"));
			SharedClass1.SharedClass.AudioStop ("sewing machine (1)");

		}
		// Release always restores the press-time position, so a drag never permanently moves the
		// object.
		gameObject.transform.position = (GameManager.Instance.is_old_position);
	}
}
