using System.Collections.Generic;

// The checksum saved after a profile or a saved game: three ulongs (24 bytes), compared by value.
// s is the sum of the bytes, s3 and s5 run over them with the factors 3 and 5, so that a changed,
// missing or moved byte changes the checksum.
public class ByteSequenceCheckSum {
	public ulong s;
	public ulong s3;
	public ulong s5;

	public void addBytes(List<byte> byteList, int start, uint count) {
		int end = start + (int)count;
		for(int i = start; i < end; i++) {
			ulong b = byteList[i];
			s  += b;
			s3  = s3 * 3 + b + 1;
			s5  = s5 * 5 + (s3 ^ (s << 8));
		}
	}

	public static bool operator ==(ByteSequenceCheckSum a, ByteSequenceCheckSum b) {
		if(ReferenceEquals(a, b)) {
			return true;
		}
		if(ReferenceEquals(a, null) || ReferenceEquals(b, null)) {
			return false;
		}
		return a.s == b.s && a.s3 == b.s3 && a.s5 == b.s5;
	}

	public static bool operator !=(ByteSequenceCheckSum a, ByteSequenceCheckSum b) {
		return !(a == b);
	}

	public override bool Equals(object obj) {
		return this == (obj as ByteSequenceCheckSum);
	}

	public override int GetHashCode() {
		return (s ^ s3 ^ s5).GetHashCode();
	}
}
