/*
 * Sets up the scene on start: fixes the camera aspect, places "lcd", shows "Hint", resets
 * henCount, removes one body object, straightens the legs, moves the figure, and starts looping
 * clouds and a repeating particle cycle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SharedClass1;

public class scene3 : MonoBehaviour
{	
	// Use this for initialization
	
	void Start () {

		Camera.main.aspect = 1.5f;		
		iTween.MoveTo(GameObject.Find("lcd"),iTween.Hash("x",-7.84, "y",2.68, "easetype",iTween.EaseType.linear,"time",0.01));
		GameObject.Find("Hint").GetComponent<SpriteRenderer>().enabled=true;
		GameManager.Instance.henCount=0;





		// The body after the current character is destroyed, because i is raised before the name
		// is built: CharactersCount 2 removes "body3", and values outside 0 to 7 remove nothing.
		for(int i=0;i<=7;i++)
		{
			if(GameManager.Instance.CharactersCount==i)
			{
				i++;
				Destroy(GameObject.Find("body"+i));
			}
		}
		iTween.Pause(GameObject.Find("leg-2"));
		iTween.Pause(GameObject.Find("leg"));
		iTween.MoveTo(GameObject.Find("BodyAndHen"),iTween.Hash("x",-6.96f,"y",1.51, "easetype",iTween.EaseType.linear,"islocal",true,"speed",200f));
		iTween.RotateTo(GameObject.Find("leg"),iTween.Hash("z",0f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.RotateTo(GameObject.Find("leg-2"),iTween.Hash("z",0f,"easetype",iTween.EaseType.linear,"islocal",true));
		StartCoroutine("ParticlesWorkingCo");
		iTween.MoveTo(GameObject.Find("clouds (1)"),iTween.Hash("x",8.7,"easetype","linear","speed",4f,"looptype","loop"));
		iTween.MoveTo(GameObject.Find("clouds"),iTween.Hash("x",9.7,"easetype","linear","speed",4f,"looptype","loop"));

	}	
	/// <summary>
	/// Plays the particles, then "CompltPartical" two seconds later, then restarts itself after two
	/// more, so the cycle repeats every four seconds.
	/// </summary>
	private IEnumerator ParticlesWorkingCo()
	{
		SharedClass.particles ("GudP1","GudP2","GudP3");
		yield return new WaitForSeconds (2f);
		GameObject.Find("CompltPartical").GetComponent<ParticleSystem>().Play();
		
		yield return new WaitForSeconds (2f);
		StartCoroutine("ParticlesWorkingCo");
	}
	// Update is called once per frame
	void Update () {
		
			
			
	}
		public void stopAnim()
		{
			SharedClass.StopAnim("38");
			
		}
	
	
	
	
	
}
