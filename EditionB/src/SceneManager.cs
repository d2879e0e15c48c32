using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class SceneManager : MonoBehaviour
{
    // The int codes the fields below keep, by name. Phase and Mode are also what the profile and
    // GameCanvas store; GridColor picks the indicator prefab and CheckAction the CheckGridCell action.
    public enum Phase { UnknownPlayer = -1, Player1 = 0, Player2 = 1 }
    public enum Mode { Single = 0, Battle = 1 }
    public enum GridColor { Nil = -1, Red, Green, Blue, Hit, Miss, Aim }
    public enum CheckAction { CheckGrid, AddGrid, RemoveGrid }
    // BackGeneralView tells a return from AttackShip (8) apart from one from ShipSinkEnd (10).
    // Both editions' GetPauseEndValid take a range of this order: SwapPlayer to AttackShip, and
    // PlayingMsg to AIPhase, each without MoveShip and PlayingMsg.
    public enum GameState
    {
        WaitSwapPlayer, SwapPlayer, PlayingMsg, SetUp, Playing, TargetShipMove, TargetShipFull, MoveShip,
        AttackShip, ShipSinking, ShipSinkEnd, BombFlying, SelectWeapon, AIPhase, WaitSetUp, GameEnd,
        InputName, ShowRanking, FirstPlaying, WaitLoading
    }

    private static SceneManager instance;

    // The scene's own component on GameScript/Scene, looked up by path so that any Awake can reach
    // it; the IN_BETWEEN scene clears it.
    public static SceneManager GetInstance()
    {
        if (instance == null)
            instance = (SceneManager)GameObject.Find("GameScript/Scene").GetComponent(typeof(SceneManager));
        return instance;
    }

    public static void RemoveInstance()
    {
        instance = null;
    }

	double randomSeed = 1;
    public GameState inGameState;

	Vector2 playerZonePosition=new Vector2(0,0);
	Vector2 enemyZonePosition=new Vector2(0,0);

	int[] medalList;
	int player1Score;
	int player2Score;
	int player1Chain;
	int player2Chain;
	int chainTurn=5;
    int chainMax=5;
	bool firstblood=true;
	int playMode;
	int winPlayer=-1;
	int maxTurn = 20; 
	int turnLimit = 20;
	int currentStage;
	int currentMapSize;

    GameObject targetShip;
	bool bombFinish = true;

	int[] enemyShipCount=new int[5];
	int[] playerShipCount=new int[5];
	
	int mapSize =10;
    Array shipLimit = new Array( 1,1,1,1,1 );
    public int allShip;


    public int currentPhase; // 0 is player;1 is enemy
    int actionPoint=5;
    int maxActionPoint=5;
    int stateStep;

    bool finishSetUp;
	bool showSwapOnce;
	bool playLastShipMusic;
    // list of ship controller
    ShipController[] player1ShipsController;
    ShipController[] player2ShipsController;

	// map
	GameObject gameMap;
	GameObject gameMapElement;

    GameObject worldBoundary;
    GameObject enemyBoundary;
	BoxCollider player1GridCollider;
	BoxCollider player2GridCollider;
	GameObject attackZone;

	//Grid
	int gridCreateIndex =0;
	GameObject combineObject;
	CombineChildren combineChildren;

	GameObject player1Record;
	CombineChildren player1RecordChild;
	
	GameObject player2Record;
	CombineChildren player2RecordChild;

	Array player1AttackRecord=new Array();
	Array player2AttackRecord=new Array();

	
	GameObject redGrid;
	GameObject greenGrid;
	GameObject blueGrid;

    Array playerGridCell;
    Array enemyGridCell;
    Array colorGridCell;


    GameCanvas gameCanvas;
    PlayerProfile playerProfile;
    InGamePanel inGamePanel;
    CameraController cameraController;
    ShipController shipController;
    ShipData shipData;
    MapData mapData;
    SoundManager soundManager;
    TouchController touchController;
    AIComputer computerAI;
    
    Vector2 shipMinPosition;
    Vector2 shipMaxPosition;

    public void Awake()
    {
        gameCanvas = GameObject.Find("GameScript").GetComponent(typeof(GameCanvas)) as GameCanvas;

#if CLASSIC
        playerProfile = (PlayerProfile)GameObject.Find("GameScript").GetComponent(typeof(PlayerProfile));
#else
        playerProfile = PlayerProfile.GetInstance();
#endif
        inGamePanel = (InGamePanel)GameObject.Find("InGameUI").GetComponent(typeof(InGamePanel));
        cameraController = (CameraController)GameObject.Find("GameScript/Camera").GetComponent(typeof(CameraController));
        shipData = (ShipData)GameObject.Find("ShipData").GetComponent(typeof(ShipData));
        mapData = (MapData)GameObject.Find("GameScript/MapData").GetComponent(typeof(MapData));
#if CLASSIC
        soundManager = (SoundManager)GameObject.Find("GameScript").GetComponent(typeof(SoundManager));
#else
        soundManager = SoundManager.GetInstance();
#endif
        touchController = (TouchController)GameObject.Find("GameScript").GetComponent(typeof(TouchController));
#if CLASSIC
        computerAI = (AIComputer)GameObject.Find("GameScript/Scene").GetComponent(typeof(AIComputer));
#else
        computerAI = new AIComputer();
#endif
    }

    public void Start()
    {
        randomSeed = Time.time * 100 % 2000 / 2000;
        currentPhase = 0;
        actionPoint = maxActionPoint;

		// init grid
		combineObject = GameObject.Find("CombineObject");
		combineObject.AddComponent(typeof(CombineChildren));
		combineChildren = (CombineChildren)combineObject.GetComponent(typeof(CombineChildren));

		player1Record = GameObject.Find("player1Record");
		player1Record.AddComponent(typeof(CombineChildren));
		player1RecordChild = (CombineChildren)player1Record.GetComponent(typeof(CombineChildren));
		
		player2Record = GameObject.Find("player2Record");
		player2Record.AddComponent(typeof(CombineChildren));
		player2RecordChild = (CombineChildren)player2Record.GetComponent(typeof(CombineChildren));

		player1AttackRecord = new Array();
		player2AttackRecord = new Array();
		player1AttackRecord.push(new Array());

		colorGridCell = new Array();
		GameObject tempIndicator = null;
		for(int i=0;i<6;i++)
		{switch (i) {
			case 0:tempIndicator = GameObject.Find("3DIndicator/grid_1unit_red");break;
			case 1:tempIndicator = GameObject.Find("3DIndicator/grid_1unit_green");break;
			case 2:tempIndicator = GameObject.Find("3DIndicator/grid_1unit_blue");break;
			case 3:tempIndicator = GameObject.Find("3DIndicator/grid_1unit_hit");break;
			case 4:tempIndicator = GameObject.Find("3DIndicator/grid_1unit_miss");break;
			case 5:tempIndicator = GameObject.Find("3DIndicator/grid_1unit_aim");break;
			}
			
			colorGridCell.push(tempIndicator);
		}
		
		chainTurn = player1Chain;
		medalList = new int[3];
		for(int i=0;i<3;i++)
			medalList[i] = 0;
    }

    public void SetPseudoRandomSeedWithCurrentTime()
    {
        randomSeed = Time.time * 100 % 2000 / 2000;
    }

    public void Update()
    {

    }


    public void SwitchScene(int index)
    {
        soundManager.Release();
        gameCanvas.PrintLoadInfo();
        inGamePanel.ShowScore(false);
        inGamePanel.ShowTurn(false);
        gameCanvas.SwitchScene(index);
    }

    // set up
    public void SetUpScene(int _playMode,int level,int turn)
    {
        allShip = shipLimit.length;
        playMode = _playMode;
        currentStage = level;
        maxTurn = turn; 
        turnLimit = turn; 

        // color randam
        int theme = Mathf.FloorToInt(currentStage / 3) + 1;
        int color =  currentStage % 3 + 1;
        string mapName = null;
        string friendlyMap = null;

        // map
        GameObject tempMap = GameObject.Find("Map");
        mapName = "MainSea_theme0" + theme;
        gameMap = GameObject.Find(mapName);
        // Colour decides the grid size and removes the other two sea meshes; red is 8 up to theme
        // 3 and 12 from theme 4 on.
        switch (color)
        {
            case 1://red
                if (theme < 4)
                {
                    mapSize = 8;
                    DestroyObject(GameObject.Find("CombineSea12"));
                    DestroyObject(GameObject.Find("CombineSea16"));
                }
                else
                {
                    mapSize = 12;
                    DestroyObject(GameObject.Find("CombineSea8"));
                    DestroyObject(GameObject.Find("CombineSea16"));
                }
                break;
            case 2://green
                mapSize = 12;
                DestroyObject(GameObject.Find("CombineSea8"));
                DestroyObject(GameObject.Find("CombineSea16"));
                break;
            case 3://blue
                mapSize = 16;
                DestroyObject(GameObject.Find("CombineSea8"));
                DestroyObject(GameObject.Find("CombineSea12"));
                break;
        }
        currentMapSize = mapSize;

        // destroy others
        for (int i = 1; i < 4; i++)
            for (int j = 1; j < 4; j++)
                if ((i != theme || j != color))
                {
                    friendlyMap = "Theme0" + i + "Scene0" + j;
                    gameMapElement = GameObject.Find(friendlyMap);
                    DestroyObject(gameMapElement);
                }

        // the selected one
        friendlyMap = "Theme0" + theme + "Scene0" + color;
        gameMapElement = GameObject.Find(friendlyMap);

        // Zones sit on opposite sides of z = 0, with an extra gap of (20 - 2*size)/2. For size 8:
        // player origin (-4, 8) and enemy origin (-4, -16). For size 16 the gap is 0.
        playerZonePosition = new Vector2(0 - currentMapSize / 2,2 + currentMapSize / 2 + (20 - currentMapSize * 2) / 2);
        // Integer division: for size 12 this is -6, -20 and gap -2, giving (-6, -20).
        enemyZonePosition  = new Vector2(0 - currentMapSize / 2,0 - (2 + currentMapSize) - currentMapSize / 2 - (20 - currentMapSize * 2) / 2);

        playerGridCell = new Array();
        enemyGridCell = new Array();
        Array cell = null;

		for(int x=0;x<currentMapSize;x++)
		{
            cell = new Array();
            Array cell1 = new Array();
            // cell2 is filled but never stored in either grid.
            Array cell2 = new Array();
			for(int y=0;y<currentMapSize;y++)
			{
                cell.push(0);
                cell1.push(0);
                cell2.push(0);
			}
            playerGridCell.push(cell);
            enemyGridCell.push(cell1);
        }
        if (!mapData)
        mapData = (MapData)GameObject.Find("GameScript/MapData").GetComponent(typeof(MapData));
        mapData.InitMap();

        SetUpWorldBoundary();
        // Create Ship
        CreateShip(0);
        // Create Enemy
        CreateShip(1);
        // Ship templates are removed only after both fleets are cloned from them, because AddShip
        // finds them by name.
        GameObject tempTemplate;
        for (int i = 1; i < 6; i++)
        {
            tempTemplate = GameObject.Find("Resource/Ship/ship" + i + "_prefab");
            Destroy(tempTemplate);
        }
        player1ShipsController = new ShipController[5];
        GameObject[] ships;
        int index = 0;
        ships = GameObject.FindGameObjectsWithTag("Player1Ship");
        index = ships.Length;
        ShipController controller = null;
        foreach (GameObject ship in ships)
        {
            controller = ship.GetComponent(typeof(ShipController)) as ShipController;
            // Controllers are stored by shipType, not by find order, so index i always holds ship
            // type i.
            player1ShipsController[controller.shipType] = controller;
        }
        player2ShipsController = new ShipController[5];
        ships = GameObject.FindGameObjectsWithTag("Player2Ship");
        foreach (GameObject ship in ships)
        {
            controller = ship.GetComponent(typeof(ShipController)) as ShipController;
            player2ShipsController[controller.shipType] = controller; 
        }
        // init Enemy
        computerAI.initAICom();
        // setting music
#if CLASSIC
        soundManager.InitSound(theme);
#else
        soundManager.InitSound();
#endif
        soundManager.PlayBackGound(currentStage);
		soundManager.LoadBombSound();

    }

    public void LoadGame()
    {
        ShipController[] savingShipsCtrl = null;
        int[] savingShipCount = null;

        // The ship controllers must already exist, so SetUpScene has to run before this.
        inGameState = (GameState)playerProfile.LoadInt("inGameState");
        player1Score = playerProfile.LoadInt("player1Score");
        player2Score = playerProfile.LoadInt("player2Score");
        player1Chain = playerProfile.LoadInt("player1Chain");
        player2Chain = playerProfile.LoadInt("player2Chain");
        if (playerProfile.LoadInt("firstblood") == 1)
            firstblood = true;
        else
            firstblood = false;
        playMode = playerProfile.LoadInt("playMode");
        maxTurn = playerProfile.LoadInt("maxTurn");
        turnLimit = playerProfile.LoadInt("turnLimit");
        currentStage = playerProfile.LoadInt("currentStage");
        currentPhase = playerProfile.LoadInt("currentPhase");
        actionPoint = playerProfile.LoadInt("actionPoint");

        if (playerProfile.LoadInt("playLastShipMusic") == 1)
        {
            playLastShipMusic = true;
            soundManager.PlayLastShip();
        }
        else
            playLastShipMusic = false;

        medalList[0] = playerProfile.LoadInt("medal01");
        medalList[1] = playerProfile.LoadInt("medal02");
        medalList[2] = playerProfile.LoadInt("medal03");


        for (int phase = 1; phase < 3; phase++)
        {
            if (phase == 1)
            {
                savingShipsCtrl = player1ShipsController;
                savingShipCount = playerShipCount;
            }
            else
            {
                savingShipsCtrl = player2ShipsController;
                savingShipCount = enemyShipCount;
            }
            for (int type = 1; type < allShip + 1; type++)
            {

                // Each ship restores its own state with 0 for player one and 1 for player two,
                // while SaveGame passes 1 and 2.
                savingShipsCtrl[type - 1].LoadState((Phase)(phase-1));
                savingShipCount[type - 1] = playerProfile.LoadInt("player" + phase + "Ship" + type + "Count");
            }
        }
    }


    public void SetUpWorldBoundary()
    {
        worldBoundary = GameObject.Find("WorldBoundary");
        Transform worldWall = worldBoundary.transform;
        Vector3 wallPosition = worldWall.position;
        wallPosition.z = playerZonePosition.y;
        wallPosition.x = playerZonePosition.x + currentMapSize / 2;
        worldWall.position = wallPosition;
        SetUpWall(0);
        
        Transform gridBoard = GameObject.Find("GridBoard").transform;
        Vector3 boardPosition = gridBoard.position;
        boardPosition.x = playerZonePosition.x + currentMapSize / 2;
        boardPosition.z = playerZonePosition.y + currentMapSize / 2;
        gridBoard.position = boardPosition;
        player1GridCollider = (BoxCollider)GameObject.Find("GridBoard").GetComponent(typeof(BoxCollider));

        Vector3 colliderSize = player1GridCollider.size;
        colliderSize.x = currentMapSize;
        colliderSize.z = currentMapSize;
        colliderSize.y = 0;
        player1GridCollider.size = colliderSize;


        if (enemyBoundary == null)
        {
            enemyBoundary = (GameObject)Instantiate(worldBoundary);
            enemyBoundary.transform.parent = worldBoundary.transform.parent;
            enemyBoundary.name = "EnemyZone";
        }

        Vector3 enemyPosition = enemyBoundary.transform.position;
        enemyPosition.x = enemyZonePosition.x + currentMapSize / 2;
        enemyPosition.z = enemyZonePosition.y;
        enemyBoundary.transform.position = enemyPosition;
        SetUpWall(1);

        player2GridCollider = (BoxCollider)GameObject.Find(enemyBoundary.name + "/GridBoard").GetComponent(typeof(BoxCollider));
        Vector3 enemyBoardPosition = player2GridCollider.gameObject.transform.position;
        enemyBoardPosition.x = enemyZonePosition.x + currentMapSize / 2;
        enemyBoardPosition.z = enemyZonePosition.y + currentMapSize / 2;
        player2GridCollider.gameObject.transform.position = enemyBoardPosition;
        colliderSize = player2GridCollider.size;
        colliderSize.x = currentMapSize;
        colliderSize.z = currentMapSize;
        player2GridCollider.size = colliderSize;

        attackZone = GameObject.Find("Map/AttackZone");
        SetUpAttackPlane(0);
    }

    public void SetUpWall(int phase)
    {
        string path=null;
        GameObject body=null;

        if (phase == 0)
        {
            body =  worldBoundary;
            path = "WorldBoundary/Wall";
        }
        else
        {
            body = enemyBoundary;
            path = "EnemyZone/Wall";
        }

        for (int i = 0; i < 4; i++)
        {
            Transform pieceBoard = GameObject.Find(path + i).transform; 
            pieceBoard.position = body.transform.position;
            BoxCollider pieceCollider = (BoxCollider)pieceBoard.GetComponent(typeof(BoxCollider));

            Vector3 pieceSize = pieceCollider.size;
            pieceSize.x = currentMapSize;
            pieceCollider.size = pieceSize;
            pieceBoard.transform.position = body.transform.position;
            Vector3 piecePosition = pieceBoard.position;
            switch (i)
            {
                case 0:
                    piecePosition.z = piecePosition.z + currentMapSize;
                    pieceBoard.position = piecePosition;
                    break;
                case 1:
                    break;
                case 2:
                    piecePosition.x = piecePosition.x - currentMapSize / 2;
                    piecePosition.z = piecePosition.z + currentMapSize / 2;
                    pieceBoard.position = piecePosition;
                    pieceBoard.rotation = Quaternion.Euler(0f, 90f, 0f);
                    break;
                case 3:
                    piecePosition.x = piecePosition.x + currentMapSize / 2;
                    piecePosition.z = piecePosition.z + currentMapSize / 2;
                    pieceBoard.position = piecePosition;
                    pieceBoard.rotation = Quaternion.Euler(0f, 90f, 0f);
                    break;
            }
        }
    }

    
    public void CreateBaseGrid(int phase)
    {
		Array grid = null;
		Vector2 position=Vector2.zero;
		int value;
		if(phase==0)
        {
			grid = playerGridCell;
			position = playerZonePosition;
		}
		else
        {
			grid = enemyGridCell;
			position = enemyZonePosition;
		}
		for(int  x=0;x<grid.length;x++)
		{
			for(int  y=0;y<(grid[x] as Array).length;y++)
			{
				value = (int)(grid[x] as Array)[y];
				if(value>0)
					Create3DIndicator(1,0,new Vector3(position.x+x,0,position.y+y));
				else
					Create3DIndicator(1,0,new Vector3(position.x+x,0,position.y+y));
			}
		}
    }

    public void SetUpAttackPlane(int phase)
    {
        BoxCollider airCollider = (BoxCollider)attackZone.GetComponent(typeof(BoxCollider));

        if (phase == 0)
        {
            attackZone.transform.position = enemyBoundary.transform.position;
            Vector3 zonePosition = attackZone.transform.localPosition;
            zonePosition.z = enemyZonePosition.y + currentMapSize / 2;
            attackZone.transform.localPosition = zonePosition;
            airCollider.size = new Vector3(currentMapSize + 4, 0, currentMapSize + 4);
        }
        else
        {
            attackZone.transform.position = worldBoundary.transform.position;
            Vector3 zonePosition = attackZone.transform.localPosition;
            zonePosition.z = playerZonePosition.y + currentMapSize / 2;
            attackZone.transform.localPosition = zonePosition;
            airCollider.size = new Vector3(currentMapSize + 4, 0, currentMapSize + 4);
        }
    }

    public void CreateShip(int phase)
    {

		for(int i=0;i<allShip;i++)
			AddShip("ship"+(i+1),i,phase);

    }

    public void AddShip(string shipName,int type, int phase)
    {
        GameObject ship = null;
        object list=null;
        bool isValidPosition = false;
        Vector2 position = new Vector2();
        ship = (GameObject)Instantiate(GameObject.Find("Resource/Ship/" + shipName + "_prefab"));

        if (phase == 0)
        {
            position = playerZonePosition;
            ship.name = shipName + "_player1_" + type;
            ship.tag = "Player1Ship";
            playerShipCount[type] = 1;
        }
        else
        {
            position = enemyZonePosition;
            ship.name = shipName + "_player2_" + type;
            ship.tag = "Player2Ship";
            enemyShipCount[type] = 1;
        }
        string shipDataName = shipData.GetShipName(type);
        // Ships of the side not on turn are hidden by turning off every mesh renderer.
        if (currentPhase != phase)
        {
            list = ship.GetComponentsInChildren(typeof(MeshRenderer));
    		foreach (MeshRenderer body in (Component[])list)
    		{
    			body.enabled = false;
    		}
    	}
        // Keeps re-rolling until every cell the ship covers is empty and inside its grid. With no
        // free spot left this loop never ends.
        while (!isValidPosition)
        {
            Vector3 shipPosition = ship.transform.position;
            // RoundToInt of value*size can reach size itself, e.g. 0.96*8 rounds to 8, one past
            // the last cell; ValidPosition rejects such spots because out-of-grid cells read -1.
            shipPosition.x = position.x + Mathf.RoundToInt(PseudoRandom()*currentMapSize);
            shipPosition.z = position.y + Mathf.RoundToInt(PseudoRandom() * currentMapSize);
            ship.transform.position = shipPosition;
            // Picks one of 0, 90, 180, 270 or 360 degrees; 360 only when the random value rounds
            // up to 4, and it faces the same way as 0.
            ship.transform.eulerAngles = new  Vector3(0,Mathf.RoundToInt(PseudoRandom()*4)*90,0);
            shipController = (ShipController)ship.GetComponent("ShipController");
            shipController.InitShip(type,(Phase)phase);
            UpdateShipMinMaxPosition(ship);
            isValidPosition = ValidPosition(shipMinPosition,shipMaxPosition,  phase);
        }
        // Add Ship Grid;
        for (float x = shipMinPosition.x; x < shipMaxPosition.x; x++)
        {
            for (float y = shipMinPosition.y; y < shipMaxPosition.y; y++)
            {
                // Marks each covered cell with type+1, so cell values 1..5 name the ship and 0
                // means open sea.
                CheckGridCell(phase,new Vector2(x,y), 1, type + 1);
            }
        }
        Physics.IgnoreCollision(ship.collider, player1GridCollider);
        Physics.IgnoreCollision(ship.collider, player2GridCollider);

    }

    public bool ValidPosition(Vector2 minPosition, Vector2 maxPosition, int phase)
    {
        bool valid = false;
        // The max bound is widened by the ship controller so that a ship of zero extent on one
        // axis still checks one cell.
        maxPosition = shipController.EqualPlusOne(minPosition,maxPosition);
        for (int x = (int)minPosition.x; x < maxPosition.x; x++)
        {
            for (int y = (int)minPosition.y; y < maxPosition.y; y++)
            {
                // Any occupied or outside cell ends the search with false; an empty range also
                // returns false.
                if (CheckGridCell(phase,new Vector2(x, y), 0) != 0)
                {
                    valid = false;
                    break;
                }
                else
                {
                    valid = true;
                }
            }
            if (!valid)
            {
                break;
            }
        }

        return valid;

    }

    public int CheckGridCell(int phase,Vector2 gridIndex, int action)
    {
        return CheckGridCell(phase, gridIndex, action, 0);
    }

    public int CheckGridCell(Phase phase, Vector2 gridIndex, CheckAction action)
    {
        return CheckGridCell((int)phase, gridIndex, (int)action, 0);
    }

    public int CheckGridCell(Phase phase, Vector2 gridIndex, CheckAction action, int addValue)
    {
        return CheckGridCell((int)phase, gridIndex, (int)action, addValue);
    }
    /// <summary>
    /// action 0 only reads, 1 overwrites the cell with addValue, 2 subtracts addValue clamped at 0.
    /// Returns the value before the change, or -1 when the world position lies outside that side's
    /// grid.
    /// </summary>
    public int CheckGridCell(int phase, Vector2 gridIndex, int action,int addValue)
    {
        Array gridArray=null;
        int indexValue;

        if ((phase == 0))
        {
            // Turns a world position into a grid index by removing the zone origin; e.g. with
            // mapSize 8 the player origin is (-4, 8), so world (-1, 10) is cell (3, 2).
            gridIndex -= playerZonePosition;
            gridArray = playerGridCell;
        }
        else
        {
            gridIndex -= enemyZonePosition;
            gridArray = enemyGridCell;
        }

        if (gridIndex.x >= 0 && gridIndex.x < currentMapSize && gridIndex.y >= 0 && gridIndex.y < currentMapSize)
        {
            indexValue = (int)(gridArray[(int)gridIndex.x] as Array)[(int)gridIndex.y];
            if (action == 1)
                (gridArray[(int)gridIndex.x] as Array)[(int)gridIndex.y] = addValue;
            else if (action == 2)
                (gridArray[(int)gridIndex.x] as Array)[(int)gridIndex.y] = Mathf.Max(0, indexValue - addValue);
            if ((phase == 0))
                playerGridCell = gridArray;
            else
                enemyGridCell = gridArray;
            return indexValue;
        }
        return -1;
    }

    public void PrintGridCell(int phase)
    {
        Array grid = null;
        Vector2 position = new Vector2();
        int value;

        if (phase == 0)
        {
            grid = playerGridCell;
            position = playerZonePosition;
        }
        else
        {
            grid = enemyGridCell;
            position = enemyZonePosition;
        }
        for (int x = 0; x < grid.length; x++)
        {
            for (int y = 0; y < (grid[x] as Array).length; y++)
            {
                value = (int)(grid[x] as Array)[y];
                if (value > 0)
                    Create3DIndicator(0, 0, new Vector3(position.x + x, 0, position.y + y));
            }
        }
    }

    public void Create3DIndicator(int type, int size, Vector3 position)
    {
        Create3DIndicator(0, type, size, position);
    }

    public void Create3DIndicator(GridInfo.GridIndex gridIndex, GridColor type, int size, Vector3 position)
    {
        Create3DIndicator((int)gridIndex, (int)type, size, position);
    }

    public void Create3DIndicator(int gridIndex, int type, int size, Vector3 position)
    {
        // gridIndex picks the layer: 0 base grid, 1 temporary, 2 attack record, 3 move range. Type
        // picks the prefab from colorGridCell (0 red, 1 green, 2 blue, 3 hit, 4 miss, 5 aim); -1
        // means red over a ship cell and green over open sea.
        GameObject grid = null;
        string gridName=null;
        int createType;
        Vector2 position2d;
        int player1GridValue;
        int player2GridValue;
        Vector2 boundPosition = new Vector2();
        GridInfo gridInfo;
        position2d =new Vector2(position.x,position.z);
        player1GridValue =CheckGridCell(0,position2d, 0);
        player2GridValue =CheckGridCell(1,position2d, 0);
        // Positions outside both grids draw nothing; move-range cells only draw on the grid of the
        // side on turn.
        if (player1GridValue >= 0)
        {
            boundPosition = - playerZonePosition;
            if (gridIndex == 3 && currentPhase != 0)
                return;
        }
        else if (player2GridValue >= 0)
        {
            boundPosition = - enemyZonePosition;
            if (gridIndex == 3 && currentPhase != 1)
                return;
        }
        else return;

        createType = type;
        if (type == -1)
        {
            if (player1GridValue > 0 || player2GridValue > 0)
            {
                createType = 0;
            }
            else if (player1GridValue == 0 || player2GridValue == 0)
            {
                createType = 1;
            }
            else return;
        }
        gridInfo = null;
        // Indicators are found again by a name built from their coordinates, so a new prefab is
        // cloned only when the type changes and the index is not 1.
        grid = GridInfo.Find("Grid" + position.x + position.z);
        if (grid)
        {
            gridInfo = (GridInfo)grid.GetComponent(typeof(GridInfo));
            if ((int)gridInfo.GetIndicatorType() != createType && 1!= (int)gridInfo.GetIndex() )
            grid = (GameObject)Instantiate((GameObject)colorGridCell[createType]);
        }
        else
            grid = (GameObject)Instantiate((GameObject)colorGridCell[createType]);

        if (gridIndex == 0 || gridIndex == 3)
            grid.transform.parent = combineObject.transform;
        else if(gridIndex==2)
            if (currentPhase == 0)
                grid.transform.parent = player1RecordChild.transform;
            else
                grid.transform.parent = player2RecordChild.transform;
        grid.name = "Grid" + position.x + position.z;

        if (gridIndex == 0) grid.tag = "Grid";
        else if (gridIndex == 1) grid.tag = "TempGrid";
        else if (gridIndex == 3) grid.tag = "MoveRange";
        else if (gridIndex == 2) grid.tag = "AttackGrid";

        Vector3 gridPosition = grid.transform.position;
        // Offset by 0.95 so the indicator sits in the cell rather than on its corner.
        gridPosition.x = position.x + 0.95f;
        gridPosition.z = position.z + 0.95f;
        grid.transform.position = gridPosition;
        gridInfo = (GridInfo)grid.GetComponent(typeof(GridInfo));
        gridInfo.InitIndicator(gridIndex, createType, grid.transform.position);
        grid.renderer.enabled = true;
		gridCreateIndex++;
    }

    public void Destroy3DIndicator()
    {
        Destroy3DIndicator(0);
    }

    public void Destroy3DIndicator(GridInfo.GridIndex gridIndex)
    {
        Destroy3DIndicator((int)gridIndex);
    }

    public void Destroy3DIndicator(int gridIndex)
    {
		gridCreateIndex = 0;
        if (gridIndex == 1)
        {
            GameObject[] pieces = GameObject.FindGameObjectsWithTag("TempGrid");
            foreach (GameObject piece in pieces) DestroyImmediate(piece);
        }
		if (gridIndex == 2){
            GameObject[] pieces = GameObject.FindGameObjectsWithTag("AttackGrid");
			foreach (GameObject piece in pieces) DestroyImmediate(piece);
		}
		if (gridIndex == 0)
		{
            GameObject[] pieces = GameObject.FindGameObjectsWithTag("MoveRange");
			
			foreach (GameObject piece in pieces) 
            {
                ((GridInfo)piece.GetComponent(typeof(GridInfo))).SetIndex(0);
            }
			
			combineChildren.ClearCombinChildren();
		}
    }

	public void StartCombinChildren()
	{
		combineChildren.StartCombinChildren();
	}

    public Vector2 GetGrid(Vector2 currentPosition)
    {
		Vector2 temp =currentPosition - playerZonePosition;
		temp.x = temp.x-currentMapSize/2;
        // Modulo on a negative float stays negative, so cells left of or below the origin give
        // negative indices.
        return new Vector2(Mathf.FloorToInt(temp.x % currentMapSize), Mathf.FloorToInt(temp.y % currentMapSize));
    }

    public void ShipGridUpdate(CheckAction action)
    {
        ShipGridUpdate((int)action);
    }

    public void ShipGridUpdate(int action)
    {
        UpdateShipMinMaxPosition(targetShip);
        for (float x = shipMinPosition.x; x < shipMaxPosition.x; x++)
        {
            for (float y = shipMinPosition.y; y < shipMaxPosition.y; y++)
            {
                // Uses the selected ship's type; action 2 clears its footprint before moving,
                // action 1 writes it back.
                CheckGridCell(currentPhase, new Vector2(x, y), action, shipController.shipType + 1);
            }
        }
    }



    public Vector2 RestricInWorld(Vector2 oldPos)
    {
        Rect mapSize = GetWorldSize(currentPhase);

        Vector2 postion = oldPos;
        shipMinPosition = shipController.GetShipMinMaxPosition(0, new Vector3(postion.x, 0, postion.y));
        shipMaxPosition = shipController.GetShipMinMaxPosition(1, new Vector3(postion.x, 0, postion.y));

        // A footprint with equal min and max on one axis is widened to one cell so the loops below
        // run at least once.
        if (shipMinPosition.x == shipMaxPosition.x)
            shipMaxPosition.x = shipMaxPosition.x + 1;
        if (shipMinPosition.y == shipMaxPosition.y)
            shipMaxPosition.y = shipMaxPosition.y + 1;

        // Shifts the position back just enough that the footprint fits into the current side's
        // rect; e.g. max x 5 on a rect ending at 4 moves it by -1.
        if (shipMaxPosition.x > mapSize.x + mapSize.width)
            postion.x = postion.x + mapSize.x + mapSize.width - shipMaxPosition.x;
        else if (shipMinPosition.x < mapSize.x)
            postion.x = postion.x + mapSize.x - shipMinPosition.x;

        if (shipMaxPosition.y > mapSize.y + mapSize.height)
            postion.y = postion.y + mapSize.y + mapSize.height - shipMaxPosition.y;
        else if (shipMinPosition.y < mapSize.y)
            postion.y = postion.y + mapSize.y - shipMinPosition.y;

        return postion;
    }

    public Rect GetWorldSize(int phase)
    {
		if (phase == 0)
			return new Rect(playerZonePosition.x, playerZonePosition.y, currentMapSize, currentMapSize);
		else
			return new Rect(enemyZonePosition.x, enemyZonePosition.y, currentMapSize, currentMapSize);
	}
	
	

    public void SetTargetShip(GameObject _targetShip)
    {
        targetShip = _targetShip;
        if (targetShip)
            shipController = (ShipController)targetShip.GetComponent(typeof(ShipController));
    }

    public GameObject GetTargetShip()
    {
        return targetShip;
    }

    public int[] GetAttackResult()
    {
        return shipController.GetAttackResult();
    }

    public int GetShipState(int checkPhase,int shipIndex)
    {
        if (checkPhase == 0)
        {
            return (int)player1ShipsController[shipIndex - 1].GetState();
        }
        else
        {
            return (int)player2ShipsController[shipIndex - 1].GetState();
        }
    }

    public ShipController.ShipState GetShipState(Phase checkPhase, int shipIndex)
    {
        return (ShipController.ShipState)GetShipState((int)checkPhase, shipIndex);
    }

    public void ShowFire(int shipIndex)
    {
        if (currentPhase == 0)
            player2ShipsController[shipIndex].ShipShowBurning();
        else
            player1ShipsController[shipIndex].ShipShowBurning();
    }

    public void UpdateAttack()
    {
        // attackResult has one entry per cell of the weapon's pattern; weapon 0 uses a single cell
        // at the aim point.
        int[] attackResult = shipController.GetAttackResult();
        Vector3 attackPos = shipController.GetAttackPos();
        Vector2[] attackRange = shipController.GetAttackRange();
        if(shipController.GetCurrentWeapon()==0)
        {
            attackRange = new Vector2[1];
            attackRange[0] =  Vector2.zero;
        }

        ShipController[] ships;
        if (currentPhase == 0)
            ships = player2ShipsController;
        else
            ships = player1ShipsController;
        // attacking logic 
        ShipController temp = shipController;
        bool isHit = false;
        for (int i = 0; i < allShip; i++)
        {
            shipController = ships[i];
            UpdateShipMinMaxPosition(shipController.gameObject);
            for (int  index = 0; index < attackResult.Length; index++)
            {

                Vector2 attackPosition = new Vector2(attackPos.x + attackRange[index].x, attackPos.z + attackRange[index].y);

                // Every shot cell is recorded once per enemy ship, so with five ships each cell
                // appears five times.
                PushAttackRecord(attackPosition, attackResult[index]);
                // hit
                if (attackResult[index] > 0)
                {
                    for (float x = shipMinPosition.x; x < shipMaxPosition.x; x++)
                    {
                        for (float y = shipMinPosition.y; y < shipMaxPosition.y; y++)
                        {
                            if (x == attackPosition.x && y == attackPosition.y)
                            {
                                if (shipController.setHit(new Vector2(x, y)))
                                {
                                    isHit = true;
                                    // The first hit of the match earns 100 points; a hit made with
                                    // weapon 0 also earns medal 1.
                                    if (firstblood)
                                    {
                                        AddScore(100);
                                        firstblood = false;
										if(shipController.GetCurrentWeapon()==0)
											medalList[1] = 1;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A miss resets the chain and also ends the chance of first blood.
                    chainTurn = 0;
                    firstblood = false;
                }
            }
        }
        // A chain of c gives (c - 1) * 50 on a hit turn; e.g. chain 3 gives 100.
        if (chainTurn > 1)
        {
            if(isHit)
                AddScore((chainTurn-1) * 50);
        }
        shipController = temp;
    }

    public void PushAttackRecord(Vector2 pos,int result)
    {
        // One record list per turn; maxTurn - turnLimit is the index of the current turn, so a
        // list must be pushed before each turn starts.
        if (currentPhase == 0)
            (player1AttackRecord[maxTurn - turnLimit] as Array).push(new Vector3(pos.x, pos.y, result));
        else
            (player2AttackRecord[maxTurn - turnLimit] as Array).push(new Vector3(pos.x, pos.y, result));
    }

	public void ShowAttackRecord(int phase,int turn)
	{
		Array currentRecord = null;
		CombineChildren recordChild = null;

        if (phase == 0)
        {
			currentRecord = player1AttackRecord;
			recordChild = player1RecordChild;
        }
        else
        {
			currentRecord = player2AttackRecord;
			recordChild = player2RecordChild;
        }
        int length = (currentRecord[maxTurn - turn] as Array).length;
        
		Vector3[] record = (Vector3[])(currentRecord[maxTurn - turn] as Array).ToBuiltin(typeof(Vector3));
		
        for (int i = 0; i < length; i++)
        {
            Vector3 item = record[i];
            if (GetPlayMode() == 0)
            {
                // z 1..5 is a ship hit, drawn as a hit mark; 6 is skipped; other values draw a
                // miss. Against the computer only misses are shown.
                if (item.z > 0 && item.z < 6)
                    Create3DIndicator(2, 3, 0, new Vector3(item.x, 0, item.y));
                else if (item.z != 6)
                    Create3DIndicator(2, 4, 0, new Vector3(item.x, 0, item.y));
            }
            else
            {
                if (!(item.z > 0 && item.z < 6))
                    Create3DIndicator(2, 4, 0, new Vector3(item.x, 0, item.y));
            }
        }

    }

	public void SetBombFinish(bool enable)
	{
		bombFinish = enable;
	}
	public bool GetBombFinish()
	{
		return bombFinish;
	}

    public void DestroyOutboundShip(int phase)
    {
        ShipController[] ships;
        // This value is worked out but not used below.
        int outBoundCheckPhase=(phase+1) % 2+1;
        int attackResult;
        if (currentPhase == 0)
            ships = player2ShipsController;
        else
            ships = player1ShipsController;
        ShipController temp = shipController;
        for (int i = 0; i < allShip; i++)
        {
            shipController = ships[i];
            UpdateShipMinMaxPosition(shipController.gameObject);
            for (float x = shipMinPosition.x; x < shipMaxPosition.x; x++)
            {
                for (float y = shipMinPosition.y; y < shipMaxPosition.y; y++)
                {
                    // Any enemy ship cell lying outside the grid of the other side is counted as
                    // hit.
                    attackResult = CheckGridCell((phase+1) % 2, new Vector2(x, y), 0);
                    if (attackResult == -1)
                    {
                        shipController.setHit(new Vector2(x, y));
                    }
                }
            }
        }

    }

    public void UpdateShipMinMaxPosition(GameObject ship)
    {
        shipMinPosition = shipController.GetShipMinMaxPosition(0,ship.transform.position);
        shipMaxPosition = shipController.GetShipMinMaxPosition(1,ship.transform.position);
        if (shipMinPosition.x == shipMaxPosition.x)
            shipMaxPosition.x = shipMaxPosition.x + 1;
        if (shipMinPosition.y == shipMaxPosition.y)
            shipMaxPosition.y = shipMaxPosition.y + 1;
    }

    public void SetShipCount(int phase, int type, int no)
    {
        // Phase 1 updates player one's fleet. A ship dropping to 0 pays its size * 50 once, e.g.
        // size 4 gives 200.
        if (phase == 1)
        {
            if (playerShipCount[type] != no && no == 0)
            {
                AddScore(shipData.GetShipSize(type) * 50);
            }
            playerShipCount[type] = no;

        }
        else
        {
            if (enemyShipCount[type] != no && no == 0)
            {
                AddScore(shipData.GetShipSize(type) * 50);
            }
            enemyShipCount[type] = no;
        }
        if (no == 0)
            CheckWinLose(phase);
    }


    public void WaitSwapPlayer(bool showShip)
    {
        ShipController[] currentShipController=null;
        if (currentPhase == 0)
            currentShipController = player1ShipsController;
        else
            currentShipController = player2ShipsController;
        for (int i = 0; i < allShip; i++)
        {
            currentShipController[i].ShowShip(showShip);
        }
    }
    public void SwapPlayer()
    {
        object list;
        int nextPhase = currentPhase + 1;
        string turn;
        GameObject enables;
        ShipController[] currentShipController=null;
        int attactRecordStep;
        Array newAttackRecord=new Array();
        // player's game
		if (playMode == 1) 
        {
			if (currentPhase == 0) {
				player1Chain = chainTurn;
				chainTurn = player2Chain;
                    currentShipController = player2ShipsController;
                player2AttackRecord.push(newAttackRecord);
				player1RecordChild.ClearCombinChildren();
			}
			else
            {
				player2Chain = chainTurn;
				chainTurn = player1Chain;
                currentShipController = player1ShipsController;
				player1AttackRecord.push(newAttackRecord);
				player2RecordChild.ClearCombinChildren();
			}

			// combine the map
			ShowAttackRecord(currentPhase,Mathf.Min(maxTurn,turnLimit));
			for(attactRecordStep=0;attactRecordStep<allShip;attactRecordStep++){
				player1ShipsController[attactRecordStep].AddHitGrid();
				player2ShipsController[attactRecordStep].AddHitGrid();
			}
			
			if (currentPhase == 0)
				player1RecordChild.StartCombinChildren();
			else
				player2RecordChild.StartCombinChildren();
			
			
			
            Destroy3DIndicator(2);

            currentPhase = (currentPhase + 1) % 2;
            actionPoint = maxActionPoint;
            SetGameState(GameState.SwapPlayer);
            SetTargetShip(null);
			nextPhase = currentPhase+1;

            SetUpAttackPlane(currentPhase);
            // The turn count drops only when play comes back to player one after setup, so one
            // turn is one round.
            if (currentPhase == 0 && finishSetUp)
                turnLimit -= 1;
            CheckWinLose(currentPhase);
            inGamePanel.MapInt(false, turnLimit);
            if (inGameState != GameState.GameEnd)
            {
                cameraController.SwapPlayerCamera(currentPhase);
                for(attactRecordStep=0;attactRecordStep<allShip;attactRecordStep++){
                    currentShipController[attactRecordStep].ShowShip(true);
                }
            }

            inGamePanel.MapInt(true, GetScore(currentPhase));

        }
        else
        {
            // Against the computer, coming back from the AI turn costs one turn and checks if the
            // AI has won.
            if (finishSetUp)
            {
                SetGameState(GameState.SwapPlayer);
                turnLimit -= 1;
                CheckWinLose(1);
            }
            SetTargetShip(null);
            currentPhase = 0;
			actionPoint = maxActionPoint;
            if (inGameState != GameState.GameEnd)
            {
                for (int i = 0; i < allShip; i++)
                {
                    player1ShipsController[i].ShowShip(true);
                }
                player1AttackRecord.push(newAttackRecord);
                // Redraws every past turn of player one, from the oldest to the current one.
                for (int i = turnLimit + 1; i <= maxTurn; i++)
                {
                    ShowAttackRecord(currentPhase, Mathf.Min(maxTurn, i));
                }

                if (currentPhase == 0)
                    player1RecordChild.StartCombinChildren();
                else
                    player2RecordChild.StartCombinChildren();
                player1RecordChild.ClearCombinChildren(false);
                Destroy3DIndicator(2);

                cameraController.SwapPlayerCamera(currentPhase);
                inGamePanel.MapInt(true, GetScore(currentPhase));
                inGamePanel.MapInt(false, turnLimit);
            }

        }
        PlayLastShipMusic();
    }

    // interface
    public bool GetFinishSetup()
    {
        return finishSetUp;
    }

    public int GetPlayMode()
    {
        return playMode;
    }

    public int GetCurrentStage()
    {
        return currentStage;
    }

    public int GetCurrentPhase(){
		return currentPhase;
	}

    public int GetActionPoint()
    {
        return actionPoint;
    }

	public int[]GetMedalList()
	{
		return medalList;
	}
	
	public int GetMedalCount()
	{
		int count =0;
		for(int i=0;i<3;i++)
		{
			if(medalList[i]>0)
				count++;
		}
		return count;
	}

    public void DoActionCammond(int _action)
    {
        int shipsAction;
        shipsAction = shipData.getActionCommandIndex(_action);
        if(inGameState!=GameState.SelectWeapon)
            soundManager.PlayTrack(2);
        switch (shipsAction)
        {
            case 0:
                stateStep = 0;
                Destroy3DIndicator(1);
				switch (inGameState)
                {
                    case GameState.WaitSwapPlayer:
                        if(cameraController.GetLerping())
                            return;
                        // Against the computer the second side skips setup and goes straight to
                        // the AI turn.
                        if (playMode == 0 && finishSetUp) // skip player 2 set up
                        {
							for(int  i=0;i<allShip;i++)
                                player1ShipsController[i].ShowShip(true);// then show f1 ship
                            currentPhase = 1;
                            Array newList = new Array();
                            player2AttackRecord.push(newList);
							Destroy3DIndicator(2);
							player2RecordChild.ClearCombinChildren();
                            SetGameState(GameState.AIPhase);
                            computerAI.ActiveAI();
                        }
                        else
                        {
                            SwapPlayer();
                            if (currentPhase == 0 && !finishSetUp)
                            {
                                if (playMode == 0)
                                    SetGameState(GameState.Playing);
                                else
                                    SetGameState(GameState.FirstPlaying);
                                finishSetUp = true;
                            }
                        }
                        break;


                    case GameState.WaitSetUp:
                        if (finishSetUp)
                            SetGameState(GameState.Playing);
                        else
                            SetGameState(GameState.SetUp);
                        break;
                    case GameState.TargetShipMove:
                    case GameState.TargetShipFull:
                        SetTargetShip(null);  
                        if (finishSetUp)
                            SetGameState(GameState.Playing);
                        else
                            SetGameState(GameState.SetUp);
                        cameraController.SetLookAtTarget(null);
                        cameraController.restoreShipCam();
                        break;
                    case GameState.MoveShip:
                        Destroy3DIndicator();
                        if (finishSetUp)
                            SetGameState(GameState.Playing);
                        else
                            SetGameState(GameState.SetUp);
                        targetShip.transform.eulerAngles = shipController.GetStoredRotation(); // roteion value
                        shipController.UpdateDirection();
                        UpdateShipMinMaxPosition(targetShip);
                        cameraController.SetLookAtTarget(null);
                        cameraController.restoreShipCam();
                        shipController.ShipMove(shipController.GetStoredPosition(), true);
                        break;
                    case GameState.SelectWeapon:
                        SetGameState(GameState.TargetShipFull);
                        break;
                    case GameState.AttackShip:
                        Destroy3DIndicator();
                        SetGameState(GameState.TargetShipFull);
                        cameraController.SetShipCam(targetShip, false);
                        shipController.ResetAttackPos();
                        break;
                    case GameState.GameEnd:
                        if (winPlayer == 0 && playMode == 0)
                        {
                            string stageFinishName = "FinishStage" + currentStage.ToString("d2");
                            PlayerPrefs.SetInt(stageFinishName, 1);
                            for(int  i=0;i<3;i++)
                            if(medalList[i]==1)
                            {
                                stageFinishName = "Medal" + currentStage.ToString("d2") + i;
                                PlayerPrefs.SetInt(stageFinishName, 1);
                            }
                            playerProfile.LoadRMS();

                            int ranking = playerProfile.UpdateRanking(GetScore(winPlayer));
                            if (ranking != -1)
                            {
                                SetGameState(GameState.InputName);
                            }
                            else
                                SwitchScene(1);
                        }
                        else
                            SwitchScene(1);
                        break;
                }
 
                break;
            case 1:
                // With no action points or a sunk ship (state 2) only the swap prompt still
                // reacts.
                if (actionPoint <= 0 || (int)shipController.GetState() == 2)
                    if (inGameState != GameState.WaitSwapPlayer)
				        return;
                switch (inGameState)
                {
                    case GameState.WaitSwapPlayer:
                        SetTargetShip(null);
                        if (finishSetUp)
                            SetGameState(GameState.Playing);
                        else
                            SetGameState(GameState.SetUp);
                        cameraController.SetLookAtTarget(null);
                        cameraController.restoreShipCam();
                        WaitSwapPlayer(true);
                        break;
                    case GameState.TargetShipMove:
                    case GameState.TargetShipFull:
                        if ((int)shipController.GetState() == 2)
                            return;
                        if (shipController.GetMoveReady())
                        {
                            combineChildren.ClearCombinChildren();
                            stateStep++;
                            SetGameState(GameState.MoveShip);
                            // The ship's cells are cleared from the grid while it is lifted, so
                            // its own cells don't block the move.
                            ShipGridUpdate(2);
                            cameraController.SetShipCam(targetShip, false);
                            shipController.ShipMove(new Vector3(targetShip.transform.position.x, 2, targetShip.transform.position.z), false);
                            shipController.StoreCurrentPosition();
                            if(finishSetUp)
                                shipController.ShowMoveRange(true);
                            shipController.StoreCurrentPosition();
                            shipController.ShipInGrid();
                            soundManager.PlayTrack(1);
                        }
                        break;
                    case GameState.MoveShip:
                        if (shipController.GetMoveReady())
                        {
                            Destroy3DIndicator();
                            Destroy3DIndicator(1);
                            // Moves during setup are free.
                            if (finishSetUp)
                            actionPoint--;
                            if (actionPoint > 0)
                            {
                                if (finishSetUp)
                                    SetGameState(GameState.Playing);
                                else
                                    SetGameState(GameState.SetUp);
                            }
                            stateStep = 0;
                            cameraController.SetLookAtTarget(null);
                            cameraController.restoreShipCam();
                            shipController.ShipMove(new Vector3(targetShip.transform.position.x, 0, targetShip.transform.position.z), true);
                        }
                        else
                            soundManager.PlayTrack(3);
                        break;
                    case GameState.AttackShip:
                        if (cameraController.GetLerping())
                            return;
                        Destroy3DIndicator(1);
                        // Weapon 0 costs 1 point; weapon 1 costs the ship's size.
                        if (shipController.GetCurrentWeapon() == 0)
                            actionPoint--;
                        else
                            actionPoint -= shipData.GetShipSize(shipController.shipType);
                        SetGameState(GameState.BombFlying);
                        SetBombFinish(false);
                        cameraController.SwitchCamera(CameraController.CameraList.MainCamera);
                        cameraController.StoreCameraPos();
                        cameraController.SetLookAtTarget(null);
                        shipController.ShipFire();
                        touchController.enabled = false;
                        break;
                }
            break;
            case 2:
                if (actionPoint <= 0)
                    return;
                switch (inGameState)
                {
                    case GameState.TargetShipFull:
                        if ((int)shipController.GetState() == 2)
                            return;
                        shipController.ResetAttackPos();
                        SetGameState(GameState.AttackShip);
                        shipController.ResetAttackPos();
                        shipController.SetUpWeapon(0);
                        cameraController.SetLerpAtTarget(cameraController.GetShootingPos(), cameraController.GetShootingRotation(), 1);
                        cameraController.CastAttack(cameraController.GetCamera(3));
                        inGamePanel.SetPoint();
                        break;
                    case GameState.MoveShip:
                        Destroy3DIndicator(1);
                        // A turn that would leave the grid is turned back by the opposite 90
                        // degrees.
                        targetShip.transform.Rotate(Vector3.up, 90);
                        shipController.UpdateDirection();
                        UpdateShipMinMaxPosition(targetShip);
                        shipController.ShipInGrid();
                        // rotation. rerotation while reject

                        if (shipController.GetRotateOutBound())
                        {
                            targetShip.transform.Rotate(Vector3.up, -90);
                            shipController.UpdateDirection();
                            UpdateShipMinMaxPosition(targetShip);
                            shipController.ShipInGrid();
                        }

                        break;
                    case GameState.SelectWeapon:
                        break;
                    case GameState.AttackShip:
                        shipController.SetUpWeapon(0);
                        inGamePanel.SetPoint();
                        break;
                }
                break;
            case 3:
                switch (inGameState)
                {
                    case GameState.MoveShip:
                        Destroy3DIndicator(1);
                        targetShip.transform.Rotate(Vector3.up, -90);
                        shipController.UpdateDirection();
                        UpdateShipMinMaxPosition(targetShip);
                        shipController.ShipInGrid();
                        if (shipController.GetRotateOutBound())
                        {
                            targetShip.transform.Rotate(Vector3.up, 90);
                            shipController.UpdateDirection();
                            UpdateShipMinMaxPosition(targetShip);
                            shipController.ShipInGrid();
                        }
                        break;
                    case GameState.AttackShip:
                        // Weapon 1 can only be picked when the points cover the ship's size.
                        if (actionPoint - shipData.GetShipSize(shipController.shipType) < 0 || cameraController.GetLerping())
                            return;
                        shipController.SetUpWeapon(1);
                        inGamePanel.SetPoint();
                        break;
                }
                break;
        }
    }

    public void BackGeneralView(GameState fromState)
    {
        BackGeneralView((int)fromState);
    }

    public void BackGeneralView(int fromState)
    {
        SetTargetShip(null);
        if (inGameState != GameState.WaitSwapPlayer)
            if (finishSetUp)
                SetGameState(GameState.Playing);
            else
                SetGameState(GameState.SetUp);
        if (fromState == (int)GameState.AttackShip)
        {
            cameraController.SwitchCamera(CameraController.CameraList.MainCamera);
        }
        else
        {
            if (currentPhase == 0)
                player1RecordChild.StartCombinChildren();
            else
                player2RecordChild.StartCombinChildren();
            cameraController.restoreShipCam();
        }
    }

    public int GetStateStep()
    {
        return stateStep;
    }

    public void SetGameState(GameState newState)
    {
        GameState oldState = inGameState;
        // Once the game has ended the state stays GameEnd, except to move on to name entry.
        if (inGameState == GameState.GameEnd && newState != GameState.InputName)
            return;
        inGameState = newState;
        if (inGameState != GameState.GameEnd && inGameState != GameState.WaitLoading)
            inGamePanel.SetInGameInterface(inGameState);
        switch (inGameState)
        {
            case GameState.Playing:
                // With no points left the swap prompt shows once per turn, or again after a shot
                // lands.
                if (actionPoint <= 0)
                    if (!showSwapOnce||oldState==GameState.BombFlying)
                    {
						SetGameState(GameState.WaitSwapPlayer);
						showSwapOnce=true;
					}
                break;
            case GameState.WaitSwapPlayer:
                soundManager.PlayTrack(2);
                WaitSwapPlayer(false);
                break;
            case GameState.SwapPlayer:
                 showSwapOnce = false;
                break;
            case GameState.ShipSinking:
                soundManager.PlayTrack(6);

                break;
            case GameState.ShipSinkEnd:
                if (GetWinPlayer()!=-1)
                {
                    SetGameState(GameState.GameEnd);
                    ShowEndGame();
                }
                else
                {
                    if (playMode == 0)
                    {
                        if (currentPhase != 0)
                        {
                            SwapPlayer();
                        }
                    }
                    else if (playMode == 1)
                        if(bombFinish)
                        BackGeneralView(GameState.ShipSinkEnd);
                }
                break;
            case GameState.GameEnd:
                break;
        }
    }

    public void AddChain(int _chain)
    {
        // The chain is capped at chainMax, 5 by default.
        chainTurn += _chain;
        chainTurn = Mathf.Min(chainTurn, chainMax);
    }

    public void AddScore(int _score)
    {
        if (currentPhase == 0)
        {
            player1Score = player1Score + _score;
            inGamePanel.MapInt(true, player1Score);
        }
        else
        {
            player2Score += _score;
            if (playMode == 1)
                inGamePanel.MapInt(true,player2Score);
        }
    }

    public int GetScore(Phase phase)
    {
        return GetScore((int)phase);
    }

    public int GetScore(int phase)
    {
        if (phase == 0)
            return player1Score;
        else
            return player2Score;
    }

    public int GetTurnLimit()
    {
        return turnLimit;
    }

    public int GetWinPlayer()
    {
        return winPlayer;
    }


    public void CheckWinLose(int phase)
    {
        bool end=false;
        int[] currentList=null;
        int count = allShip;
        if (phase == 0)
            currentList = enemyShipCount;
        else
            currentList = playerShipCount;

        for (int i = 0; i < allShip; i++)
        {
            if (currentList[i] == 0)
                count--;
        }

        // Running out of turns ends the match even if both fleets remain.
        if (turnLimit <= 0)
        {
            end = true;
        }

        if (count == 0)
        {
            end = true;

        }

        if (end)
        {
            // The winner gets 100 per ship of the side on turn that is not fully hit; a surviving
            // ship at index 3 adds 500 and medal 0 once; at most two such ships give medal 2.
            if (count == 0)
            {
                winPlayer = phase;
                int checkPhase = currentPhase + 1;
                int medalCheck = 0;
                ShipController[] checkShip;
                if (currentPhase == 0)
                    checkShip = player1ShipsController;
                else
                    checkShip = player2ShipsController;
                for (int i = 0; i < allShip; i++)
                {
                    if (checkShip[i].GetShipHit().Count < shipData.GetShipSize(checkShip[i].shipType))
                    {
                        AddScore(100);
                        medalCheck++;
                        if (i == 3 && medalList[0] == 0)
                        {
                            AddScore(500);
                            medalList[0] = 1;
                        }
                    }
                }
                if (medalCheck <= 2)
                    medalList[2] = 1;
                
                if (winPlayer == 1 && playMode == 0)
                    SetGameState(GameState.GameEnd);
            }
            else
            {
                // Time out: winPlayer 2 means no winner and the turn counter is held at 0.
                winPlayer = 2;
                turnLimit = 0;
                SetGameState(GameState.GameEnd);
                ShowEndGame();
            }
        }
    }

    public void PlayLastShipMusic()
    {
        if (playLastShipMusic)
            return;

        int[] currentList=null;
        // Counts start at 5, the fleet size, not allShip; the music plays once when a fleet has
        // one ship left.
        int count = 5;

        currentList = enemyShipCount;
        for (int i = 0; i < allShip; i++)
        {
            if (currentList[i] == 0)
                count--;
        }
        if (count == 1)
        {
            playLastShipMusic = true;
            soundManager.PlayLastShip();
        }
        else
        {
            count = 5;
            
            currentList = playerShipCount;
            for (int i = 0; i < allShip; i++)
            {
                if (currentList[i] == 0)
                    count--;
            }
            if (count == 1)
            {
                playLastShipMusic = true;
                soundManager.PlayLastShip();
            }
        }

    }

    public void ShowEndGame()
    {
		if(inGameState==GameState.GameEnd)
			inGamePanel.SetInGameInterface(inGameState);
		else
		SetGameState(GameState.ShipSinkEnd);
    }

    public void Release()
    {
        for (int i = 0; i < allShip; i++)
        {
            print(player1ShipsController[i].gameObject.name);
            print(player2ShipsController[i].gameObject.name);
            // Ships go at once so no later code in this frame finds them by tag.
            DestroyImmediate(player1ShipsController[i].gameObject);
            DestroyImmediate(player2ShipsController[i].gameObject);
        }
        Component[] remove;
        remove = gameMap.GetComponentsInChildren(typeof(MeshRenderer));
        foreach (                                   MeshRenderer body in remove)
        {
            if (body)
            {
                print(body.gameObject.name);
                Destroy(body.gameObject);
            }
        }
        DestroyImmediate(gameMap);
        print(gameMapElement.name);
        remove = gameMapElement.GetComponentsInChildren(typeof(MeshRenderer));
        foreach (MeshRenderer body in remove)
        {
            if (body)
            {
                print(body.gameObject.name);
                Destroy(body.gameObject);
            }
        }
        DestroyImmediate(gameMapElement);
    }


    public float PseudoRandom()
    {
        // Linear congruential step: the seed stays in [0, 233280) after the first call, so the
        // result is in [0, 1). Start seeds it from Time.time, e.g. time 3.5 gives 350 % 2000 /
        // 2000 = 0.175.
        randomSeed = (randomSeed * 9301 + 49297) % 233280;
        return (float)(randomSeed / 233280);
    }

    public void OnApplicationPause()
    {
    }

    public void StopPause()
    {

    }

    public PlayerProfile GetPlayerProfile()
    {
        return playerProfile;
    }
    public void SaveGame()
    {
        ShipController[] savingShipsCtrl = null;
        int[] savingShipCount = null;

        playerProfile.SaveInt("inGameState", (int)inGameState);
        playerProfile.SaveInt("player1Score", player1Score);
        playerProfile.SaveInt("player2Score", player2Score);
        playerProfile.SaveInt("player1Chain", player1Chain);
        playerProfile.SaveInt("player2Chain", player2Chain);
        if (firstblood)
            playerProfile.SaveInt("firstblood", 1);
        else
            playerProfile.SaveInt("firstblood", 0);
        playerProfile.SaveInt("playMode", playMode);
        playerProfile.SaveInt("maxTurn", maxTurn);
        playerProfile.SaveInt("turnLimit", turnLimit);
        playerProfile.SaveInt("currentStage", currentStage);
        playerProfile.SaveInt("currentPhase", currentPhase);
        playerProfile.SaveInt("actionPoint", actionPoint);
        if (playLastShipMusic)
            playerProfile.SaveInt("playLastShipMusic", 1);
        else
            playerProfile.SaveInt("playLastShipMusic", 0);

        playerProfile.SaveInt("medal01", medalList[0]);
        playerProfile.SaveInt("medal02", medalList[1]);
        playerProfile.SaveInt("medal03", medalList[2]);


        for (int phase = 1; phase < 3; phase++)
        {
            if (phase == 1)
            {
                savingShipsCtrl = player1ShipsController;
                savingShipCount = playerShipCount;
            }
            else
            {
                savingShipsCtrl = player2ShipsController;
                savingShipCount = enemyShipCount;
            }
            for (int type = 1; type < allShip+1; type++)
            {
                // Ships save with 1 and 2 while LoadGame loads with 0 and 1.
                savingShipsCtrl[type - 1].SaveState((Phase)phase);

                playerProfile.SaveInt("player" + phase + "Ship" + type + "Count", savingShipCount[type - 1]);
            }
        }

    }

    public void OnApplicationQuit()
    {

    }



    public void Main()
    {
    }
}
