/*
 * Keeps one PluginTool instance, created on the first GetInstance call and returned by every later
 * call.
 */
using UnityEngine;

public class PluginTool : MonoBehaviour {

	
	private PluginTool(){
	} 
 
	private static PluginTool _instance = null;
	
	public static PluginTool GetInstance() {
	    if(_instance == null) {
	      _instance = new PluginTool();
	    }
	    return _instance;
	}
	
	public void savePhoto(string filename){
	
	
	}

}
