// Stand-in for NGUI's UITexture widget: a component whose enabled shows or hides it.
using UnityEngine;

/// <summary>
/// Nothing is drawn, unlike NGUI's widget.
/// </summary>
public class UITexture : MonoBehaviour
{
}
