/*
 * Serializes values into a growable byte list in little-endian order and reads them back through a
 * cursor. Writers call initForWrite once, then the add overloads, which append bytes. Readers
 * point byteList at the data, then reset or set the cursor and call the read overloads, which
 * decode at readPositon and advance it by the number of bytes consumed. No type tags are stored,
 * so values must be read back in exactly the order and types they were written.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class DataMemoryStream
{
/// <summary>
/// Buffer used for both writing and reading; it is null until initForWrite runs or a caller assigns
/// it.
/// </summary>
public List<byte> byteList;
/// <summary>
/// Index of the next byte to read; only the read overloads, resetRead and setReadPos move it.
/// </summary>
int readPositon;
	public DataMemoryStream () {
		
	}
	// Methods
	public void initForWrite ()
	{
		byteList = new List<byte> ();
		
	}
	
	public void add (byte x)
	{
		byteList.Add (x);
	}
	

	public void add (ushort x)
	{
		addUshortToByteList (byteList, x);
	}

	public void add (int x)
	{
		// The cast keeps the bit pattern, so -1 is stored as four 0xFF bytes and the (int) cast in
		// read restores it.
		addUintToByteList (byteList, (uint)x);
	}

	public void add (uint x)
	{
		addUintToByteList (byteList, x);
	}

	public void add (long x)
	{
		addUlongToByteList (byteList, (ulong)x);
	}

	public void add (ulong x)
	{
		addUlongToByteList (byteList, x);
	}

	public void add (string x)
	{
		addStringToByteList (byteList, x);
	}
	
	public void resetRead ()
	{
		readPositon = 0;
	}
	
	public void setReadPos (int pos)
	{
		readPositon = pos;
	}
	
	public void read (out byte b)
	{
		b = byteList [readPositon++];
	}

	public void read (out int i)
	{
		i = (int)readUintFromByteList (byteList, readPositon);
		readPositon += 4;
	}

	public void read (out uint u)
	{
		u = readUintFromByteList (byteList, readPositon);
		readPositon += 4;
	}

	public void read (out long x)
	{
		x = (long)readUlongFromByteList (byteList, readPositon);
		readPositon += 8;
	}

	public void read (out ulong x)
	{
		x = readUlongFromByteList (byteList, readPositon);
		readPositon += 8;
	}
	
	public void read (out string x)
	{
		x = readStringFromByteList (byteList, readPositon);
		// The advance matches the encoding: 4 length bytes plus 2 per char, so "ab" consumes 8
		// bytes.
		readPositon += 4 + 2 * x.Length;
	}
	
	// Static methods--------
		
	public static void addUshortToByteList (List<byte> list, ushort x)
	{
		for (uint i = 2; i != 0; i--) {   // cycle for 2 bytes
			list.Add ((byte)(x & 0xff));   // add LSByte
			x >>= 8;
		}
	}
    
	 
	public static void addUintToByteList (List<byte> list, uint x)
	{
		for (uint i = 4; i != 0; i--) {   // cycle for 4 bytes
			list.Add ((byte)(x & 0xff));   // add LSByte
			x >>= 8;
		}
	}
    
	public static void addUlongToByteList (List<byte> list, ulong x)
	{
		for (uint i = 8; i != 0; i--) {   // cycle for 8 bytes
			list.Add ((byte)(x & 0xff));   // add LSByte
			x >>= 8;
		}
	}
	
	public static void addStringToByteList (List<byte> list, string x)
	{
		uint i;
		// The layout is a uint count of UTF-16 chars followed by each char as two little-endian
		// bytes, so "ab" becomes 2,0,0,0,0x61,0,0x62,0.
		uint length = (uint)x.Length;
		addUintToByteList (list, length);
        
		for (i = 0; i < length; ++i) {        // cycle by symbols
			ushort symbol = x [(int)i];
			addUshortToByteList (list, symbol);                // add symbol
		}
		
	}
	

	public static ushort readUshortFromByteList (List<byte> list, int position)
	{
		return (ushort)(list [position] + (list [position + 1] << 8));
	}
    

	public static uint readUintFromByteList (List<byte> list, int position)
	{
		int i;
		int shift = 0;
		uint x = 0;
		for (i = 0; i < 4; i++) {   // cycle for 4 bytes
			byte b = list [position++];
			x |= ((uint)b << shift);   // add to x
			shift += 8;
		}
		return x;
	}
    
	public static ulong readUlongFromByteList (List<byte> list, int position)
	{
		int i;
		int shift = 0;
		ulong x = 0;
		for (i = 0; i < 8; i++) {   // cycle for 8 bytes
			byte b = list [position++];
			x |= ((ulong)b << shift);   // add to x
			shift += 8;
		}
		return x;
	}
	
	public static string readStringFromByteList (List<byte> list, int position)
	{
		uint length = readUintFromByteList (list, position);
		position += 4;
		uint i;
		System.Text.StringBuilder sb = new System.Text.StringBuilder ((int)length);
		for (i = 0; i < length; ++i) {        // cycle by symbols
			char c = (char)readUshortFromByteList (list, position);   // add to symbol
			sb.Append (c);
			position += 2;
		}
		return sb.ToString ();    // return string
	}
}
