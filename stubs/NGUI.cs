// Stands in for NGUI, a Unity asset.
using UnityEngine;

public class UIButton : MonoBehaviour { }

public class UITexture : MonoBehaviour {
    public Material material;
    public Shader shader;
}
