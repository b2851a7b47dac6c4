using UnityEngine;

namespace tm
{
public class CameraWireframe : MonoBehaviour {
	
	//  Toggle that lets you do the wireframe-type effect.
	public bool doEffect = false;	
	
	//  Turn on wireframe
	void OnPreRender() {
		if (doEffect) {
			GL.wireframe = true;
		}
	}
		
	//  Turn off wireframe
	void OnPostRender() {
		// Reset every frame, because GL.wireframe is global rendering state.
		GL.wireframe = false;
	}
}
}
