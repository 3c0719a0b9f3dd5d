// Small working replacement of Easy Touch's button (not the plugin's code): a press from the host,
// while the button is activated and active, sends its message to the receiver object.
using UnityEngine;

public class EasyButton : MonoBehaviour
{
	public bool isActivated = true;
	public GameObject receiverGameObject;
	public string Message;

	public bool Press()
	{
		if (!isActivated || !enabled || !gameObject.activeInHierarchy || receiverGameObject == null) return false;
		receiverGameObject.SendMessage(Message);
		return true;
	}
}
