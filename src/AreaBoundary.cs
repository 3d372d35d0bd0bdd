/*
 * Turns the movement flag of the linked Rendom_NevMesh on when a Player- or Vehicle-tagged
 * collider enters this trigger, and off when one leaves.
 */
using UnityEngine;

public class AreaBoundary : MonoBehaviour {

	public Rendom_NevMesh Object_;
	// Use this for initialization
	void Start () {
		
	}
	
    void OnTriggerEnter(Collider cols)
    {
		if (cols.gameObject.tag.Equals("Player") ||cols.gameObject.tag.Equals("Vehicle")) {
			Debug.Log("collided---");
			Object_.movement = true;
		}
		if (cols.gameObject.tag.Equals("Flesh"))
		{
			Debug.Log("collided-Flesh--");
		}
		
		
	}
	

    void OnTriggerExit(Collider cols)
	{
		
		if (cols.gameObject.tag.Equals("Player") ||cols.gameObject.tag.Equals("Vehicle")) {
			Debug.Log("exit---");
			// One exit clears the flag, even if another tagged collider is still inside.
			Object_.movement = false;
		}
	}

}
