/*
 * On F9, saves a screenshot under the first "screenshotN.png" name not already on disk, counting
 * up from the last number used.
 */
using UnityEngine;
using System.IO;

public class TakeScreenshot : MonoBehaviour {


int screenshotCount ;

void Update() {
    if (Input.GetKeyDown("f9")) {
    		string filename;
    
			do {                
                screenshotCount++;
                filename = "screenshot" + screenshotCount + ".png";
            } while (File.Exists(filename));

            Application.CaptureScreenshot(filename);
    }
}
}
