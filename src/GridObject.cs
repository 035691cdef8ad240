/*
 * Handles one board piece: pressing, dragging, releasing and double-clicking it to move, swap or
 * rotate it, and reporting which tube ends are linked and which end colors face each way after its
 * quarter-turn rotation. Mouse down lifts a movable piece out of
 * CycleDeletionPuzzleGrid.objectGrid, drag keeps it over the board, and mouse up snaps it to a
 * cell and swaps it with a relocatable occupant before the puzzle state is recomputed. The
 * deletion helpers turn a mask of completed chain ends into a mode, and the replace methods build
 * a new piece in the same cell and destroy this one. Static timers shared by all pieces drive
 * blinking, spinning and ball jump phases.
 */
using System;
using UnityEngine;

public class GridObject : MonoBehaviour {
	//
	public const float gridStep       = 1f;
	public const float gridStartX     = 0.5f;
	public const float gridStartY     = 0.5f;

	/// <summary>
	/// Longest gap, in seconds, between two presses that still counts as a double-click and rotates
	/// the piece.
	/// </summary>
	private const float doubleClickTime = 0.35f;
	/// <summary>
	/// The limit is stored squared so OnMouseDrag can compare x*x + y*y without a square root. It
	/// equals 0.09, which is a 0.3 unit radius.
	/// </summary>
	const float minSqrDeltaToStartMoving = 0.3f * 0.3f;

	/// <summary>
	/// Values that the countdowns of the state-changing pieces are reset to. Only
	/// startColorSwitchCount is read in this file.
	/// </summary>
	public const byte startTurningToFixedOrRotativeCount      = 20;
	public const byte startTurningToStoneCount                = 30;
	public const byte startTurningToSpikedSphereCount         = 30;
	public const byte startTurningToSomeThingCount            = 30;
	public const byte startColorSwitchCount                   = 10;

	/// <summary>
	/// Period of the shared two-state blink, in seconds.
	/// </summary>
	private const float commonBinaryStateSwitchTime   = 1f;
	/// <summary>
	/// Seconds for commonRotation to make one full turn.
	/// </summary>
	private const float commonRotationTurnTime        = 4f;
	/// <summary>
	/// One jump cycle lasts 4 seconds and is split into 8 phases, so each phase lasts 0.5 seconds.
	/// </summary>
	private const float commonJumpBallFullPeriod      = 4f;
	private const float jumpBallNumPhases             = 8f;
	public  const float ballDestructionJumpPeriod     = 1f;

	public  GridObjectTypes objectType;
	public  TubeTypes       tubeType;
	public bool linkUpRight;
	public bool linkUpDown;
	public bool linkUpLeft;
	public bool linkRightDown;
	public bool linkRightLeft;
	public bool linkDownLeft;

	public  TubeEndColorSet upColor;
	public  TubeEndColorSet rightColor;
	public  TubeEndColorSet downColor;
	public  TubeEndColorSet leftColor;

	/// <summary>
	/// A single frame object, MeshSamples.borderFrame, is shared by all pieces. It is reparented
	/// under whichever piece was pressed last.
	/// </summary>
	private static GameObject activeTubeMarker;
	public  static GridObject activeTube = null;

	/// <summary>
	/// Only meaningful while firstClickSet is true. Update advances it, and OnMouseDown reads it to
	/// detect a double-click.
	/// </summary>
	private float timeAfterFirstClick;

	/// <summary>
	/// Pointer position at press time, in camera units from the screen center. OnMouseDrag measures
	/// its movement threshold from this point.
	/// </summary>
	private float mouseDownX;
	private float mouseDownY;

	/// <summary>
	/// The position a drag falls back to while the pointer has not moved past the threshold.
	/// </summary>
	private Vector3 objStartPosition;

	private bool firstClickSet;

	/// <summary>
	/// The cell this piece occupies. OnMouseUp uses it as the swap target and as the fallback cell.
	/// </summary>
	public int gridX;
	public int gridY;

	public static bool isMouseDown;

	/// <summary>
	/// Steps left before changeStateAfterCountdownReachedZero fires. It is copied onto replacement
	/// pieces when their type uses a countdown.
	/// </summary>
	public byte  stateChangeCountdown;
	public TimerMeshSet stateChangeTimerMeshSet;

	/// <summary>
	/// The two material sets a multicolor tube switches between, following commonBinaryStateIndex.
	/// </summary>
	public Material[] multiColorMaterialSet0;
	public Material[] multiColorMaterialSet1;
	/// <summary>
	/// The blink state this piece last applied. updateMultiColorTubeMaterialSet compares it with
	/// the shared index so materials are only reassigned on a change.
	/// </summary>
	private byte binaryStateIndex;
	public MeshRenderer meshRenderer;

	/// <summary>
	/// These statics are shared by every piece and are advanced only by
	/// updateCommonBinaryStateIndex.
	/// </summary>
	public static byte  commonBinaryStateIndex;
	private static float commonBinaryStateCurTime;
	private static float commonRotationCurTime;
	public static Quaternion commonRotation;
	private static float commonJumpBallCurrTime;
	public  static int   commonJumpBallPhaseIndex;
	public  static float commonJumpBallPhaseTime;

	/// <summary>
	/// Converts the Y rotation into a quarter-turn count from 0 to 3. For example, 270 gives 3. A
	/// rounded -90 becomes 270, which also gives 3. A rounded 360 gives 4 % 4 = 0.
	/// </summary>
	public int getRotationAngle() {
		int angle = Mathf.RoundToInt(gameObject.transform.localEulerAngles.y);
		if(angle < 0) {
			angle += 360;
		}
		return angle / 90 % 4;
	}

	/// <summary>
	/// Turns a world-facing direction into the side of the unrotated piece that now faces it. The
	/// subtraction wraps by adding 4, which assumes four consecutive enum values starting at Up.
	/// For example, Up at rotation 1 goes below Up and wraps to the value three steps above Up.
	/// </summary>
	private static TubeEndDirection correctDirectionAfterRotation(TubeEndDirection dir, int rotationAngle) {
		dir = (TubeEndDirection)( ((int)dir) - rotationAngle );
		if((int)dir < (int)TubeEndDirection.Up) {
			dir = (TubeEndDirection)( ((int)dir) + 4 );
		}
		return dir;
	}

	/// <summary>
	/// The color fields are stored for the unrotated piece, so the direction asked for is mapped
	/// back through the current rotation before one of them is picked.
	/// </summary>
	public TubeEndColorSet getEndColorSetAfterRotation(TubeEndDirection endDir) {
		int rotationAngle = getRotationAngle();
		endDir            = correctDirectionAfterRotation(endDir, rotationAngle);
		switch (endDir) {
		case TubeEndDirection.Up:    return upColor;
		case TubeEndDirection.Right: return rightColor;
		case TubeEndDirection.Down:  return downColor;
		case TubeEndDirection.Left:  return leftColor;
		}
		throw new ArgumentOutOfRangeException();
	}

	/// <summary>
	/// Deselects the piece. The marker is detached so it does not go with a piece that is later
	/// destroyed, and the rotation buttons are hidden.
	/// </summary>
	public static void clearActiveTube() {
		activeTube = null;
		if(activeTubeMarker != null) {
			activeTubeMarker.transform.SetParent(null);
			activeTubeMarker.SetActive(false);
		}
		CycleDeletionGame.setRotationPseudoButtonsActiveState(false);
	}

	/// <summary>
	/// Selects this piece, shows the frame and rotation buttons, and records where the drag
	/// started. It also checks for a double-click.
	/// </summary>
	void OnMouseDown() {
		TopLevelLogic.temporaryHideAnyBannerAfterPlayerInteraction();
		if(activeTubeMarker != null) {
			activeTubeMarker.SetActive(false);
		}
		isMouseDown = true;
		activeTube  = this;
		activeTubeMarker = MeshSamples.borderFrame;
		Transform transform = activeTubeMarker.transform;
		transform.SetParent(gameObject.transform);
		transform.localPosition = new Vector3(0f, 0f, 0f);
		activeTubeMarker.SetActive(true);
		CycleDeletionGame.setRotationPseudoButtonsActiveState(true);

		mousePositionToCameraCoordinates(out mouseDownX, out mouseDownY);
		objStartPosition = gameObject.transform.position;
		// A second press within doubleClickTime rotates the piece and clears the flag, so a third
		// quick press begins a new pair rather than rotating again.
		if(firstClickSet && timeAfterFirstClick <= doubleClickTime) {
			firstClickSet = false;
			timeAfterFirstClick = 0f;
			rotateClockwise();
		} else {
			firstClickSet = true;
			timeAfterFirstClick = 0f;			
		}
		// Movable pieces are taken out of the grid while held so that the puzzle is re-evaluated
		// without them. OnMouseUp places them back.
		if(objectType != GridObjectTypes.RotationTube) {
			CycleDeletionPuzzleGrid.objectGrid[gridX, gridY] = null;
			CycleDeletionPuzzleGrid.updatePuzzleStateAfterPlacementChange();
		}
	}

	/// <summary>
	/// Maps the pointer's pixel offset from the screen center to orthographic camera units. For
	/// example, with a 1000x500 screen, orthographicSize 5 and aspect 2, a pointer at (750,250)
	/// gives x = 250*10/500 = 5 and y = 0.
	/// </summary>
	void mousePositionToCameraCoordinates(out float x, out float y) {
		Vector3 mousePos = Input.mousePosition;
		float orthSize   = Camera.main.orthographicSize;
		float aspect     = Camera.main.aspect;
		float halfScreenWidth  = Screen.width / 2.0f;
		float halfScreenHeight = Screen.height / 2.0f;

		float portionX   = mousePos.x - halfScreenWidth;
		float portionY   = mousePos.y - halfScreenHeight;
		x = portionX * (orthSize * aspect) / halfScreenWidth;
		y = portionY * orthSize          / halfScreenHeight;
	}

	/// <summary>
	/// Adds a quarter-turn and keeps Y in [0,360). For example, 270 becomes 360, which wraps to 0.
	/// </summary>
	public void rotateClockwise() {
		Vector3 eulerAngles = gameObject.transform.rotation.eulerAngles;
		eulerAngles.y += 90f;
		if(eulerAngles.y >= 360f) {
			eulerAngles.y -= 360f;
		}
		setNewAngleAndSetZeroRotationOfChildren(eulerAngles.y);
	}

	public void rotateCounterClockwise() {
		Vector3 eulerAngles = gameObject.transform.rotation.eulerAngles;
		eulerAngles.y -= 90f;
		if(eulerAngles.y < 0f) {
			eulerAngles.y += 360f;
		}
		setNewAngleAndSetZeroRotationOfChildren(eulerAngles.y);
	}

	/// <summary>
	/// Sets only the Y angle and keeps X and Z. Each child's world rotation is then reset to
	/// Euler(90,0,0), so attached items keep the same orientation however the piece turns. The
	/// puzzle is re-evaluated because rotation changes which ends connect.
	/// </summary>
	public void setNewAngleAndSetZeroRotationOfChildren(float rotation_y) {
		Transform objTransform = gameObject.transform;
		Vector3   eulerAngles  = objTransform.rotation.eulerAngles;
		objTransform.rotation  = Quaternion.Euler(eulerAngles.x, rotation_y, eulerAngles.z);
		int childCount         = objTransform.childCount;
		for(int i=0; i<childCount; ++i) {
			Transform chld = objTransform.GetChild(i);
			chld.rotation      = Quaternion.Euler(90f, 0f, 0f);
		}
		CycleDeletionPuzzleGrid.updatePuzzleStateAfterPlacementChange();
	}

	void Update() {
		// Closes the double-click window once it has expired, so a later press counts as a new
		// first click.
		if(firstClickSet) {
			timeAfterFirstClick += Time.deltaTime;
			if(timeAfterFirstClick > doubleClickTime) {
				firstClickSet = false;
			}
		}
		if(objectType == GridObjectTypes.MulticolorTube) {
			updateMultiColorTubeMaterialSet();
		}
	}

	/// <summary>
	/// Pieces that OnMouseUp will not swap out of a cell. Dropping onto one of them sends the
	/// dragged piece back to its own cell.
	/// </summary>
	private static bool isUnrelocatableObject(GridObjectTypes objType) {
		return 
				objType == GridObjectTypes.FixedTube     ||		
				objType == GridObjectTypes.RotationTube  ||
				objType == GridObjectTypes.Stone         ||
				objType == GridObjectTypes.SpikedSphere  ||
				objType == GridObjectTypes.TurningToSomeThingStone    ||
				objType == GridObjectTypes.TurningToSomeThingSpikedSphere;
	}

	/// <summary>
	/// Drops a movable piece on the nearest cell. The cell was cleared in OnMouseDown, so dropping
	/// onto its own cell finds it empty and simply places the piece back.
	/// </summary>
	void OnMouseUp() {
		TopLevelLogic.temporaryHideAnyBannerAfterPlayerInteraction();
		isMouseDown = false;
		if(objectType != GridObjectTypes.RotationTube) {
			int newGridX, newGridY;
			snapToGrid(out newGridX, out newGridY);
			GridObject existingTubeElement = CycleDeletionPuzzleGrid.objectGrid[newGridX, newGridY];
			if(existingTubeElement != null) {
				GridObjectTypes existingObjType = existingTubeElement.objectType;
				// The target cell is blocked, so newGridX and newGridY are reset to the original
				// cell.
				if(isUnrelocatableObject(existingObjType)) {
					newGridX = gridX;
					newGridY = gridY;
				} else {
					// This is a swap: the occupant moves into the cell this piece came from.
					CycleDeletionPuzzleGrid.placeGridObject(existingTubeElement, gridX, gridY);
				}
			} else {
				CycleDeletionPuzzleGrid.objectGrid[gridX, gridY] = null;
			}
			CycleDeletionPuzzleGrid.placeGridObject(this, newGridX, newGridY);
			CycleDeletionGame.setRotationPseudoButtonsActiveState(true);
			CycleDeletionPuzzleGrid.updatePuzzleStateAfterPlacementChange();
		}
	}

	/// <summary>
	/// Below the threshold the piece stays pinned at its start position. This keeps clicks and
	/// double-clicks from nudging it.
	/// </summary>
	void OnMouseDrag() {
		if(objectType != GridObjectTypes.RotationTube) {
			float x, y;
			mousePositionToCameraCoordinates(out x, out y);
			x -= mouseDownX;
			y -= mouseDownY;
			if(x*x + y*y <= minSqrDeltaToStartMoving) {
				gameObject.transform.position = objStartPosition;
				return;
			} 
			upadteLatchedPosition();
		}
	}

	/// <summary>
	/// Moves the piece under the pointer, using the pick ray origin's X and Z as board coordinates.
	/// Both are clamped between the first and last cell centers, so snapToGrid always yields a cell
	/// from 0 to width-1 and 0 to height-1. The piece is lifted to Y = 1 while dragged.
	/// </summary>
	private void upadteLatchedPosition() {
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		Debug.Log(Input.mousePosition.ToString() + "; " + ray);
		float x = ray.origin.x;
		float y = ray.origin.z;
		float maxX = CycleDeletionPuzzleGrid.puzzleWidth - gridStartX;
		float maxY = CycleDeletionPuzzleGrid.puzzleHeight - gridStartY;
		if(x < gridStartX) {
			x = gridStartX;
		} else if(x > maxX) {
			x = maxX;
		}
		if(y < gridStartY) {
			y = gridStartY;
		} else if(y > maxY) {
			y = maxY;
		}
		Vector3 newPos = gameObject.transform.position;
		newPos.x       = x;
		newPos.y       = 1f;
		newPos.z       = y;
		gameObject.transform.position = newPos;
	}

	/// <summary>
	/// Rounds to the nearest cell. For example, x = 2.3 gives (2.3-0.5)/1 = 1.8, which rounds to
	/// cell 2.
	/// </summary>
	private void snapToGrid(out int newGridX, out int newGridY) {
		Vector3 currPos = gameObject.transform.position;
		newGridX        = Mathf.RoundToInt((currPos.x-gridStartX)/gridStep);
		newGridY        = Mathf.RoundToInt((currPos.z-gridStartY)/gridStep);
	}

	/// <summary>
	/// Both directions are mapped back to the unrotated piece and ordered so that only six flags
	/// are needed, one per unordered pair. The nested switch assumes the order Up, Right, Down,
	/// Left. Equal directions fall through and return false.
	/// </summary>
	public bool isLinkExistsAfterRotation(TubeEndDirection dir0, TubeEndDirection dir1) {
		int rotationAngle = getRotationAngle();
		dir0              = correctDirectionAfterRotation(dir0, rotationAngle);
		dir1              = correctDirectionAfterRotation(dir1, rotationAngle);
		if(dir0 > dir1) RandUtils.swap(ref dir0, ref dir1);
		switch (dir0) {
		case TubeEndDirection.Up:
			switch (dir1) {
			case TubeEndDirection.Right: return linkUpRight;
			case TubeEndDirection.Down:  return linkUpDown;
			case TubeEndDirection.Left:  return linkUpLeft;
			}
		break;
		case TubeEndDirection.Right:
			switch (dir1) {
			case TubeEndDirection.Down:  return linkRightDown;
			case TubeEndDirection.Left:  return linkRightLeft;
			}
		break;
		case TubeEndDirection.Down:
			switch (dir1) {
			case TubeEndDirection.Left:  return linkDownLeft;
			}
		break;
		}
		return false;
	}

	/// <summary>
	/// A fully completed mask (15) deletes the whole crossing. The two-bit masks 0x5 and 0xA leave
	/// a straight tube, whose mode and fade mask depend on the rotation. Any other mask throws.
	/// </summary>
	public TubeElementDeletionMode checkCrossOverForDeletion(
		byte fullChainAtEndMask, out byte materialFadeMask
	) {
		//
		// full replacing replacing
		//
		if(fullChainAtEndMask == 15) {
			materialFadeMask = 0x1F;
			return TubeElementDeletionMode.FullDeletion;
		}
		byte matFadeMask = 0;
		TubeElementDeletionMode delMode = TubeElementDeletionMode.NoDeletion;

		int rotationAngle  = getRotationAngle();
		if(fullChainAtEndMask == 0x5) {
			switch (rotationAngle) {
			case 0:
				delMode      = TubeElementDeletionMode.ReplaceByStrait3ColorsFromHor;
				matFadeMask  = 0b_00_11000;
				break;
			case 1:
				delMode      = TubeElementDeletionMode.ReplaceByStrait1ColorsFromVer;
				matFadeMask  = 0b_00_00111;
				break;
			case 2:
				delMode      = TubeElementDeletionMode.ReplaceByStrait1ColorsFromHor;
				matFadeMask  = 0b_00_11000;
				break;
			case 3:
				delMode      = TubeElementDeletionMode.ReplaceByStrait3ColorsFromVer;
				matFadeMask  = 0b_00_00111;
				break;
			}
			//
			// simple replacing
			//
		} else if(fullChainAtEndMask == 0xA) {
			switch (rotationAngle) {
			case 0:
				delMode      = TubeElementDeletionMode.ReplaceByStrait0ColorsFromVer;
				matFadeMask  = 0b_00_00111;
				break;
			case 1:
				delMode      = TubeElementDeletionMode.ReplaceByStrait0ColorsFromHor;
				matFadeMask  = 0b_00_11000;
				break;
			case 2:
				delMode      = TubeElementDeletionMode.ReplaceByStrait2ColorsFromVer;
				matFadeMask  = 0b_00_00111;
				break;
			case 3:
				delMode      = TubeElementDeletionMode.ReplaceByStrait2ColorsFromHor;
				matFadeMask  = 0b_00_11000;
				break;
			}
		} else {
			throw new System.ApplicationException("Impossible situation " + fullChainAtEndMask);
		}
		materialFadeMask = matFadeMask;
		return delMode;
	}

	/// <summary>
	/// Works like checkCrossOverForDeletion for double-angle pieces. The masks 0x3, 0x9, 0xC and
	/// 0x6 each have two neighbouring bits set. For each mask, one rotation value selects one mode
	/// and every other rotation selects the opposite one. Any other mask throws.
	/// </summary>
	public TubeElementDeletionMode checkDoubleAngleForDeletion(
		byte fullChainAtEndMask, out byte materialFadeMask
	) {
		//
		// full replacing replacing
		//
		if(fullChainAtEndMask == 15) {
			materialFadeMask = 0b_01_11111;
			return TubeElementDeletionMode.FullDeletion;
		}
		byte matFadeMask = 0;
		TubeElementDeletionMode delMode = TubeElementDeletionMode.NoDeletion;

		int rotationAngle  = getRotationAngle();
		switch (fullChainAtEndMask) {
		case 0x3:
			if(rotationAngle == 0) {
				delMode     = TubeElementDeletionMode.ReplaceByAngle0ColorsFromDownLeft;
				matFadeMask = 0b_00_111000;
			} else {
				delMode     = TubeElementDeletionMode.ReplaceByAngle0ColorsFromUpRight;
				matFadeMask = 0b_00_00111;
			}
			break;
		case 0x9:
			if(rotationAngle == 1) {
				delMode     = TubeElementDeletionMode.ReplaceByAngle3ColorsFromUpRight;
				matFadeMask = 0b_00_00111;
			} else {
				delMode     = TubeElementDeletionMode.ReplaceByAngle3ColorsFromDownLeft;
				matFadeMask = 0b_00_111000;
			}
			break;
		case 0xC:
			if(rotationAngle == 0) {
				delMode     = TubeElementDeletionMode.ReplaceByAngle2ColorsFromUpRight;
				matFadeMask = 0b_00_00111;
			} else {
				delMode     = TubeElementDeletionMode.ReplaceByAngle2ColorsFromDownLeft;
				matFadeMask = 0b_00_111000;
			}
			break;
		case 0x6:
			if(rotationAngle == 1) {
				delMode     = TubeElementDeletionMode.ReplaceByAngle1ColorsFromDownLeft;
				matFadeMask = 0b_00_111000;
			} else {
				delMode     = TubeElementDeletionMode.ReplaceByAngle1ColorsFromUpRight;
				matFadeMask = 0b_00_00111;
			}
			break;
		default:
			throw new System.ApplicationException("Impossible situation " + fullChainAtEndMask);
		}
		materialFadeMask = matFadeMask;
		return delMode;
	}

	/// <summary>
	/// Picks the two surviving end colors and the rotation for the given mode. It then looks up a
	/// prefab by those colors and builds the replacement in this cell. The low nibble of each color
	/// selects the main prefab, and a multicolor tube also uses the high nibble for its second
	/// prefab.
	/// </summary>
	public void replaceByPartialTube(TubeElementDeletionMode delMode) {
		TubeEndColorSet angleEnd  = TubeEndColorSet.getUnused();
		TubeEndColorSet end1 = TubeEndColorSet.getUnused();
		TubeEndColorSet end2 = TubeEndColorSet.getUnused();
		int             rotationYangle = 0;
		bool            isAngleTube = false;
		GameObject      prefab = null;
		GameObject      prefab2 = null;
		switch (delMode) {
		case TubeElementDeletionMode.ReplaceByStrait0ColorsFromHor:
			end1           = leftColor;
			end2           = rightColor;
			rotationYangle = 0;
			break;
		case TubeElementDeletionMode.ReplaceByStrait0ColorsFromVer:
			end1           = upColor;
			end2           = downColor;
			rotationYangle = 0;
			break;
		case TubeElementDeletionMode.ReplaceByStrait1ColorsFromHor:
			end1           = leftColor;
			end2           = rightColor;
			rotationYangle = 1;
			break;
		case TubeElementDeletionMode.ReplaceByStrait1ColorsFromVer:
			end1           = upColor;
			end2           = downColor;
			rotationYangle = 1;
			break;
		case TubeElementDeletionMode.ReplaceByStrait2ColorsFromHor:
			end1           = leftColor;
			end2           = rightColor;
			rotationYangle = 2;
			break;
		case TubeElementDeletionMode.ReplaceByStrait2ColorsFromVer:
			end1           = upColor;
			end2           = downColor;
			rotationYangle = 2;
			break;
		case TubeElementDeletionMode.ReplaceByStrait3ColorsFromHor:
			end1           = leftColor;
			end2           = rightColor;
			rotationYangle = 3;
			break;
		case TubeElementDeletionMode.ReplaceByStrait3ColorsFromVer:
			end1           = upColor;
			end2           = downColor;
			rotationYangle = 3;
			break;
		case TubeElementDeletionMode.ReplaceByAngle0ColorsFromUpRight:
			angleEnd       = rightColor;
			end2           = upColor;
			rotationYangle = 0;
			isAngleTube    = true;
			break;
		case TubeElementDeletionMode.ReplaceByAngle0ColorsFromDownLeft:
			angleEnd       = leftColor;
			end2           = downColor;
			rotationYangle = 0;
			isAngleTube    = true;
			break;
		case TubeElementDeletionMode.ReplaceByAngle1ColorsFromUpRight:
			angleEnd       = rightColor;
			end2           = upColor;
			rotationYangle = 1;
			isAngleTube    = true;
			break;
		case TubeElementDeletionMode.ReplaceByAngle1ColorsFromDownLeft:
			angleEnd       = leftColor;
			end2           = downColor;
			rotationYangle = 1;
			isAngleTube    = true;
			break;
		case TubeElementDeletionMode.ReplaceByAngle2ColorsFromUpRight:
			angleEnd       = rightColor;
			end2           = upColor;
			rotationYangle = 2;
			isAngleTube    = true;
			break;
		case TubeElementDeletionMode.ReplaceByAngle2ColorsFromDownLeft:
			angleEnd       = leftColor;
			end2           = downColor;
			rotationYangle = 2;
			isAngleTube    = true;
			break;
		case TubeElementDeletionMode.ReplaceByAngle3ColorsFromUpRight:
			angleEnd       = rightColor;
			end2           = upColor;
			rotationYangle = 3;
			isAngleTube    = true;
			break;
		case TubeElementDeletionMode.ReplaceByAngle3ColorsFromDownLeft:
			angleEnd       = leftColor;
			end2           = downColor;
			rotationYangle = 3;
			isAngleTube    = true;
			break;
		}
		if(isAngleTube) {
			prefab = MeshSamples.tubeAngleVariants[(byte)end2 & 0xF, (byte)angleEnd & 0xF];
			if(objectType == GridObjectTypes.MulticolorTube) {
				prefab2 = MeshSamples.tubeAngleVariants[(byte)end2 >> 4, (byte)angleEnd >> 4];
			}
		} else {
			prefab = MeshSamples.straitTubeVariants[(byte)end2 & 0xF, (byte)end1 & 0xF];
			if(objectType == GridObjectTypes.MulticolorTube) {
				prefab2 = MeshSamples.straitTubeVariants[(byte)end2 >> 4, (byte)end1 >> 4];
			}
		}
		// The prefab is activated only for the copy and deactivated again after placement, so the
		// clone starts active while the prefab stays hidden.
		prefab.SetActive(true);
		GameObject replacingObject;
		GridObject replacingGridObj;
		Transform  replacingTransform;
		if(objectType == GridObjectTypes.MulticolorTube) {
			replacingGridObj   = MeshSamples.createMultyColorTubeFromTwoSamples(prefab, prefab2);
			replacingObject    = replacingGridObj.gameObject;
			replacingTransform = replacingObject.transform;
		} else {
			replacingObject    = GameObject.Instantiate(prefab);
			replacingTransform = replacingObject.gameObject.transform;
			replacingGridObj   = replacingObject.GetComponent<GridObject>();
		}
		// rotationYangle counts quarter-turns, so 3 becomes 270 degrees.
		replacingTransform.rotation = Quaternion.Euler(0f, rotationYangle * 90, 0f);
		replacingTransform.parent   = gameObject.transform.parent;

		// An electric tube leaves a plain Tube with no auxiliary item. Other types keep their type
		// and get their auxiliary item again.
		if(objectType == GridObjectTypes.ElectricTube) {
			replacingGridObj.objectType = GridObjectTypes.Tube;
		} else {
			replacingGridObj.objectType = objectType;
			MeshSamples.attachAuxiliaryItemAndRemoveColliderIfRequired(objectType, replacingObject);
		}

		CycleDeletionPuzzleGrid.placeGridObject(replacingGridObj, gridX, gridY);
		prefab.SetActive(false);
		if(isStateChangeCountdownUsed()) {
			replacingGridObj.stateChangeCountdown  = stateChangeCountdown;
			replacingGridObj.updateStateChangeCountdownOnScreen();
		}
		GameObject.Destroy(gameObject);
	}

	/// <summary>
	/// Restarts the color-switch countdown and copies the materials and end colors from a random
	/// source of the same tubeType. Color variability is raised to at least 2 before the source is
	/// chosen.
	/// </summary>
	public void switchColors() {
		stateChangeCountdown   = startColorSwitchCount;
		byte colorVariability  = (byte)CycleDeletionGame.colorVariability;
		if(colorVariability < 2) colorVariability = 2;
		GameObject         tubeSource       = MeshSamples.getRandomTubeSourceWithRequiredColorVariability(tubeType, colorVariability);
		GridObject         objTubeSource    = tubeSource.GetComponent<GridObject>();
		MeshRenderer       tubeMeshRenderer = tubeSource.gameObject.GetComponent<MeshRenderer>();
		meshRenderer.materials = tubeMeshRenderer.materials;
		upColor    = objTubeSource.upColor;
		downColor  = objTubeSource.downColor;
		leftColor  = objTubeSource.leftColor;
		rightColor = objTubeSource.rightColor;
		stateChangeTimerMeshSet.setValue(stateChangeCountdown);
	}

	/// <summary>
	/// Turns this piece into a multicolor tube. The renderer must be cached here because
	/// updateMultiColorTubeMaterialSet uses it every frame.
	/// </summary>
	public void initMultiColorMaterialSet(GameObject sourceObj0, GameObject sourceObj1) {
		meshRenderer             = gameObject.GetComponent<MeshRenderer>();
		multiColorMaterialSet0   = sourceObj0.GetComponent<MeshRenderer>().materials;
		multiColorMaterialSet1   = sourceObj1.GetComponent<MeshRenderer>().materials;
		binaryStateIndex         = 0;
		objectType               = GridObjectTypes.MulticolorTube;
		GridObject obj0          = sourceObj0.GetComponent<GridObject>();
		GridObject obj1          = sourceObj1.GetComponent<GridObject>();
		upColor    = createCombinedTubeEndColorSet(obj0.upColor,    obj1.upColor);
		downColor  = createCombinedTubeEndColorSet(obj0.downColor,  obj1.downColor);
		leftColor  = createCombinedTubeEndColorSet(obj0.leftColor,  obj1.leftColor);
		rightColor = createCombinedTubeEndColorSet(obj0.rightColor, obj1.rightColor);
	}

	/// <summary>
	/// Packs the low nibble of cs0 with cs1 shifted into the high nibble. For example, 0x23 and
	/// 0x15 give 0x03 + 0x150, which truncates to the byte 0x53.
	/// </summary>
	private static TubeEndColorSet createCombinedTubeEndColorSet(TubeEndColorSet cs0, TubeEndColorSet cs1) {
		return new TubeEndColorSet((byte)( ((byte)cs0 & 0xF) + (((byte)cs1)<<4) ));
	}

	public void updateMultiColorTubeMaterialSet() {
		if(binaryStateIndex != commonBinaryStateIndex) {
			binaryStateIndex = commonBinaryStateIndex;
			meshRenderer.materials = (commonBinaryStateIndex == 0) ? multiColorMaterialSet0:multiColorMaterialSet1;
		}
	}

	/// <summary>
	/// Advances the shared timers once per call, so calling it more than once per frame speeds up
	/// every piece. The loops absorb large frame times; a delta of 2.5 seconds toggles the blink
	/// twice. As an example of the jump math, 2.75 seconds gives 2.75*8/4 = 5.5, so the phase index
	/// is 5 and the phase time is 0.5.
	/// </summary>
	public static void updateCommonBinaryStateIndex() {
		commonBinaryStateCurTime += Time.deltaTime;
		while(commonBinaryStateCurTime >= commonBinaryStateSwitchTime) {
			commonBinaryStateCurTime--;
			commonBinaryStateIndex = (byte) (1 - commonBinaryStateIndex); // toggle 0, 1
		}
		commonRotationCurTime += Time.deltaTime;
		while(commonRotationCurTime >= commonRotationTurnTime) {
			commonRotationCurTime -= commonRotationTurnTime;
		}
		// For example, at 1 second into a 4-second turn the angle is 90 degrees.
		float angle           = 360f * commonRotationCurTime / commonRotationTurnTime;
		commonRotation        = Quaternion.Euler(angle, 90, -90);
		//
		commonJumpBallCurrTime += Time.deltaTime;
		while(commonJumpBallCurrTime >= commonJumpBallFullPeriod) {
			commonJumpBallCurrTime -= commonJumpBallFullPeriod;
		}
		float jumpPeriodValue = commonJumpBallCurrTime * jumpBallNumPhases / commonJumpBallFullPeriod;
		commonJumpBallPhaseIndex = (int)jumpPeriodValue;
		commonJumpBallPhaseTime  = jumpPeriodValue - commonJumpBallPhaseIndex;
	}

	public static bool isStateChangeCountdownUsed(GridObjectTypes objType) {
		return 
				objType == GridObjectTypes.ColorSwitchTube                 ||		
				objType == GridObjectTypes.TurningToFixedOrRotativeTube    ||
				objType == GridObjectTypes.TurningToStoneTube              ||
				objType == GridObjectTypes.TurningToSpikedSphereTube       ||
				objType == GridObjectTypes.TurningToSomeThingStone         ||
				objType == GridObjectTypes.TurningToSomeThingSpikedSphere  ||
				objType == GridObjectTypes.TurningToSomeThingTube;
	}

	public bool isStateChangeCountdownUsed() {
		return isStateChangeCountdownUsed(objectType);
	}

	public static bool isRotationAngleUsed(GridObjectTypes objType) {
		return 
				objType != GridObjectTypes.Stone          &&
				objType != GridObjectTypes.SpikedSphere   &&
				objType != GridObjectTypes.TurningToSomeThingStone &&
				objType != GridObjectTypes.TurningToSomeThingSpikedSphere;
	}

	public bool isRotationAngleUsed() {
		return isRotationAngleUsed(objectType);
	}

	/// <summary>
	/// Each type with a countdown changes differently when it ends. A color switch recolors in
	/// place. A fixed-or-rotative tube randomly becomes one of those two in place, with its
	/// children rebuilt. Each TurningToSomeThing type randomly picks one of the other two. The
	/// stone and spiked-sphere tubes become the plain type. Other types are left as they are.
	/// </summary>
	public void changeStateAfterCountdownReachedZero() {
		GridObjectTypes newObjType = GridObjectTypes.Count;
		switch (objectType) {
		case GridObjectTypes.ColorSwitchTube:
			switchColors();
			stateChangeCountdown = startColorSwitchCount;
			stateChangeTimerMeshSet.setValue(startColorSwitchCount);
			return;
		case GridObjectTypes.TurningToFixedOrRotativeTube:
			SceneUtils.destroyAllChildren(gameObject);
			newObjType = UnityEngine.Random.Range(0, 2) == 0 ? GridObjectTypes.FixedTube : GridObjectTypes.RotationTube;
			objectType = newObjType;
			MeshSamples.attachAuxiliaryItemAndRemoveColliderIfRequired(newObjType, gameObject);
			return;
		case GridObjectTypes.TurningToSomeThingStone:
			newObjType = UnityEngine.Random.Range(0, 2) == 0 ? GridObjectTypes.TurningToSomeThingSpikedSphere : GridObjectTypes.TurningToSomeThingTube;
			break;
		case GridObjectTypes.TurningToSomeThingSpikedSphere:
			newObjType = UnityEngine.Random.Range(0, 2) == 0 ? GridObjectTypes.TurningToSomeThingStone : GridObjectTypes.TurningToSomeThingTube;
			break;
		case GridObjectTypes.TurningToSomeThingTube:
			newObjType = UnityEngine.Random.Range(0, 2) == 0 ? GridObjectTypes.TurningToSomeThingSpikedSphere : GridObjectTypes.TurningToSomeThingStone;
			break;
		case GridObjectTypes.TurningToStoneTube:
			newObjType = GridObjectTypes.Stone;
			break;
		case GridObjectTypes.TurningToSpikedSphereTube:
			newObjType = GridObjectTypes.SpikedSphere;
			break;
		default:
			return;
		}
		// The new piece takes this cell in the grid before this object is destroyed.
		GridObject newBoardObj    = MeshSamples.createRandomGridObjectWithRequiredColorVariability(newObjType, CycleDeletionGame.colorVariability);
		CycleDeletionPuzzleGrid.placeGridObject(newBoardObj, gridX, gridY);
		GameObject.Destroy(gameObject);
	}

	public void updateStateChangeCountdownOnScreen() {
		stateChangeTimerMeshSet.setValue(stateChangeCountdown);
	}

	public static bool isImmuneToExplosion(GridObjectTypes objType) {
		return
				objType == GridObjectTypes.SpikedSphere ||
				objType == GridObjectTypes.TurningToSpikedSphereTube ||
				objType == GridObjectTypes.TmpGiftBox;
	}

	public bool isImmuneToExplosion() {
		return isImmuneToExplosion(objectType);
	}

	/// <summary>
	/// Only even phases (0, 2, 4 and 6) allow a new jump sequence to start.
	/// </summary>
	public static bool isBallJumpSequenceCanBeStartedFromCurrentPhase() {
		return ((commonJumpBallPhaseIndex & 1) == 0);
	}
}
