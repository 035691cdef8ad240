/*
 * Builds index arrays 0..length-1, optionally shuffled in place with a Fisher-Yates pass.
 */
using UnityEngine;

public static class RandUtils {

	public static int[] createStraitIndicesArray(int length)
	{
		int[] ret = new int[length];
		for (int i = 0; i < length; i++)
		{
			ret[i] = i;
		}
		return ret;
	}

	public static int[] createShuffledIndicesArray(int length)
	{
		int[] ret = new int[length];
		for (int i = 0; i < length; i++)
		{
			ret[i] = i;
		}
		shuffleArray(ret);
		return ret;
	}

	
	public static void swap<T>(ref T x,ref T y)
    {
		T tmp = x;
        x = y;
		y = tmp;
    }
	
	public static void shuffleArray<T>(T[] A)
    {
        int n = A.Length;
        for (int i = n - 1; i >= 0; --i )
		{
			// Random.Range with int arguments excludes the max, so index lies in 0..i and an
			// element may stay in place.
			int index = Random.Range(0,i + 1);
			swap(ref A[i],ref A[index]);
		}
	}
}
