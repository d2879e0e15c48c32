/*
 * Builds a fixed table of grid cells for each stage and hands the cells to a SceneManager. Awake
 * fills map with 20 lists of Vector2 cells. It builds each list by giving tempMap a new Array,
 * adding cells through InitObject or direct pushes, then pushing tempMap onto map. InitObject
 * turns a shape number and an anchor cell into cells, with x running right from the anchor and y
 * running down from it. InitMap picks the entries at 2*stage and 2*stage+1 and passes every cell
 * to SceneManager.CheckGridCell, the first list with 0 and the second with 1, so Awake must have
 * run first.
 */
using System;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

/// <summary>
/// Component whose data is built once in Awake and read by InitMap; every field is marked
/// NonSerialized, so Unity serialization keeps none of them.
/// </summary>
[Serializable]
public class MapData : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Set in Awake by hierarchy path and looked up again in InitMap if it is missing; every cell
    /// is reported through it.
    /// </summary>
    [NonSerialized]
    private SceneManager scene;

    /// <summary>
    /// Index into map of the current stage's first list; set only by InitMap and always even.
    /// </summary>
    [NonSerialized]
    private int stage;

    /// <summary>
    /// Outer list whose entries are Arrays of Vector2 cells; Awake adds 20 entries, so stage
    /// numbers 0 through 9 each own two.
    /// </summary>
    [NonSerialized]
    private Array map;

    /// <summary>
    /// Working list shared by Awake and InitObject: InitObject appends to whatever Array this field
    /// holds at the moment of the call.
    /// </summary>
    [NonSerialized]
    private Array tempMap;

    /// <summary>
    /// Creating the outer list here means it exists before Awake, but it stays empty until Awake
    /// fills it.
    /// </summary>
    public MapData()
    {
        map = new Array();
    }

    /// <summary>
    /// The order of the map.push calls decides which stage owns each list: the nth push, counting
    /// from 0, becomes entry n and is read by stage n / 2, sent with 0 when n is even and with 1
    /// when n is odd. Inserting or removing a block shifts every later stage.
    /// </summary>
    public virtual void Awake()
    {
        // GameObject.Find returns null when no object sits at that path, and GetComponent on null
        // then throws, so that object must exist when Awake runs.
        scene = (SceneManager)UnityEngine.GameObject.Find("GameScript/Scene").GetComponent(typeof(SceneManager));
        // Entry 0, stage 0's first list. Here and in every even entry the anchors have positive y,
        // while the odd entries use negative y anchors.
        tempMap = new Array();
        InitObject(22, new UnityEngine.Vector2(-9, 23));
        InitObject(23, new UnityEngine.Vector2(0, 23));
        InitObject(24, new UnityEngine.Vector2(-10, 6));
        InitObject(25, new UnityEngine.Vector2(5, 3));
        // map keeps a reference to this Array; the next block assigns a new Array to tempMap
        // instead of clearing this one, so the stored list stays intact.
        map.push(tempMap);

        tempMap = new Array();
        InitObject(26, new UnityEngine.Vector2(-10, -3));
        InitObject(27, new UnityEngine.Vector2(1, -3));
        InitObject(28, new UnityEngine.Vector2(-10, -19));
        InitObject(29, new UnityEngine.Vector2(7, -15));
        map.push(tempMap);

        tempMap = new Array();
        InitObject(30, new UnityEngine.Vector2(-10, 21));
        InitObject(31, new UnityEngine.Vector2(9, 14));
        map.push(tempMap);

        tempMap = new Array();
        InitObject(32, new UnityEngine.Vector2(-10, -3));
        InitObject(33, new UnityEngine.Vector2(6, -3));
        InitObject(34, new UnityEngine.Vector2(8, -14));
        map.push(tempMap);

        // Entries 4 and 5 each hold a single large shape, so stage 2 is formed by shapes 35 and 36
        // alone.
        tempMap = new Array();
        InitObject(35, new UnityEngine.Vector2(-10, 21));
        map.push(tempMap);

        tempMap = new Array();
        InitObject(36, new UnityEngine.Vector2(-10, -3));
        map.push(tempMap);

        // Entry 6 mixes direct pushes with shape calls; each direct push adds exactly the listed
        // cell. Here they form a 3 by 2 block at x -6..-4 and a stepped group of 6 cells at x
        // 5..7.
        tempMap = new Array();
        tempMap.push(new UnityEngine.Vector2(-6, 14));
        tempMap.push(new UnityEngine.Vector2(-5, 14));
        tempMap.push(new UnityEngine.Vector2(-4, 14));
        tempMap.push(new UnityEngine.Vector2(-6, 13));
        tempMap.push(new UnityEngine.Vector2(-5, 13));
        tempMap.push(new UnityEngine.Vector2(-4, 13));
        tempMap.push(new UnityEngine.Vector2(5, 12));
        tempMap.push(new UnityEngine.Vector2(6, 12));
        tempMap.push(new UnityEngine.Vector2(7, 12));
        tempMap.push(new UnityEngine.Vector2(6, 11));
        tempMap.push(new UnityEngine.Vector2(7, 11));
        tempMap.push(new UnityEngine.Vector2(7, 10));
        InitObject(37, new UnityEngine.Vector2(-10, 21));
        InitObject(38, new UnityEngine.Vector2(6, 21));
        InitObject(39, new UnityEngine.Vector2(7, 5));
        map.push(tempMap);
        
        tempMap = new Array();
        // Shape 1 at (-5,-12) gives rows -12 and -13 at x -5..-3, plus (-6,-13), (-6,-14) and
        // (-5,-14): 9 cells.
        InitObject(1, new UnityEngine.Vector2(-5, -12));
        InitObject(40, new UnityEngine.Vector2(-10, -3));
        InitObject(41, new UnityEngine.Vector2(8, -3));
        InitObject(42, new UnityEngine.Vector2(-10, -20));
        tempMap.push(new UnityEngine.Vector2(-1, -13));
        tempMap.push(new UnityEngine.Vector2(-1, -14));
        map.push(tempMap);

        tempMap = new Array();
        InitObject(3, new UnityEngine.Vector2(-4, 15));
        InitObject(4, new UnityEngine.Vector2(5, 13));
        InitObject(5, new UnityEngine.Vector2(-5, 5));
        InitObject(43, new UnityEngine.Vector2(-2, 21));
        InitObject(44, new UnityEngine.Vector2(-10, 2));
        InitObject(45, new UnityEngine.Vector2(1, 5));
        map.push(tempMap);
        
        tempMap = new Array();
        InitObject(8, new UnityEngine.Vector2(5, -15));
        InitObject(9, new UnityEngine.Vector2(-5, -17));
        tempMap.push(new UnityEngine.Vector2(-1, -5));
        tempMap.push(new UnityEngine.Vector2(-1, -6));
        InitObject(46, new UnityEngine.Vector2(-10, -3));
        InitObject(47, new UnityEngine.Vector2(-10, -10));
        InitObject(48, new UnityEngine.Vector2(9, -18));
        map.push(tempMap);

        // Shape numbers repeat within and across entries; each call adds its own copy of the
        // shape's cells at its own anchor.
        tempMap = new Array();
        InitObject(4, new UnityEngine.Vector2(-1, 20));
        InitObject(8, new UnityEngine.Vector2(4, 14));
        InitObject(5, new UnityEngine.Vector2(6, 8));
        InitObject(49, new UnityEngine.Vector2(-10, 21));
        InitObject(50, new UnityEngine.Vector2(7, 21));
        InitObject(51, new UnityEngine.Vector2(-7, 8));
        map.push(tempMap);

        tempMap = new Array();
        InitObject(5, new UnityEngine.Vector2(6, -3));
        InitObject(11, new UnityEngine.Vector2(-6, -6));
        InitObject(4, new UnityEngine.Vector2(-7, -19));
        tempMap.push(new UnityEngine.Vector2(7, -7));
        tempMap.push(new UnityEngine.Vector2(7, -8));
        InitObject(52, new UnityEngine.Vector2(-10, -3));
        InitObject(53, new UnityEngine.Vector2(2, -10));
        map.push(tempMap);
        
        tempMap = new Array();
        // Shape 9 appears twice in this entry; at (-8,14) it covers x -8..-7 for y 14, 13 and 12,
        // six cells.
        InitObject(14, new UnityEngine.Vector2(-1, 16));
        InitObject(9, new UnityEngine.Vector2(-8, 14));
        InitObject(15, new UnityEngine.Vector2(7, 14));
        InitObject(9, new UnityEngine.Vector2(2, 5));
        InitObject(21, new UnityEngine.Vector2(-5, 8));
        InitObject(54, new UnityEngine.Vector2(-10, 21));
        // Two lone cells at y 2, pushed directly after the shape calls.
        tempMap.push(new UnityEngine.Vector2(-6, 2));
        tempMap.push(new UnityEngine.Vector2(-5, 2));
        map.push(tempMap);

        tempMap = new Array();
        InitObject(16, new UnityEngine.Vector2(-5, -5));
        InitObject(5, new UnityEngine.Vector2(4, -13));
        InitObject(15, new UnityEngine.Vector2(-7, -15));
        InitObject(14, new UnityEngine.Vector2(3, -19));
        InitObject(55, new UnityEngine.Vector2(9, -5));
        map.push(tempMap);
        

        tempMap = new Array();
        InitObject(9, new UnityEngine.Vector2(-7, 20));
        InitObject(9, new UnityEngine.Vector2(6, 18));
        InitObject(18, new UnityEngine.Vector2(-2, 17));
        InitObject(14, new UnityEngine.Vector2(-3, 9));
        InitObject(9, new UnityEngine.Vector2(5, 9));
        InitObject(18, new UnityEngine.Vector2(-7, 5));
        InitObject(5, new UnityEngine.Vector2(3, 4));
        InitObject(21, new UnityEngine.Vector2(5, 15));
        InitObject(56, new UnityEngine.Vector2(-9, 21));
        map.push(tempMap);

        tempMap = new Array();
        InitObject(15, new UnityEngine.Vector2(2, -5));
        InitObject(19, new UnityEngine.Vector2(-7, -7));
        InitObject(18, new UnityEngine.Vector2(7, -8));
        InitObject(5, new UnityEngine.Vector2(-3, -10));
        InitObject(9, new UnityEngine.Vector2(-7, -14));
        InitObject(9, new UnityEngine.Vector2(4, -15));
        InitObject(21, new UnityEngine.Vector2(-2, -20));
        InitObject(57, new UnityEngine.Vector2(-10, -3));
        map.push(tempMap);

        // Entry 16 is built from 12 shape calls, ending with large shape 58.
        tempMap = new Array();
        InitObject(18, new UnityEngine.Vector2(-12, 21));
        InitObject(9, new UnityEngine.Vector2(-3, 20));
        InitObject(16, new UnityEngine.Vector2(5, 21));
        InitObject(9, new UnityEngine.Vector2(-5, 15));
        InitObject(12, new UnityEngine.Vector2(3, 15));
        InitObject(9, new UnityEngine.Vector2(-11, 14));
        InitObject(18, new UnityEngine.Vector2(-1, 9));
        InitObject(9, new UnityEngine.Vector2(6, 9));
        InitObject(16, new UnityEngine.Vector2(-10, 5));
        InitObject(9, new UnityEngine.Vector2(5, 2));
        InitObject(21, new UnityEngine.Vector2(-7, 14));
        InitObject(58, new UnityEngine.Vector2(-10, 21));
        map.push(tempMap);

        tempMap = new Array();
        InitObject(2, new UnityEngine.Vector2(-6, -3));
        InitObject(5, new UnityEngine.Vector2(5, -5));
        InitObject(5, new UnityEngine.Vector2(-2, -7));
        InitObject(15, new UnityEngine.Vector2(-7, -8));
        InitObject(14, new UnityEngine.Vector2(-3, -14));
        InitObject(5, new UnityEngine.Vector2(4, -14));
        InitObject(5, new UnityEngine.Vector2(-8, -19));
        InitObject(5, new UnityEngine.Vector2(0, -19));
        InitObject(18, new UnityEngine.Vector2(6, -19));
        InitObject(21, new UnityEngine.Vector2(5, -10));
        InitObject(59, new UnityEngine.Vector2(-10, -3));
        InitObject(60, new UnityEngine.Vector2(3, -3));
        map.push(tempMap);
        
        // Entries 18 and 19 belong to stage 9 and each use four copies of the 2 by 2 shape 20 plus
        // one large shape; a stage above 9 has no entries to read.
        tempMap = new Array();
        InitObject(20, new UnityEngine.Vector2(-6, 14));
        InitObject(20, new UnityEngine.Vector2(6, 13));
        InitObject(20, new UnityEngine.Vector2(-2, 7));
        InitObject(20, new UnityEngine.Vector2(4, 7));
        InitObject(61, new UnityEngine.Vector2(-10, 21));
        map.push(tempMap);

        tempMap = new Array();
        InitObject(20, new UnityEngine.Vector2(-10, -5));
        InitObject(20, new UnityEngine.Vector2(4, -11));
        InitObject(20, new UnityEngine.Vector2(-7, -13));
        InitObject(20, new UnityEngine.Vector2(-2, -16));
        InitObject(62, new UnityEngine.Vector2(7, -6));
        map.push(tempMap);

    }

    /// <summary>
    /// Reads the stage from SceneManager, doubles it to find the first entry, and calls
    /// CheckGridCell once per cell in list order. The first list is sent with 0 and its partner
    /// with 1; the last two arguments are always 1 and 10. Example: GetCurrentStage() returning 3
    /// gives stage 6, so entry 6 goes out with 0 and entry 7 with 1.
    /// </summary>
    public virtual void InitMap()
    {
        // A Unity object tests false when null or destroyed, so this repeats the Awake lookup when
        // there is no live scene reference.
        if (!scene)
            scene = (SceneManager)UnityEngine.GameObject.Find("GameScript/Scene").GetComponent(typeof(SceneManager));
        // Doubling maps stage numbers 0..9 onto the even entries 0..18; the odd entry after each
        // is its partner.
        stage = scene.GetCurrentStage() * 2;
        // The outer list is untyped, so each entry is cast back to Array; every element was pushed
        // as a Vector2, so the cast on each cell matches.
        for (int i = 0; i < (map[stage] as Array).length; i++)
        {
            scene.CheckGridCell(0, (UnityEngine.Vector2)(map[stage] as Array)[i], 1, 10);
        }
        // InitMap never changes map, so calling it again for another stage reads the same data.
        for (int i = 0; i < (map[stage + 1] as Array).length; i++)
        {
            scene.CheckGridCell(1, (UnityEngine.Vector2)(map[stage + 1] as Array)[i], 1, 10);
        }
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// Appends the cells of shape land, anchored at pos, to tempMap. Every case adds i to pos.x and
    /// subtracts j from pos.y, so rows run downward from the anchor. Most shapes have the anchor as
    /// their top-left cell, but some reach left of it with negative i, and cases 42 and 43 add a
    /// cell at pos.y + 1.
    /// </summary>
    public virtual void InitObject(int land, UnityEngine.Vector2 pos)
    {
        // i and j are shared by all cases and keep their last loop values; some cases read j after
        // a loop or without setting it, so these starting values of 0 matter.
        int i = 0;
        int j = 0;
        // There is no default branch: a land value outside 0..62 adds no cells.
        switch (land)
        {
            // A 3 by 2 block with one extra cell under its left column: 7 cells.
            case 0:
                for (j = 0; j < 2; j++)
                    for (i = 0; i < 3; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y - 2));
                break;
            // The same 3 by 2 block plus a 2-cell column down and left and the cell two rows below
            // the anchor. At (0,0) the extras are (-1,-1), (-1,-2) and (0,-2).
            case 1:
                for (j = 0; j < 2; j++)
                    for (i = 0; i < 3; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x - 1, pos.y - 1));
                tempMap.push(new UnityEngine.Vector2(pos.x - 1, pos.y - 2));
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y - 2));
                break;
            // 2 by 2 block plus the cell two rows below the anchor: 5 cells.
            case 2:
                for (j = 0; j < 2; j++)
                    for (i = 0; i < 2; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y - 2));
                break;
            // Two 2 by 2 blocks, the second one column right and two rows down, forming an 8-cell
            // step.
            case 3:
                for (j = 0; j < 2; j++)
                    for (i = 0; i < 2; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 0; j < 2; j++)
                    for (i = 0; i < 2; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + 1 + i, pos.y - 2 - j));
                break;
            // 2 by 2 block offset one column right, with single cells at the anchor and at (x+2,
            // y-2): 6 cells.
            case 4:
                for (j = 0; j < 2; j++)
                    for (i = 0; i < 2; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + 1 + i, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y));
                tempMap.push(new UnityEngine.Vector2(pos.x + 2, pos.y - 2));
                break;
            case 5:
                for (j = 0; j < 2; j++)
                    for (i = 0; i < 3; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                break;
            // The anchor plus a 2 by 2 block to its lower left, at x-2..x-1 and y-1..y-2.
            case 6:
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y));
                for (j = 0; j < 2; j++)
                    for (i = -2; i < 0; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - 1 - j));
                break;
            case 7:
                for (j = 0; j < 2; j++)
                    for (i = 0; i < 2; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x + 2, pos.y));
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y - 2));
                break;
            case 8:
                for (j = 0; j < 2; j++)
                    for (i = 0; i < 2; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 0; j < 2; j++)
                    for (i = 0; i < 2; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x - 2 + i, pos.y - 1 - j));
                break;
            // 2 wide and 3 tall: 6 cells.
            case 9:
                for (j = 0; j < 3; j++)
                    for (i = 0; i < 2; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                break;
            case 10:
                for (j = 0; j < 3; j++)
                    for (i = 0; i < 2; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x + 2, pos.y - 2));
                break;
            // A 3 by 2 block whose right column is the anchor's column, starting one row down,
            // plus the anchor, the cell right of it and the cell below that: 9 cells.
            case 11:
                for (j = 0; j < 2; j++)
                    for (i = 0; i < 3; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x - 2 + i, pos.y - 1 - j));
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y));
                tempMap.push(new UnityEngine.Vector2(pos.x + 1, pos.y));
                tempMap.push(new UnityEngine.Vector2(pos.x + 1, pos.y - 1));
                break;
            case 12:
                for (j = 0; j < 2; j++)
                    for (i = 0; i < 2; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x + 2, pos.y - 1));
                break;
            case 13:
                for (j = 0; j < 2; j++)
                    for (i = 0; i < 2; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - 1 - j));
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y));
                tempMap.push(new UnityEngine.Vector2(pos.x + 2, pos.y - 2));
                break;
            // 2 by 3 block with a 2-cell column on its left at rows y-1 and y-2: 8 cells.
            case 14:
                for (j = 0; j < 3; j++)
                    for (i = 0; i < 2; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x - 1, pos.y - 1));
                tempMap.push(new UnityEngine.Vector2(pos.x - 1, pos.y - 2));
                break;
            case 15:
                for (j = 0; j < 2; j++)
                    for (i = 0; i < 2; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x - 1, pos.y - 1));
                tempMap.push(new UnityEngine.Vector2(pos.x - 1, pos.y - 2));
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y - 2));
                break;
            case 16:
                for (j = 0; j < 3; j++)
                    for (i = 0; i < 3; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                break;
            case 17:
                for (j = 0; j < 2; j++)
                    for (i = 0; i < 2; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x - 1 + i, pos.y - 1 - j));
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y));
                break;
            // The 3 by 3 square from the anchor without its top-right (x+2, y) and bottom-left (x,
            // y-2) corners: 7 cells.
            case 18:
                for (j = 0; j < 2; j++)
                    for (i = 0; i < 2; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x + 2, pos.y - 1));
                tempMap.push(new UnityEngine.Vector2(pos.x + 1, pos.y - 2));
                tempMap.push(new UnityEngine.Vector2(pos.x + 2, pos.y - 2));
                break;
            case 19:
                for (j = 0; j < 2; j++)
                    for (i = 0; i < 3; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x + 1, pos.y - 2));
                tempMap.push(new UnityEngine.Vector2(pos.x + 2, pos.y - 2));
                break;
            case 20:
                for (j = 0; j < 2; j++)
                    for (i = 0; i < 2; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                break;
            // Two cells: the anchor and the one below it.
            case 21:
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y));
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y - 1));
                break;
            // Built in bands from the top: a 5 by 3 band, three side cells, an 8 by 4 band
            // starting two columns left of the anchor, a 5 by 3 band shifted one right, then (x,
            // y-7). That gives 15 + 3 + 32 + 15 + 1 = 66 cells; at (-9,23) they span x -11..-4 and
            // y 23..14.
            case 22:
                for (j = 0; j < 3; j++)
                    for (i = 0; i < 5; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x - 1, pos.y - 1));
                tempMap.push(new UnityEngine.Vector2(pos.x - 1, pos.y - 2));
                tempMap.push(new UnityEngine.Vector2(pos.x + 4, pos.y - 2));
                for (j = 0; j < 4; j++)
                    for (i = 0; i < 8; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x - 2 + i, pos.y - 3 - j));
                for (j = 0; j < 3; j++)
                    for (i = 0; i < 5; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + 1 + i, pos.y - 7 - j));
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y - 7));
                break;
            // The left edge steps right as j grows: rows 0-1 start at column 0, row 2 at 1, row 3
            // at 2, rows 4-5 at 5, row 6 at 6, row 7 at 7, rows 8-9 at 8 and rows 10-11 at 9. The
            // right edge is column 11, except rows 6 to 9, which reach 12.
            case 23:
                for (j = 0; j < 2; j++)
                    for (i = 0; i < 12; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 2; j < 3; j++)
                    for (i = 1; i < 12; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 3; j < 4; j++)
                    for (i = 2; i < 12; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 4; j < 6; j++)
                    for (i = 5; i < 12; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 6; j < 7; j++)
                    for (i = 6; i < 13; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 7; j < 8; j++)
                    for (i = 7; i < 13; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 8; j < 10; j++)
                    for (i = 8; i < 13; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 10; j < 12; j++)
                    for (i = 9; i < 12; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                break;
            case 24:
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y));
                for (j = 1; j < 5; j++)
                    for (i = 0; i < 2; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x + 2, pos.y - 3));
                tempMap.push(new UnityEngine.Vector2(pos.x + 2, pos.y - 4));
                break;
            case 25:
                for (j = 0; j < 2; j++)
                    for (i = 0; i < 5; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x - 1, pos.y - 1));
                break;
            case 26:
                for (j = 0; j < 5; j++)
                    for (i = 0; i < 2; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y - 5));
                break;
            // Row 0 is 10 cells wide and row 1 is 5. Rows 2-4 are 3 wide, with column 3 added on
            // rows 2 and 3, and (x, y-5) closes the shape.
            case 27:
                for (j = 0; j < 1; j++)
                    for (i = 0; i < 10; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (i = 0; i < 5; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - 1));
                for (j = 2; j < 5; j++)
                    for (i = 0; i < 3; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x + 3, pos.y - 2));
                tempMap.push(new UnityEngine.Vector2(pos.x + 3, pos.y - 3));
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y - 5));
                break;
            case 28:
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y));
                // j is never set in this case and is still 0, so this row is pos.y - 1. The shape
                // is the anchor, 5 cells in row 1 and two 6-cell rows: 18 cells.
                for (i = 0; i < 5; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - 1 - j));
                for (j = 2; j < 4; j++)
                    for (i = 0; i < 6; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                break;
            // Three cells on the anchor row, then rows widen to the left: row 1 spans x-2..x+5 and
            // rows 2-7 span x-3..x+5, giving 3 + 8 + 54 = 65 cells.
            case 29:
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y));
                tempMap.push(new UnityEngine.Vector2(pos.x + 1, pos.y));
                tempMap.push(new UnityEngine.Vector2(pos.x + 2, pos.y));
                for (i = -2; i < 6; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - 1));
                for (j = 2; j < 8; j++)
                    for (i = -3; i < 6; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                break;
            // Row 4 leaves columns 4 and 5 empty. Below it only the left columns and (x+8, y-5)
            // remain, ending in a single column down to y-8.
            case 30:
                for (i = 0; i < 8; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y));
                for (j = 1; j < 4; j++)
                    for (i = 0; i < 9; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (i = 0; i < 4; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - 4));
                for (i = 6; i < 9; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - 4));
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y - 5));
                tempMap.push(new UnityEngine.Vector2(pos.x + 1, pos.y - 5));
                tempMap.push(new UnityEngine.Vector2(pos.x + 8, pos.y - 5));
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y - 6));
                tempMap.push(new UnityEngine.Vector2(pos.x + 1, pos.y - 6));
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y - 7));
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y - 8));
                break;
            // Lies only at or left of the anchor column; the widest row, y-10, spans x-4..x.
            case 31:
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y));
                tempMap.push(new UnityEngine.Vector2(pos.x - 1, pos.y - 1));
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y - 1));
                for (j = 2; j < 9; j++)
                    for (i = -2; i <= 0; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (i = -3; i <= 0; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - 9));
                for (i = -4; i <= 0; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - 10));
                for (j = 11; j < 13; j++)
                    for (i = -3; i <= 0; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                break;
            // Rows 5 to 8 lose one cell each from the right: row 5 ends at x+3 and row 8 at x.
            case 32:
                for (j = 0; j < 3; j++)
                    for (i = 0; i <= 3; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 3; j < 5; j++)
                    for (i = 0; i <= 4; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 5; j < 9; j++)
                    for (i = 0; i <= 3 - (j - 5); i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                break;
            // Each row starts one column further right. At (6,-3): row -3 covers x 6..9, row -4 x
            // 7..9, row -5 x 8..9, row -6 x 9, plus (8,-6): 11 cells.
            case 33:
                for (j = 0; j < 4; j++)
                    for (i = 0; i <= 3 - j; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i + j, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x + 2, pos.y - 3));
                break;
            case 34:
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y));
                // j is still 0 here, so these two rows are pos.y - 1 and pos.y - 2.
                for (i = -1; i <= 1; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j - 1));
                for (i = -3; i <= 1; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j - 2));
                for (j = 3; j < 7; j++)
                    for (i = -5; i <= 1; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 7; j < 9; j++)
                    for (i = -8; i <= 1; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                break;
            // Two separate groups share one anchor. The left group covers columns 0 to 9, with
            // lone cells straight below at y-7..y-9 and y-14..y-17. The right group covers columns
            // 15 to 19 from y down to y-15.
            case 35:
                for (j = 0; j < 2; j++)
                    for (i = 0; i <= 9; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (i = 0; i <= 4; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - 2));
                for (i = 0; i <= 3; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - 3));
                tempMap.push(new UnityEngine.Vector2(pos.x + 2, pos.y - 4));
                for (j = 7; j <= 9; j++)
                    tempMap.push(new UnityEngine.Vector2(pos.x, pos.y - j));
                for (j = 14; j <= 17; j++)
                    tempMap.push(new UnityEngine.Vector2(pos.x, pos.y - j));
                for (i = 17; i < 20; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y));
                for (j = 1; j <= 6; j++)
                    for (i = 18; i < 20; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (i = 15; i < 20; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - 7));
                for (j = 8; j <= 9; j++)
                    for (i = 16; i < 20; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                // j left the previous loop at 10, so this row is pos.y - 10; the next loop pushes
                // columns 17 to 19 of that same row as well.
                for (i = 16; i < 20; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 10; j <= 11; j++)
                    for (i = 17 + (j - 10); i < 20; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 12; j <= 15; j++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + 19, pos.y - j));
                break;
            // Places nothing at pos itself: column x starts four rows down, while column x+19 runs
            // from y down to y-15.
            case 36:
                for (j = 4; j <= 11; j++)
                    tempMap.push(new UnityEngine.Vector2(pos.x, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y - 15));
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y - 16));
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y - 17));
                tempMap.push(new UnityEngine.Vector2(pos.x + 1, pos.y - 17));
                for (i = 0; i < 4; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - 18));
                for (i = 0; i < 9; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - 19));
                for (j = 0; j <= 15; j++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + 19, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x + 18, pos.y - 2));
                tempMap.push(new UnityEngine.Vector2(pos.x + 18, pos.y - 3));
                // Each lower row starts one column further left: row 16 starts at x+16 and row 19
                // at x+13.
                for (j = 16; j <= 19; j++)
                    for (i = 16 - (j - 16); i < 20; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x + 13, pos.y - 18));
                tempMap.push(new UnityEngine.Vector2(pos.x + 12, pos.y - 19));
                break;
            // Row 0 has 9 cells; rows 1 to 6 shrink from 6 cells to 1, leaving a triangle under
            // the anchor, with (x, y-7) at its tip.
            case 37:
                for (i = 0; i <= 8; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y));
                for (j = 1; j <= 6; j++)
                    for (i = 0; i <= 5 - (j - 1); i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y - 7));
                break;
            case 38:
                for (j = 0; j <= 2; j++)
                    for (i = 0 + j; i <= 3; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 2; j <= 6; j++)
                    for (i = 2; i <= 3; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x + 3, pos.y - 7));
                break;
            case 39:
                for (j = 0; j <= 3; j++)
                    for (i = 0; i <= 3; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                break;
            case 40:
                for (j = 0; j <= 1; j++)
                    for (i = 0; i <= 4; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 2; j <= 5; j++)
                    for (i = 0; i <= 3 - (j - 2); i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x + 1, pos.y - 5));
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y - 6));
                break;
            // Rows 0 to 2 grow one column to the left per row, and (x-3, y-2) widens row 2
            // further. Rows 3-4 span x-4..x+2, and rows 5-7 shrink back from the left.
            case 41:
                for (j = 0; j <= 2; j++)
                    for (i = 0 - j; i <= 2; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x - 3, pos.y - 2));
                for (j = 3; j <= 4; j++)
                    for (i = -4; i <= 2; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 5; j <= 7; j++)
                    for (i = -3 + (j - 5); i <= 2; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                break;
            // Adds a cell one row above the anchor before the 11 by 3 block, so this shape reaches
            // pos.y + 1.
            case 42:
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y + 1));
                for (j = 0; j <= 2; j++)
                    for (i = 0; i <= 10; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                break;
            // The same raised cell, over rows that lose one cell at each end per row: 12, 10 and 8
            // cells.
            case 43:
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y + 1));
                for (j = 0; j <= 2; j++)
                    for (i = 0 + j; i <= 11 - j; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                break;
            case 44:
                // j is still 0 here, so the three cells lie on the anchor row.
                for (i = 0; i <= 2; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                break;
            case 45:
                for (j = 0; j <= 3; j++)
                    for (i = 0 - j; i <= 8; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x - 4, pos.y - 3));
                break;
            // Three separate pieces: columns 0-4 and 7-10 on the anchor row, and a 2-wide column
            // at 18-19 reaching y-2, with (x+19, y-3) below it.
            case 46:
                for (i = 0; i <= 4; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y));
                for (i = 7; i <= 10; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y));
                for (j = 0; j <= 2; j++)
                    for (i = 18; i <= 19; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x + 19, pos.y - 3));
                break;
            case 47:
                for (i = 0; i <= 2; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y));
                for (j = 1; j <= 2; j++)
                    for (i = 0; i <= 6; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 3; j <= 6; j++)
                    for (i = 0; i <= 6 - (j - 3); i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (i = 0; i <= 1; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - 7));
                break;
            // Two cells down from the anchor, then rows widening to the left: row 2 spans x-1..x+1
            // and row 4 spans x-3..x+1.
            case 48:
                for (j = 0; j <= 1; j++)
                    tempMap.push(new UnityEngine.Vector2(pos.x, pos.y - j));
                for (j = 2; j <= 4; j++)
                    for (i = -1 - (j - 2); i <= 1; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                break;
            case 49:
                for (j = 0; j <= 2; j++)
                    for (i = 0; i <= 7; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 3; j <= 5; j++)
                    for (i = 0; i <= 2 - (j - 3); i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 6; j <= 10; j++)
                    tempMap.push(new UnityEngine.Vector2(pos.x, pos.y - j));
                break;
            case 50:
                for (j = 0; j <= 2; j++)
                    for (i = 0 + j; i <= 2; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                break;
            // Rows 0-3 widen one column left per row and rows 4-6 span x-3..x+2; (x+3, y-4) adds
            // one cell to the right of row 4.
            case 51:
                for (j = 0; j <= 3; j++)
                    for (i = 0 - j; i <= 3; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 4; j <= 6; j++)
                    for (i = -3; i <= 2; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x + 3, pos.y - 4));
                break;
            // A triangle of 3, 2 and 1 cells with (x, y-3) under it.
            case 52:
                for (j = 0; j <= 2; j++)
                    for (i = 0; i <= 2 - j; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y - 3));
                break;
            // The left edge moves right one column per row from row 3 (x+3) to row 6 (x+6), back
            // to x+5 by row 8, then rows 9 to 12 reach out to x-2.
            case 53:
                for (j = 0; j <= 2; j++)
                    for (i = 0; i <= 7; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 3; j <= 6; j++)
                    for (i = 3 + (j - 3); i <= 7; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 7; j <= 8; j++)
                    for (i = 6 - (j - 7); i <= 7; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 9; j <= 12; j++)
                    for (i = -2; i <= 7; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                break;
            // Two 17-cell rows, a shrinking run of 6, 5 and 4, the cell (x+6, y-2), nine 4-wide
            // rows, and a tail of 4, 3, 2 and 1: 96 cells.
            case 54:
                for (j = 0; j <= 1; j++)
                    for (i = 0; i <= 16; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 2; j <= 4; j++)
                    for (i = 0; i <= 5 - (j - 2); i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + (i), pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x + 6, pos.y - 2));
                for (j = 5; j <= 13; j++)
                    for (i = 0; i <= 3; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 14; j <= 17; j++)
                    for (i = 0; i <= 3 - (j - 14); i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                break;
            // Lies mostly left of the anchor; the bottom two rows reach x-16 and x-17, while (x+6,
            // y-2) stands apart on the right.
            case 55:
                for (j = 0; j <= 3; j++)
                    for (i = -j; i <= 1; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 4; j <= 13; j++)
                    for (i = -3; i <= 1; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x +i, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x + 6, pos.y - 2));
                for (j = 14; j <= 15; j++)
                    for (i = -4 - (j - 14); i <= 1; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 16; j <= 17; j++)
                    for (i = -16 - (j - 16); i <= 1; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                break;
            // A 19-cell top row, partial rows below it, and a separate 2 by 2 block at x-1..x and
            // y-18..y-19.
            case 56:
                for (i = 0; i <= 18; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y));
                for (i = 2; i <= 8; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - 1));
                for (i = 16; i <= 18; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - 1));
                for (i = 4; i <= 6; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - 2));
                for (i = 18; i <= 18; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - 2));
                for (j = 18; j <= 19; j++)
                    for (i = -1; i <= 0; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                break;
            // A 3-cell corner at the top and a second part starting 12 rows lower, with rows 3 to
            // 11 empty. Lower rows widen from 2 cells at row 12 to 8 cells at row 17, and rows
            // 18-20 stay 8 wide.
            case 57:
                for (j = 0; j <= 1; j++)
                    for (i = 0; i <= 1 - j; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y - 2));
                for (j = 12; j <= 14; j++)
                    for (i = 0; i <= 3 - (14 - j); i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x + 3, pos.y - 14));
                for (j = 15; j <= 17; j++)
                    for (i = 0; i <= 5 + (j - 15); i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 18; j <= 20; j++)
                    for (i = 0; i <= 7; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                break;
            // Two triangles on the left edge with rows 7 to 12 empty: rows 0-6 shrink from 7 cells
            // to 1 and rows 13-19 grow from 1 to 7. A separate right-hand block covers columns
            // 17-19 on row 16, 15-19 on row 17 and 13-19 on rows 18-19.
            case 58:
                for (j = 0; j <= 6; j++)
                    for (i = 0; i <= 6 - j; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 13; j <= 19; j++)
                    for (i = 0; i <= j - 13; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (i = 17; i <= 19; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - 16));
                for (i = 15; i <= 19; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - 17));
                for (j = 18; j <= 19; j++)
                    for (i = 13; i <= 19; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                break;
            case 59:
                for (j = 0; j <= 1; j++)
                    for (i = 0; i <= 6; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (i = 0; i <= 3; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - 2));
                for (i = 0; i <= 2; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - 3));
                break;
            // Rows 0 to 7 lose one cell from the left per row, from 7 cells down to none at row 7,
            // and (x+1, y-2) sits just left of row 2's range. Rows 13 to 19 widen to the left,
            // from x+6 alone to x..x+6.
            case 60:
                for (j = 0; j <= 7; j++)
                    for (i = 0 + j; i <= 6; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x + 1, pos.y - 2));
                for (j = 8; j <= 12; j++)
                    for (i = 7; i <= 6; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 13; j <= 19; j++)
                    for (i = 6 - (j - 13); i <= 6; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                break;
            // The top three rows have 20, 19 and 18 cells. Rows 3 and 4 each have a left piece and
            // a separate middle piece. Below them a 4-wide column runs to y-14, then narrows to 3
            // cells and finally to 1.
            case 61:
                for (j = 0; j <= 2; j++)
                    for (i = 0; i <= 19 - j; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 3; j <= 4; j++)
                    for (i = 0; i <= 4 - (j - 3); i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (i = 8; i <= 17; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - 3));
                for (i = 10; i <= 16; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - 4));
                for (j = 5; j <= 14; j++)
                    for (i = 0; i <= 3; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (j = 15; j <= 16; j++)
                    for (i = 0; i <= 2; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                tempMap.push(new UnityEngine.Vector2(pos.x, pos.y - 17));
                break;
            // The anchor is not a cell of this shape; its top cell is (x+2, y). Below it a column
            // at x-1..x+2 runs to y-12, far-left pieces appear on rows 12 and 13, and rows 14 to
            // 16 widen from x-15 to x-17.
            case 62:
                tempMap.push(new UnityEngine.Vector2(pos.x + 2, pos.y));
                for (i = 0; i <= 2; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - 1));
                for (j = 2; j <= 12; j++)
                    for (i = -1; i <= 2; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                for (i = -13; i <= -8; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - 12));
                for (i = -15; i <= -6; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - 13));
                for (i = -2; i <= 2; i++)
                    tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - 13));
                for (j = 14; j <= 16; j++)
                    for (i = -15 - (j - 14); i <= 2; i++)
                        tempMap.push(new UnityEngine.Vector2(pos.x + i, pos.y - j));
                break;
        }
    }
}
