// Stand-in for 2D Toolkit's tk2dButton: as a scene places it, it holds a target object and a message
// name, and a tap on its object sends that message to the target while the button is enabled.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName;

    void OnMouseDown()
    {
        if (enabled) targetObject.SendMessage(messageName);
    }
}
