/*
 * XORs byte data in place with a repeating key built from a string; applying it twice restores the
 * input.
 */
using UnityEngine;
using System.Collections.Generic;

public class XorCypher  
{

    public byte[] xorKey;

	public XorCypher() {
		
	}

	public void initDeviceIdDependentCypher(string baseXorKeyString)
	{
        int n = baseXorKeyString.Length;
		xorKey = new byte[n];		
        for(int i = 0; i < n; i++)
		{
			// The cast keeps only the low 8 bits of each char.
			xorKey[i] = (byte)baseXorKeyString[i];
		}
	}


    public void applyToByteList(List<byte> list)
    {
        int i;
        int j;
        int n = list.Count;
        int k = xorKey.Length;

        for (i = j = 0; i < n; i++)
        {
            list[i] ^= xorKey[j];
            // The key index wraps, so a 3-byte key is applied as k0,k1,k2,k0,... across the data.
            if (++j >= k)
            {
                j = 0;
            }
        }
    }

    public void applyToByteArray(byte[] array)
    {
        int i;
        int j;
        int n = array.Length;
        int k = xorKey.Length;

        for (i = j = 0; i < n; i++)
        {
            array[i] ^= xorKey[j];
            if (++j >= k)
            {
                j = 0;
            }
        }
    }


}
