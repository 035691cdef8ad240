using UnityEngine;
using System;
using System.Collections.Generic;

public class CycleDeletionPuzzleGrid
{
	public const int puzzleWidth = 16;
	public const int puzzleHeight = 10;
	/// <summary>
	/// Each cell is split into a 3x3 sub-grid of tube ends. Cell (j, i) covers sub-x 3j..3j+2 and
	/// sub-y 3i..3i+2, with its centre at (3j+1, 3i+1). The left end is at 3j, the right end at
	/// 3j+2, the down end at 3i and the up end at 3i+2. For example, cell (2, 0) has its left end
	/// at (6, 1) and its right end at (8, 1).
	/// </summary>
	public const int puzzleWidth3 = puzzleWidth * 3;
	public const int puzzleHeight3 = puzzleHeight * 3;

	//these const's can be changed in future after design revision for some other screen sizes
	public const int puzzleWidthMinus1 = puzzleWidth - 1;
	public const int puzzleHeightMinus1 = puzzleHeight - 1;

	public const int puzzleGridSize = puzzleWidth * puzzleHeight;
	/// <summary>
	/// This is the number of sub-grid positions: 9 * 16 * 10 = 1440.
	/// </summary>
	public const int puzzleGridSize3x3 = 9 * puzzleWidth * puzzleHeight;

	private const int objectsToAddAtEachTurn = 3; //count of new random objects added after each turn

	public static GridObject[,] objectGrid;
	private static TubeEnd[,] tubeEndGrid; //grid of the tube ends with their connections 
	private static bool[,] visitedFlag; //intesection grid, flag is if plate is already visited while chain searching

	//Array of all possible grid positions in random order, to easier find random free space when adding the new RubeObject to the screen
	private static Coord2D[] shuffledGridCoords;

	//Flags of ChainMark (special marks that indicate chains with the same colours placed in reach of one another and prepared for deletion
	private const int chainMark_full_UpLeft = 0x01; //because both chains are closed, the are alredy isolated 
	private const int chainMark_full_UpRight = 0x02;
	private const int chainMark_full_DownLeft = 0x04;
	private const int chainMark_full_DownRight = 0x08;
	private const int chainMark_full_UpDown = 0x10;
	private const int chainMark_full_LeftRight = 0x20;

	private const int chainMark_part_EndUpRight = 0x40;
	private const int chainMark_part_EndRightDown = 0x80;
	private const int chainMark_part_EndDownLeft = 0x100;
	private const int chainMark_part_EndLeftUp = 0x200;
	private const int chainMark_part_EndUpLeft = 0x400;
	private const int chainMark_part_EndRightUp = 0x800;
	private const int chainMark_part_EndDownRight = 0x1000;
	private const int chainMark_part_EndLeftDown = 0x2000;

	private const int chainMark_part_UpLeft = 0x4000; //this is partial only, because if just one of the ends is isolated (alone in the closet marked set), 
	private const int chainMark_part_DownLeft = 0x8000; //than the hole chains are not fully isolated anymore and subject to re-connection by user actions
	private const int chainMark_part_UpRight = 0x10000;
	private const int chainMark_part_DownRight = 0x20000;
	private const int chainMark_part_LeftRight = 0x40000;
	private const int chainMark_part_UpDown = 0x80000;
	private const int chainMark_part_EndUpDown = 0x00100000;
	private const int chainMark_part_EndRightLeft = 0x00200000;
	private const int chainMark_part_EndDownUp = 0x00400000;
	private const int chainMark_part_EndLeftRight = 0x00800000;

	//Flag bit in the explosion flags marking non-explosive objects destroyed by an explosion
	public const byte noneExplosiveDestroyedByExplosion = 0x80;

	private static int[,] chainMarkFlags; //array of the flag mask of the whole set of chain marks, that are exists now
	private static TubeElementDeletionMode[,] tubeElementDeletionMode; //array with flags for the deleting of the tubes
	private static byte[,] materialFadeMask; //array with masks with flags what part of tubes we should fade-away with spinning animated shader
	public static byte[,] explosionFlag; //array with flags for the deleting of the tubes after explosion

	public static bool[,] giftFlag; //array with flags where we should place the surprise gift with special tubes (after the level up)

	public static bool[,] electricDischarge; //array with flags what tubes should be deleted due to the electric shock

	//positions of the deleted tubes that release the jump balls breaking stones or spiked spheres
	public static List<Coord2D> stoneBreakingJumpBallList;
	public static List<Coord2D> spikedSphereBreakingJumpBallList;

	//Radious of the small lightnings around spiked spheres after next turn (before deleting it) if with are some chances the electric tube should be destroyed
	public const float eliectricDischargeRadius = 3.2f;
	/// <summary>
	/// Truncated to int, 3.2 * 3.2 = 10.24 gives 10. A cell counts as in range when dx² + dy² &lt;=
	/// 10. So (3, 1) is in range (9 + 1), while (3, 2) is not (9 + 4 = 13).
	/// </summary>
	private static int sqrElectricDischargeRadius = (int)(eliectricDischargeRadius * eliectricDischargeRadius);
	/// <summary>
	/// 3.2 truncates to 3, so the square scanned before the circular test spans at most 3 cells on
	/// each side.
	/// </summary>
	private static int electricDischargeRectOfs = (int)eliectricDischargeRadius;

	//Offsets of the cells in diamond shaped area around a cell, that are checked for fixed tubes before placing a new fixed tube
	private static Coord2D[] neighbourHoodCheck = new Coord2D[]
	{
		new Coord2D(-1, 0),
		new Coord2D(-2, 0),
		new Coord2D( 1, 0),
		new Coord2D( 2, 0),
		new Coord2D( 0,-1),
		new Coord2D( 0,-2),
		new Coord2D( 0, 1),
		new Coord2D( 0, 2),
		new Coord2D( 1, 1),
		new Coord2D(-1, 1),
		new Coord2D( 1,-1),
		new Coord2D(-1,-1)
	};

	//arrays of relative offsets to check of the near cells of the cell we are trying to find the chain from
	private static int[] gridCheckOffsetX = new int[] { 0, 1, 0, -1 };
	/// <summary>
	/// These index the four side ends of a cell in the order up, right, down, left. The same index
	/// k selects both the sub-grid offset from the cell centre and the direction bit passed to the
	/// crossover and double-angle checks.
	/// </summary>
	private static int[] gridCheckOffsetY = new int[] { 1, 0, -1, 0 };
	private static byte[] gridCheckDirMask = new byte[] { 0x01, 0x02, 0x04, 0x08 };

	//arrays of offsets (cross shaped) to place gifts
	private static int[] giftOfsX = new int[] { 0, 1, 0, -1, 0 };
	/// <summary>
	/// Four neighbours plus the centre (0, 0) form a plus-shaped area of 5 cells. It reaches one
	/// cell out, so the centre must not lie on the board edge.
	/// </summary>
	private static int[] giftOfsY = new int[] { 1, 0, -1, 0, 0 };

	public static void setup()
	{
		objectGrid = new GridObject[puzzleWidth, puzzleHeight];
		tubeEndGrid = new TubeEnd[puzzleWidth3, puzzleHeight3];
		visitedFlag = new bool[puzzleWidth3, puzzleHeight3];
		chainMarkFlags = new int[puzzleWidth, puzzleHeight];
		chainSetIndex = new int[puzzleWidth3, puzzleHeight3];
		materialFadeMask = new byte[puzzleWidth, puzzleHeight];
		explosionFlag = new byte[puzzleWidth, puzzleHeight];
		giftFlag = new bool[puzzleWidth, puzzleHeight];
		electricDischarge = new bool[puzzleWidth, puzzleHeight];
		tubeElementDeletionMode = new TubeElementDeletionMode[puzzleWidth, puzzleHeight];

		//make the array with ccordinates of all cells in initial random order (for the new random objects placing without of intersection)
		shuffledGridCoords = new Coord2D[puzzleGridSize];
		// The coordinates start in column order and are reshuffled in place before every placement
		// round. The array always keeps all 160 cells, each exactly once.
		int index = 0;
		for (int j = 0; j < puzzleWidth; j++)
		{
			for (int i = 0; i < puzzleHeight; i++)
			{
				shuffledGridCoords[index++] = new Coord2D(j, i);
			}
		}

		//special placeholders (from the design perspective) to colour links of chains in colours have just connected in thair future layout
		initChainMarkGrid(ref fullChainAngleUpLeftGrid, MeshSamples.fullChainAngleUpLeft, true);
		initChainMarkGrid(ref fullChainAngleUpLeftGrid, MeshSamples.fullChainAngleUpLeft, true);
		initChainMarkGrid(ref fullChainAngleUpRightGrid, MeshSamples.fullChainAngleUpRight, true);
		initChainMarkGrid(ref fullChainAngleDownLeftGrid, MeshSamples.fullChainAngleDownLeft, true);
		initChainMarkGrid(ref fullChainAngleDownRightGrid, MeshSamples.fullChainAngleDownRight, true);
		initChainMarkGrid(ref fullChainStraitUpDownGrid, MeshSamples.fullChainStraitUpDown, true);
		initChainMarkGrid(ref fullChainStraitLeftRightGrid, MeshSamples.fullChainStraitLeftRight, true);

		initChainMarkGrid(ref partialChainEndUpRightGrid, MeshSamples.partialChainEndUpRight, false);
		initChainMarkGrid(ref partialChainEndRightDownGrid, MeshSamples.partialChainEndRightDown, false);
		initChainMarkGrid(ref partialChainEndDownLeftGrid, MeshSamples.partialChainEndDownLeft, false);
		initChainMarkGrid(ref partialChainEndLeftUpGrid, MeshSamples.partialChainEndLeftUp, false);
		initChainMarkGrid(ref partialChainEndUpLeftGrid, MeshSamples.partialChainEndUpLeft, false);
		initChainMarkGrid(ref partialChainEndRightUpGrid, MeshSamples.partialChainEndRightUp, false);
		initChainMarkGrid(ref partialChainEndDownRightGrid, MeshSamples.partialChainEndDownRight, false);
		initChainMarkGrid(ref partialChainEndLeftDownGrid, MeshSamples.partialChainEndLeftDown, false);

		initChainMarkGrid(ref partialChainAngleUpLeftGrid, MeshSamples.partialChainAngleUpLeft, false);
		initChainMarkGrid(ref partialChainAngleDownLeftGrid, MeshSamples.partialChainAngleDownLeft, false);
		initChainMarkGrid(ref partialChainAngleUpRightGrid, MeshSamples.partialChainAngleUpRight, false);
		initChainMarkGrid(ref partialChainAngleDownRightGrid, MeshSamples.partialChainAngleDownRight, false);

		initChainMarkGrid(ref partialChainStraitLeftRightGrid, MeshSamples.partialChainStraitLeftRight, false);
		initChainMarkGrid(ref partialChainStraitUpDownGrid, MeshSamples.partialChainStraitUpDown, false);
		initChainMarkGrid(ref partialChainEndUpDownGrid, MeshSamples.partialChainEndUpDown, false);
		initChainMarkGrid(ref partialChainEndRightLeftGrid, MeshSamples.partialChainEndRightLeft, false);
		initChainMarkGrid(ref partialChainEndDownUpGrid, MeshSamples.partialChainEndDownUp, false);
		initChainMarkGrid(ref partialChainEndLeftRightGrid, MeshSamples.partialChainEndLeftRight, false);
	}

	private static void initChainMarkGrid(ref GameObject[,] chainMarks, GameObject sample, bool isFullChainMark)
	{
		// The sample is enabled only while it is copied, so each copy starts active and can then
		// be hidden on its own. The sample is hidden again at the end.
		sample.SetActive(true);
		chainMarks = new GameObject[puzzleWidth, puzzleHeight];
		int x, y;
		float xPosition, zPosition;
		const float gridStep = 1.0f;
		// Full-chain marks sit slightly higher (0.6) than partial ones (0.5), so where both could
		// overlap the full mark is drawn on top.
		float yOffset = isFullChainMark ? 0.6f : 0.5f;
		Quaternion quaternion = sample.transform.rotation;
		for (x = 0; x < puzzleWidth; x++)
		{
			xPosition = 0.5f + x * gridStep;
			for (y = 0; y < puzzleHeight; y++)
			{
				// Marks use the same half-cell offset as gridPositionToWorldPosition, so a mark
				// lines up with the tube in its cell.
				zPosition = 0.5f + y * gridStep;

				GameObject chainMark = (GameObject)GameObject.Instantiate(sample, new Vector3(xPosition, yOffset, zPosition), quaternion);
				chainMark.transform.SetParent(MeshSamples.gameChainMarkParentTransform);
				chainMark.SetActive(false);
				chainMarks[x, y] = chainMark;
			}
		}

		sample.SetActive(false);
	}

	public static void clear() //clearing the screen (before loading next level)
	{
		for (int x = 0; x < puzzleWidth; x++)
		{
			for (int y = 0; y < puzzleHeight; y++)
			{
				GridObject gridObject = objectGrid[x, y];
				if (gridObject == null) { continue; }

				GameObject.Destroy(gridObject.gameObject);
				objectGrid[x, y] = null;
			}
		}

		if (tubeChainList != null)
		{
			// findChains builds a new list, so dropping the list here only stops later set and
			// mark code from working on chains of the destroyed objects.
			tubeChainList = null;
		}
	}

	public static bool tryToPlaceNewRandomObjects()
	{
		int countAdded;

		//count remaining free cells first
		int freeCells = 0;

		for (int x = 0; x < puzzleWidth; x++)
		{
			for (int y = 0; y < puzzleHeight; y++)
			{
				if (objectGrid[x, y] == null)
				{
					freeCells++;
				}
			}
		}

		// Each turn needs room for all three new objects. Fewer free cells end the game, even if
		// one or two pieces would still fit.
		if (freeCells < objectsToAddAtEachTurn)
		{
			return false; //too few cells remained - the game has been lost
		}

		RandUtils.shuffleArray(shuffledGridCoords); //each time make new shuffle of the indices

		// After one fixed or rotation tube finds no legal cell, later objects of those types are
		// destroyed and re-rolled instead of searched for again. The remaining picks then only
		// fill free cells.
		bool firstTimePlacementAttempt = true; //becomes false after a fixed tube could not be placed anywhere

		for (countAdded = 0; countAdded < objectsToAddAtEachTurn;)
		{
			GridObject gridObject = MeshSamples.createRandomGridObjectWithRequiredColorVariability(CycleDeletionGame.stage, CycleDeletionGame.colorVariability); //create new random object with colors, shapes and angles, depending on stage we are on

			//object placement with avoiding of fixed tube intersection
			GridObjectTypes objectType = gridObject.objectType;

			bool checkFixedTubeIntersection = objectType == GridObjectTypes.FixedTube || objectType == GridObjectTypes.RotationTube;
			if (checkFixedTubeIntersection && !firstTimePlacementAttempt) //a fixed tube could not be placed before, so no more fixed tubes are tried
			{
				GameObject.DestroyImmediate(gridObject.gameObject); //if so - delete the tube we have tried to place
				continue; //and try more
			}

			//try to find a free cell without intersections
			int cellsFound;
			// The scan walks the shuffled order, so the first free, legal cell found is a random
			// one. Reaching puzzleGridSize means every cell was rejected.
			for (cellsFound = 0; cellsFound < puzzleGridSize; cellsFound++)
			{
				Coord2D point = shuffledGridCoords[cellsFound];
				int x = point.x;
				int y = point.y;

				if (objectGrid[x, y] == null) //free cell indeed, lets put new tube here
				{
					if (checkFixedTubeIntersection == false || possibleToPlaceFixedTubeAt(x, y))
					{
						placeGridObject(gridObject, x, y);
						break;
					}
				}
			}

			// A failed object is dropped without counting, so the loop keeps going until three
			// objects are actually placed.
			if (cellsFound == puzzleGridSize)
			{
				//no suitable cell found, try again with another object
				GameObject.DestroyImmediate(gridObject.gameObject);
				firstTimePlacementAttempt = false;
				continue;
			}

			//if found succesfully then we go here
			countAdded++;
		}

		return true;
	}

	//Check if we can place fixed tube without conflicts with other fixed tubes
	//We check the cells of the diamond shaped neighbourhood given by neighbourHoodCheck
	public static bool possibleToPlaceFixedTubeAt(int x, int y)
	{
		// Fixed and rotation tubes are never placed on the outermost ring of cells.
		if (x < 1 || x >= puzzleWidthMinus1 || y < 1 || y >= puzzleHeightMinus1)
		{ return false; }

		int countChecks = neighbourHoodCheck.Length;

		for (int i = 0; i < countChecks; i++)
		{
			int xx = neighbourHoodCheck[i].x + x;

			// Offsets that fall off the board are ignored rather than rejecting the cell. Given
			// the border check above, this only matters for the ±2 offsets.
			if (xx < 0 || xx > puzzleWidthMinus1) { continue; }

			int yy = neighbourHoodCheck[i].y + y;

			if (yy < 0 || yy > puzzleHeightMinus1) { continue; }

			GridObject gridObject = objectGrid[xx, yy];

			if (gridObject != null)
			{
				GridObjectTypes objectType = gridObject.objectType;

				// A fixed or rotation tube within two steps in a straight line, or one step
				// diagonally, blocks placement. This keeps those immovable pieces apart.
				if (objectType == GridObjectTypes.FixedTube || objectType == GridObjectTypes.RotationTube)
				{
					return false;
				}
			}
		}

		return true;
	}

	//Place the object to the grid - its cell and position in the screen coordinates
	public static void placeGridObject(GridObject tube, int x, int y)
	{
		objectGrid[x, y] = tube; //logically place it ointo the grid

		// The world position and the stored gridX/gridY must stay consistent with objectGrid. Code
		// reading gridX/gridY relies on them.
		tube.gameObject.transform.position = gridPositionToWorldPosition(x, y); //visually
		tube.gridX = x; //and do remember its grid coordinates
		tube.gridY = y;
	}

	//Move the object to the position of the grid cell without placing it into the grid
	public static void moveObjectToGridPositionWithoutPlacement(GridObject tube, int x, int y)
	{
		// The object is positioned and given grid coordinates, but objectGrid is left as it is.
		// The cell keeps its current occupant.
		tube.gameObject.transform.position = gridPositionToWorldPosition(x, y);
		tube.gridX = x; //and do remember its grid coordinates
		tube.gridY = y;
	}

	//Service routine to convert plate grid coordinates into screen world space coordinates
	public static Vector3 gridPositionToWorldPosition(int x, int y)
	{
		const float gridStep = 1.0f;
		const float half = 0.5f;

		//because for this very game we can rely on the fact that all tubes has the same height, we take that height out of calculation
		return new Vector3(half + x * gridStep,
							0,
							half + y * gridStep);
	}

	//Prepare new grid of connectors - every cell-gridobject contains 3x3 grid of connectors
	//an we dealing with this grid of connectors while searching of chains
	//but logical actions and deletion of the plates are made in logical cells-plates GridObject grid 
	private static void clearTubeEndGrid()
	{
		for (int xx = 0; xx < puzzleWidth3; xx++)
		{
			for (int yy = 0; yy < puzzleHeight3; yy++)
			{
				// Every tube end is reset, including those of empty cells. Empty cells therefore
				// contribute no links to the chain search.
				tubeEndGrid[xx, yy].clear();
			}
		}
	}

	//Here we iterate over plates grid and fill the connectors grid of the plates
	private static void initTubeEndGridByGridObjects()
	{
		// All tube-end colours and links are rebuilt from the current rotations. Nothing is
		// carried over from the previous move.
		clearTubeEndGrid();

		for (int j = 0; j < puzzleWidth; j++)
		{
			int ox = j * 3;
			int cellX = ox + 1;
			int cx1 = cellX + 1;

			for (int i = 0; i < puzzleHeight; i++)
			{
				GridObject gridObject = objectGrid[j, i];
				if (gridObject == null) { continue; }

				int oy = i * 3;
				int cellY = oy + 1;
				int cy1 = cellY + 1;

				TubeEndColorSet colorSet;

				//--------------------------------------
				//fill tube TubeEnd connections

				colorSet = gridObject.getEndColorSetAfterRotation(TubeEndDirection.Left);
				// The left end sits at the cell's sub-x origin (ox), not at the centre column.
				tubeEndGrid[ox, cellY].colorSet = colorSet; //mind ox
				if (colorSet.isUnused() == false)
				{
					if (gridObject.isLinkExistsAfterRotation(TubeEndDirection.Left, TubeEndDirection.Up))
					{
						tubeEndGrid[ox, cellY].connectionMask |= TubeEnd.linkUpRight;
						colorSet = gridObject.getEndColorSetAfterRotation(TubeEndDirection.Up);
						tubeEndGrid[cellX, cy1].colorSet = colorSet;
						tubeEndGrid[cellX, cy1].connectionMask |= TubeEnd.linkDownLeft;
					}
					if (gridObject.isLinkExistsAfterRotation(TubeEndDirection.Left, TubeEndDirection.Down))
					{
						tubeEndGrid[ox, cellY].connectionMask |= TubeEnd.linkDownRight;
						colorSet = gridObject.getEndColorSetAfterRotation(TubeEndDirection.Down);
						tubeEndGrid[cellX, oy].colorSet = colorSet;
						tubeEndGrid[cellX, oy].connectionMask |= TubeEnd.linkUpLeft;
					}
					if (gridObject.isLinkExistsAfterRotation(TubeEndDirection.Left, TubeEndDirection.Right))
					{
						tubeEndGrid[ox, cellY].connectionMask |= TubeEnd.linkRightLong;
						colorSet = gridObject.getEndColorSetAfterRotation(TubeEndDirection.Right);
						tubeEndGrid[cx1, cellY].colorSet = colorSet;
						tubeEndGrid[cx1, cellY].connectionMask |= TubeEnd.linkLeftLong;
					}
				}

				colorSet = gridObject.getEndColorSetAfterRotation(TubeEndDirection.Up);
				tubeEndGrid[cellX, cy1].colorSet = colorSet;
				if (colorSet.isUnused() == false)
				{
					if (gridObject.isLinkExistsAfterRotation(TubeEndDirection.Up, TubeEndDirection.Right))
					{
						tubeEndGrid[cellX, cy1].connectionMask |= TubeEnd.linkDownRight;
						colorSet = gridObject.getEndColorSetAfterRotation(TubeEndDirection.Right);
						tubeEndGrid[cx1, cellY].colorSet = colorSet;
						tubeEndGrid[cx1, cellY].connectionMask |= TubeEnd.linkUpLeft;
					}
					if (gridObject.isLinkExistsAfterRotation(TubeEndDirection.Up, TubeEndDirection.Down))
					{
						tubeEndGrid[cellX, cy1].connectionMask |= TubeEnd.linkDownLong;
						colorSet = gridObject.getEndColorSetAfterRotation(TubeEndDirection.Down);
						tubeEndGrid[cellX, oy].colorSet = colorSet;
						tubeEndGrid[cellX, oy].connectionMask |= TubeEnd.linkUpLong;
					}
				}

				colorSet = gridObject.getEndColorSetAfterRotation(TubeEndDirection.Right);
				tubeEndGrid[cx1, cellY].colorSet = colorSet;
				if (colorSet.isUnused() == false)
				{
					if (gridObject.isLinkExistsAfterRotation(TubeEndDirection.Right, TubeEndDirection.Down))
					{
						tubeEndGrid[cx1, cellY].connectionMask |= TubeEnd.linkDownLeft;
						colorSet = gridObject.getEndColorSetAfterRotation(TubeEndDirection.Down);
						tubeEndGrid[cellX, oy].colorSet = colorSet;
						tubeEndGrid[cellX, oy].connectionMask |= TubeEnd.linkUpRight;
					}
				}
			}
		}

		//Fill conectors between neighbouring tubes (between left and rght or upper and lower sides of the every plate cell-gridObject)

		//horizontal connectors between the tubes
		for (int i = 0; i < puzzleHeight; i++)
		{
			int cy1 = i * 3 + 1;

			for (int j = 0; j < puzzleWidthMinus1; j++)
			{
				int cx1 = j * 3 + 2;

				TubeEndColorSet colorSet = tubeEndGrid[cx1, cy1].colorSet;
				// Only the right end of a cell and the left end of its neighbour are joined, and
				// only when their colours can be matched. The last column has no right neighbour,
				// hence puzzleWidthMinus1.
				if (colorSet.isUnused()) { continue; }

				int cx2 = cx1 + 1;
				TubeEndColorSet colorSet2 = tubeEndGrid[cx2, cy1].colorSet;
				if (colorSet.isCanBeMatched(colorSet2) == false) { continue; }

				tubeEndGrid[cx1, cy1].connectionMask |= TubeEnd.linkRightShort;
				tubeEndGrid[cx2, cy1].connectionMask |= TubeEnd.linkLeftShort;
			}
		}

		//vertical connectors between the tubes
		for (int j = 0; j < puzzleWidth; j++)
		{
			int cx1 = j * 3 + 1;
			for (int i = 0; i < puzzleHeightMinus1; i++)
			{
				int cy1 = i * 3 + 2;

				TubeEndColorSet colorSet = tubeEndGrid[cx1, cy1].colorSet;
				// This is the vertical counterpart. The up end of a cell (3i+2) is joined to the
				// down end (3i+3) of the cell above.
				if (colorSet.isUnused()) { continue; }

				int cy2 = cy1 + 1;
				TubeEndColorSet colorSet2 = tubeEndGrid[cx1, cy2].colorSet;
				if (colorSet.isCanBeMatched(colorSet2) == false) { continue; }

				tubeEndGrid[cx1, cy1].connectionMask |= TubeEnd.linkUpShort;
				tubeEndGrid[cx1, cy2].connectionMask |= TubeEnd.linkDownShort;
			}
		}
	}

	//The main function that looking for the chains, the will be deleted if all tuber at any branches have the same colour
	public static void findChains()
	{
		// Visited flags are rebuilt on every search. Each tube end then starts at most one chain
		// walk per search, except chain endpoints, which are released again at the end of
		// tryToFindChain.
		Array.Clear(visitedFlag, 0, visitedFlag.Length); //clear all visited flags, we making it each time freslt, not remimbering the previous
		tubeChainList = new List<TubeChain>();

		//we look for the chains starting from every tube end of every cell
		for (int cy = 0; cy < puzzleHeight; cy++)
		{
			int cy0 = cy * 3;
			int cy1 = cy0 + 1;
			int cy2 = cy1 + 1;

			for (int cx = 0; cx < puzzleWidth; cx++) //chain lookup cyrcle
			{
				int cx0 = cx * 3;
				int cx1 = cx0 + 1;
				int cx2 = cx1 + 1;

				//try to find new chain from the borders of the every cell (TubeEnd)
				TubeChain t;

				//calling chain find function for 4 different initial directions
				t = tryToFindChain(cx0, cy1, ChainStepProps.forwLeftIn, ChainStepProps.backLeftOut);
				if (t != null) tubeChainList.Add(t); //if success, add new chain to the list

				t = tryToFindChain(cx1, cy0, ChainStepProps.forwDownIn, ChainStepProps.backDownOut);
				if (t != null) tubeChainList.Add(t);

				t = tryToFindChain(cx2, cy1, ChainStepProps.forwRightIn, ChainStepProps.backRightOut);
				if (t != null) tubeChainList.Add(t);

				t = tryToFindChain(cx1, cy2, ChainStepProps.forwUpIn, ChainStepProps.backUpOut);
				if (t != null) tubeChainList.Add(t);
			}
		}
	}

	//Find chain function itself
	private static TubeChain tryToFindChain(int x0, int y0, ChainStepProps forwStep, ChainStepProps backStep)
	{
		//no more exits from this node
		if (tubeEndGrid[x0, y0].connectionMask == 0 || visitedFlag[x0, y0] == true)
		{
			return null;
		}

		//current position while chain drawing
		int x = x0;
		int y = y0;

		int firstStepEndX = int.MinValue;
		int firstStepEndY = int.MinValue;

		List<Coord2D> chainNodes = new List<Coord2D>(); //here we will remember everything from the beginning to the end of the chain even if it isn't closed

		ChainStepProps stepProps = forwStep;

		//on every iteration up to 3 possible links are tried in order
		LinkProps stepLink;
		short stepMask;

		bool chainIsBeingClosed = false;
		bool isFirstIteration = true;

		while (true)
		{
			short currCellMask = tubeEndGrid[x, y].connectionMask;
			// This cell is marked visited before stepping, so the back walk and later probes will
			// not start a new chain here.
			visitedFlag[x, y] = true;

			//trying step #0
			stepLink = stepProps.link0;
			stepMask = stepLink.mask;

			// The three candidate links of a step are tried in a fixed priority. The first that
			// exists in the current end's mask is taken, so at a junction the walk follows one
			// branch only.
			if ((currCellMask & stepMask) != 0) //we move through the cell that actually exists at the chain markers of current cell and make a step
			{
				x += stepLink.deltaX; //change draw coordinates according to found link
				y += stepLink.deltaY;

				// The position after the first step is recorded. Coming back to it from the start
				// end means the walk has gone all the way round.
				if (isFirstIteration)
				{
					firstStepEndX = x; //remember where did we go at the first step if this is thr first iteration
					firstStepEndY = y;
					isFirstIteration = false;
				}
				else
				{
					if (x == firstStepEndX && y == firstStepEndY) //if the current line end is the same as first line end
					{
						int lastId = chainNodes.Count - 1; //count of steps we made
						Coord2D c = chainNodes[lastId]; //where did we at the previous step
						// Coming back to the first step's end alone is not enough. The previous
						// node must also be the start end, meaning the walk re-entered through the
						// same link it first left by.
						if (c.x == x0 && c.y == y0) //if it was the same place as we started in x0, y0 value, the we trapped to the circle
						{
							chainIsBeingClosed = true; //so this chains is of the closed type
							break;
						}
					}
				}

				chainNodes.Add(new Coord2D(x, y)); //save the step iinto the array of the chain nodes we found
				stepProps = stepProps.chainStepProps0; //and take its parameters to define next step
				continue;
			}

			//try step # 1
			stepLink = stepProps.link1;

			// Only the Out states have a null second link. From an Out state the only move is the
			// short hop into the neighbour cell.
			if (stepLink == null) //there is no #1 link to try to continue, iot means there is no more links in that direction and we have to break the step while loop
			{
				break;
			}

			stepMask = stepLink.mask;
			if ((currCellMask & stepMask) != 0)
			{
				x += stepLink.deltaX;
				y += stepLink.deltaY;

				if (isFirstIteration)
				{
					firstStepEndX = x;
					firstStepEndY = y;
					isFirstIteration = false;
				}
				else
				{
					if (x == firstStepEndX && y == firstStepEndY)
					{
						int lastId = chainNodes.Count - 1;
						Coord2D c = chainNodes[lastId];
						if (c.x == x0 && c.y == y0)
						{
							chainIsBeingClosed = true;
							break;
						}
					}
				}
				chainNodes.Add(new Coord2D(x, y));
				stepProps = stepProps.chainStepProps1;
				continue;
			}

			//try step # 2
			stepLink = stepProps.link2;
			stepMask = stepLink.mask;
			if ((currCellMask & stepMask) != 0)
			{
				x += stepLink.deltaX;
				y += stepLink.deltaY;

				if (isFirstIteration)
				{
					firstStepEndX = x;
					firstStepEndY = y;
					isFirstIteration = false;
				}
				else
				{
					if (x == firstStepEndX && y == firstStepEndY)
					{
						int lastId = chainNodes.Count - 1;
						Coord2D c = chainNodes[lastId];
						if (c.x == x0 && c.y == y0)
						{
							chainIsBeingClosed = true;
							break;
						}
					}
				}

				chainNodes.Add(new Coord2D(x, y));
				stepProps = stepProps.chainStepProps2;
				continue;
			}

			break;
		}

		if (chainIsBeingClosed == true)
		{
			return new TubeChain(chainNodes, true); //thats a circle type chain
		}

		//if chain is not closed, lets search for its remaining part that lays the other side

		List<Coord2D> chainNodes2 = new List<Coord2D>();
		x = x0;
		y = y0;

		while (true)
		{
			short currCellMask = tubeEndGrid[x, y].connectionMask;
			visitedFlag[x, y] = true;

			//try step #0
			stepLink = backStep.link0;
			stepMask = stepLink.mask;
			if ((currCellMask & stepMask) != 0)
			{
				x += stepLink.deltaX;
				y += stepLink.deltaY;

				chainNodes2.Add(new Coord2D(x, y));
				backStep = backStep.chainStepProps0;
				continue;
			}

			//try step #1
			stepLink = backStep.link1;

			if (stepLink == null)
			{
				break;
			}

			stepMask = stepLink.mask;
			if ((currCellMask & stepMask) != 0)
			{
				x += stepLink.deltaX;
				y += stepLink.deltaY;

				chainNodes2.Add(new Coord2D(x, y));
				backStep = backStep.chainStepProps1;
				continue;
			}

			//try step #2
			stepLink = backStep.link2;
			stepMask = stepLink.mask;
			if ((currCellMask & stepMask) != 0)
			{
				x += stepLink.deltaX;
				y += stepLink.deltaY;

				chainNodes2.Add(new Coord2D(x, y));
				backStep = backStep.chainStepProps2;
				continue;
			}

			break;
		}

		//now we have chain found in both directions

		TubeChain chain = new TubeChain(x0, y0, chainNodes, chainNodes2);
		chainNodes = chain.nodeList; //the whole chain nodes

		//At the end remove the visited flags from the end points of the new chain, because further chain searching in oposite direction will allow again to find chain from endpoint of the chain
		Coord2D nc = chainNodes[0];
		visitedFlag[nc.x, nc.y] = false;

		nc = chainNodes[chainNodes.Count - 1];
		visitedFlag[nc.x, nc.y] = false;

		return chain;
	}

	public static void updatePuzzleStateAfterPlacementChange()
	{
		// The order matters. Tube ends are built first, then chains are found, then sets are
		// derived from the chains, and marks read the sets.
		initTubeEndGridByGridObjects();

		findChains(); //after user made some mive (changing the rotation of the tube a part of it)

		defineOpenAndClosedChainSets();

		revealChainMarks();

		updateSpikedSpheresMicroLigtnings();
	}

	private static bool isChainInClosedSet(int chainIndex)
	{
		// A chain is shown as full only when no open chain shares its set. One closed loop
		// touching an open chain counts as partial.
		int setIndex = chainParentSetIndex[chainIndex];

		return (chainSetContainsPartialChains[setIndex] == false);
	}

	//some of chain marks should be revealed

	//situation is cumbersome because we have two kinds of chainmarks:
	//one of them indicatimg that whole chain will be deleted and customer just has to see
	//and other type of chain marks indicating customer that search for a chain in progress
	//the outer aspect of chain marks is such that it is cumbersome to make commom mark grid for all chains

	private static void revealChainMarks()
	{
		// All mark flags and visible marks are cleared each time, so a mark from an earlier move
		// never stays on.
		Array.Clear(chainMarkFlags, 0, chainMarkFlags.Length);
		disableAllChainMarks();

		//update the flags about what chains should be painted
		int chainIndex = 0;
		foreach (TubeChain tubeChain in tubeChainList)
		{
			// Chains of two nodes or fewer are skipped for marks. They still keep their index, so
			// chainIndex stays aligned with chainParentSetIndex.
			if (tubeChain.nodeList.Count > 2) //don't count chain of two nodes as the chain, it is obvious that it is the only one pair and can't be logically counted as isolted set
			{
				setChainMarks(tubeChain, chainIndex);
			}

			chainIndex++;
		}

		//and place new chain marks due to the flags we already have
		for (int j = 0; j < puzzleWidth; j++)
		{
			for (int i = 0; i < puzzleHeight; i++)
			{
				int chainMarkFlag = chainMarkFlags[j, i];

				//do the chain marks in quadrangle cell shaped areas
				if ((chainMarkFlag & chainMark_full_UpLeft) != 0)
				{
					fullChainAngleUpLeftGrid[j, i].SetActive(true);
				}
				else if ((chainMarkFlag & chainMark_part_UpLeft) != 0)
				{
					partialChainAngleUpLeftGrid[j, i].SetActive(true);
				}
				else if ((chainMarkFlag & chainMark_part_EndUpLeft) != 0)
				{
					partialChainEndUpLeftGrid[j, i].SetActive(true);
				}
				else if ((chainMarkFlag & chainMark_part_EndLeftUp) != 0)
				{
					partialChainEndLeftUpGrid[j, i].SetActive(true);
				}

				if ((chainMarkFlag & chainMark_full_UpRight) != 0)
				{
					fullChainAngleUpRightGrid[j, i].SetActive(true);
				}
				else if ((chainMarkFlag & chainMark_part_UpRight) != 0)
				{
					partialChainAngleUpRightGrid[j, i].SetActive(true);
				}
				else if ((chainMarkFlag & chainMark_part_EndUpRight) != 0)
				{
					partialChainEndUpRightGrid[j, i].SetActive(true);
				}
				else if ((chainMarkFlag & chainMark_part_EndRightUp) != 0)
				{
					partialChainEndRightUpGrid[j, i].SetActive(true);
				}

				if ((chainMarkFlag & chainMark_full_DownLeft) != 0)
				{
					fullChainAngleDownLeftGrid[j, i].SetActive(true);
				}
				else if ((chainMarkFlag & chainMark_part_DownLeft) != 0)
				{
					partialChainAngleDownLeftGrid[j, i].SetActive(true);
				}
				else if ((chainMarkFlag & chainMark_part_EndDownLeft) != 0)
				{
					partialChainEndDownLeftGrid[j, i].SetActive(true);
				}
				else if ((chainMarkFlag & chainMark_part_EndLeftDown) != 0)
				{
					partialChainEndLeftDownGrid[j, i].SetActive(true);
				}

				if ((chainMarkFlag & chainMark_full_DownRight) != 0)
				{
					fullChainAngleDownRightGrid[j, i].SetActive(true);
				}
				else if ((chainMarkFlag & chainMark_part_DownRight) != 0)
				{
					partialChainAngleDownRightGrid[j, i].SetActive(true);
				}
				else if ((chainMarkFlag & chainMark_part_EndDownRight) != 0)
				{
					partialChainEndDownRightGrid[j, i].SetActive(true);
				}
				else if ((chainMarkFlag & chainMark_part_EndRightDown) != 0)
				{
					partialChainEndRightDownGrid[j, i].SetActive(true);
				}

				//and do the chain marks in strait lines areas
				if ((chainMarkFlag & chainMark_full_UpDown) != 0)
				{
					fullChainStraitUpDownGrid[j, i].SetActive(true);
				}
				else if ((chainMarkFlag & chainMark_part_UpDown) != 0)
				{
					partialChainStraitUpDownGrid[j, i].SetActive(true);
				}
				else if ((chainMarkFlag & chainMark_part_EndUpDown) != 0)
				{
					partialChainEndUpDownGrid[j, i].SetActive(true);
				}
				else if ((chainMarkFlag & chainMark_part_EndDownUp) != 0)
				{
					partialChainEndDownUpGrid[j, i].SetActive(true);
				}

				if ((chainMarkFlag & chainMark_full_LeftRight) != 0)
				{
					fullChainStraitLeftRightGrid[j, i].SetActive(true);
				}
				else if ((chainMarkFlag & chainMark_part_LeftRight) != 0)
				{
					partialChainStraitLeftRightGrid[j, i].SetActive(true);
				}
				else if ((chainMarkFlag & chainMark_part_EndLeftRight) != 0)
				{
					partialChainEndLeftRightGrid[j, i].SetActive(true);
				}
				else if ((chainMarkFlag & chainMark_part_EndRightLeft) != 0)
				{
					partialChainEndRightLeftGrid[j, i].SetActive(true);
				}
			}
		}
	}

	public static void disableAllChainMarks()
	{
		disableChainMarks(fullChainAngleUpLeftGrid);
		disableChainMarks(fullChainAngleUpRightGrid);
		disableChainMarks(fullChainAngleDownLeftGrid);
		disableChainMarks(fullChainAngleDownRightGrid);
		disableChainMarks(fullChainStraitUpDownGrid);
		disableChainMarks(fullChainStraitLeftRightGrid);

		disableChainMarks(partialChainEndUpRightGrid);
		disableChainMarks(partialChainEndRightDownGrid);
		disableChainMarks(partialChainEndDownLeftGrid);
		disableChainMarks(partialChainEndLeftUpGrid);
		disableChainMarks(partialChainEndUpLeftGrid);
		disableChainMarks(partialChainEndRightUpGrid);
		disableChainMarks(partialChainEndDownRightGrid);
		disableChainMarks(partialChainEndLeftDownGrid);

		disableChainMarks(partialChainAngleUpLeftGrid);
		disableChainMarks(partialChainAngleDownLeftGrid);
		disableChainMarks(partialChainAngleUpRightGrid);
		disableChainMarks(partialChainAngleDownRightGrid);

		disableChainMarks(partialChainStraitLeftRightGrid);
		disableChainMarks(partialChainStraitUpDownGrid);
		disableChainMarks(partialChainEndUpDownGrid);
		disableChainMarks(partialChainEndRightLeftGrid);
		disableChainMarks(partialChainEndDownUpGrid);
		disableChainMarks(partialChainEndLeftRightGrid);
	}

	private static void disableChainMarks(GameObject[,] grid)
	{
		for (int j = 0; j < puzzleWidth; j++)
		{
			for (int i = 0; i < puzzleHeight; i++)
			{
				if (grid[j, i].activeSelf)
				{
					grid[j, i].SetActive(false);
				}
			}
		}
	}

	//setting the chain mark flags according phes of the current chain
	//the nodes are taken in pairs, each pair gives the chain mark of one cell
	private static void setChainMarks(TubeChain tubeChain, int chainIndex)
	{
		List<Coord2D> nodeList = tubeChain.nodeList;

		int count = nodeList.Count;
		int lastId = count - 1;
		int i;

		// Nodes alternate between crossing a cell and hopping to the next cell. Pairs (1,2), (3,4)
		// and so on each lie inside one cell, and (0, last) closes the loop.
		if (tubeChain.isClosed)
		{
			ChainStepType chainStepType = isChainInClosedSet(chainIndex) ? ChainStepType.FullChain : ChainStepType.PartialChainMiddle;

			for (i = 1; i < lastId; i += 2) //in two simultaneous lines steps skip odd nodes
			{
				setChainFlag(nodeList[i], nodeList[i + 1], chainStepType);
			}

			//connect end of the one line with the beginning of the other one to close the form
			setChainFlag(nodeList[0], nodeList[lastId], chainStepType);
		}
		else
		{
			// For an open chain the first and last pairs get end marks. The inner pairs from index
			// 2 get middle marks.
			int lastIdMinus1 = lastId - 1;
			setChainFlag(nodeList[0], nodeList[1], ChainStepType.PartialChainStart);

			for (i = 2; i < lastIdMinus1; i += 2) //pairs of the nodes between both ends
			{
				setChainFlag(nodeList[i], nodeList[i + 1], ChainStepType.PartialChainMiddle);
			}

			setChainFlag(nodeList[lastId], nodeList[lastIdMinus1], ChainStepType.PartialChainStart);
		}
	}

	//setting up a byte mask for the cell in certain direction according of the chain and its closeness
	private static void setChainFlag(Coord2D a, Coord2D b, ChainStepType chainStepType)
	{
		int chainFlag = getChainFlag(a, b, chainStepType);
		// Dividing a sub-grid coordinate by 3 gives the owning cell. Both nodes of a pair are
		// inside the same cell.
		int x = a.x / 3;
		int y = a.y / 3;

		chainMarkFlags[x, y] |= chainFlag;
	}

	//set the flag (according with isClosed value) to a certain mark
	private static int getChainFlag(Coord2D a, Coord2D b, ChainStepType chainStepType)
	{
		// A sub-grid coordinate modulo 3, minus 1, gives the end's offset from the cell centre in
		// the range -1..1. For example, sub-x 6 gives -1, the left end of cell 2.
		int subGridX0 = (a.x % 3) - 1;
		int subGridY0 = (a.y % 3) - 1;
		int subGridX1 = (b.x % 3) - 1;
		int subGridY1 = (b.y % 3) - 1;

		switch (chainStepType)
		{
			case ChainStepType.FullChain:
				// Equal x offsets mean the two ends are down and up, so the tube runs straight.
				// Equal y offsets mean left and right. Otherwise the pair turns a corner.
				if (subGridX0 == subGridX1) { return chainMark_full_UpDown; };
				if (subGridY0 == subGridY1) { return chainMark_full_LeftRight; };

				switch (subGridX0)
				{
					case -1:
						return (subGridY1 == -1) ? chainMark_full_DownLeft : chainMark_full_UpLeft;
					case 0:
						if (subGridY0 == -1)
						{
							return (subGridX1 == -1) ? chainMark_full_DownLeft : chainMark_full_DownRight;
						}
						else
						{
							return (subGridX1 == -1) ? chainMark_full_UpLeft : chainMark_full_UpRight;
						}
					default:
						return (subGridY1 == -1) ? chainMark_full_DownRight : chainMark_full_UpRight;
				}

			case ChainStepType.PartialChainMiddle:
				if (subGridX0 == subGridX1) { return chainMark_part_UpDown; };
				if (subGridY0 == subGridY1) { return chainMark_part_LeftRight; };

				switch (subGridX0)
				{
					case -1:
						return (subGridY1 == -1) ? chainMark_part_DownLeft : chainMark_part_UpLeft;
					case 0:
						if (subGridY0 == -1)
						{
							return (subGridX1 == -1) ? chainMark_part_DownLeft : chainMark_part_DownRight;
						}
						else
						{
							return (subGridX1 == -1) ? chainMark_part_UpLeft : chainMark_part_UpRight;
						}
					default:
						return (subGridY1 == -1) ? chainMark_part_DownRight : chainMark_part_UpRight;
				}

			case ChainStepType.PartialChainStart:
				if (subGridX0 == subGridX1) { return (subGridY0 < subGridY1) ? chainMark_part_EndUpDown : chainMark_part_EndDownUp; };
				if (subGridY0 == subGridY1) { return (subGridX0 < subGridX1) ? chainMark_part_EndRightLeft : chainMark_part_EndLeftRight; };

				switch (subGridX0)
				{
					case -1:
						return (subGridY1 == -1) ? chainMark_part_EndDownLeft : chainMark_part_EndUpLeft;
					case 0:
						if (subGridY0 == -1)
						{
							return (subGridX1 == -1) ? chainMark_part_EndLeftDown : chainMark_part_EndRightDown;
						}
						else
						{
							return (subGridX1 == -1) ? chainMark_part_EndLeftUp : chainMark_part_EndRightUp;
						}
					default:
						return (subGridY1 == -1) ? chainMark_part_EndDownRight : chainMark_part_EndUpRight;
				}

			case ChainStepType.PartialChainEnd:
				if (subGridX0 == subGridX1) { return (subGridY0 < subGridY1) ? chainMark_part_EndDownUp : chainMark_part_EndUpDown; };
				if (subGridY0 == subGridY1) { return (subGridX0 < subGridX1) ? chainMark_part_EndLeftRight : chainMark_part_EndRightLeft; };

				switch (subGridX0)
				{
					case -1:
						return (subGridY1 == -1) ? chainMark_part_EndLeftDown : chainMark_part_EndLeftUp;
					case 0:
						if (subGridY0 == -1)
						{
							return (subGridX1 == -1) ? chainMark_part_EndDownLeft : chainMark_part_EndDownRight;
						}
						else
						{
							return (subGridX1 == -1) ? chainMark_part_EndUpLeft : chainMark_part_EndUpRight;
						}
					default:
						return (subGridY1 == -1) ? chainMark_part_EndRightDown : chainMark_part_EndRightUp;

				}
		}
		throw new ApplicationException("Impossible");
	}
	public static void defineOpenAndClosedChainSets()
	{
		int chainCount;

		// With no chains, the set arrays are nulled. markTubesForDeletion returns early in that
		// case and never reads them.
		if (tubeChainList == null || (chainCount = tubeChainList.Count) == 0)
		{
			chainParentSetIndex = null;
			chainSetContainsPartialChains = null;
			return;
		}

		for (int x = 0; x < puzzleWidth3; x++)
		{
			for (int y = 0; y < puzzleHeight3; y++)
			{
				// -1 marks a sub-grid position that no chain passes through.
				chainSetIndex[x, y] = -1;
			}
		}

		chainParentSetIndex = new int[chainCount];
		chainSetContainsPartialChains = new bool[chainCount];

		int i, j, k, count;
		int newSetIndex = 0;
		for (j = 0; j < chainCount; j++)
		{
			TubeChain tubeChain = tubeChainList[j];

			List<Coord2D> list = tubeChain.nodeList; //take next chain from the list
			count = list.Count;
			// If a chain crosses a node already owned by a set, it joins that set. When it touches
			// a second set, every earlier chain of the first set is relabelled to the second.
			// Crossing chains thus end up in one set.
			int setIndexToFight = -1;
			for (i = 0; i < count; i++) //check this indices in all of the chains that have set index
			{
				Coord2D c2D = list[i];
				int nodeSetIndex = chainSetIndex[c2D.x, c2D.y];
				if (nodeSetIndex != -1 && nodeSetIndex != setIndexToFight) //count another chains with set index
				{
					if (setIndexToFight != -1)
					{
						for (k = 0; k < j; k++) //check all previous chains that have already been made and joining them into one set
						{
							if (chainParentSetIndex[k] == setIndexToFight)
							{
								TubeChain tc = tubeChainList[k];
								chainParentSetIndex[k] = nodeSetIndex;
								drawSetIndexAlongTheChain(tc, nodeSetIndex);
								// Relabelled open chains still make the merged set partial, so the
								// partial flag moves with them.
								if (tc.isClosed == false)
								{
									chainSetContainsPartialChains[nodeSetIndex] = true;
								}
							}
						}
					}

					setIndexToFight = nodeSetIndex;
					chainParentSetIndex[j] = nodeSetIndex;
				}
			}

			// A chain touching no existing set starts a new set. Set indices stay below
			// chainCount, the size of the set arrays.
			if (setIndexToFight == -1)
			{
				setIndexToFight = newSetIndex;
				newSetIndex++;
			}
			chainParentSetIndex[j] = setIndexToFight;
			drawSetIndexAlongTheChain(tubeChain, setIndexToFight); //draw this set index to the chain
			if (tubeChain.isClosed == false)
			{
				chainSetContainsPartialChains[setIndexToFight] = true;
			}
		}
	}

	//Mark the closed chains of the same color for deletion
	public static bool markTubesForDeletion()
	{
		if (tubeChainList == null) { return false; }

		int chainCount = tubeChainList.Count;
		if (chainCount == 0) { return false; }

		// Deletion modes and fade masks are rebuilt from scratch, so cells not marked now are
		// never deleted.
		Array.Clear(tubeElementDeletionMode, 0, tubeElementDeletionMode.Length);
		Array.Clear(materialFadeMask, 0, materialFadeMask.Length);

		int i, j, k, x, y;
		int setIndex;
		bool isMarkApplied = false;
		for (i = 0; i < puzzleWidth; i++)
		{
			for (j = 0; j < puzzleHeight; j++)
			{
				GridObject gridObject = objectGrid[i, j];
				if (gridObject == null) { continue; }

				x = 3 * i + 1;
				y = 3 * j + 1;

				TubeElementDeletionMode deletionMode = TubeElementDeletionMode.NoDeletion;

				TubeTypes tubeType = gridObject.tubeType;
				byte fadeMask = 0;
				if (tubeType == TubeTypes.CrossOver || tubeType == TubeTypes.DoubleAngle)
				{
					byte checkMask = 0;
					for (k = 0; k < 4; k++)
					{
						// The four side ends of the cell are checked. A cell is affected when any
						// end lies on a set with no open chain.
						setIndex = chainSetIndex[x + gridCheckOffsetX[k], y + gridCheckOffsetY[k]];
						if (setIndex != -1 && chainSetContainsPartialChains[setIndex] == false)
						{
							checkMask |= gridCheckDirMask[k];
						}
					}

					// Crossovers and double angles carry two separate tubes, so which sides are
					// closed decides whether the whole object or only part of it goes. The fade
					// mask follows that choice.
					if (checkMask != 0)
					{
						deletionMode = (tubeType == TubeTypes.CrossOver) ? gridObject.checkCrossOverForDeletion(checkMask, out fadeMask) : gridObject.checkDoubleAngleForDeletion(checkMask, out fadeMask);
						isMarkApplied = true;
					}
				}
				else
				{
					for (k = 0; k < 4; k++)
					{
						setIndex = chainSetIndex[x + gridCheckOffsetX[k], y + gridCheckOffsetY[k]];
						if (setIndex != -1 && chainSetContainsPartialChains[setIndex] == false)
						{
							deletionMode = TubeElementDeletionMode.FullDeletion;
							// For single-tube objects, one closed side is enough to delete the
							// whole object.
							fadeMask = 0xFF; //animation for all the object -> 255 = 0xFF
							isMarkApplied = true;
							break;
						}
					}
				}

				tubeElementDeletionMode[i, j] = deletionMode;
				materialFadeMask[i, j] = fadeMask;
			}
		}

		return isMarkApplied;
	}

	//fill the chain node cells marked by the set index, to later connect intersected sets in pairs
	private static void drawSetIndexAlongTheChain(TubeChain tubeChain, int setIndex)
	{
		List<Coord2D> list = tubeChain.nodeList;

		int count = list.Count;
		for (int i = 0; i < count; i++)
		{
			Coord2D coord = list[i];
			chainSetIndex[coord.x, coord.y] = setIndex;
		}
	}

	//Now we have to delete all the tubes that are marked for deletion
	public static int deleteTubes(out int deletedTubeCount, out bool someExplosions, out bool someGifts, out bool someElectricDischarges)
	{
		int i, j;
		int rewardScore = 0;
		int deletedGridObjCount = 0;

		// puzzleGridSize equals the full element count of these 2D arrays, so each is cleared
		// completely.
		Array.Clear(explosionFlag, 0, puzzleGridSize);
		Array.Clear(giftFlag, 0, puzzleGridSize);
		Array.Clear(electricDischarge, 0, puzzleGridSize);

		// Null lists mean no jump balls this turn, which jumpBallsPresent relies on. A list is
		// created only when the first matching tube is deleted.
		stoneBreakingJumpBallList = null;
		spikedSphereBreakingJumpBallList = null;

		bool someExplosivesPresent = false;
		bool someGiftsPresent = false;
		bool someElectricDischargesPresent = false;

		for (i = 0; i < puzzleWidth; i++)
		{
			for (j = 0; j < puzzleHeight; j++)
			{
				TubeElementDeletionMode deletingMode = tubeElementDeletionMode[i, j];

				if (deletingMode == TubeElementDeletionMode.NoDeletion) { continue; }

				deletedGridObjCount++;
				GridObject gridObject = objectGrid[i, j];

				//check if there is an explosion impending on the next step
				if (gridObject.objectType == GridObjectTypes.ExplosiveTube)
				{
					// Flag value 1 marks the first wave of the chain reaction read by
					// checkExplosionChainReaction.
					explosionFlag[i, j] = 1;
					someExplosivesPresent = true;
				}
				else if (gridObject.objectType == GridObjectTypes.GiftTube)
				{
					giftFlag[i, j] = true;
					someGiftsPresent = true;
				}
				else if (gridObject.objectType == GridObjectTypes.ElectricTube)
				{
					electricDischarge[i, j] = true;
					someElectricDischargesPresent = true;
				}
				else if (gridObject.objectType == GridObjectTypes.CrossTubeWithStoneDestroyer)
				{
					if (stoneBreakingJumpBallList == null)
					{
						stoneBreakingJumpBallList = new List<Coord2D>();
					}

					stoneBreakingJumpBallList.Add(new Coord2D(i, j));
				}
				else if (gridObject.objectType == GridObjectTypes.CrossTubeWithSpikedSphereDestroyer)
				{
					if (spikedSphereBreakingJumpBallList == null)
					{
						spikedSphereBreakingJumpBallList = new List<Coord2D>();
					}

					spikedSphereBreakingJumpBallList.Add(new Coord2D(i, j));
				}

				// Scores are 1 for angle and straight, 3 for a T-junction, and 5 for crossover,
				// double angle and cross. A partial deletion always scores 1.
				if (deletingMode == TubeElementDeletionMode.FullDeletion) //whole grid object should be deleted
				{
					switch (gridObject.tubeType)
					{
						case TubeTypes.Angle:
						case TubeTypes.Strait:
							rewardScore++;
							break;

						case TubeTypes.TJunction:
							rewardScore += 3;
							break;

						case TubeTypes.CrossOver:
						case TubeTypes.DoubleAngle:
							rewardScore += 5;

							// Crossovers and double angles add a second count on top of the one
							// above, so a full removal counts as two tubes.
							deletedGridObjCount++; //those types are counted as two deleted tubes
							break;

						case TubeTypes.Cross:
							rewardScore += 5;
							break;
					}

					GameObject.Destroy(gridObject.gameObject);

					objectGrid[i, j] = null;
				}
				else //only part of the tube is fully deleted, and we replace it by the special part-tube with its animated residual
				{
					rewardScore++;

					gridObject.replaceByPartialTube(deletingMode);
				}
			}
		}

		deletedTubeCount = deletedGridObjCount;
		someExplosions = someExplosivesPresent;
		someGifts = someGiftsPresent;
		someElectricDischarges = someElectricDischargesPresent;
		return rewardScore;
	}

	public static void deleteObjectsAfterElectricDischargeAndSetSparks()
	{
		int i, j, x, y;
		for (i = 0; i < puzzleWidth; i++)
		{
			for (j = 0; j < puzzleHeight; j++)
			{
				if (electricDischarge[i, j] == false) { continue; }

				createElectricSparkAtGridPositions(i, j);

				// The scan square is clamped to the board before the circular test. Discharges
				// near an edge therefore never index outside objectGrid.
				int orig_x = i - electricDischargeRectOfs;
				if (orig_x < 0) { orig_x = 0; }
				int orig_y = j - electricDischargeRectOfs;
				if (orig_y < 0) { orig_y = 0; }

				int end_x = i + electricDischargeRectOfs;
				if (end_x > puzzleWidthMinus1) { end_x = puzzleWidthMinus1; }
				int end_y = j + electricDischargeRectOfs;
				if (end_y > puzzleHeightMinus1) { end_y = puzzleHeightMinus1; }

				//the electric tube has just discharged; destroy all the spiked spheres that reside within the circle of the discharge radius
				for (x = orig_x; x <= end_x; x++)
				{
					int xDiffSqr = x - i;
					xDiffSqr *= xDiffSqr;
					for (y = orig_y; y <= end_y; y++)
					{
						GridObject gridObject = objectGrid[x, y];
						// Only spiked spheres, including ones turning into something else, are
						// destroyed by a discharge. All other objects in range stay.
						if (gridObject == null || (gridObject.objectType != GridObjectTypes.SpikedSphere && gridObject.objectType != GridObjectTypes.TurningToSomeThingSpikedSphere))
						{
							continue;
						}

						//then check if this spiked sphere is whithin the circular radius, not only in ecuare area
						int yDiffSqr = y - j;
						yDiffSqr *= yDiffSqr;
						if (xDiffSqr + yDiffSqr <= sqrElectricDischargeRadius)
						{
							createElectricSparkAtGridPositions(x, y);
							createLightningBetweenGridPositions(i, j, x, y);

							GameObject.Destroy(gridObject.gameObject);
							objectGrid[x, y] = null;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// iteration is a step counter of the chain reaction. Each step pushes the explosion one plate
	/// further from the initial explosive tube.
	/// </summary>
	public static int checkExplosionChainReaction() //iteration is a step counter of the chain reaction loop (each step the chain explosion distance from the initial explosive tube increase by one plate)
	{
		int i, j, x, y;

		byte iteration = 0;

		bool explosiveTubeWasAffected;

		do
		{
			iteration++;
			explosiveTubeWasAffected = false;

			// Wave n writes n+1 on explosive neighbours, so they go off in the next wave. It
			// writes 128+n on other neighbours, so they are destroyed with wave n once the high
			// bit is masked off. For example, in wave 1 a nearby explosive gets 2 and a plain tube
			// gets 129. Flags are bytes, so this encoding holds only while the wave count stays
			// below 128.
			byte noneExplosiveTubeWasAffectedFlag = (byte)(iteration + noneExplosiveDestroyedByExplosion);
			byte explosiveTubeWasAffectedFlag = (byte)(iteration + 1);

			for (i = 0; i < puzzleWidth; i++)
			{ 
				int xStart = i - 1;
				if (xStart < 0) { xStart = 0; }
				int xEnd = i + 1;
				if (xEnd > puzzleWidthMinus1) { xEnd = puzzleWidthMinus1; }

				for (j = 0; j < puzzleHeight; j++)
				{
					if (explosionFlag[i, j] != iteration)
					{
						continue;
					}

					int yStart = j - 1;
					if (yStart < 0) { yStart = 0; }
					int yEnd = j + 1;
					if (yEnd > puzzleHeightMinus1) { yEnd = puzzleHeightMinus1; }

					for (x = xStart; x <= xEnd; x++)
					{
						for (y = yStart; y <= yEnd; y++)
						{
							// Any non-zero flag means the cell is already claimed by an earlier
							// wave, so no object is flagged twice.
							if (explosionFlag[x, y] != 0)
							{
								continue;
							}

							GridObject gridObject = objectGrid[x, y];
							if (gridObject == null) { continue; }

							GridObjectTypes objType = gridObject.objectType;

							if (objType == GridObjectTypes.ExplosiveTube)
							{
								explosionFlag[x, y] = explosiveTubeWasAffectedFlag;
								explosiveTubeWasAffected = true;
							}
							else if (GridObject.isImmuneToExplosion(objType) == false)
							{
								explosionFlag[x, y] = noneExplosiveTubeWasAffectedFlag;
							}
						}
					}
				}
			}
		}
		while (explosiveTubeWasAffected);

		// The returned count includes the last wave, which set off no further explosive.
		return iteration;
	}

	public static void deleteExplodedObjectsForIteration(int iteration)
	{
		for (int i = 0; i < puzzleWidth; i++)
		{
			for (int j = 0; j < puzzleHeight; j++)
			{
				// Clearing the high bit maps a destroyed non-explosive (128+n) and an explosive
				// that went off (n) to the same wave number n.
				byte iterMask = (byte)(explosionFlag[i, j] & ~noneExplosiveDestroyedByExplosion);

				if (iterMask != iteration)
				{
					continue;
				}

				GridObject gridObject = objectGrid[i, j];
				// Temporary gift boxes survive explosions.
				if (gridObject == null || gridObject.objectType == GridObjectTypes.TmpGiftBox) { continue; }

				GameObject.Destroy(gridObject.gameObject);
				objectGrid[i, j] = null;
			}
		}
	}

	public static void destroyGridObjectAtPosition(int x, int y)
	{
		GridObject gridObject = objectGrid[x, y];
		if (gridObject == null) { return; }

		GameObject.Destroy(gridObject.gameObject);
		objectGrid[x, y] = null;
	}

	public static void changeDeletedTubesMaterialsToAnimated()
	{
		for (int i = 0; i < puzzleWidth; i++)
		{
			for (int j = 0; j < puzzleHeight; j++)
			{
				if (tubeElementDeletionMode[i, j] == TubeElementDeletionMode.NoDeletion) { continue; }

				// Only cells still holding an object are marked here; fully deleted objects were
				// already removed from objectGrid.
				MeshSamples.setChosenMaterialsAsAnimated(objectGrid[i, j].gameObject, materialFadeMask[i, j]);
			}
		}
	}

	public static void checkObjectsWithTimers()
	{
		for (int j = 0; j < puzzleWidth; j++)
		{
			for (int i = 0; i < puzzleHeight; i++)
			{
				GridObject gridObject = objectGrid[j, i];
				if (gridObject == null) { continue; }
				if (gridObject.isStateChangeCountdownUsed() == false) { continue; }

				// The countdown drops by one per call. At zero or below the object changes state;
				// otherwise only the displayed count is updated.
				gridObject.stateChangeCountdown -= 1;
				if (gridObject.stateChangeCountdown <= 0)
				{
					gridObject.changeStateAfterCountdownReachedZero();
				}
				else
				{
					gridObject.updateStateChangeCountdownOnScreen();
				}
			}
		}
	}

	public static List<SaveGameGridItem> createSaveGameGridData()
	{
		List<SaveGameGridItem> gridItemList = new List<SaveGameGridItem>();

		// A foreach over a 2D array visits every cell, so each non-empty cell is saved exactly
		// once.
		foreach (GridObject gridObject in objectGrid)
		{
			if (gridObject != null)
			{
				gridItemList.Add(new SaveGameGridItem(gridObject));
			}
		}

		return gridItemList;
	}

	public static void placeTmpGiftBoxes()
	{
		int i, j, k;

		int len = giftOfsX.Length;

		MeshSamples.tmpGiftBoxSign.SetActive(true);
		// Gift centres are taken only from the interior, so the plus-shaped offsets always stay on
		// the board.
		for (i = 1; i < puzzleWidthMinus1; i++)
		{
			for (j = 1; j < puzzleHeightMinus1; j++)
			{
				if (giftFlag[i, j])
				{
					for (k = 0; k < len; k++)
					{
						int x = i + giftOfsX[k];
						int y = j + giftOfsY[k];

						// The old object is destroyed and then overwritten in objectGrid by
						// placeGridObject below. No empty cell remains.
						if (objectGrid[x, y] != null) //if there is some existing gameobject at that position delete it first
						{
							GameObject.Destroy(objectGrid[x, y].gameObject);
						}

						GameObject gameObject = (GameObject)GameObject.Instantiate(MeshSamples.tmpGiftBoxSign);
						GridObject gridObject = gameObject.GetComponent<GridObject>();
						placeGridObject(gridObject, x, y);
					}
				}
			}
		}
		MeshSamples.tmpGiftBoxSign.SetActive(false);
	}

	public static bool jumpBallsPresent()
	{
		return stoneBreakingJumpBallList != null || spikedSphereBreakingJumpBallList != null;
	}

	public static Transform[] placeTmpStoneBreakingJumpBalls()
	{
		// Callers must check jumpBallsPresent first. This method reads the list's Count directly.
		Transform[] jumpBallTransformArray = new Transform[stoneBreakingJumpBallList.Count];

		int i = 0;
		foreach (Coord2D coord in stoneBreakingJumpBallList)
		{
			GridObject gridObject = MeshSamples.createRandomGridObjectWithRequiredColorVariability(GridObjectTypes.TmpStoneDestroyer, CycleDeletionGame.colorVariability);
			moveObjectToGridPositionWithoutPlacement(gridObject, coord.x, coord.y);
			// The returned transform is the grandchild of each ball object, in the same order as
			// the list.
			jumpBallTransformArray[i++] = gridObject.gameObject.transform.GetChild(0).GetChild(0);
		}

		return jumpBallTransformArray;
	}

	public static Transform[] placeTmpSpikedSphereBreakingJumpBalls()
	{
		Transform[] jumpBallTransformArray = new Transform[spikedSphereBreakingJumpBallList.Count];

		int i = 0;
		foreach (Coord2D coord in spikedSphereBreakingJumpBallList)
		{
			GridObject gridObject = MeshSamples.createRandomGridObjectWithRequiredColorVariability(GridObjectTypes.TmpSpikedSphereDestroyer, CycleDeletionGame.colorVariability);
			moveObjectToGridPositionWithoutPlacement(gridObject, coord.x, coord.y);
			jumpBallTransformArray[i++] = gridObject.gameObject.transform.GetChild(0).GetChild(0);
		}

		return jumpBallTransformArray;
	}

	public static void placeGifts(int stage, int colorVariability)
	{
		int i, j, k;

		int len = giftOfsX.Length;

		for (i = 1; i < puzzleWidthMinus1; i++)
		{
			for (j = 1; j < puzzleHeightMinus1; j++)
			{
				if (giftFlag[i, j])
				{
					for (k = 0; k < len; k++)
					{
						//as we have more tarious tubes to give as a gift at later stages than in previous
						//so we can change the algorythm of the gifts generation depending on what stage we already reached
						GridObjectTypes objectType;
						// From stage 5, the centre of each gift (the last offset) is an electric tube.
						// Stage 5 therefore mixes an electric centre with straight or explosive
						// arms. Before stage 5 every cell gets a straight or explosive tube at
						// 50/50. From stage 6, the other cells pick one of four special types.
						if (stage >= 5 && k == len - 1)
						{
							objectType = GridObjectTypes.ElectricTube;
						}
						else if (stage < 6)
						{
							objectType = (UnityEngine.Random.Range(0, 2) < 1) ? GridObjectTypes.Strait : GridObjectTypes.ExplosiveTube;
						}
						else
						{
							//for stages 6 and higher - there are also 3 kinds of special plates with spikes or bricks
							int v = UnityEngine.Random.Range(0, 4);
							switch (v)
							{
								case 0: objectType = GridObjectTypes.ExplosiveTube; break;
								case 1: objectType = GridObjectTypes.MulticolorTube; break;
								case 2: objectType = GridObjectTypes.CrossTubeWithStoneDestroyer; break;
								case 3: objectType = GridObjectTypes.CrossTubeWithSpikedSphereDestroyer; break;
								default: objectType = GridObjectTypes.ExplosiveTube; break;
							}
						}

						GridObject gridObject = MeshSamples.createRandomGridObjectWithRequiredColorVariability(objectType, colorVariability);

						int x = i + giftOfsX[k];
						int y = j + giftOfsY[k];

						if (objectGrid[x, y] != null) //if there is some existing gameobject at that position delete it first
						{
							GameObject.Destroy(objectGrid[x, y].gameObject);
						}

						placeGridObject(gridObject, x, y);
					}
				}
			}
		}
	}

	public static void createLightningBetweenGridPositions(int x0, int y0, int x1, int y1)
	{
		Vector3 pos0 = gridPositionToWorldPosition(x0, y0);
		Vector3 pos1 = gridPositionToWorldPosition(x1, y1);

		// The lightning is centred between the two cells, raised to 0.45, and scaled along its
		// local y axis to the distance between them.
		Vector3 middle = (pos0 + pos1) * 0.5f;
		middle.y = 0.45f;

		Vector3 diff = pos1 - pos0;

		float length = Vector3.Magnitude(diff);

		MeshSamples.lightningSample.SetActive(true);
		GameObject lightning = (GameObject)GameObject.Instantiate(MeshSamples.lightningSample);
		MeshSamples.lightningSample.SetActive(false);

		Transform transform = lightning.transform;
		transform.parent = MeshSamples.gameTubesParentTransform;
		transform.position = middle;

		transform.localScale = new Vector3(transform.localScale.x, length, transform.localScale.z);

		// atan2(dz, dx) gives the heading in degrees in the board plane. 90 - ang turns the
		// stretched local axis onto that heading after the 90° tilt.
		float ang = (float)(180.0f / Math.PI) * (float)Math.Atan2(diff.z, diff.x);
		transform.rotation = Quaternion.Euler(90.0f, 90.0f - ang, 0.0f);

		GameObject.Destroy(lightning, MeshSamples.electricSparkDuration);
	}

	public static void createElectricSparkAtGridPositions(int x, int y)
	{
		createElectricParticleCommonAtGridPositions(MeshSamples.electricSpark, MeshSamples.electricSparkDuration, MeshSamples.electricSparkParticlesLifeTime, x, y);
	}

	public static void createElectricBurstAtGridPositions(int x, int y)
	{
		createElectricParticleCommonAtGridPositions(MeshSamples.electricBurst, MeshSamples.electricBurstDuration, MeshSamples.electricBurstParticlesLifeTime, x, y);
	}

	public static void createElectricParticleCommonAtGridPositions(GameObject sourceObject, float fadeBeginTime, float particleLifeTime, int x, int y)
	{
		Vector3 pos = gridPositionToWorldPosition(x, y);
		pos.y = 0.45f;

		sourceObject.SetActive(true);
		GameObject particle = (GameObject)GameObject.Instantiate(sourceObject);
		sourceObject.SetActive(false);

		Transform transform = particle.transform;
		transform.parent = MeshSamples.gameTubesParentTransform;
		transform.position = pos;

		Transform partTransform = transform.GetChild(0);

		LightFadeout fadeout = partTransform.gameObject.GetComponent<LightFadeout>();
		// The light starts fading at fadeBeginTime over 0.2 s. The object is destroyed only after
		// the particles' lifetime has also passed.
		fadeout.setTimers(fadeBeginTime, 0.2f);

		GameObject.Destroy(particle, fadeBeginTime + particleLifeTime);
	}

	public static void createStoneDustAtGridPositions(int x, int y)
	{
		Vector3 pos = gridPositionToWorldPosition(x, y);
		pos.y = 0.45f;
		
		MeshSamples.stoneDust.SetActive(true);
		GameObject particle = (GameObject)GameObject.Instantiate(MeshSamples.stoneDust);
		MeshSamples.stoneDust.SetActive(false);

		Transform transform = particle.transform;
		transform.parent = MeshSamples.gameTubesParentTransform;
		transform.position = pos;

		GameObject.Destroy(particle, MeshSamples.stoneDustDuration);
	}

	//Spiked sphere will be destroyed on the next step if some electric tube near it discharges
	//here we shall check if some electric tubes are positioned near, and if so put small microlightnings around the spiked spheres
	//to warn player before the next turn what is going on
	private static void updateSpikedSpheresMicroLigtnings()
	{
		for (int j = 0; j < puzzleWidth; j++)
		{
			for (int i = 0; i < puzzleHeight; i++)
			{
				GridObject spikedSphereTube = objectGrid[j, i];

				if (spikedSphereTube == null || (spikedSphereTube.objectType != GridObjectTypes.SpikedSphere && spikedSphereTube.objectType != GridObjectTypes.TurningToSomeThingSpikedSphere)) { continue; }

				SpikedSphereScript spikedSphereScript = spikedSphereTube.gameObject.GetComponent<SpikedSphereScript>();

				int orig_x = j - electricDischargeRectOfs;
				if (orig_x < 0) { orig_x = 0; }
				int orig_y = i - electricDischargeRectOfs;
				if (orig_y < 0) { orig_y = 0; }

				int end_x = j + electricDischargeRectOfs;
				if (end_x > puzzleWidthMinus1) { end_x = puzzleWidthMinus1; }
				int end_y = i + electricDischargeRectOfs;
				if (end_y > puzzleHeightMinus1) { end_y = puzzleHeightMinus1; }

				bool electricTubeInRadius = false;

				//look for the electric tubes within the discharge radius around the spiked sphere
				for (int xSearch = orig_x; xSearch <= end_x && !electricTubeInRadius; xSearch++)
				{
					int xDiffSqr = xSearch - j;
					xDiffSqr *= xDiffSqr;
					for (int ySearch = orig_y; ySearch <= end_y; ySearch++)
					{
						//then check if this electric tubes is whithin the circular radius, not only in ecuare area
						int yDiffSqr = ySearch - i;
						yDiffSqr *= yDiffSqr;

						GridObject electricTube = objectGrid[xSearch, ySearch];
						if (electricTube == null || electricTube.objectType != GridObjectTypes.ElectricTube)
						{
							continue;
						}

						// The same circular radius test is used as for the actual discharge, so
						// the warning matches which spheres a discharge would destroy.
						if (xDiffSqr + yDiffSqr <= sqrElectricDischargeRadius)
						{
							electricTubeInRadius = true;
							break;
						}
					}
				}

				if (electricTubeInRadius)
				{
					//turn on spiked sphere sizzling
					spikedSphereScript.enableMicroLightninigs();
				}
				else
				{
					//turn off spiked sphere sizzling
					spikedSphereScript.disableMicroLightninigs();
				}
			}
		}
	}

	//The set of precreated random routs for jump spheres used while breaking the stones or particular electric spheres from the field
	public static Coord2D[][] createStoneDestructionJumpSet(out int maxDestructionChainLength)
	{
		return createCommonDestructionJumpSet(stoneBreakingJumpBallList, GridObjectTypes.Stone, GridObjectTypes.TurningToSomeThingStone, out maxDestructionChainLength);
	}

	public static Coord2D[][] createSpikedSphereDestructionJumpSet(out int maxDestructionChainLength)
	{
		return createCommonDestructionJumpSet(spikedSphereBreakingJumpBallList, GridObjectTypes.SpikedSphere, GridObjectTypes.TurningToSomeThingSpikedSphere, out maxDestructionChainLength);
	}

	public static Coord2D[][] createCommonDestructionJumpSet(List<Coord2D> ballList, GridObjectTypes destroyedObjType0, GridObjectTypes destroyedObjType1, out int maxDestructionChainLength)
	{
		// A null ball list means no balls of this kind. The caller gets null and a length of 0.
		if (ballList == null)
		{
			maxDestructionChainLength = 0;
			return null;
		}

		//create list of the stones at the square
		int i, j;
		List<Coord2D> stoneList = new List<Coord2D>();
		for (i = 0; i < puzzleWidth; i++)
		{
			for (j = 0; j < puzzleHeight; j++)
			{
				GridObject gridObject = objectGrid[i, j];
				if (gridObject == null || (gridObject.objectType != destroyedObjType0 && gridObject.objectType != destroyedObjType1)) { continue; }

				stoneList.Add(new Coord2D(i, j));
			}
		}

		int countBalls = ballList.Count;
		int countStones = stoneList.Count;

		// The list is non-null only when at least one ball was added, so countBalls is never zero.
		// Each ball breaks at most 3 stones. When the cap applies, the leftover stones are not
		// assigned.
		int stonesPerBall = countStones / countBalls;

		int passthroughStones;

		if (stonesPerBall >= 3)
		{
			stonesPerBall = 3;
			passthroughStones = 0;
		}
		else
		{ 
			// Below the cap, the remainder goes one extra stone each to the last balls. For
			// example, 7 stones and 3 balls give 2 each, and ball 2 gets 3.
			passthroughStones = countStones % countBalls;
		}

		//some of the balls will destroy one more stone
		int remainingStonesPerBall = countBalls - passthroughStones;
		// Stones are drawn from a single shuffled index array, so no stone is assigned to two
		// balls.
		int[] shuffledRandomStonePosition = RandUtils.createShuffledIndicesArray(countStones);

		Coord2D[][] stoneDestructionRoutePoints = new Coord2D[countBalls][];

		//and we have to generate new rout for every ball

		int randNo = 0;
		for (i = 0; i < countBalls; i++)
		{
			int stonesForThisPass = stonesPerBall;
			if (i >= remainingStonesPerBall)
			{
				stonesForThisPass++;
			}

			// One slot more than the stone count holds the route's exit point.
			Coord2D[] stonesToDestroy = new Coord2D[stonesForThisPass + 1];
			stoneDestructionRoutePoints[i] = stonesToDestroy;

			for (j = 0; j < stonesForThisPass; j++)
			{
				stonesToDestroy[j] = stoneList[shuffledRandomStonePosition[randNo++]];
			}

			// x = -5 or 20 lies outside the 0..15 board columns, so each ball leaves the board to
			// the left or the right.
			int x = UnityEngine.Random.Range(0,2) == 0 ? -5 : 20;

			int y = UnityEngine.Random.Range(0, puzzleHeight);

			stonesToDestroy[stonesForThisPass] = new Coord2D(x, y); //the rout endpoint at outside the board (beyond the edges)
		}

		// The result is the longest route in points, including the exit. For example, 7 stones and
		// 3 balls give 2 + 1 + 1 = 4.
		maxDestructionChainLength = stonesPerBall + 1;
		if (passthroughStones != 0)
		{
			maxDestructionChainLength = maxDestructionChainLength + 1;
		}

		return stoneDestructionRoutePoints;
	}

	private class LinkProps
	{
		public int deltaX;
		public int deltaY;
		public short mask;

		public LinkProps(int dX, int dY, short msk)
		{
			deltaX = dX;
			deltaY = dY;
			mask = msk;
		}

		/// <summary>
		/// Long links cross a cell between opposite ends (2 sub-units). Diagonal links turn between
		/// adjacent ends. Short links hop 1 sub-unit across the border into the neighbouring cell.
		/// Each link has its own bit in the connection mask.
		/// </summary>
		public static LinkProps upLong = new LinkProps(0, 2, TubeEnd.linkUpLong);
		public static LinkProps upRight = new LinkProps(1, 1, TubeEnd.linkUpRight);

		public static LinkProps rightLong = new LinkProps(2, 0, TubeEnd.linkRightLong);
		public static LinkProps downRight = new LinkProps(1, -1, TubeEnd.linkDownRight);

		public static LinkProps downLong = new LinkProps(0, -2, TubeEnd.linkDownLong);
		public static LinkProps downLeft = new LinkProps(-1, -1, TubeEnd.linkDownLeft);

		public static LinkProps leftLong = new LinkProps(-2, 0, TubeEnd.linkLeftLong);
		public static LinkProps upLeft = new LinkProps(-1, 1, TubeEnd.linkUpLeft);

		public static LinkProps upShort = new LinkProps(0, 1, TubeEnd.linkUpShort);
		public static LinkProps rightShort = new LinkProps(1, 0, TubeEnd.linkRightShort);
		public static LinkProps downShort = new LinkProps(0, -1, TubeEnd.linkDownShort);
		public static LinkProps leftShort = new LinkProps(-1, 0, TubeEnd.linkLeftShort);
	}

	private class ChainStepProps
	{
		public LinkProps link0;
		public LinkProps link1;
		public LinkProps link2;

		public ChainStepProps chainStepProps0;
		public ChainStepProps chainStepProps1;
		public ChainStepProps chainStepProps2;

		public static ChainStepProps forwUpOut = new ChainStepProps();
		public static ChainStepProps forwDownIn = new ChainStepProps();
		public static ChainStepProps forwRightOut = new ChainStepProps();
		public static ChainStepProps forwLeftIn = new ChainStepProps();
		public static ChainStepProps forwDownOut = new ChainStepProps();
		public static ChainStepProps forwUpIn = new ChainStepProps();
		public static ChainStepProps forwLeftOut = new ChainStepProps();
		public static ChainStepProps forwRightIn = new ChainStepProps();
		public static ChainStepProps backUpOut = new ChainStepProps();
		public static ChainStepProps backDownIn = new ChainStepProps();
		public static ChainStepProps backRightOut = new ChainStepProps();
		public static ChainStepProps backLeftIn = new ChainStepProps();
		public static ChainStepProps backDownOut = new ChainStepProps();
		public static ChainStepProps backUpIn = new ChainStepProps();
		public static ChainStepProps backLeftOut = new ChainStepProps();
		public static ChainStepProps backRightIn = new ChainStepProps();

		static ChainStepProps()
		{
			// The walk is a state machine. An "In" state stands on an end it has just entered and
			// may turn or go straight through the cell. An "Out" state stands on an exit end and
			// can only hop into the neighbour.
			forwUpOut.init(LinkProps.upShort, forwDownIn, null, null, null, null);
			// The forward states try the left-hand turn first and the back states the right-hand
			// turn first. The two halves of an open chain therefore pick mirrored branches at
			// junctions.
			forwDownIn.init(LinkProps.upLeft, forwLeftOut, LinkProps.upLong, forwUpOut, LinkProps.upRight, forwRightOut);

			forwRightOut.init(LinkProps.rightShort, forwLeftIn, null, null, null, null);
			forwLeftIn.init(LinkProps.upRight, forwUpOut, LinkProps.rightLong, forwRightOut, LinkProps.downRight, forwDownOut);

			forwDownOut.init(LinkProps.downShort, forwUpIn, null, null, null, null);
			forwUpIn.init(LinkProps.downRight, forwRightOut, LinkProps.downLong, forwDownOut, LinkProps.downLeft, forwLeftOut);

			forwLeftOut.init(LinkProps.leftShort, forwRightIn, null, null, null, null);
			forwRightIn.init(LinkProps.downLeft, forwDownOut, LinkProps.leftLong, forwLeftOut, LinkProps.upLeft, forwUpOut);

			backUpOut.init(LinkProps.upShort, backDownIn, null, null, null, null);
			backDownIn.init(LinkProps.upRight, backRightOut, LinkProps.upLong, backUpOut, LinkProps.upLeft, backLeftOut);

			backRightOut.init(LinkProps.rightShort, backLeftIn, null, null, null, null);
			backLeftIn.init(LinkProps.downRight, backDownOut, LinkProps.rightLong, backRightOut, LinkProps.upRight, backUpOut);

			backDownOut.init(LinkProps.downShort, backUpIn, null, null, null, null);
			backUpIn.init(LinkProps.downLeft, backLeftOut, LinkProps.downLong, backDownOut, LinkProps.downRight, backRightOut);

			backLeftOut.init(LinkProps.leftShort, backRightIn, null, null, null, null);
			backRightIn.init(LinkProps.upLeft, backUpOut, LinkProps.leftLong, backLeftOut, LinkProps.downLeft, backDownOut);
		}

		public void init(LinkProps l0,  ChainStepProps c0, LinkProps l1, ChainStepProps c1, LinkProps l2, ChainStepProps c2)
		{
			link0 = l0;
			chainStepProps0 = c0;
			link1 = l1;
			chainStepProps1 = c1;
			link2 = l2;
			chainStepProps2 = c2;
		}
	}

	private class IntersectedChainSet
	{
		public int setIndex;
		public List<int> chainIndexList;

		public IntersectedChainSet(int newSetIndex)
		{
			setIndex = newSetIndex;
			chainIndexList = new List<int>();
		}

		public void addChain(int chainIndex)
		{
			chainIndexList.Add(chainIndex);
		}
	}

	/// <summary>
	/// This holds the set index for each sub-grid position, or -1. It is sized like the tube-end
	/// grid, not the cell grid.
	/// </summary>
	private static int[,] chainSetIndex; //array of the set index of the chain to search of its crossings
	/// <summary>
	/// This is true when the set holds at least one open chain. Only sets where it stays false are
	/// deleted and shown as full.
	/// </summary>
	private static bool[] chainSetContainsPartialChains;

	/// <summary>
	/// This is indexed like tubeChainList and gives the set each chain belongs to after merging.
	/// </summary>
	private static int[] chainParentSetIndex; //set index of certain chain (chains crossing each other are joined into one set)
	private static List<TubeChain> tubeChainList; //list of all chains found

	// GameObject arrays with chain marks which are attributed to the chain colors and should be places and hidden by scripts, according to coordinates
	private static GameObject[,] fullChainAngleUpLeftGrid;
	private static GameObject[,] fullChainAngleUpRightGrid;
	private static GameObject[,] fullChainAngleDownLeftGrid;
	private static GameObject[,] fullChainAngleDownRightGrid;
	private static GameObject[,] fullChainStraitUpDownGrid;
	private static GameObject[,] fullChainStraitLeftRightGrid;

	private static GameObject[,] partialChainEndUpRightGrid;
	private static GameObject[,] partialChainEndRightDownGrid;
	private static GameObject[,] partialChainEndDownLeftGrid;
	private static GameObject[,] partialChainEndLeftUpGrid;
	private static GameObject[,] partialChainEndUpLeftGrid;
	private static GameObject[,] partialChainEndRightUpGrid;
	private static GameObject[,] partialChainEndDownRightGrid;
	private static GameObject[,] partialChainEndLeftDownGrid;
	private static GameObject[,] partialChainAngleUpLeftGrid;
	private static GameObject[,] partialChainAngleDownLeftGrid;
	private static GameObject[,] partialChainAngleUpRightGrid;
	private static GameObject[,] partialChainAngleDownRightGrid;

	private static GameObject[,] partialChainStraitLeftRightGrid;
	private static GameObject[,] partialChainStraitUpDownGrid;
	private static GameObject[,] partialChainEndUpDownGrid;
	private static GameObject[,] partialChainEndRightLeftGrid;
	private static GameObject[,] partialChainEndDownUpGrid;
	private static GameObject[,] partialChainEndLeftRightGrid;

	private enum ChainStepType
	{
		FullChain,
		PartialChainMiddle,
		PartialChainStart,
		PartialChainEnd
	};
}
