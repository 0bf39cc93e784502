/*
 * Computes a 32-bit CRC with polynomial 0x04C11DB7, most significant bit first, starting from 0
 * with no final XOR; an empty array yields 0.
 */
using System;

namespace CyleRa.Compete.Library.Checksums
{
    public static class CRC32Util
    {
        public static UInt32 GetCRC(byte[] bytes)
        {
            uint crc = 0;
            for (int i = 0; i < bytes.Length; ++i)
            {
                // Each byte enters at the top eight bits before the eight shift steps.
                crc ^= ((uint)bytes[i]) << 24;
                for (int j = 0; j < 8; ++j)
                {
                    if ((crc & 0x80000000) != 0)
                    {
                        crc = (crc << 1) ^ 0x04C11DB7;
                    }
                    else
                    {
                        crc <<= 1;
                    }
                }
            }

            return crc;
        }
    }
}
