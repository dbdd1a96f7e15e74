// Stands in for Unity's UnityEngine.UI: the Text that src/ writes.
namespace UnityEngine.UI;

public class Text : Component { public string text; }
