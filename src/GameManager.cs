/*
 * Each frame, checks the keyboard and quits the application when Escape is first pressed.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	public void Update() {
		UpdateKeyboard();
	}
	
	private void UpdateKeyboard() {
		//Escape, Quit
		if(Input.GetKeyDown(KeyCode.Escape)) {
			Application.Quit();
		}
	}
}
