/*
 * Makes the mouse cursor visible and unlocked as soon as the object wakes.
 */
using UnityEngine;

public class showcursoragain: MonoBehaviour
{
    public void Awake(){
        Cursor.visible = true;
        Cursor.lockState = CursorLockMode.None;
    }
}
