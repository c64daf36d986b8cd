/*
 * Exposes a public OnClickAction method for button click events to call.
 */
using UnityEngine;

public class PreloadingProgressButtonEvents : MonoBehaviour {	
	public void OnClickAction(){
	}
}
