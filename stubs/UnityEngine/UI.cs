// A stand-in for the Unity UI, not Unity.
namespace UnityEngine.UI;

public class Image : Behaviour { public Color color = Color.white; }

public class Text : Behaviour { public string text = ""; }
