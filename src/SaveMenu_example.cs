/*
 * A debug panel of eight buttons saves to or loads from slots 1 to 4 through SaveLoadController
 * and logs whether each call succeeded.
 */
using UnityEngine;

public class SaveMenu_example : MonoBehaviour {

    void OnGUI()
    {
        // SaveLoadController has no fields, so building a new one on every OnGUI call carries no
        // state between clicks.
        SaveLoadController saveLoadController= new SaveLoadController();

        // These rectangles are fixed pixels, not scaled by screen height; save buttons sit at x 20
        // and load buttons at x 110.
        GUI.Box( new Rect( 10, 10, 190, 140 ), "Save & Lord");

        if( GUI.Button( new Rect( 20, 40, 80, 20 ), "save1") ) {
            // MakeSaveFile returns false when opening the temp file, encrypting it or deleting it
            // fails, and that result only picks the log message here.
            if( saveLoadController.MakeSaveFile(1) ) {
                Debug.Log("save1 OK!");
            } else {
                Debug.Log("can't saved 1");               
            }
        }
        if( GUI.Button( new Rect( 20, 65, 80, 20 ), "save2") ) {
            if( saveLoadController.MakeSaveFile(2) ) {
                Debug.Log("save2 OK!");
            } else {
                Debug.Log("can't saved 2");               
            }
        }
        if( GUI.Button( new Rect( 20, 90, 80, 20 ), "save3") ) {
            if( saveLoadController.MakeSaveFile(3) ) {
                Debug.Log("save3 OK!");
            } else {
                Debug.Log("can't saved 3");               
            }
        }
        if( GUI.Button( new Rect( 20, 115, 80, 20 ), "save4") ) {
            if( saveLoadController.MakeSaveFile(4) ) {
                Debug.Log("save4 OK!");
            } else {
                Debug.Log("can't saved 4");               
            }
        }

        if( GUI.Button( new Rect( 110, 40, 80, 20 ), "lord1") ) {
            // LoadSaveFile decrypts the slot and passes the chip value and each listed trophy to
            // StatusManager before it returns true.
            if( saveLoadController.LoadSaveFile(1) ) {
                Debug.Log("lord1 OK!");
            } else {
                Debug.Log("can't lorded 1");               
            }
        }
        if( GUI.Button( new Rect( 110, 65, 80, 20 ), "lord2") ) {
            if( saveLoadController.LoadSaveFile(2) ) {
                Debug.Log("lord2 OK!");
            } else {
                Debug.Log("can't lorded 2");               
            }
        }
        if( GUI.Button( new Rect( 110, 90, 80, 20 ), "lord3") ) {
            if( saveLoadController.LoadSaveFile(3) ) {
                Debug.Log("lord3 OK!");
            } else {
                Debug.Log("can't lorded 3");               
            }
        }
        if( GUI.Button( new Rect( 110, 115, 80, 20 ), "lord4") ) {
            if( saveLoadController.LoadSaveFile(4) ) {
                Debug.Log("lord4 OK!");
            } else {
                Debug.Log("can't lorded 4");               
            }
        }
    }
}
