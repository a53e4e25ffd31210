/*
 * Splits and joins integer values by bytes, 16-bit words and bit fields using shifts and masks;
 * every method is static and keeps no state, so calls can come in any order.
 */
using System;
using Microsoft.VisualBasic;
using System.Runtime.InteropServices;
namespace DTMCommon
{
	[ComVisible(false)]
		public class Bit
	{


	public Bit()
	{
	}

		public static int HighWord(long dword)
		{
			
			return (int)((dword >> 16) & 0xFFFF);
		}

		public static int LowWord(long dword)
		{
			return (int)(dword & 0xffff);
		}

		public static byte HighByte( int word)
		{
			return (byte)((word >> 8) & 0xFF);
		}

		public static byte LowByte(int word)
		{
			return (byte)(word & 0xff);
		}

		public static int MakeWord(byte high, byte low)
		{
			// MakeWord(0x12, 0x34) gives 0x1234, which undoes HighByte and LowByte.
			return ((high << 8) + low);
		}

		public static long MakeDWord(int high, int low)
		{
			return ((high << 16) + low);
		}

		public static void PutBit(ref byte data, byte bitpos, byte bitvalue)
		{
			// The shifted value is ORed in, so this can set a bit but never clear one that is
			// already set.
			data = (byte)(data | (bitvalue << bitpos));
		}

		public static void PutBitRange(ref byte data, byte bitstartpos, byte bitendpos, byte bitvalue)
		{
			byte mask = 0;
			// The mask gets bitendpos-bitstartpos+1 low ones, so 2..4 gives 0b111; if bitendpos is
			// below bitstartpos the loop never runs and the mask stays 0.
			for(int i = 0; i <= (bitendpos-bitstartpos); i++)
			{
				mask += (byte)(1 << i);
			}
			bitvalue &= mask;
			data = (byte)(data | (bitvalue << bitstartpos));
		}
		
		public static byte GetBit(byte data, byte bitpos)
		{
			return (byte)((data >> bitpos) & 1);
		}

		public static byte GetBitRange(byte data, byte bitstartpos, byte bitendpos)
		{
			byte mask = 0;
			for(int i = 0; i <= (bitendpos-bitstartpos); i++)
			{
				mask += (byte)(1 << i);
			}
			// For data 0b10110100 with bits 2..4, the shift gives 0b101101 and the mask 0b111
			// leaves 5.
			return (byte)((data >> bitstartpos) & mask);

			
		}





		


	}
}
