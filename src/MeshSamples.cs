/*
 * Builds every piece of the puzzle grid from hidden scene samples. setupStart runs first: it finds
 * the samples by name, hides them, adds the components and children they lack, and makes two
 * one-colour sources of each tube shape. setupStepAndReturnProgress is then called until it
 * returns 100, each call filling one row of the straight and angle colour tables. After that,
 * pieces come either from the random generators, which pick a shape and special kind by stage, or
 * from saved items. Both paths copy a sample or a source under gameTubesParentTransform, turn it,
 * attach its sign or ball and countdown timer, and drop its collider where needed. The shared
 * sources are recoloured in place on each request, so a source holds its colours only until the
 * next request for its shape and slot.
 */
using UnityEngine;

/// <summary>
/// The samples of everything that stands on the puzzle grid: tubes of every shape and colour pair,
/// the items special pieces carry, chain marks and effects. The samples are scene objects found by
/// name and kept hidden; pieces are copies of them. Loading comes after MaterialGenerator's, since
/// tube materials are its materials.
/// </summary>
public class MeshSamples {
	/// <summary>
	/// Set at the very start of setupStart, before any sample is looked up.
	/// </summary>
	public static bool initStarted;
	/// <summary>
	/// Set only by the setupStepAndReturnProgress call that reports 100, once every straight and
	/// angle variant exists.
	/// </summary>
	public static bool initFinished;

	/// <summary>
	/// Parent of every piece made here; set in setupStart, which must run before any piece is
	/// created.
	/// </summary>
	public static Transform gameTubesParentTransform;
	public static Transform gameChainMarkParentTransform;

	public static GameObject fullChainAngleUpLeft;
	public static GameObject fullChainAngleUpRight;
	public static GameObject fullChainAngleDownLeft;
	public static GameObject fullChainAngleDownRight;
	public static GameObject fullChainStraitUpDown;
	public static GameObject fullChainStraitLeftRight;

	public static GameObject partialChainEndUpRight;
	public static GameObject partialChainEndRightDown;
	public static GameObject partialChainEndDownLeft;
	public static GameObject partialChainEndLeftUp;
	public static GameObject partialChainEndUpLeft;
	public static GameObject partialChainEndRightUp;
	public static GameObject partialChainEndDownRight;
	public static GameObject partialChainEndLeftDown;

	public static GameObject partialChainAngleUpLeft;
	public static GameObject partialChainAngleDownLeft;
	public static GameObject partialChainAngleUpRight;
	public static GameObject partialChainAngleDownRight;

	public static GameObject partialChainStraitLeftRight;
	public static GameObject partialChainStraitUpDown;
	public static GameObject partialChainEndUpDown;
	public static GameObject partialChainEndRightLeft;
	public static GameObject partialChainEndDownUp;
	public static GameObject partialChainEndLeftRight;

	public static GameObject borderFrame;
	public static GameObject tmpGiftBoxSign;
	public static GameObject lightningSample;
	public static GameObject electricSpark;
	public static GameObject electricBurst;
	public static GameObject stoneDust;

	/// <summary>
	/// Effect timings in seconds; they are only read outside this class.
	/// </summary>
	public static float electricSparkDuration          = 0.6f;
	public static float electricSparkParticlesLifeTime = 0.4f;
	public static float electricBurstDuration          = 0.3f;
	public static float electricBurstParticlesLifeTime = 0.5f;
	public static float stoneDustDuration              = 1f;

	/// <summary>
	/// The straight tube stands up-down at angle 0 and is indexed [down colour, up colour]; the
	/// angle tube joins down and left at angle 0 and is indexed [down colour, left colour]
	/// (GridObject.replaceByPartialTube turns them to the tube that stays).
	/// </summary>
	public static GameObject[,] straitTubeVariants;
	/// <summary>
	/// Both tables are tubeEndColorCount square and are filled one row per
	/// setupStepAndReturnProgress call, so a row may be read only after its step has run.
	/// </summary>
	public static GameObject[,] tubeAngleVariants;

	/// <summary>
	/// Number of tube shapes, and the length of tubeSampleNames and tubeEndMask; the loop in
	/// setupStart casts i to TubeTypes, so index i must be the TubeTypes value i.
	/// </summary>
	private const int tubeTypeCount = 6;

	// Ends of each tube shape at angle 0, one bit a side: up 1, right 2, down 4, left 8.
	private static readonly byte[] tubeEndMask = new byte[] { 0x5, 0xC, 0xB, 0xF, 0xF, 0xF };

	/// <summary>
	/// Scene names of the shape samples, in the same order as tubeEndMask and TubeTypes.
	/// </summary>
	private static readonly string[] tubeSampleNames = new string[] {
		"StraitTube02", "AngleTube02", "TJunctionTube02", "CrossTube02", "CrossOverTube02", "DoubleAngleTube02"
	};

	// The shapes of new pieces: the first count of them by stage, so later stages add the T-junction
	// and the cross; straight and angle tubes come twice as often.
	private static readonly TubeTypes[] tubeTypeLadder = new TubeTypes[] {
		TubeTypes.Strait, TubeTypes.Angle, TubeTypes.Strait, TubeTypes.Angle,
		TubeTypes.CrossOver, TubeTypes.DoubleAngle, TubeTypes.TJunction, TubeTypes.Cross
	};
	/// <summary>
	/// Indexed by stage, so stage must be 0..6. For example, stage 0 takes the first six shapes,
	/// giving a straight tube two chances in six; stage 1 adds the T-junction and stage 2 the
	/// cross.
	/// </summary>
	private static readonly int[] tubeTypeCountByStage = new int[] { 6, 7, 8, 8, 8, 8, 8 };

	// The special pieces of new pieces: the first count of them by stage. Explosives and gifts come
	// first; stones come after the explosions that break them, spiked spheres with the electric tubes
	// that discharge on them (placeGifts gives electric centres from stage 5) and the balls that
	// break them last, as in placeGifts.
	private static readonly GridObjectTypes[] specialObjectLadder = new GridObjectTypes[] {
		GridObjectTypes.FixedTube, GridObjectTypes.RotationTube, GridObjectTypes.ExplosiveTube, GridObjectTypes.GiftTube,
		GridObjectTypes.MulticolorTube, GridObjectTypes.ColorSwitchTube, GridObjectTypes.TurningToFixedOrRotativeTube,
		GridObjectTypes.Stone, GridObjectTypes.TurningToStoneTube,
		GridObjectTypes.CrossTubeWithStoneDestroyer,
		GridObjectTypes.ElectricTube, GridObjectTypes.SpikedSphere, GridObjectTypes.TurningToSpikedSphereTube,
		GridObjectTypes.CrossTubeWithSpikedSphereDestroyer, GridObjectTypes.TurningToSomeThingTube
	};
	/// <summary>
	/// Indexed by stage like tubeTypeCountByStage. Stage 0 has no special pieces; stage 1 draws
	/// only from fixed, rotation, explosive and gift tubes, each then 15/4 = 3.75% of new pieces.
	/// </summary>
	private static readonly int[] specialObjectCountByStage = new int[] { 0, 4, 7, 9, 10, 13, 15 };
	/// <summary>
	/// Random.Range(0, 100) yields 0..99, so values 0..14 give exactly a 15% chance.
	/// </summary>
	private const int specialObjectChancePercent = 15;

	/// <summary>
	/// The shape samples, each carrying a GridObject, renderer link and MeshCollider that every
	/// copy inherits.
	/// </summary>
	private static GameObject[] tubeSamples;
	// Two sources of each shape, recoloured on request: a multicolour tube needs two at once.
	private static GameObject[,] tubeSources;
	/// <summary>
	/// The one sample for pieces that have no tube shape, such as stones or spiked spheres.
	/// </summary>
	private static GameObject plateSample;

	private static GameObject fixedTubeSign;
	private static GameObject rotationTubeSign;
	private static GameObject explosiveSign;
	private static GameObject electricSource;
	private static GameObject giftSign;
	private static GameObject stoneSample;
	private static GameObject spikedSphereSample;
	private static GameObject stoneDestroyerBall;
	private static GameObject spikedSphereDestroyerBall;
	private static GameObject timerMeshSetSample;

	/// <summary>
	/// The next row of the variant tables for setupStepAndReturnProgress to build; it also counts
	/// the rows already built.
	/// </summary>
	private static int firstColorIndex;

	/// <summary>
	/// Must run after MaterialGenerator has made allMaterials, because the sources made at the end
	/// are coloured from it.
	/// </summary>
	public static void setupStart() {
		initStarted = true;

		GameObject cycleDeletionGame, gameTubes, gameChainMarks;
		SceneUtils.tryToFindMandatoryNamedObject(out cycleDeletionGame, "Cycle Deletion Game");
		SceneUtils.tryToFindMandatoryNamedObject(out gameTubes, "Game Tubes");
		SceneUtils.tryToFindMandatoryNamedObject(out gameChainMarks, "Game Chain Marks");
		// Pieces and marks live under the game object, so they are hidden with it outside the game.
		gameTubesParentTransform     = gameTubes.transform;
		gameChainMarkParentTransform = gameChainMarks.transform;
		// Both parents are moved under the game object, so they are shown and hidden with it.
		gameTubesParentTransform.SetParent(cycleDeletionGame.transform);
		gameChainMarkParentTransform.SetParent(cycleDeletionGame.transform);

		fullChainAngleUpLeft          = findSample("Full Chain Angle Up Left");
		fullChainAngleUpRight         = findSample("Full Chain Angle Up Right");
		fullChainAngleDownLeft        = findSample("Full Chain Angle Down Left");
		fullChainAngleDownRight       = findSample("Full Chain Angle Down Right");
		fullChainStraitUpDown         = findSample("Full Chain Strait Up Down");
		fullChainStraitLeftRight      = findSample("Full Chain Strait Left Right");
		partialChainEndUpRight        = findSample("Partial Chain End Up Right");
		partialChainEndRightDown      = findSample("Partial Chain End Right Down");
		partialChainEndDownLeft       = findSample("Partial Chain End Down Left");
		partialChainEndLeftUp         = findSample("Partial Chain End Left Up");
		partialChainEndUpLeft         = findSample("Partial Chain End Up Left");
		partialChainEndRightUp        = findSample("Partial Chain End Right Up");
		partialChainEndDownRight      = findSample("Partial Chain End Down Right");
		partialChainEndLeftDown       = findSample("Partial Chain End Left Down");
		partialChainAngleUpLeft       = findSample("Partial Chain Angle Up Left");
		partialChainAngleDownLeft     = findSample("Partial Chain Angle Down Left");
		partialChainAngleUpRight      = findSample("Partial Chain Angle Up Right");
		partialChainAngleDownRight    = findSample("Partial Chain Angle Down Right");
		partialChainStraitLeftRight   = findSample("Partial Chain Strait Left Right");
		partialChainStraitUpDown      = findSample("Partial Chain Strait Up Down");
		partialChainEndUpDown         = findSample("Partial Chain End Up Down");
		partialChainEndRightLeft      = findSample("Partial Chain End Right Left");
		partialChainEndDownUp         = findSample("Partial Chain End Down Up");
		partialChainEndLeftRight      = findSample("Partial Chain End Left Right");

		borderFrame = findSample("Border Frame");

		lightningSample = findSample("Lightning");
		// These samples get their behaviour components here, once, so every copy made later
		// already carries them.
		lightningSample.AddComponent<LightningOrientationSwitcher>();
		electricSpark = findSample("Electric Spark");
		addFlickeringLight(electricSpark);
		electricBurst = findSample("Electric Burst");
		addFlickeringLight(electricBurst);
		stoneDust = findSample("Stone Dust");

		fixedTubeSign     = findSample("Fixed Tube Sign");
		rotationTubeSign  = findSample("Rotation Tube Sign");
		explosiveSign     = findSample("Explosive Tube Sign");
		giftSign          = findSample("Gift Tube Sign");
		stoneSample       = findSample("Stone");
		spikedSphereSample = findSample("Spiked Sphere");

		electricSource = findSample("Electric Source");
		electricSource.AddComponent<ElectricSourceRotator>();
		// The sphere is an empty child of the electric source, so it is copied along with the
		// source onto each electric tube.
		GameObject electricSphere = new GameObject("Electric Sphere");
		electricSphere.AddComponent<ElectricSphereRotaionAdjauster>();
		electricSphere.transform.SetParent(electricSource.transform);

		stoneDestroyerBall        = createJumpBallSample("Stone Destroyer Jump Ball");
		spikedSphereDestroyerBall = createJumpBallSample("Spiked Sphere Destroyer Jump Ball");

		timerMeshSetSample = findSample("Timer Mesh Set");
		// The digits are created as children here, so each copied timer already has its two
		// renderers linked; they sit 0.15 either side of the centre.
		TimerMeshSet timerMeshSet = timerMeshSetSample.AddComponent<TimerMeshSet>();
		timerMeshSet.tensDigit  = createDigit("Tens Digit",  timerMeshSetSample, -0.15f);
		timerMeshSet.unitsDigit = createDigit("Units Digit", timerMeshSetSample,  0.15f);

		plateSample = findSample("Empty Plate");
		// The plate gets a collider and a GridObject whose four ends are all unused, since it
		// draws no tube.
		plateSample.AddComponent<MeshCollider>();
		setUnusedColors(plateSample.AddComponent<GridObject>());

		tmpGiftBoxSign = findSample("Tmp Gift Box Sign");
		// Marked as a temporary gift box right away, unlike the plate, whose type is set on each
		// copy.
		GridObject tmpGiftBox = tmpGiftBoxSign.AddComponent<GridObject>();
		tmpGiftBox.objectType = GridObjectTypes.TmpGiftBox;
		setUnusedColors(tmpGiftBox);

		tubeSamples = new GameObject[tubeTypeCount];
		tubeSources = new GameObject[tubeTypeCount, 2];
		for(int i=0; i<tubeTypeCount; ++i) {
			GameObject sample = findSample(tubeSampleNames[i]);
			GridObject gridObject = sample.AddComponent<GridObject>();
			// The renderer is linked on the sample before any copy is made, because setTubeColors
			// reads meshRenderer on the copies.
			gridObject.meshRenderer = sample.GetComponent<MeshRenderer>();
			sample.AddComponent<MeshCollider>();
			tubeSamples[i] = sample;
			// Two sources per shape, both first coloured 0 on every end the shape has;
			// getTubeSource recolours them on demand.
			tubeSources[i, 0] = createTubeVariant((TubeTypes)i, 0, 0, 0, 0);
			tubeSources[i, 1] = createTubeVariant((TubeTypes)i, 0, 0, 0, 0);
		}

		straitTubeVariants = new GameObject[ColorSet.tubeEndColorCount, ColorSet.tubeEndColorCount];
		tubeAngleVariants  = new GameObject[ColorSet.tubeEndColorCount, ColorSet.tubeEndColorCount];
		firstColorIndex = 0;
	}

	/// <summary>
	/// One step makes the straight and angle tubes of one first colour.
	/// </summary>
	public static int setupStepAndReturnProgress() {
		// Row i is the down colour of both tables; j runs over the straight tube's up colour and
		// the angle tube's left colour.
		int i = firstColorIndex;
		for(int j=0; j<ColorSet.tubeEndColorCount; ++j) {
			straitTubeVariants[i, j] = createTubeVariant(TubeTypes.Strait, (byte)j, TubeEndColorSet.unusedColor, (byte)i, TubeEndColorSet.unusedColor);
			tubeAngleVariants[i, j]  = createTubeVariant(TubeTypes.Angle, TubeEndColorSet.unusedColor, TubeEndColorSet.unusedColor, (byte)i, (byte)j);
		}
		// Integer division, so with nine colours the calls return 11, 22, 33, 44, 55, 66, 77, 88
		// and then exactly 100 on the last row. A further call would index past the tables.
		int progress = (++firstColorIndex * 100) / ColorSet.tubeEndColorCount;
		if(progress == 100) {
			initFinished = true;
		}
		return progress;
	}

	/// <summary>
	/// Every sample is hidden as soon as it is found, so the sample itself never shows on the grid;
	/// copies are activated where they are placed.
	/// </summary>
	private static GameObject findSample(string name) {
		GameObject sample;
		SceneUtils.tryToFindMandatoryNamedObject(out sample, name);
		sample.SetActive(false);
		return sample;
	}

	/// <summary>
	/// Each call adds one light, so an effect has exactly one such child.
	/// </summary>
	private static void addFlickeringLight(GameObject effect) {
		// The light is the effect's first child: CycleDeletionPuzzleGrid fades it out there.
		GameObject light = new GameObject("Light");
		light.AddComponent<Light>();
		light.AddComponent<LightFlickering>();
		light.AddComponent<LightFadeout>();
		light.transform.SetParent(effect.transform);
	}

	/// <summary>
	/// Returns the holder rather than the ball, because the holder is what gets copied onto a
	/// piece.
	/// </summary>
	private static GameObject createJumpBallSample(string name) {
		// The ball is the grandchild of its piece, as placeTmpStoneBreakingJumpBalls expects.
		GameObject holder = findSample(name);
		GameObject ball = new GameObject("Jump Ball");
		ball.AddComponent<JumpBallIdleState>();
		ball.transform.SetParent(holder.transform);
		return holder;
	}

	/// <summary>
	/// The digit is placed on the x axis of its parent and gets only a renderer; its material is
	/// left to TimerMeshSet.
	/// </summary>
	private static MeshRenderer createDigit(string name, GameObject parent, float x) {
		GameObject digit = new GameObject(name);
		MeshRenderer meshRenderer = digit.AddComponent<MeshRenderer>();
		digit.transform.SetParent(parent.transform);
		digit.transform.localPosition = new Vector3(x, 0f, 0f);
		return meshRenderer;
	}

	/// <summary>
	/// Each end gets its own unused set from getUnused.
	/// </summary>
	private static void setUnusedColors(GridObject gridObject) {
		gridObject.upColor    = TubeEndColorSet.getUnused();
		gridObject.rightColor = TubeEndColorSet.getUnused();
		gridObject.downColor  = TubeEndColorSet.getUnused();
		gridObject.leftColor  = TubeEndColorSet.getUnused();
	}

	/// <summary>
	/// The copy is made from the hidden sample and is not reparented, so it stays hidden and serves
	/// only as a source for later copies.
	/// </summary>
	private static GameObject createTubeVariant(TubeTypes tubeType, byte up, byte right, byte down, byte left) {
		GameObject variant = (GameObject)GameObject.Instantiate(tubeSamples[(int)tubeType]);
		GridObject gridObject = variant.GetComponent<GridObject>();
		gridObject.tubeType   = tubeType;
		gridObject.objectType = GridObjectTypes.Tube;
		// The links match tubeEndMask at angle 0; for example a T-junction has ends up, right and
		// left (0xB = 1 + 2 + 8), so it links those three pairs and never touches down.
		switch (tubeType) {
		case TubeTypes.Strait:
			gridObject.linkUpDown = true;
			break;
		case TubeTypes.Angle:
			gridObject.linkDownLeft = true;
			break;
		case TubeTypes.TJunction:
			gridObject.linkUpRight   = true;
			gridObject.linkUpLeft    = true;
			gridObject.linkRightLeft = true;
			break;
		case TubeTypes.Cross:
			gridObject.linkUpRight   = true;
			gridObject.linkUpDown    = true;
			gridObject.linkUpLeft    = true;
			gridObject.linkRightDown = true;
			gridObject.linkRightLeft = true;
			gridObject.linkDownLeft  = true;
			break;
		case TubeTypes.CrossOver:
			gridObject.linkUpDown    = true;
			gridObject.linkRightLeft = true;
			break;
		case TubeTypes.DoubleAngle:
			gridObject.linkUpRight  = true;
			gridObject.linkDownLeft = true;
			break;
		}
		setTubeColors(gridObject, up, right, down, left);
		return variant;
	}

	/// <summary>
	/// A side the shape lacks gets the unused set. A present side keeps its colour in the low four
	/// bits and the unused mark in the high four, where a multicolour tube's second colour goes, as
	/// the save loader reads it with &gt;&gt; 4.
	/// </summary>
	private static TubeEndColorSet endColor(TubeTypes tubeType, int sideBit, byte color) {
		if((tubeEndMask[(int)tubeType] & sideBit) == 0) {
			return TubeEndColorSet.getUnused();
		}
		return new TubeEndColorSet((byte)(color | (TubeEndColorSet.unusedColor << 4)));
	}

	/// <summary>
	/// Sets the end colours of a one-colour tube and its materials. A crossover's first three
	/// materials draw its left-right tube and the last two its up-down tube; a double angle's first
	/// three its down-left tube and the last three its up-right tube, as the fade masks of
	/// GridObject.checkCrossOverForDeletion and checkDoubleAngleForDeletion pick them.
	/// </summary>
	private static void setTubeColors(GridObject gridObject, byte up, byte right, byte down, byte left) {
		// The four side bits follow tubeEndMask: up 1, right 2, down 4, left 8.
		TubeTypes tubeType = gridObject.tubeType;
		gridObject.upColor    = endColor(tubeType, 1, up);
		gridObject.rightColor = endColor(tubeType, 2, right);
		gridObject.downColor  = endColor(tubeType, 4, down);
		gridObject.leftColor  = endColor(tubeType, 8, left);

		// Each material is chosen by a pair of colours; a pair with the same colour twice is a
		// one-colour piece, and a mixed pair draws the bend or crossing where two colours meet.
		Material[,] m = MaterialGenerator.allMaterials;
		Material[] materials = null;
		switch (tubeType) {
		case TubeTypes.Strait:      materials = new Material[] { m[up, down] }; break;
		case TubeTypes.Angle:       materials = new Material[] { m[down, left] }; break;
		case TubeTypes.TJunction:   materials = new Material[] { m[left, left], m[up, up], m[right, right] }; break;
		case TubeTypes.Cross:       materials = new Material[] { m[up, up], m[right, right], m[down, down], m[left, left] }; break;
		case TubeTypes.CrossOver:   materials = new Material[] { m[left, left], m[left, right], m[right, right], m[up, up], m[down, down] }; break;
		case TubeTypes.DoubleAngle: materials = new Material[] { m[down, down], m[down, left], m[left, left], m[up, up], m[up, right], m[right, right] }; break;
		}
		// The new array replaces all materials on the renderer, so a shape's material count is
		// fixed by its case above.
		gridObject.meshRenderer.sharedMaterials = materials;
	}

	/// <summary>
	/// The straight and angle tubes come from their variants; other shapes from their source in
	/// the given slot (0 or 1), coloured now. Colours are 0..8, or 15 for an end the shape lacks.
	/// </summary>
	private static GameObject getTubeSource(TubeTypes tubeType, byte up, byte right, byte down, byte left, int slot) {
		// Straight and angle tubes ignore slot and the unused sides; they return a prebuilt
		// variant, which is why setupStepAndReturnProgress must have finished first.
		switch (tubeType) {
		case TubeTypes.Strait: return straitTubeVariants[down, up];
		case TubeTypes.Angle:  return tubeAngleVariants[down, left];
		}
		// Recolouring the shared source changes every later copy of it, so the caller must copy it
		// before the next request for the same shape and slot.
		GameObject source = tubeSources[(int)tubeType, slot];
		setTubeColors(source.GetComponent<GridObject>(), up, right, down, left);
		return source;
	}

	/// <summary>
	/// Yields 0..colorVariability-1, since Random.Range with ints excludes the upper bound.
	/// </summary>
	private static byte randomColor(int colorVariability) {
		return (byte)Random.Range(0, colorVariability);
	}

	private static GameObject getRandomTubeSource(TubeTypes tubeType, int colorVariability, int slot) {
		byte u = TubeEndColorSet.unusedColor;
		byte[] c = new byte[4];
		for(int i=0; i<4; ++i) {
			// Bit i of the mask is the side whose colour goes into c[i], in the order up, right,
			// down, left that getTubeSource takes.
			c[i] = ((tubeEndMask[(int)tubeType] >> i) & 1) != 0 ? randomColor(colorVariability) : u;
		}
		return getTubeSource(tubeType, c[0], c[1], c[2], c[3], slot);
	}

	/// <summary>
	/// Each end gets a colour of the first colorVariability colours.
	/// </summary>
	public static GameObject getRandomTubeSourceWithRequiredColorVariability(TubeTypes tubeType, int colorVariability) {
		// Always uses slot 0, so the result is valid only until the next slot 0 request for the
		// same shape.
		return getRandomTubeSource(tubeType, colorVariability, 0);
	}

	/// <summary>
	/// The copy is parented and shown at once; the second sample is only handed to
	/// initMultiColorMaterialSet and is not copied here.
	/// </summary>
	public static GridObject createMultyColorTubeFromTwoSamples(GameObject sample0, GameObject sample1) {
		GameObject tube = (GameObject)GameObject.Instantiate(sample0);
		tube.SetActive(true);
		tube.transform.SetParent(gameTubesParentTransform);
		GridObject gridObject = tube.GetComponent<GridObject>();
		gridObject.initMultiColorMaterialSet(sample0, sample1);
		return gridObject;
	}

	/// <summary>
	/// A new piece of a turn: from stage 1 on, some are special pieces, more kinds of them at later
	/// stages; the shapes also widen with the stage.
	/// </summary>
	public static GridObject createRandomGridObjectWithRequiredColorVariability(int stage, int colorVariability) {
		// Starts as a plain tube and becomes a special piece with a 15% chance, once the stage has
		// any.
		GridObjectTypes objectType = GridObjectTypes.Tube;
		int specialCount = specialObjectCountByStage[stage];
		if(specialCount > 0 && Random.Range(0, 100) < specialObjectChancePercent) {
			objectType = specialObjectLadder[Random.Range(0, specialCount)];
		}
		// The shape is drawn even for special kinds that end up on a plate, where it is then not
		// used.
		TubeTypes tubeType = tubeTypeLadder[Random.Range(0, tubeTypeCountByStage[stage])];
		return createGridObject(objectType, tubeType, colorVariability);
	}

	/// <summary>
	/// Ignores stage: the whole shape ladder is used, so a straight or angle tube comes 2 in 8
	/// times and the cross is possible.
	/// </summary>
	public static GridObject createRandomGridObjectWithRequiredColorVariability(GridObjectTypes objectType, int colorVariability) {
		TubeTypes tubeType = tubeTypeLadder[Random.Range(0, tubeTypeLadder.Length)];
		return createGridObject(objectType, tubeType, colorVariability);
	}

	/// <summary>
	/// Kinds without a rotation angle draw no tube; the two temporary destroyers also stand on a
	/// plain plate, though they carry a ball.
	/// </summary>
	private static bool isPlate(GridObjectTypes objectType) {
		return
				!GridObject.isRotationAngleUsed(objectType)      ||
				objectType == GridObjectTypes.TmpStoneDestroyer  ||
				objectType == GridObjectTypes.TmpSpikedSphereDestroyer;
	}

	private static GridObject createGridObject(GridObjectTypes objectType, TubeTypes tubeType, int colorVariability) {
		GridObject gridObject;
		if(isPlate(objectType)) {
			gridObject = instantiatePiece(plateSample);
		} else {
			// Destroyer cross tubes are always cross shaped. The Strait kind becomes an ordinary
			// tube forced to the straight shape, so no piece keeps Strait as its type.
			if(objectType == GridObjectTypes.CrossTubeWithStoneDestroyer || objectType == GridObjectTypes.CrossTubeWithSpikedSphereDestroyer) {
				tubeType = TubeTypes.Cross;
			} else if(objectType == GridObjectTypes.Strait) {
				tubeType   = TubeTypes.Strait;
				objectType = GridObjectTypes.Tube;
			}
			// A multicolour tube takes its two colourings from slots 0 and 1, so the second
			// request does not overwrite the first source before it is copied.
			if(objectType == GridObjectTypes.MulticolorTube) {
				gridObject = createMultyColorTubeFromTwoSamples(
					getRandomTubeSource(tubeType, colorVariability, 0), getRandomTubeSource(tubeType, colorVariability, 1)
				);
			} else {
				gridObject = instantiatePiece(getRandomTubeSource(tubeType, colorVariability, 0));
			}
			// A random quarter turn about the vertical axis: 0, 90, 180 or 270 degrees.
			gridObject.gameObject.transform.rotation = Quaternion.Euler(0f, Random.Range(0, 4) * 90, 0f);
		}
		// The type is set after copying, since every source carries the plain Tube type.
		gridObject.objectType = objectType;
		attachAuxiliaryItemAndRemoveColliderIfRequired(objectType, gridObject.gameObject);
		// The countdown starts from a value that depends on the kind, and the timer attached just
		// before shows it.
		if(gridObject.isStateChangeCountdownUsed()) {
			gridObject.stateChangeCountdown = getStartCountdown(objectType);
			gridObject.updateStateChangeCountdownOnScreen();
		}
		return gridObject;
	}

	/// <summary>
	/// Any other countdown kind, which is TurningToSomeThingTube among the new pieces, falls back
	/// to the general start value.
	/// </summary>
	private static byte getStartCountdown(GridObjectTypes objectType) {
		switch (objectType) {
		case GridObjectTypes.ColorSwitchTube:              return GridObject.startColorSwitchCount;
		case GridObjectTypes.TurningToFixedOrRotativeTube: return GridObject.startTurningToFixedOrRotativeCount;
		case GridObjectTypes.TurningToStoneTube:           return GridObject.startTurningToStoneCount;
		case GridObjectTypes.TurningToSpikedSphereTube:    return GridObject.startTurningToSpikedSphereCount;
		}
		return GridObject.startTurningToSomeThingCount;
	}

	/// <summary>
	/// The copy is shown and parented at once, unlike the hidden sample it comes from.
	/// </summary>
	private static GridObject instantiatePiece(GameObject sample) {
		GameObject piece = (GameObject)GameObject.Instantiate(sample);
		piece.SetActive(true);
		piece.transform.SetParent(gameTubesParentTransform);
		return piece.GetComponent<GridObject>();
	}

	public static void createGridObjectFromSaveDataAndPlaceOnTheGrid(SaveGameGridItem item) {
		// The type byte holds the kind above the low three bits and the shape in those three bits;
		// for example 0x32 is kind 6 (MulticolorTube) with shape 2.
		GridObjectTypes objectType = (GridObjectTypes)(item.type >> 3);
		TubeTypes       tubeType   = (TubeTypes)(item.type & 7);
		GridObject gridObject;
		// Unlike createGridObject, the choice between plate and tube is read from the saved item,
		// not derived from the kind.
		if(!item.isColorsAndAngleUsed()) {
			gridObject = instantiatePiece(plateSample);
		} else {
			if(objectType == GridObjectTypes.MulticolorTube) {
				// The low four bits of each saved colour give the first colouring and the high
				// four bits the second, so a multicolour tube is rebuilt from both slots.
				gridObject = createMultyColorTubeFromTwoSamples(
					getTubeSource(tubeType, (byte)(item.upColor & 0xF), (byte)(item.rightColor & 0xF), (byte)(item.downColor & 0xF), (byte)(item.leftColor & 0xF), 0),
					getTubeSource(tubeType, (byte)(item.upColor >> 4),  (byte)(item.rightColor >> 4),  (byte)(item.downColor >> 4),  (byte)(item.leftColor >> 4), 1)
				);
			} else {
				gridObject = instantiatePiece(getTubeSource(tubeType, (byte)(item.upColor & 0xF), (byte)(item.rightColor & 0xF), (byte)(item.downColor & 0xF), (byte)(item.leftColor & 0xF), 0));
			}
			// The saved angle is counted in quarter turns, so 3 gives 270 degrees.
			gridObject.gameObject.transform.rotation = Quaternion.Euler(0f, item.angle * 90, 0f);
		}
		gridObject.objectType = objectType;
		attachAuxiliaryItemAndRemoveColliderIfRequired(objectType, gridObject.gameObject);
		// The saved countdown is restored as it was, not reset to its start value.
		if(item.isStateChangeCountdownUsed()) {
			gridObject.stateChangeCountdown = item.stateChangeCountdown;
			gridObject.updateStateChangeCountdownOnScreen();
		}
		// The piece is placed on the grid at the saved cell here, whereas the random generators
		// return the piece to their caller unplaced.
		CycleDeletionPuzzleGrid.placeGridObject(gridObject, item.x, item.y);
	}

	/// <summary>
	/// The item sits 0.5 above the piece's centre as its child, so it moves with the piece.
	/// </summary>
	private static GameObject attachItem(GameObject sample, GameObject gameObject) {
		GameObject item = (GameObject)GameObject.Instantiate(sample);
		item.SetActive(true);
		Transform itemTransform = item.transform;
		itemTransform.SetParent(gameObject.transform);
		itemTransform.localPosition = new Vector3(0f, 0.5f, 0f);
		// Items face the camera whatever the angle of their piece, as
		// GridObject.setNewAngleAndSetZeroRotationOfChildren keeps them.
		itemTransform.rotation = Quaternion.Euler(90f, 0f, 0f);
		return item;
	}

	/// <summary>
	/// These kinds lose the MeshCollider that their plate or tube carries.
	/// </summary>
	private static bool isColliderRemoved(GridObjectTypes objectType) {
		return
				objectType == GridObjectTypes.FixedTube                      ||
				objectType == GridObjectTypes.Stone                          ||
				objectType == GridObjectTypes.SpikedSphere                   ||
				objectType == GridObjectTypes.TurningToSomeThingStone        ||
				objectType == GridObjectTypes.TurningToSomeThingSpikedSphere ||
				objectType == GridObjectTypes.TmpGiftBox                     ||
				objectType == GridObjectTypes.TmpStoneDestroyer              ||
				objectType == GridObjectTypes.TmpSpikedSphereDestroyer;
	}

	/// <summary>
	/// A rotation tube keeps its collider: it cannot move but turns on a double tap.
	/// </summary>
	public static void attachAuxiliaryItemAndRemoveColliderIfRequired(GridObjectTypes objectType, GameObject gameObject) {
		// The rotation tube gets only its sign here. Kinds not listed, such as plain, multicolour
		// and countdown tubes, get no sign or ball here.
		switch (objectType) {
		case GridObjectTypes.FixedTube:     attachItem(fixedTubeSign, gameObject); break;
		case GridObjectTypes.RotationTube:  attachItem(rotationTubeSign, gameObject); break;
		case GridObjectTypes.ExplosiveTube: attachItem(explosiveSign, gameObject); break;
		case GridObjectTypes.ElectricTube:  attachItem(electricSource, gameObject); break;
		case GridObjectTypes.GiftTube:      attachItem(giftSign, gameObject); break;
		case GridObjectTypes.Stone:
		case GridObjectTypes.TurningToSomeThingStone:
			attachItem(stoneSample, gameObject);
			break;
		case GridObjectTypes.SpikedSphere:
		case GridObjectTypes.TurningToSomeThingSpikedSphere:
			attachItem(spikedSphereSample, gameObject);
			gameObject.AddComponent<SpikedSphereScript>();
			break;
		case GridObjectTypes.CrossTubeWithStoneDestroyer:
		case GridObjectTypes.TmpStoneDestroyer:
			attachItem(stoneDestroyerBall, gameObject);
			break;
		case GridObjectTypes.CrossTubeWithSpikedSphereDestroyer:
		case GridObjectTypes.TmpSpikedSphereDestroyer:
			attachItem(spikedSphereDestroyerBall, gameObject);
			break;
		}
		// Any kind with a countdown gets a timer, in addition to a sign it may already have, and
		// the piece keeps a link to it for updates.
		if(GridObject.isStateChangeCountdownUsed(objectType)) {
			GameObject timer = attachItem(timerMeshSetSample, gameObject);
			gameObject.GetComponent<GridObject>().stateChangeTimerMeshSet = timer.GetComponent<TimerMeshSet>();
		}
		// Applies to pieces from both generators and the save loader, since all of them pass
		// through here.
		if(isColliderRemoved(objectType)) {
			Object.Destroy(gameObject.GetComponent<MeshCollider>());
		}
	}

	/// <summary>
	/// Bit i of the mask puts the animated fade material in place of material i.
	/// </summary>
	public static void setChosenMaterialsAsAnimated(GameObject gameObject, byte mask) {
		MeshRenderer meshRenderer = gameObject.GetComponent<MeshRenderer>();
		// The array is written back at the end, since changing the array the getter returns does
		// not change the renderer by itself.
		Material[] materials = meshRenderer.sharedMaterials;
		for(int i=0; i<materials.Length; ++i) {
			// For example, mask 0x7 on a double angle replaces its first three materials, which
			// draw the down-left tube.
			if((mask & (1 << i)) != 0) {
				materials[i] = MaterialGenerator.animatedColorMaterial;
			}
		}
		meshRenderer.sharedMaterials = materials;
	}
}
