/*
 * Builds two colorCount-by-colorCount tables holding a material for each ordered pair of ColorSet
 * colors, cloned from the first material of the scene object "StraitTube02". startMaterialInit
 * must run first to set the texture size, allocate the scratch pixel array and create the
 * template. Each materialInitStepAndReturnProgress call then fills one row and returns the percent
 * done, releasing the scratch array at 100. Every texture is written into the shared tmpColorArray
 * and uploaded before the next one overwrites it.
 */
using UnityEngine;

public class MaterialGenerator {
    /// <summary>
    /// Scratch pixels, size * size, filled row by row. SetPixels32 starts at the bottom row, so row
    /// 0, which gets upColor, is the texture's bottom edge.
    /// </summary>
    private static Color32[] tmpColorArray;
    private static int gradientTextureSize;

    /// <summary>
    /// Both tables are indexed [first color, second color] by ColorEnum value.
    /// </summary>
    public static Material[,] allMaterials;
    public static Material[,] allShiftedMaterials;

    public static Material sampleMaterail;
    public static Material animatedColorMaterial;

    private static int firstColorIndex;

    public static bool initStarted;
    public static bool initFinished;

    public static void startMaterialInit() {
        initStarted = true;

        setGradientTextureSize(16);

        allMaterials = new Material[ColorSet.colorCount, ColorSet.colorCount];
        allShiftedMaterials = new Material[ColorSet.colorCount, ColorSet.colorCount];

        createSampleMaterial();
     
        animatedColorMaterial = new Material(sampleMaterail);

        firstColorIndex = 0;
    }

    public static int materialInitStepAndReturnProgress() {
        initMaterialSetWithDefinedFirstColor(firstColorIndex);
        // With colorCount 10, the calls return 10, 20, … 100. Because n * 100 / n is exactly 100,
        // integer division still reaches 100 on the last call for any count.
        int progress = (++firstColorIndex * 100) / ColorSet.colorCount;
        if (progress == 100) {
            // After this, any create*Texture call needs setGradientTextureSize first to reallocate
            // the buffer.
            clearTmpDataAfterTextureGeneration();
            initFinished = true;
        }
        return progress;
    }

    public static void initMaterialSetWithDefinedFirstColor(int i) {
        Material material, shiftedMaterial;

        Color32 firstColor = ColorSet.getColor((ColorEnum) i);
        
        for (int j = 0; j < ColorSet.colorCount; j++) {
            material = new Material(sampleMaterail);

            // On the diagonal, one untextured material tinted with the color goes into both tables
            // as the same object.
            if (i == j) {
                material.color = firstColor;
                shiftedMaterial = material;
            } else {
                shiftedMaterial = new Material(sampleMaterail);
               
                Color32 secondColor = ColorSet.getColor((ColorEnum) j);

                // Each finalize call copies tmpColorArray into its own Texture2D, so building the
                // second texture does not alter the first.
                Texture2D gradTexture = createGradientTextureUpDown(firstColor, secondColor);
                Texture2D gradShiftedTexture = createShiftedGradientTextureUpDown(firstColor, secondColor);

                material.color = Color.white;
                material.mainTexture = gradTexture;
                shiftedMaterial.color = Color.white;
                shiftedMaterial.mainTexture = gradShiftedTexture;
            }

            allMaterials[i, j] = material;
            allShiftedMaterials[i, j] = shiftedMaterial;
        }
    }

    private static void createSampleMaterial() {
        GameObject tube;
        SceneUtils.tryToFindMandatoryNamedObject(out tube, "StraitTube02");
        MeshRenderer meshRenderer = tube.GetComponent<MeshRenderer>();
        sampleMaterail = new Material(meshRenderer.materials[0]);
    }

    public static void setGradientTextureSize(int size) {
        gradientTextureSize = size;
        initTmpColorArrayForSquareTextureOfSize(size);
    }

    private static void initTmpColorArrayForSquareTextureOfSize(int size) {
        // The buffer is reallocated only when the pixel count changes; otherwise the old array is
        // reused as is.
        int n = size * size;
        if (tmpColorArray == null || tmpColorArray.Length != n)
            tmpColorArray = new Color32[n];
    }

    public static void clearTmpDataAfterTextureGeneration() {
        tmpColorArray = null;
    }

    /// <summary>
    /// Values are clamped to 0..255 and rounded to nearest before the byte cast, so out-of-range
    /// blends don't wrap around.
    /// </summary>
    private static byte clampColor(float color) {
        if (color < 0)
            return 0;
        if (color > 0xff)
            return 0xff;
        return (byte) Mathf.RoundToInt(color);
    }

    private static Texture2D finalizeTexture2DCreationFromTmpColorArray(bool compress) {
        // RGB24 drops alpha, and false disables mipmaps.
        Texture2D resTexture2D = new Texture2D(gradientTextureSize, gradientTextureSize, TextureFormat.RGB24, false);

        // Clamp keeps bilinear sampling at one edge from blending in the opposite edge's color.
        resTexture2D.wrapMode = TextureWrapMode.Clamp;
        resTexture2D.anisoLevel = 1;
        resTexture2D.filterMode = FilterMode.Bilinear;

        resTexture2D.SetPixels32(tmpColorArray);

        // Apply uploads the pixels; without it the texture keeps its old GPU contents.
        resTexture2D.Apply();
        return resTexture2D;
    }

    public static Texture2D createConstTexture(Color32 color) {
        int n = gradientTextureSize * gradientTextureSize;
        for (int i = 0; i < n; i++) {
            tmpColorArray[i] = color;
        }
        return finalizeTexture2DCreationFromTmpColorArray(true);
    }

    public static Texture2D createGradientTextureUpDown(Color32 upColor, Color32 downColor) {
        int pixelIndex = 0;
        // Dividing by size - 1 lets the last row reach exactly 1. With size 16, row i gets i / 15.
        int gradientLength = gradientTextureSize - 1;

        for (int i = 0; i < gradientTextureSize; i++) {
            // SmoothStep eases the blend. Row 5 gets t = 1/3 and weight 3t² - 2t³ ≈ 0.259 of
            // downColor.
            float downDiffused = Mathf.SmoothStep(0, 1, (float) i / gradientLength);
            float upDiffused = 1 - downDiffused;

            byte r = clampColor(upColor.r * upDiffused + downColor.r * downDiffused);
            byte g = clampColor(upColor.g * upDiffused + downColor.g * downDiffused);
            byte b = clampColor(upColor.b * upDiffused + downColor.b * downDiffused);

            Color32 gradientColor = new Color32(r, g, b, 0xff);

            // The whole row gets one color, so the texture varies only vertically.
            int end = pixelIndex + gradientTextureSize;
            while (pixelIndex < end)
                tmpColorArray[pixelIndex++] = gradientColor;

        }
        return finalizeTexture2DCreationFromTmpColorArray(true);
    }


    public static Texture2D createShiftedGradientTextureUpDown(Color32 upColor, Color32 downColor) {
        int pixelIndex = 0;
        // With size 16 this is 2 * 16 / 3 - 1 = 9, so rows 0–9 are plain upColor. Rows 10–15 blend
        // with curI 1–6 over 9, and the top row ends at SmoothStep(6/9) ≈ 0.74 of downColor.
        int gradientThreshold = 2 * gradientTextureSize / 3 - 1;

        for (int i = 0; i < gradientTextureSize; i++) {
            Color32 color;

            if (i <= gradientThreshold) {
                color = upColor;
            } else {
                int curI = i - gradientThreshold;

                float downDiffused = Mathf.SmoothStep(0, 1, (float) curI / gradientThreshold);
                float upDiffused = 1 - downDiffused;

                byte r = clampColor(upColor.r * upDiffused + downColor.r * downDiffused);
                byte g = clampColor(upColor.g * upDiffused + downColor.g * downDiffused);
                byte b = clampColor(upColor.b * upDiffused + downColor.b * downDiffused);

                color = new Color32(r, g, b, 0xff);
            }

            int end = pixelIndex + gradientTextureSize;
            while (pixelIndex < end)
                tmpColorArray[pixelIndex++] = color;
        }
        return finalizeTexture2DCreationFromTmpColorArray(true);
    }
}
