/*
 * Casts a forward ray each frame up to maxRayDistance; a hit shows the use prompt and pressing E
 * broadcasts Action to the hit object.
 */
using UnityEngine;

public class EnterExitCamera : MonoBehaviour {

	private bool showGui;
	public float maxRayDistance = 2; 

	void Update(){
	
		Vector3 forward = gameObject.transform.TransformDirection(Vector3.forward);
		
		RaycastHit hit;

		if(Physics.Raycast(transform.position,forward,out hit,maxRayDistance)){
			
			showGui = true;
			
			if(Input.GetKeyDown(KeyCode.E)){
				
				// DontRequireReceiver keeps objects with no Action method from raising an error.
				hit.collider.gameObject.BroadcastMessage("Action",SendMessageOptions.DontRequireReceiver);
				
			}
			
		}else{
			
			showGui = false;
			
		}//_end_raycast
		
	}//_end_update
	
	void OnGUI(){
		
		if(showGui)GUI.Label(new Rect(Screen.width - Screen.width / 1.7f,Screen.height - Screen.height / 1.4f,800,100),"Press ''E'' key to Use");
		
	}//_end_gui
	
}//_end_class
