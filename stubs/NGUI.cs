// Small working replacement for the NGUI widgets that the scripts use: buttons, labels, and click
// listeners. The host's click sends OnClick to the clicked object.
using UnityEngine;

public class UIButton : MonoBehaviour {
}

public class UILabel : MonoBehaviour {
	public string text = "";
}

public class UIEventListener : MonoBehaviour {
	public delegate void VoidDelegate(GameObject go);
	public VoidDelegate onClick;

	/// <summary>The object's listener, added when it has none.</summary>
	public static UIEventListener Get(GameObject go) {
		return go.GetComponent<UIEventListener>() ?? go.AddComponent<UIEventListener>();
	}
	void OnClick() {
		if (onClick != null)
			onClick(gameObject);
	}
}
