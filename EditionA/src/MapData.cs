/*
 * Builds fixed tables of grid cells for each stage and pushes one stage's cells into the scene
 * grid for two players. Awake fills map with twenty lists: for each list it points the shared
 * tempMap field at a new ArrayList, then calls InitObject, which appends the cells of a named
 * shape anchored at a position; loose cells are appended to tempMap directly. InitMap later reads
 * the current stage from SceneManager and maps it to a pair of adjacent lists. It sends every cell
 * of the first list as Player1 and of the second as Player2 through CheckGridCell. Cells are
 * Vector2 grid coordinates where x grows rightward and rows step downward in y.
 */
using UnityEngine;
using System.Collections;

public class MapData : MonoBehaviour
{
    /// <summary>
    /// Shape selector for InitObject, where each value has its own case drawing a fixed cell
    /// pattern relative to the anchor. Land01 to Land22 are small blocks that Awake places
    /// repeatedly at many anchors, while Land23 onward are larger outlines placed once each.
    /// </summary>
    public enum ObjectIndex
    {
        Land01,
        Land02,
        Land03,
        Land04,
        Land05,
        Land06,
        Land07,
        Land08,
        Land09,
        Land10,
        Land11,
        Land12,
        Land13,
        Land14,
        Land15,
        Land16,
        Land17,
        Land18,
        Land19,
        Land20,
        Land21,
        Land22,
        Land23,
        Land24,
        Land25,
        Land26,
        Land27,
        Land28,
        Land29,
        Land30,
        Land31,
        Land32,
        Land33,
        Land34,
        Land35,
        Land36,
        Land37,
        Land38,
        Land39,
        Land40,
        Land41,
        Land42,
        Land43,
        Land44,
        Land45,
        Land46,
        Land47,
        Land48,
        Land49,
        Land50,
        Land51,
        Land52,
        Land53,
        Land54,
        Land55,
        Land56,
        Land57,
        Land58,
        Land59,
        Land60,
        Land61,
        Land62,
        Land63,
    }

    /// <summary>
    /// Cached in Awake and fetched again in InitMap if still null; every grid write goes through
    /// it.
    /// </summary>
    private SceneManager scene;
	/// <summary>
	/// Holds the raw stage, then the remapped stage, then the list index after doubling; only
	/// InitMap writes or reads it.
	/// </summary>
	private int stage;
    /// <summary>
    /// Twenty ArrayLists of Vector2 cells built in Awake and read in pairs by InitMap: index 2k for
    /// Player1 and 2k+1 for Player2.
    /// </summary>
    ArrayList map = new ArrayList();
    /// <summary>
    /// The list currently being filled. InitObject appends to whatever this refers to, so it must
    /// be replaced with a new ArrayList before each group. After Awake it still refers to the last
    /// list stored in map, so a later InitObject call would extend map[19].
    /// </summary>
    ArrayList tempMap;

    void Awake()
    {
        // Turns off Unity's GUI layout pass for this behaviour.
        useGUILayout = false;
        scene = SceneManager.GetInstance();

        // map[0], the Player1 list InitMap picks for stage 3. In these tables the first list of a
        // pair anchors at positive y and the second at negative y, e.g. this one starts at y 23
        // and map[1] at y -3.
        tempMap = new ArrayList();
        InitObject(ObjectIndex.Land23, new Vector2(-9.0f, 23.0f));
        InitObject(ObjectIndex.Land24, new Vector2(0.0f, 23.0f));
        InitObject(ObjectIndex.Land25, new Vector2(-10.0f, 6.0f));
        InitObject(ObjectIndex.Land26, new Vector2(5.0f, 3.0f));
        // Stores a reference to the list, so the next group must create a new ArrayList rather
        // than clear this one, or the stored group would change with it.
        map.Add(tempMap);

        // map[1], the Player2 list for stage 3.
        tempMap = new ArrayList();
        InitObject(ObjectIndex.Land27, new Vector2(-10.0f, -3.0f));
        InitObject(ObjectIndex.Land28, new Vector2(1.0f, -3.0f));
        InitObject(ObjectIndex.Land29, new Vector2(-10.0f, -19.0f));
        InitObject(ObjectIndex.Land30, new Vector2(7.0f, -15.0f));
        map.Add(tempMap);

        // map[2], Player1 for stage 4 (4/3 = 1, so it maps to 4%3 = 1, doubled to 2).
        tempMap = new ArrayList();
        InitObject(ObjectIndex.Land31, new Vector2(-10.0f, 21.0f));
        InitObject(ObjectIndex.Land32, new Vector2(9.0f, 14.0f));
        map.Add(tempMap);

        // map[3], Player2 for stage 4.
        tempMap = new ArrayList();
        InitObject(ObjectIndex.Land33, new Vector2(-10.0f, -3.0f));
        InitObject(ObjectIndex.Land34, new Vector2(6.0f, -3.0f));
        InitObject(ObjectIndex.Land35, new Vector2(8.0f, -14.0f));
        map.Add(tempMap);

        // map[4], Player1 for stage 5; a single Land36 outline.
        tempMap = new ArrayList();
        InitObject(ObjectIndex.Land36, new Vector2(-10.0f, 21.0f));
        map.Add(tempMap);

        // map[5], Player2 for stage 5; a single Land37 outline.
        tempMap = new ArrayList();
        InitObject(ObjectIndex.Land37, new Vector2(-10.0f, -3.0f));
        map.Add(tempMap);

        // map[6], Player1 for stage 0 (0 maps to 3, doubled to 6). Twelve loose cells go in before
        // the shapes; order inside a list only changes the order in which CheckGridCell receives
        // the cells.
        tempMap = new ArrayList();
        tempMap.Add(new Vector2(-6.0f, 14.0f));
        tempMap.Add(new Vector2(-5.0f, 14.0f));
        tempMap.Add(new Vector2(-4.0f, 14.0f));
        tempMap.Add(new Vector2(-6.0f, 13.0f));
        tempMap.Add(new Vector2(-5.0f, 13.0f));
        tempMap.Add(new Vector2(-4.0f, 13.0f));
        tempMap.Add(new Vector2(5.0f, 12.0f));
        tempMap.Add(new Vector2(6.0f, 12.0f));
        tempMap.Add(new Vector2(7.0f, 12.0f));
        tempMap.Add(new Vector2(6.0f, 11.0f));
        tempMap.Add(new Vector2(7.0f, 11.0f));
        tempMap.Add(new Vector2(7.0f, 10.0f));
        InitObject(ObjectIndex.Land38, new Vector2(-10.0f, 21.0f));
        InitObject(ObjectIndex.Land39, new Vector2(6.0f, 21.0f));
        InitObject(ObjectIndex.Land40, new Vector2(7.0f, 5.0f));
        map.Add(tempMap);

        // map[7], Player2 for stage 0, mixing shapes with two loose cells in column -1.
        tempMap = new ArrayList();
        InitObject(ObjectIndex.Land02, new Vector2(-5.0f, -12.0f));
        InitObject(ObjectIndex.Land41, new Vector2(-10.0f, -3.0f));
        InitObject(ObjectIndex.Land42, new Vector2(8.0f, -3.0f));
        InitObject(ObjectIndex.Land43, new Vector2(-10.0f, -20.0f));
        tempMap.Add(new Vector2(-1.0f, -13.0f));
        tempMap.Add(new Vector2(-1.0f, -14.0f));
        map.Add(tempMap);

        // map[8], Player1 for stage 1 (1 maps to 4, doubled to 8).
        tempMap = new ArrayList();
        InitObject(ObjectIndex.Land04, new Vector2(-4.0f, 15.0f));
        InitObject(ObjectIndex.Land05, new Vector2(5.0f, 13.0f));
        InitObject(ObjectIndex.Land06, new Vector2(-5.0f, 5.0f));
        InitObject(ObjectIndex.Land44, new Vector2(-2.0f, 21.0f));
        InitObject(ObjectIndex.Land45, new Vector2(-10.0f, 2.0f));
        InitObject(ObjectIndex.Land46, new Vector2(1.0f, 5.0f));
        map.Add(tempMap);

        // map[9], Player2 for stage 1.
        tempMap = new ArrayList();
        InitObject(ObjectIndex.Land09, new Vector2(5.0f, -15.0f));
        InitObject(ObjectIndex.Land10, new Vector2(-5.0f, -17.0f));
        tempMap.Add(new Vector2(-1.0f, -5.0f));
        tempMap.Add(new Vector2(-1.0f, -6.0f));
        InitObject(ObjectIndex.Land47, new Vector2(-10.0f, -3.0f));
        InitObject(ObjectIndex.Land48, new Vector2(-10.0f, -10.0f));
        InitObject(ObjectIndex.Land49, new Vector2(9.0f, -18.0f));
        map.Add(tempMap);

        // map[10], Player1 for stage 2; the same small shapes as in other lists, placed at
        // different anchors.
        tempMap = new ArrayList();
        InitObject(ObjectIndex.Land05, new Vector2(-1.0f, 20.0f));
        InitObject(ObjectIndex.Land09, new Vector2(4.0f, 14.0f));
        InitObject(ObjectIndex.Land06, new Vector2(6.0f, 8.0f));
        InitObject(ObjectIndex.Land50, new Vector2(-10.0f, 21.0f));
        InitObject(ObjectIndex.Land51, new Vector2(7.0f, 21.0f));
        InitObject(ObjectIndex.Land52, new Vector2(-7.0f, 8.0f));
        map.Add(tempMap);

        // map[11], Player2 for stage 2.
        tempMap = new ArrayList();
        InitObject(ObjectIndex.Land06, new Vector2(6.0f, -3.0f));
        InitObject(ObjectIndex.Land12, new Vector2(-6.0f, -6.0f));
        InitObject(ObjectIndex.Land05, new Vector2(-7.0f, -19.0f));
        tempMap.Add(new Vector2(7.0f, -7.0f));
        tempMap.Add(new Vector2(7.0f, -8.0f));
        InitObject(ObjectIndex.Land53, new Vector2(-10.0f, -3.0f));
        InitObject(ObjectIndex.Land54, new Vector2(2.0f, -10.0f));
        map.Add(tempMap);

        // map[12], Player1 for stage 6, the first stage that passes through the remap unchanged.
        // Land10 is placed twice, and each call appends its own six cells.
        tempMap = new ArrayList();
        InitObject(ObjectIndex.Land15, new Vector2(-1.0f, 16.0f));
        InitObject(ObjectIndex.Land10, new Vector2(-8.0f, 14.0f));
        InitObject(ObjectIndex.Land16, new Vector2(7.0f, 14.0f));
        InitObject(ObjectIndex.Land10, new Vector2(2.0f, 5.0f));
        InitObject(ObjectIndex.Land22, new Vector2(-5.0f, 8.0f));
        InitObject(ObjectIndex.Land55, new Vector2(-10.0f, 21.0f));
        tempMap.Add(new Vector2(-6.0f, 2.0f));
        tempMap.Add(new Vector2(-5.0f, 2.0f));
        map.Add(tempMap);

        // map[13], Player2 for stage 6.
        tempMap = new ArrayList();
        InitObject(ObjectIndex.Land17, new Vector2(-5.0f, -5.0f));
        InitObject(ObjectIndex.Land06, new Vector2(4.0f, -13.0f));
        InitObject(ObjectIndex.Land16, new Vector2(-7.0f, -15.0f));
        InitObject(ObjectIndex.Land15, new Vector2(3.0f, -19.0f));
        InitObject(ObjectIndex.Land56, new Vector2(9.0f, -5.0f));
        map.Add(tempMap);

        // map[14], Player1 for stage 7.
        tempMap = new ArrayList();
        InitObject(ObjectIndex.Land10, new Vector2(-7.0f, 20.0f));
        InitObject(ObjectIndex.Land10, new Vector2(6.0f, 18.0f));
        InitObject(ObjectIndex.Land19, new Vector2(-2.0f, 17.0f));
        InitObject(ObjectIndex.Land15, new Vector2(-3.0f, 9.0f));
        InitObject(ObjectIndex.Land10, new Vector2(5.0f, 9.0f));
        InitObject(ObjectIndex.Land19, new Vector2(-7.0f, 5.0f));
        InitObject(ObjectIndex.Land06, new Vector2(3.0f, 4.0f));
        InitObject(ObjectIndex.Land22, new Vector2(5.0f, 15.0f));
        InitObject(ObjectIndex.Land57, new Vector2(-9.0f, 21.0f));
        map.Add(tempMap);

        // map[15], Player2 for stage 7.
        tempMap = new ArrayList();
        InitObject(ObjectIndex.Land16, new Vector2(2.0f, -5.0f));
        InitObject(ObjectIndex.Land20, new Vector2(-7.0f, -7.0f));
        InitObject(ObjectIndex.Land19, new Vector2(7.0f, -8.0f));
        InitObject(ObjectIndex.Land06, new Vector2(-3.0f, -10.0f));
        InitObject(ObjectIndex.Land10, new Vector2(-7.0f, -14.0f));
        InitObject(ObjectIndex.Land10, new Vector2(4.0f, -15.0f));
        InitObject(ObjectIndex.Land22, new Vector2(-2.0f, -20.0f));
        InitObject(ObjectIndex.Land58, new Vector2(-10.0f, -3.0f));
        map.Add(tempMap);

        // map[16], Player1 for stage 8; Land10 appears five times here at separate anchors.
        tempMap = new ArrayList();
        InitObject(ObjectIndex.Land19, new Vector2(-12.0f, 21.0f));
        InitObject(ObjectIndex.Land10, new Vector2(-3.0f, 20.0f));
        InitObject(ObjectIndex.Land17, new Vector2(5.0f, 21.0f));
        InitObject(ObjectIndex.Land10, new Vector2(-5.0f, 15.0f));
        InitObject(ObjectIndex.Land13, new Vector2(3.0f, 15.0f));
        InitObject(ObjectIndex.Land10, new Vector2(-11.0f, 14.0f));
        InitObject(ObjectIndex.Land19, new Vector2(-1.0f, 9.0f));
        InitObject(ObjectIndex.Land10, new Vector2(6.0f, 9.0f));
        InitObject(ObjectIndex.Land17, new Vector2(-10.0f, 5.0f));
        InitObject(ObjectIndex.Land10, new Vector2(5.0f, 2.0f));
        InitObject(ObjectIndex.Land22, new Vector2(-7.0f, 14.0f));
        InitObject(ObjectIndex.Land59, new Vector2(-10.0f, 21.0f));
        map.Add(tempMap);

        // map[17], Player2 for stage 8.
        tempMap = new ArrayList();
        InitObject(ObjectIndex.Land03, new Vector2(-6.0f, -3.0f));
        InitObject(ObjectIndex.Land06, new Vector2(5.0f, -5.0f));
        InitObject(ObjectIndex.Land06, new Vector2(-2.0f, -7.0f));
        InitObject(ObjectIndex.Land16, new Vector2(-7.0f, -8.0f));
        InitObject(ObjectIndex.Land15, new Vector2(-3.0f, -14.0f));
        InitObject(ObjectIndex.Land06, new Vector2(4.0f, -14.0f));
        InitObject(ObjectIndex.Land06, new Vector2(-8.0f, -19.0f));
        InitObject(ObjectIndex.Land06, new Vector2(0.0f, -19.0f));
        InitObject(ObjectIndex.Land19, new Vector2(6.0f, -19.0f));
        InitObject(ObjectIndex.Land22, new Vector2(5.0f, -10.0f));
        InitObject(ObjectIndex.Land60, new Vector2(-10.0f, -3.0f));
        InitObject(ObjectIndex.Land61, new Vector2(3.0f, -3.0f));
        map.Add(tempMap);

        // map[18], Player1 for stage 9: four Land21 2 by 2 blocks plus the Land62 outline.
        tempMap = new ArrayList();
        InitObject(ObjectIndex.Land21, new Vector2(-6.0f, 14.0f));
        InitObject(ObjectIndex.Land21, new Vector2(6.0f, 13.0f));
        InitObject(ObjectIndex.Land21, new Vector2(-2.0f, 7.0f));
        InitObject(ObjectIndex.Land21, new Vector2(4.0f, 7.0f));
        InitObject(ObjectIndex.Land62, new Vector2(-10.0f, 21.0f));
        map.Add(tempMap);

        // map[19], the last list. With twenty lists, InitMap's doubled index plus one stays within
        // range for stage values up to 9.
        tempMap = new ArrayList();
        InitObject(ObjectIndex.Land21, new Vector2(-10.0f, -5.0f));
        InitObject(ObjectIndex.Land21, new Vector2(4.0f, -11.0f));
        InitObject(ObjectIndex.Land21, new Vector2(-7.0f, -13.0f));
        InitObject(ObjectIndex.Land21, new Vector2(-2.0f, -16.0f));
        InitObject(ObjectIndex.Land63, new Vector2(7.0f, -6.0f));
        map.Add(tempMap);

        // Disables the component once the tables exist, so Unity stops its per-frame callbacks.
        // Direct calls such as InitMap still run.
        enabled = false;
    }

    /// <summary>
    /// Sends the current stage's two cell lists to the scene grid. Awake must have filled map
    /// first. Each call sends every cell again with AddGrid, and nothing here records earlier
    /// calls.
    /// </summary>
    public void InitMap()
    {
        // Covers a call that arrives before Awake has cached the instance.
        if(scene == null)
        {
            scene = SceneManager.GetInstance();           
        }

		// Integer division already truncates, so Floor changes nothing for non-negative stages.
		// Stages 0 to 2 become 3 to 5, stages 3 to 5 become 0 to 2, and stage 6 and above pass
		// through. Example: stage 1 gives 1/3 = 0, so 3 + 1 = 4; stage 4 gives 4/3 = 1, so 0 + 1 =
		// 1.
		stage = scene.GetCurrentStage();
		if(Mathf.Floor(stage/3) == 0)
			stage = 3 + stage%3;
		else if(Mathf.Floor(stage/3) == 1)
			stage = 0 + stage%3;

        // Turns the mapped stage into the index of its Player1 list. Example: stage 1 maps to 4
        // and becomes 8, so map[8] goes to Player1 and map[9] to Player2.
        stage *= 2;
		// Each element is unboxed from the ArrayList, so entries must be Vector2 or the cast
		// throws. Every cell is passed with AddGrid and the value 10.
		for(int i=0; i<((ArrayList)map[stage+0]).Count; ++i)
			scene.CheckGridCell(SceneManager.Phase.Player1, (Vector2)((ArrayList)map[stage+0])[i], SceneManager.CheckAction.AddGrid, 10);
		// Player2 reads the odd list directly after Player1's even one.
		for(int i=0; i<((ArrayList)map[stage+1]).Count; ++i)
			scene.CheckGridCell(SceneManager.Phase.Player2, (Vector2)((ArrayList)map[stage+1])[i], SceneManager.CheckAction.AddGrid, 10);
    }

    /// <summary>
    /// Appends to tempMap the cells of shape land, laid out relative to pos: i offsets x to the
    /// right, and j offsets rows downward as pos.y - j. Most shapes treat pos as the top-left cell,
    /// but some reach left of it through negative i, or above it at pos.y + 1. Nothing is removed
    /// or deduplicated, so a cell produced twice is stored twice. A land value without a case adds
    /// nothing.
    /// </summary>
    public void InitObject(ObjectIndex land, Vector2 pos)
    {
        // i and j start at 0 on every call. Some cases read j before any loop assigns it, or after
        // a loop has left it at its end value, and they depend on this.
        int i = 0;
        int j = 0;

        switch(land)
        {
            // A 3 by 2 block plus one cell under the left column, 7 cells. For pos (0,0): x 0..2
            // on rows 0 and -1, then (0,-2).
            case ObjectIndex.Land01:
                for(j=0; j<2; ++j)
                    for(i=0; i<3; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x, pos.y-2.0f));
                break;
            // A 3 by 2 block with an L of three cells down and to the left, 9 cells. At pos
            // (-5,-12), as in map[7]: x -5..-3 on rows -12 and -13, plus (-6,-13), (-6,-14) and
            // (-5,-14).
            case ObjectIndex.Land02:
                for(j=0; j<2; ++j)
                    for(i=0; i<3; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x-1.0f, pos.y-1.0f));
                tempMap.Add(new Vector2(pos.x-1.0f, pos.y-2.0f));
                tempMap.Add(new Vector2(pos.x, pos.y-2.0f));
                break;
            // A 2 by 2 block plus the cell under its left column, 5 cells.
            case ObjectIndex.Land03:
                for(j=0; j<2; ++j)
                    for(i=0; i<2; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x, pos.y-2.0f));
                break;
            // Two 2 by 2 blocks, the second shifted one column right and two rows down, forming an
            // 8-cell step.
            case ObjectIndex.Land04:
                for(j=0; j<2; ++j)
                    for(i=0; i<2; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(j=0; j<2; ++j)
                    for(i=0; i<2; ++i)
                        tempMap.Add(new Vector2(pos.x+1.0f+(float)i, pos.y-2.0f-(float)j));
                break;
            // A 2 by 2 block at columns x+1..x+2, pos itself to its upper left, and one cell under
            // the right column, 6 cells.
            case ObjectIndex.Land05:
                for(j=0; j<2; ++j)
                    for(i=0; i<2; ++i)
                        tempMap.Add(new Vector2(pos.x+1.0f+(float)i, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x, pos.y));
                tempMap.Add(new Vector2(pos.x+2.0f, pos.y-2.0f));
                break;
            // A plain block 3 wide and 2 tall, 6 cells.
            case ObjectIndex.Land06:
                for(j=0; j<2; ++j)
                    for(i=0; i<3; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                break;
            // pos plus a 2 by 2 block below and to the left, at columns x-2..x-1 and rows
            // y-1..y-2, 5 cells.
            case ObjectIndex.Land07:
                tempMap.Add(new Vector2(pos.x, pos.y));
                for(j=0; j<2; ++j)
                    for(i=-2; i<0; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-1.0f-(float)j));
                break;
            // A 2 by 2 block, one cell right of the top row and one under the left column, 6
            // cells.
            case ObjectIndex.Land08:
                for(j=0; j<2; ++j)
                    for(i=0; i<2; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x+2.0f, pos.y));
                tempMap.Add(new Vector2(pos.x, pos.y-2.0f));
                break;
            // A 2 by 2 block at pos plus a second one two columns left and one row down, 8 cells.
            // At pos (5,-15): x 5..6 on rows -15 and -16, and x 3..4 on rows -16 and -17.
            case ObjectIndex.Land09:
                for(j=0; j<2; ++j)
                    for(i=0; i<2; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(j=0; j<2; ++j)
                    for(i=0; i<2; ++i)
                        tempMap.Add(new Vector2(pos.x-2.0f+(float)i, pos.y-1.0f-(float)j));
                break;
            // A block 2 wide and 3 tall, 6 cells.
            case ObjectIndex.Land10:
                for(j=0; j<3; ++j)
                    for(i=0; i<2; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                break;
            // The Land10 block plus (x+2,y-2), 7 cells.
            case ObjectIndex.Land11:
                for(j=0; j<3; ++j)
                    for(i=0; i<2; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x+2.0f, pos.y-2.0f));
                break;
            // A 3 by 2 block at x-2..x on rows y-1..y-2, topped by (x,y), (x+1,y) and (x+1,y-1), 9
            // cells.
            case ObjectIndex.Land12:
                for(j=0; j<2; ++j)
                    for(i=0; i<3; ++i)
                        tempMap.Add(new Vector2(pos.x-2.0f+(float)i, pos.y-1.0f-(float)j));
                tempMap.Add(new Vector2(pos.x, pos.y));
                tempMap.Add(new Vector2(pos.x+1.0f, pos.y));
                tempMap.Add(new Vector2(pos.x+1.0f, pos.y-1.0f));
                break;
            // A 2 by 2 block plus one cell right of its lower row, 5 cells.
            case ObjectIndex.Land13:
                for(j=0; j<2; ++j)
                    for(i=0; i<2; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x+2.0f, pos.y-1.0f));
                break;
            // A 2 by 2 block on rows y-1..y-2 plus pos above it and (x+2,y-2), 6 cells.
            case ObjectIndex.Land14:
                for(j=0; j<2; ++j)
                    for(i=0; i<2; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-1.0f-(float)j));
                tempMap.Add(new Vector2(pos.x, pos.y));
                tempMap.Add(new Vector2(pos.x+2.0f, pos.y-2.0f));
                break;
            // A 2 by 3 block plus two cells left of its middle and bottom rows, 8 cells.
            case ObjectIndex.Land15:
                for(j=0; j<3; ++j)
                    for(i=0; i<2; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x-1.0f, pos.y-1.0f));
                tempMap.Add(new Vector2(pos.x-1.0f, pos.y-2.0f));
                break;
            // A 2 by 2 block with (x-1,y-1), (x-1,y-2) and (x,y-2) below and to the left, 7 cells.
            case ObjectIndex.Land16:
                for(j=0; j<2; ++j)
                    for(i=0; i<2; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x-1.0f, pos.y-1.0f));
                tempMap.Add(new Vector2(pos.x-1.0f, pos.y-2.0f));
                tempMap.Add(new Vector2(pos.x, pos.y-2.0f));
                break;
            // A full 3 by 3 block, 9 cells.
            case ObjectIndex.Land17:
                for(j=0; j<3; ++j)
                    for(i=0; i<3; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                break;
            // A 2 by 2 block at x-1..x on rows y-1..y-2 plus pos on top, 5 cells.
            case ObjectIndex.Land18:
                for(j=0; j<2; ++j)
                    for(i=0; i<2; ++i)
                        tempMap.Add(new Vector2(pos.x-1.0f+(float)i, pos.y-1.0f-(float)j));
                tempMap.Add(new Vector2(pos.x, pos.y));
                break;
            // A 3 by 3 square without its top-right and bottom-left corners, 7 cells.
            case ObjectIndex.Land19:
                for(j=0; j<2; ++j)
                    for(i=0; i<2; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x+2.0f, pos.y-1.0f));
                tempMap.Add(new Vector2(pos.x+1.0f, pos.y-2.0f));
                tempMap.Add(new Vector2(pos.x+2.0f, pos.y-2.0f));
                break;
            // A 3 by 3 square without its bottom-left corner, 8 cells.
            case ObjectIndex.Land20:
                for(j=0; j<2; ++j)
                    for(i=0; i<3; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x+1.0f, pos.y-2.0f));
                tempMap.Add(new Vector2(pos.x+2.0f, pos.y-2.0f));
                break;
            // A single 2 by 2 block, 4 cells.
            case ObjectIndex.Land21:
                for(j=0; j<2; ++j)
                    for(i=0; i<2; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                break;
            // Two cells stacked in column x.
            case ObjectIndex.Land22:
                tempMap.Add(new Vector2(pos.x, pos.y));
                tempMap.Add(new Vector2(pos.x, pos.y-1.0f));
                break;
            // A large outline in three bands: a 5 by 3 top with cells left of its lower two rows,
            // a band eight wide over rows y-3..y-6, and a 5 by 3 bottom at x+1..x+5 with one more
            // cell at (x,y-7).
            case ObjectIndex.Land23:
                for(j=0; j<3; ++j)
                    for(i=0; i<5; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x-1.0f, pos.y-1.0f));
                tempMap.Add(new Vector2(pos.x-1.0f, pos.y-2.0f));
                tempMap.Add(new Vector2(pos.x+4.0f, pos.y-2.0f));
                // Rows 3 to 6 widen to eight cells, from x-2 to x+5.
                for(j=0; j<4; ++j)
                    for(i=0; i<8; ++i)
                        tempMap.Add(new Vector2(pos.x-2.0f+(float)i, pos.y-3.0f-(float)j));
                for(j=0; j<3; ++j)
                    for(i=0; i<5; ++i)
                        tempMap.Add(new Vector2(pos.x+1.0f+(float)i, pos.y-7.0f-(float)j));
                tempMap.Add(new Vector2(pos.x, pos.y-7.0f));
                break;
            // Rows whose left edge steps right going down while the right edge stays at x+11 or
            // x+12. Loops with a one-value j range each draw a single row. The row widths sum to
            // 24+11+10+14+7+6+10+6 = 88 cells.
            case ObjectIndex.Land24:
                for(j=0; j<2; ++j)
                    for(i=0; i<12; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(j=2; j<3; ++j)
                    for(i=1; i<12; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(j=3; j<4; ++j)
                    for(i=2; i<12; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(j=4; j<6; ++j)
                    for(i=5; i<12; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(j=6; j<7; ++j)
                    for(i=6; i<13; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(j=7; j<8; ++j)
                    for(i=7; i<13; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(j=8; j<10; ++j)
                    for(i=8; i<13; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                // The last two rows also pull in on the right, to x+9..x+11.
                for(j=10; j<12; ++j)
                    for(i=9; i<12; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                break;
            // pos, a 2 by 4 block under it on rows 1..4, and two cells right of the bottom two
            // rows, 11 cells.
            case ObjectIndex.Land25:
                tempMap.Add(new Vector2(pos.x, pos.y));
                for(j=1; j<5; ++j)
                    for(i=0; i<2; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x+2.0f, pos.y-3.0f));
                tempMap.Add(new Vector2(pos.x+2.0f, pos.y-4.0f));
                break;
            // A 5 by 2 block plus (x-1,y-1), 11 cells.
            case ObjectIndex.Land26:
                for(j=0; j<2; ++j)
                    for(i=0; i<5; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x-1.0f, pos.y-1.0f));
                break;
            // A 2 by 5 block plus (x,y-5) under the left column, 11 cells.
            case ObjectIndex.Land27:
                for(j=0; j<5; ++j)
                    for(i=0; i<2; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x, pos.y-5.0f));
                break;
            // Row 0 is ten wide, row 1 five wide and rows 2..4 three wide, then x+3 on rows 2..3
            // and (x,y-5): 10+5+9+3 = 27 cells.
            case ObjectIndex.Land28:
                for(j=0; j<1; ++j)
                    for(i=0; i<10; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(i=0; i<5; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y-1.0f));
                for(j=2; j<5; ++j)
                    for(i=0; i<3; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x+3.0f, pos.y-2.0f));
                tempMap.Add(new Vector2(pos.x+3.0f, pos.y-3.0f));
                tempMap.Add(new Vector2(pos.x, pos.y-5.0f));
                break;
            case ObjectIndex.Land29:
                tempMap.Add(new Vector2(pos.x, pos.y));
                // j is still 0 here, so this row falls at pos.y-1 and covers x..x+4. The shape
                // totals 1+5+12 = 18 cells.
                for(i=0; i<5; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y-1.0f-(float)j));
                for(j=2; j<4; ++j)
                    for(i=0; i<6; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                break;
            // Three top cells, then row 1 from x-2 to x+5 (8) and rows 2..7 from x-3 to x+5 (9
            // each): 3+8+54 = 65 cells, widening to the left.
            case ObjectIndex.Land30:
                tempMap.Add(new Vector2(pos.x, pos.y));
                tempMap.Add(new Vector2(pos.x+1.0f, pos.y));
                tempMap.Add(new Vector2(pos.x+2.0f, pos.y));
                for(i=-2; i<6; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y-1.0f));
                for(j=2; j<8; ++j)
                    for(i=-3; i<6; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                break;
            // A nearly full top of rows 0..3, a gapped row 4, then a narrowing tail down the left
            // side to y-8 and one cell at x+8 on row 5.
            case ObjectIndex.Land31:
                for(i=0; i<8; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y));
                for(j=1; j<4; ++j)
                    for(i=0; i<9; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                // Row 4 holds x..x+3 and x+6..x+8, leaving x+4 and x+5 empty.
                for(i=0; i<4; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y-4.0f));
                for(i=6; i<9; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y-4.0f));
                tempMap.Add(new Vector2(pos.x, pos.y-5.0f));
                tempMap.Add(new Vector2(pos.x+1.0f, pos.y-5.0f));
                tempMap.Add(new Vector2(pos.x+8.0f, pos.y-5.0f));
                tempMap.Add(new Vector2(pos.x, pos.y-6.0f));
                tempMap.Add(new Vector2(pos.x+1.0f, pos.y-6.0f));
                tempMap.Add(new Vector2(pos.x, pos.y-7.0f));
                tempMap.Add(new Vector2(pos.x, pos.y-8.0f));
                break;
            // Grows downward and left from pos: one cell, then two, then rows 2..8 three wide at
            // x-2..x, widening to four on row 9 and five on row 10, then back to four on rows
            // 11..12.
            case ObjectIndex.Land32:
                tempMap.Add(new Vector2(pos.x, pos.y));
                tempMap.Add(new Vector2(pos.x-1.0f, pos.y-1.0f));
                tempMap.Add(new Vector2(pos.x, pos.y-1.0f));
                for(j=2; j<9; ++j)
                    for(i=-2; i<=0; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(i=-3; i<=0; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y-9.0f));
                for(i=-4; i<=0; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y-10.0f));
                for(j=11; j<13; ++j)
                    for(i=-3; i<=0; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                break;
            // Rows 0..2 are four wide and rows 3..4 five wide. Rows 5..8 shrink from four cells to
            // one because i stops at 3-(j-5); row 8 keeps only i = 0.
            case ObjectIndex.Land33:
                for(j=0; j<3; ++j)
                    for(i=0; i<=3; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(j=3; j<5; ++j)
                    for(i=0; i<=4; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(j=5; j<9; ++j)
                    for(i=0; i<=3-(j-5); ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                break;
            // Row j starts at x+j and ends at x+3 because i+j runs from j to 3, giving 4, 3, 2 and
            // 1 cells, a triangle with a straight right edge. (x+2,y-3) then sits beside row 3's
            // single cell at x+3.
            case ObjectIndex.Land34:
                for(j=0; j<4; ++j)
                    for(i=0; i<=3-j; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i+(float)j, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x+2.0f, pos.y-3.0f));
                break;
            case ObjectIndex.Land35:
                tempMap.Add(new Vector2(pos.x, pos.y));
                // j is 0 here, so these two rows fall at pos.y-1 (x-1..x+1) and pos.y-2
                // (x-3..x+1).
                for(i=-1; i<=1; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j-1.0f));
                for(i=-3; i<=1; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j-2.0f));
                // Rows 3..6 span x-5..x+1 and rows 7..8 span x-8..x+1, so the shape widens left
                // while its right edge stays at x+1.
                for(j=3; j<7; ++j)
                    for(i=-5; i<=1; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(j=7; j<9; ++j)
                    for(i=-8; i<=1; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                break;
            // Two separate parts share one anchor. The left part around column x is a two-row top,
            // shorter rows and short runs down column x at rows 7..9 and 14..17. The right part
            // fills columns x+15..x+19.
            case ObjectIndex.Land36:
                for(j=0; j<2; ++j)
                    for(i=0; i<=9; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(i=0; i<=4; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y-2.0f));
                for(i=0; i<=3; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y-3.0f));
                tempMap.Add(new Vector2(pos.x+2.0f, pos.y-4.0f));
                for(j=7; j<=9; ++j)
                    tempMap.Add(new Vector2(pos.x, pos.y-(float)j));
                for(j=14; j<=17; ++j)
                    tempMap.Add(new Vector2(pos.x, pos.y-(float)j));
                for(i=17; i<20; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y));
                for(j=1; j<=6; ++j)
                    for(i=18; i<20; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(i=15; i<20; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y-7.0f));
                for(j=8; j<=9; ++j)
                    for(i=16; i<20; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                // This loop reuses j as the previous loop left it, which is 10, so these four
                // cells sit on row pos.y-10.
                for(i=16; i<20; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                // Row 10 starts at x+17 and row 11 at x+18, since i begins at 17+(j-10).
                for(j=10; j<=11; ++j)
                    for(i=17+(j-10); i<20; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(j=12; j<=15; ++j)
                    tempMap.Add(new Vector2(pos.x+19.0f, pos.y-(float)j));
                break;
            // Mostly edge cells: column x on rows 4..11 and 15..19, a right column at x+19 on rows
            // 0..15, and a wedge at the bottom right.
            case ObjectIndex.Land37:
                for(j=4; j<=11; ++j)
                    tempMap.Add(new Vector2(pos.x, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x, pos.y-15.0f));
                tempMap.Add(new Vector2(pos.x, pos.y-16.0f));
                tempMap.Add(new Vector2(pos.x, pos.y-17.0f));
                tempMap.Add(new Vector2(pos.x+1.0f, pos.y-17.0f));
                for(i=0; i<4; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y-18.0f));
                for(i=0; i<9; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y-19.0f));
                for(j=0; j<=15; ++j)
                    tempMap.Add(new Vector2(pos.x+19.0f, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x+18.0f, pos.y-2.0f));
                tempMap.Add(new Vector2(pos.x+18.0f, pos.y-3.0f));
                // Rows 16..19 start at x+16, x+15, x+14 and x+13, and all run to x+19.
                for(j=16; j<=19; ++j)
                    for(i=16-(j-16); i<20; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x+13.0f, pos.y-18.0f));
                tempMap.Add(new Vector2(pos.x+12.0f, pos.y-19.0f));
                break;
            // A top row nine wide, then rows 1..6 shrinking from six cells to one as i stops at
            // 5-(j-1), plus (x,y-7).
            case ObjectIndex.Land38:
                for(i=0; i<=8; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y));
                for(j=1; j<=6; ++j)
                    for(i=0; i<=5-(j-1); ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x, pos.y-7.0f));
                break;
            // Rows 0..2 start at x+j and end at x+3 (4, 3 and 2 cells). Rows 2..6 then fill
            // columns x+2..x+3, so row 2's two cells come from both loops, and (x+3,y-7) ends the
            // shape.
            case ObjectIndex.Land39:
                for(j=0; j<=2; ++j)
                    for(i=0+j; i<=3; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(j=2; j<=6; ++j)
                    for(i=2; i<=3; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x+3.0f, pos.y-7.0f));
                break;
            // A 4 by 4 block, 16 cells.
            case ObjectIndex.Land40:
                for(j=0; j<=3; ++j)
                    for(i=0; i<=3; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                break;
            // Rows 0..1 are five wide and rows 2..5 shrink from four cells to one. (x+1,y-5) and
            // (x,y-6) then extend the bottom.
            case ObjectIndex.Land41:
                for(j=0; j<=1; ++j)
                    for(i=0; i<=4; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(j=2; j<=5; ++j)
                    for(i=0; i<=3-(j-2); ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x+1.0f, pos.y-5.0f));
                tempMap.Add(new Vector2(pos.x, pos.y-6.0f));
                break;
            // Rows 0..2 start at x-j and end at x+2 (3, 4 and 5 cells), and (x-3,y-2) extends row
            // 2 further left. Rows 3..4 span x-4..x+2, and rows 5..7 start at x-3, x-2 and x-1.
            case ObjectIndex.Land42:
                for(j=0; j<=2; ++j)
                    for(i=0-j; i<=2; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x-3.0f, pos.y-2.0f));
                for(j=3; j<=4; ++j)
                    for(i=-4; i<=2; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(j=5; j<=7; ++j)
                    for(i=-3+(j-5); i<=2; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                break;
            // One cell above the anchor at pos.y+1, then an 11 by 3 block, 34 cells.
            case ObjectIndex.Land43:
                tempMap.Add(new Vector2(pos.x, pos.y+1.0f));
                for(j=0; j<=2; ++j)
                    for(i=0; i<=10; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                break;
            // A cell above pos, then rows losing one cell at each end per step down: 12, 10 and 8
            // cells.
            case ObjectIndex.Land44:
                tempMap.Add(new Vector2(pos.x, pos.y+1.0f));
                for(j=0; j<=2; ++j)
                    for(i=0+j; i<=11-j; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                break;
            // j is 0 from the start of the call, so this is one row of three cells on pos.y.
            case ObjectIndex.Land45:
                for(i=0; i<=2; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                break;
            // Rows 0..3 start at x-j and end at x+8 (9, 10, 11 and 12 cells). (x-4,y-3) extends
            // the bottom row one further left.
            case ObjectIndex.Land46:
                for(j=0; j<=3; ++j)
                    for(i=0-j; i<=8; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x-4.0f, pos.y-3.0f));
                break;
            // Row 0 in two runs, x..x+4 and x+7..x+10, and a separate 2 by 3 block at x+18..x+19
            // with one cell under its right column.
            case ObjectIndex.Land47:
                for(i=0; i<=4; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y));
                for(i=7; i<=10; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y));
                for(j=0; j<=2; ++j)
                    for(i=18; i<=19; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x+19.0f, pos.y-3.0f));
                break;
            // Row 0 has three cells, rows 1..2 seven each, rows 3..6 seven down to four, and row 7
            // two: 3+14+22+2 = 41 cells.
            case ObjectIndex.Land48:
                for(i=0; i<=2; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y));
                for(j=1; j<=2; ++j)
                    for(i=0; i<=6; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(j=3; j<=6; ++j)
                    for(i=0; i<=6-(j-3); ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(i=0; i<=1; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y-7.0f));
                break;
            // Two cells down column x, then rows 2..4 widening leftward from x-1, x-2 and x-3 to
            // x+1 (3, 4 and 5 cells).
            case ObjectIndex.Land49:
                for(j=0; j<=1; ++j)
                    tempMap.Add(new Vector2(pos.x, pos.y-(float)j));
                for(j=2; j<=4; ++j)
                    for(i=-1-(j-2); i<=1; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                break;
            // An 8 by 3 top, rows 3..5 with 3, 2 and 1 cells from x, and a single column at x on
            // rows 6..10.
            case ObjectIndex.Land50:
                for(j=0; j<=2; ++j)
                    for(i=0; i<=7; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(j=3; j<=5; ++j)
                    for(i=0; i<=2-(j-3); ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(j=6; j<=10; ++j)
                    tempMap.Add(new Vector2(pos.x, pos.y-(float)j));
                break;
            // A right-aligned triangle ending at x+2, with rows of 3, 2 and 1 cells.
            case ObjectIndex.Land51:
                for(j=0; j<=2; ++j)
                    for(i=0+j; i<=2; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                break;
            // Rows 0..3 run from x-j to x+3 (4 to 7 cells), rows 4..6 span x-3..x+2, and (x+3,y-4)
            // extends row 4 one to the right.
            case ObjectIndex.Land52:
                for(j=0; j<=3; ++j)
                    for(i=0-j; i<=3; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(j=4; j<=6; ++j)
                    for(i=-3; i<=2; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x+3.0f, pos.y-4.0f));
                break;
            // A left-aligned triangle with rows of 3, 2 and 1 cells, plus (x,y-3) under it.
            case ObjectIndex.Land53:
                for(j=0; j<=2; ++j)
                    for(i=0; i<=2-j; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x, pos.y-3.0f));
                break;
            // An 8 by 3 top, then rows 3..6 starting at x+3..x+6 (5, 4, 3 and 2 cells). Rows 7..8
            // start back at x+6 and x+5, and rows 9..12 span x-2..x+7, ten cells each.
            case ObjectIndex.Land54:
                for(j=0; j<=2; ++j)
                    for(i=0; i<=7; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(j=3; j<=6; ++j)
                    for(i=3+(j-3); i<=7; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(j=7; j<=8; ++j)
                    for(i=6-(j-7); i<=7; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(j=9; j<=12; ++j)
                    for(i=-2; i<=7; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                break;
            // Rows 0..1 are 17 wide and rows 2..4 have 6, 5 and 4 cells, with (x+6,y-2) extending
            // row 2. Rows 5..13 are four wide and rows 14..17 shrink from four to one.
            case ObjectIndex.Land55:
                for(j=0; j<=1; ++j)
                    for(i=0; i<=16; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(j=2; j<=4; ++j)
                    for(i=0; i<=5-(j-2); ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x+6.0f, pos.y-2.0f));
                for(j=5; j<=13; ++j)
                    for(i=0; i<=3; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(j=14; j<=17; ++j)
                    for(i=0; i<=3-(j-14); ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                break;
            // Rows 0..3 start at x-j and rows 4..13 span x-3..x+1. (x+6,y-2) stands apart from the
            // other cells. Rows 14..15 start at x-4 and x-5, and rows 16..17 start at x-16 and
            // x-17, all ending at x+1 (18 and 19 cells on the last two).
            case ObjectIndex.Land56:
                for(j=0; j<=3; ++j)
                    for(i=0-j; i<=1; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(j=4; j<=13; ++j)
                    for(i=-3; i<=1; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x+6.0f, pos.y-2.0f));
                for(j=14; j<=15; ++j)
                    for(i=-4-(j-14); i<=1; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(j=16; j<=17; ++j)
                    for(i=-16-(j-16); i<=1; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                break;
            // Row 0 has 19 cells, row 1 two runs, and row 2 x+4..x+6 and x+18. A 2 by 2 block at
            // x-1..x on rows 18..19 sits far below.
            case ObjectIndex.Land57:
                for(i=0; i<=18; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y));
                for(i=2; i<=8; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y-1.0f));
                for(i=16; i<=18; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y-1.0f));
                for(i=4; i<=6; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y-2.0f));
                // A loop that runs once, adding only (x+18,y-2).
                for(i=18; i<=18; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y-2.0f));
                for(j=18; j<=19; ++j)
                    for(i=-1; i<=0; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                break;
            // A small top wedge (rows 0..1 with 2 and 1 cells, then (x,y-2)) and a separate lower
            // block spanning rows 12 to 20.
            case ObjectIndex.Land58:
                for(j=0; j<=1; ++j)
                    for(i=0; i<=1-j; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x, pos.y-2.0f));
                // i stops at 3-(14-j), so rows 12, 13 and 14 end at x+1, x+2 and x+3.
                for(j=12; j<=14; ++j)
                    for(i=0; i<=3-(14-j); ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x+3.0f, pos.y-14.0f));
                // Rows 15..17 end at x+5, x+6 and x+7 as i stops at 5+(j-15). Rows 18..20 stay at
                // x+7.
                for(j=15; j<=17; ++j)
                    for(i=0; i<=5+(j-15); ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(j=18; j<=20; ++j)
                    for(i=0; i<=7; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                break;
            // Two opposite triangles on the left edge: rows 0..6 shrink from seven cells to one,
            // and rows 13..19 grow from one to seven. The right side adds a stepped block on rows
            // 16..19 ending at x+19.
            case ObjectIndex.Land59:
                for(j=0; j<=6; ++j)
                    for(i=0; i<=6-j; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(j=13; j<=19; ++j)
                    for(i=0; i<=j-13; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(i=17; i<=19; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y-16.0f));
                for(i=15; i<=19; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y-17.0f));
                for(j=18; j<=19; ++j)
                    for(i=13; i<=19; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                break;
            // Rows 0..1 are seven wide, row 2 four and row 3 three: 14+4+3 = 21 cells.
            case ObjectIndex.Land60:
                for(j=0; j<=1; ++j)
                    for(i=0; i<=6; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(i=0; i<=3; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y-2.0f));
                for(i=0; i<=2; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y-3.0f));
                break;
            // Row j runs from x+j to x+6, so it holds 7-j cells, none when j reaches 7. (x+1,y-2)
            // sits just left of row 2's start at x+2. Rows 13..19 end at x+6 and start at
            // x+6-(j-13), growing from one cell to seven.
            case ObjectIndex.Land61:
                for(j=0; j<=7; ++j)
                    for(i=0+j; i<=6; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x+1.0f, pos.y-2.0f));
                for(j=13; j<=19; ++j)
                    for(i=6-(j-13); i<=6; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                break;
            // Rows 0..2 run from x to x+19-j (20, 19 and 18 cells). Rows 3..4 split into a left
            // run of 5 and 4 cells and a right run at x+8..x+17 and x+10..x+16. A four-wide column
            // runs down rows 5..14, three wide on rows 15..16, and ends at (x,y-17).
            case ObjectIndex.Land62:
                for(j=0; j<=2; ++j)
                    for(i=0; i<=19-j; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(j=3; j<=4; ++j)
                    for(i=0; i<=4-(j-3); ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(i=8; i<=17; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y-3.0f));
                for(i=10; i<=16; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y-4.0f));
                for(j=5; j<=14; ++j)
                    for(i=0; i<=3; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(j=15; j<=16; ++j)
                    for(i=0; i<=2; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                tempMap.Add(new Vector2(pos.x, pos.y-17.0f));
                break;
            // Starts at (x+2,y), widens to x..x+2 on row 1, then x-1..x+2 on rows 2..12. Rows
            // 12..13 add a separate run far to the left (x-13..x-8, then x-15..x-6). Rows 14..16
            // span from x-15, x-16 and x-17 to x+2, joining both parts.
            case ObjectIndex.Land63:
                tempMap.Add(new Vector2(pos.x+2.0f, pos.y));
                for(i=0; i<=2; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y-1.0f));
                for(j=2; j<=12; ++j)
                    for(i=-1; i<=2; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                for(i=-13; i<=-8; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y-12.0f));
                for(i=-15; i<=-6; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y-13.0f));
                for(i=-2; i<=2; ++i)
                    tempMap.Add(new Vector2(pos.x+(float)i, pos.y-13.0f));
                for(j=14; j<=16; ++j)
                    for(i=-15-(j-14); i<=2; ++i)
                        tempMap.Add(new Vector2(pos.x+(float)i, pos.y-(float)j));
                break;
        }
    }   
}
