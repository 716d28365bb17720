/*
 * Converts between an int and an array of its bits, least significant bit first, so index i holds
 * bit i.
 */
using System;

namespace BLib
{
    class CFun
    {
        public static void IntToBinArr(int value, Boolean[] BinArr)
        {
            for (int i = 0; i < BinArr.Length; i++)
            {
                // Example: 5 into a four-entry array gives true, false, true, false.
                BinArr[i] = ((value >> i) & 0x01) == 1 ? true : false;
            }
        }

        /// <summary>
        /// Fills exactly eight entries whatever the array length, so a shorter array throws.
        /// </summary>
        public static void IntToBinArr(int value, int[] BinArr)
        {
            for (int i = 0; i < 8; i++)
            {
                BinArr[i] = (value >> i) & 0x01;
            }
        }

        public static int BinArrToInt(Boolean[] BinArr)
        {
            int x = 0;

            // Reads only the first eight entries, so the result is always in 0..255.
            for (int i = 0; i < 8; i++)
            {
                if (BinArr[i] == true)
                    x = x | (0x01 << i);
            }

            return x;
        }

        public static int BinArrToInt(int[] BinArr)
        {
            int x = 0;

            for (int i = 0; i < 8; i++)
            {
                // Any positive entry counts as a set bit; zero and negative entries count as
                // clear.
                if (BinArr[i] > 0)
                    x = x | (0x01 << i);
            }

            return x;
        }
    }
}
