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
