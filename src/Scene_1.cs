/*
 * Runs a three-step digging animation as a chain of callbacks. Each iTween move of "diging-tooll"
 * names the next public method to call on this object when it finishes. That method reveals a
 * sprite and, two seconds later, starts the next move.
 */
using UnityEngine;

public class Scene_1 : MonoBehaviour {
	public ParticleSystem water;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	public void Play_Start(){
		Debug.Log ("helloo");
		// iTween calls the onComplete method by name on onCompleteTarget, so the string must match
		// a method name exactly.
		iTween.MoveTo(GameObject.Find("diging-tooll"),iTween.Hash("x",172f,"y",-187f,"time",1f,"onComplete","Digning_Postion","onCompleteTarget",gameObject));
	}
	public void Digning_Postion(){
		GameObject.Find ("hole1").GetComponent <SpriteRenderer>().enabled =true;
		Invoke ("dig_2",2);
	}
	void dig_2(){
		iTween.MoveTo(GameObject.Find("diging-tooll"),iTween.Hash("x",1.1f,"speed",5f,"onComplete","Digning_Postion_2","onCompleteTarget",gameObject));
		
	}
	public void Digning_Postion_2(){
		GameObject.Find ("mud (1)").GetComponent <SpriteRenderer>().enabled =true;
		Invoke ("dig_3",2);
	}
	void dig_3(){
		iTween.MoveTo(GameObject.Find("diging-tooll"),iTween.Hash("x",-4.66f,"speed",5f,"onComplete","Digning_Postion_3","onCompleteTarget",gameObject));
		
	}
	public void Digning_Postion_3(){
		GameObject.Find ("mud (2)").GetComponent <SpriteRenderer>().enabled =true;
	}
}
