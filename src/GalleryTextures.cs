/*
 * Loads gallery images from Resources as textures and caches them as sprites, and maps the
 * player's unlocked difficulty to how many images are available. setup must run first: it sizes
 * large textures from the camera's screen area and reads the image name list, whose length fixes
 * the size of both sprite caches. Small preview sprites stay cached once made. Large sprites are
 * capped at three, and the cached one farthest from the requested index is destroyed to make room.
 * The level arithmetic treats each stage as a block of 15 images: 3 open at its first level and 2
 * more at each following level.
 */
using UnityEngine;

public class GalleryTextures
{
	const int stageFirstLevelImageCount = 3;  //通常難易度の最初の面で見られる画像の数
	const int stageNextLevelImageAdd = 2;  //通常難易度で面が進むごとに増える画像の数
	const int stageImageCount = 15;  // 難易度4以上の1面(8面目、15面目aiなど)で見られる画像の数
	static int textureWidth;
	static int textureHeight;
	/// <summary>
	/// Both caches are indexed like galleryImageNames; a null slot means not yet loaded, or for
	/// large sprites, evicted.
	/// </summary>
	private static Sprite[] galleryBigSprites;
	private static Sprite[] gallerySmallSprites;
	private static int gallerySmallTextureWidth;
	private static int gallerySmallTextureHeight;
	private static string[] galleryImageNames;

	public static int getGalleryImageCount()
	{
		return galleryImageNames.Length;
	}

	public static void setup()
	{
		calcTextureSize();

		readGalleryImageNames();

		int count = galleryImageNames.Length;

		galleryBigSprites = new Sprite[count];
		gallerySmallSprites = new Sprite[count];
	}

	private static void calcTextureSize()
	{
		// 現状、メインカメラのRectはScreen Rectです。
		// （カメラのビューポートDepthは0）
		Rect camRect = Camera.main.rect;
		// This is the viewport size in pixels. It is capped to the 1920 x 1200 source size and
		// then rounded to the nearest power of two, which can exceed the cap: 1920 x 1200 becomes
		// 2048 x 1024.
		int width = (int)(camRect.width * Screen.width);
		int height = (int)(camRect.height * Screen.height);

		// 現状、GalleryImagesのサイズは1920 x 1200です
		if (width > 1920)
		{
			width = 1920;
		}
		if (height > 1200)
		{
			height = 1200;
		}

		// Texture2D.Compress()メソッドは、2のべき乗サイズ以外のテクスチャを使うと
		// クラッシュが発生する事がありました
		textureWidth = Mathf.ClosestPowerOfTwo(width);
		textureHeight = Mathf.ClosestPowerOfTwo(height);

		// Preview textures have a fixed 256 x 128 size whatever the screen size.
		gallerySmallTextureWidth = 256;
		gallerySmallTextureHeight = 128;
	}

	public static Texture2D createTextureForGalleryImage(string bytesImageName, bool useLargeSize)
	{
		// Large images live under ImageGallery/, and previews under ImageGallery/preview/ with a
		// preview_ prefix on the same name.
		string path = useLargeSize ? "ImageGallery/" + bytesImageName : "ImageGallery/preview/preview_" + bytesImageName;

		TextAsset bytesAsset = Resources.Load<TextAsset>(path);

		int texWidth, texHeight;
		if (useLargeSize)
		{
			texWidth = textureWidth;
			texHeight = textureHeight;
		}
		else
		{
			texWidth = gallerySmallTextureWidth;
			texHeight = gallerySmallTextureHeight;
		}

		// ディフォルトのTextureFormatを使う場合、このテクスチャを使うオブジェクトと
		// 重なり方によっては、テクスチャの細部が乱れるように見える事がありました
		Texture2D texture = new Texture2D(2, 2, TextureFormat.ARGB32,
				true, true);
		texture.anisoLevel = 1;
		texture.filterMode = FilterMode.Bilinear;
		texture.wrapMode = TextureWrapMode.Clamp;

		// LoadImage replaces the 2 x 2 placeholder size with the decoded image's own size.
		texture.LoadImage(bytesAsset.bytes);

		// LoadImage()で読み込んだテクスチャのサイズは2で割る事ができない場合があります
		if (texWidth != texture.width || texHeight != texture.height)
		{
			// Rescales in place when the decoded size differs, so the texture ends at the size
			// chosen by calcTextureSize or the preview constants.
			TextureScale.Bilinear(texture, texWidth, texHeight);
		}

		// The false argument selects the lower-quality compression mode.
		texture.Compress(false);

		return texture;
	}

	private static void readGalleryImageNames()
	{
		// Each \r\n-separated line of imageList is one resource name, and blank lines are dropped.
		// A position in this array is the image index that every other method uses.
		TextAsset imageListText = Resources.Load<TextAsset>("ImageGallery/imageList");

		// 改行文字は\r\n（Windowsスタイル）
		galleryImageNames = imageListText.text.Split(new string[]{ "\r\n" },
			System.StringSplitOptions.RemoveEmptyEntries);
	}

	/// <summary>
	/// Builds preview sprites for the currently unlocked images that are not yet cached, at 100
	/// pixels per unit, whereas getSmallSprite uses 1.
	/// </summary>
	private static void createAllUnlockedGallerySmallTextures()
	{
		int count = getUnlockedGalleryImageCount();
		for (int i = 0; i < count; i++)
		{
			if (gallerySmallSprites[i] != null)
			{
				continue;
			}

			string bytesImageName = galleryImageNames[i];
			Texture2D texture = createTextureForGalleryImage(bytesImageName, false);
			gallerySmallSprites[i] = Sprite.Create(texture, new Rect(0, 0,
					texture.width, texture.height), Vector2.zero, 100.0F);
		}
	}

	/**
	 *	ユーザープロファイルのunlockedDifficutyLevelに基づいて
	 *	現在、アクセス可能な画像の数を返します
	 */
	public static int getUnlockedGalleryImageCount()
	{
		// Within a stage the count grows by 2 per level. At stageLevel 2 of stage 0 the result is
		// 0*15 + 3 + 2*2 = 7 images, indices 0 to 6.
		int unlockedLevel = PlayerProfile.unlockedDifficultyLevel;

		int stageCount = unlockedLevel / CycleDeletionGame.stageLevelCount;
		int stageLevel = unlockedLevel % CycleDeletionGame.stageLevelCount;

		return stageCount * stageImageCount
			+ stageFirstLevelImageCount + stageLevel * stageNextLevelImageAdd;
	}

	/**
	 *	画像ボタンの表示用の画像を返します
	 *	ボタンには小さい画像を使います
	 */
	public static Sprite getSmallSprite(int imageIndex)
	{
		// 要求された画像がキャッシュにある場合はキャッシュの画像を返す
		if (gallerySmallSprites[imageIndex] != null)
		{
			return gallerySmallSprites[imageIndex];
		}

		string bytesImageName = galleryImageNames[imageIndex];
		// Previews are loaded on first request and kept; nothing in this class frees them.
		Texture2D texture = createTextureForGalleryImage(bytesImageName, false);
Debug.Log("texture.width = " + texture.width);
Debug.Log("texture.height = " + texture.height);
		Sprite sprite = Sprite.Create(texture, new Rect(0, 0,
				texture.width, texture.height), Vector2.zero, 1.0F);
		gallerySmallSprites[imageIndex] = sprite;

		return sprite;
	}

	public static Sprite getBigSprite(int imageIndex)
	{
		// 既にキャッシュされている画像を返す
		if (galleryBigSprites[imageIndex] != null)
		{
			return galleryBigSprites[imageIndex];
		}

		// Scans the cache for the count and the lowest and highest cached indices; only those two
		// ends can be evicted.
		int minimumImageIndex = int.MaxValue;
		int maximumImageIndex = int.MinValue;
		int count = galleryBigSprites.Length;
		int cachedImageCount = 0;

		for (int i = 0; i < count; i++)
		{
			if (galleryBigSprites[i] != null)
			{
				cachedImageCount++;

				if (minimumImageIndex > i)
				{
					minimumImageIndex = i;
				}
				if (maximumImageIndex < i)
				{
					maximumImageIndex = i;
				}
			}
		}

		if (cachedImageCount >= getAllowedActiveBigTexturesCount())  // 3
		{
			// Evicts whichever end is farther from the request, taking the lower end on a tie.
			// With 2, 5 and 9 cached and 6 requested, the distances are 4 and 3, so index 2 is
			// evicted.
			int minimumRange = imageIndex - minimumImageIndex;
			if (minimumRange < 0)
			{
				minimumRange = -minimumRange;
			}
			int maximumRange = imageIndex - maximumImageIndex;
			if (maximumRange < 0)
			{
				maximumRange = -maximumRange;
			}
			int destroyIndex = (minimumRange >= maximumRange) ? minimumImageIndex :
				maximumImageIndex;

			Sprite destroySprite = galleryBigSprites[destroyIndex];

			Texture2D destroyTexture = destroySprite.texture;
			// スプライトとテクスチャを破棄する
			Object.Destroy(destroySprite);
			Object.Destroy(destroyTexture);

			galleryBigSprites[destroyIndex] = null;
		}

		// After at most one eviction the new sprite is added, which keeps the cache at the limit
		// of three.
		string bytesImageName = galleryImageNames[imageIndex];
		Texture2D texture = createTextureForGalleryImage(bytesImageName, true);

		// 後は通常の場合と同じ処理です
		Sprite sprite = Sprite.Create(texture, new Rect(0, 0,
				texture.width, texture.height), Vector2.zero, 1.0F);
		galleryBigSprites[imageIndex] = sprite;

		return sprite;
	}

	/**
	 *	基本UIに表示する画像はサイズが大きいのでメモリの使用に注意してください
	 */
	private static int getAllowedActiveBigTexturesCount()
	{
		return 3;
	}

	/**
	 *	ギャラリーの画像が開放されるゲームの難易度を返します
	 *	既に開放されている画像の場合は-1を返します
	 */
	public static int getImageUnlockLevel(int imageIndex)
	{
		// Maps an index back to its level. Index 6 sits in stage 0 at offset 6, giving 1 + (6 - 3)
		// / 2 = 2; offsets 0 to 2 belong to the stage's first level.
		int stage = imageIndex / stageImageCount;
		int stageImageIndex = imageIndex % stageImageCount;

		int unlockLevel = stage * CycleDeletionGame.stageLevelCount;
		if (stageImageIndex >= stageFirstLevelImageCount)
		{
			unlockLevel += 1 + (stageImageIndex - stageFirstLevelImageCount) /
				stageNextLevelImageAdd;
		}

		// Returns the level only while it is above the player's unlocked level. An image that
		// opens at exactly the unlocked level counts as open and yields -1.
		return unlockLevel > PlayerProfile.unlockedDifficultyLevel ? unlockLevel : -1;
	}

	/**
	 *	ユーザーの難易度に基づいてらギャラリーの中で開放された画像の数を返します
	 */
	public static int getUnlockedImageCount()
	{
		// Computes the same value as getUnlockedGalleryImageCount.
		int stage = PlayerProfile.unlockedDifficultyLevel / CycleDeletionGame.stageLevelCount;
		int stageLevel = PlayerProfile.unlockedDifficultyLevel % CycleDeletionGame.stageLevelCount;

		return stage * stageImageCount + stageFirstLevelImageCount +
			stageLevel * stageNextLevelImageAdd;
	}

	public static void getImageRangeForLevel(int level, out int minImageIndex,
			out int maxImageIndex)
	{
		int stage = level / CycleDeletionGame.stageLevelCount;
		int stageLevel = level % CycleDeletionGame.stageLevelCount;

		minImageIndex = stage * stageImageCount;
		// The range is inclusive and starts at the stage's first image, so it covers every image
		// open at that level: stageLevel 2 in stage 0 gives 0 to 6.
		maxImageIndex = minImageIndex + stageFirstLevelImageCount - 1 + stageLevel *
			stageNextLevelImageAdd;
	}

	public static int getStartImageIndexForLevel(int level)
	{
		int stage = level / CycleDeletionGame.stageLevelCount;
		int stageLevel = level % CycleDeletionGame.stageLevelCount;

		// This is the offset of the first image that opens at this level. Level 0 of a stage
		// starts at its first image, and stageLevel 2 starts at 3 + 1 * 2 = 5, the first of the
		// two images added at that level.
		int stageOffsetForLevel = (stageLevel == 0) ? 0 :
			stageFirstLevelImageCount + (stageLevel - 1) * stageNextLevelImageAdd;

		return stage * stageImageCount + stageOffsetForLevel;
	}
}
