using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Carried by every grid indicator: the layer it belongs to (named as the tags SceneManager gives
/// the layers) and the SceneManager.GridColor it was cloned from.
/// </summary>
public class GridInfo : MonoBehaviour
{
    public enum GridIndex { Grid, TempGrid, AttackGrid, MoveRange }

    /// <summary>
    /// Holds a GridColor value (0 red to 5 aim); None is a piece that was never set up.
    /// </summary>
    public enum IndicatorType { None = -1 }

    private GridIndex index;
    private IndicatorType indicatorType = IndicatorType.None;
    private static List<GridInfo> indicators = new List<GridInfo>();

    void Awake()
    {
        indicators.Add(this);
    }

    /// <summary>
    /// The live indicator of that name (they are named "Grid" + x + z), or null when that cell has
    /// none, as the scene lookup answered in Unity.
    /// </summary>
    public static GameObject Find(string name)
    {
        indicators.RemoveAll(g => !g);
        GridInfo found = indicators.Find(g => g.gameObject.name == name && g.gameObject.active);
        return found ? found.gameObject : null;
    }

    public void InitIndicator(int gridIndex, int type, Vector3 position)
    {
        index = (GridIndex)gridIndex;
        indicatorType = (IndicatorType)type;
        transform.position = position;
    }

    public void SetIndex(int gridIndex)
    {
        index = (GridIndex)gridIndex;
    }

    public GridIndex GetIndex()
    {
        return index;
    }

    public IndicatorType GetIndicatorType()
    {
        return indicatorType;
    }
}
