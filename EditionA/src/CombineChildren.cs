using UnityEngine;

/// <summary>
/// Draws the grid pieces under this object as one: while combined, the pieces' own renderers are
/// off and this object's renderer stands for all of them.
/// </summary>
public class CombineChildren : MonoBehaviour
{
    public void StartCombinChildren()
    {
        foreach (Transform child in transform)
        {
            child.gameObject.renderer.enabled = false;
        }
        renderer.enabled = true;
    }

    public void ClearCombinChildren()
    {
        ClearCombinChildren(true);
    }

    /// <summary>
    /// The pieces are destroyed at the end of the frame, so they can still be found until then.
    /// With clearCombined false the combined drawing stays on screen without its pieces.
    /// </summary>
    public void ClearCombinChildren(bool clearCombined)
    {
        foreach (Transform child in transform)
        {
            Destroy(child.gameObject);
        }
        if (clearCombined)
        {
            renderer.enabled = false;
        }
    }
}
