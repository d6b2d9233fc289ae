/*
 * Packs a serviceId and a room sequence into one number and writes it as an uppercase base-36 room
 * code of at least five characters; ParseCode reverses this.
 */
namespace RALRITIA.Map
{
    using System;
    using System.Text;
    public static class RoomHelper
    {
        private const string Base36Chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        private const int RoomSeqBits = 16; // roomSeq 占 16 位

        public static string GenerateCode(uint serviceId, int roomSeq)
        {
            // Only sequences from 0 to 65535 round-trip, because ParseCode keeps just the low 16
            // bits. Example: serviceId 1 and roomSeq 2 give 65538, which encodes to "1EKI" and is
            // padded to "01EKI"; ParseCode reads 65538 back as roomSeq 2 and serviceId 1.
            long combined = ((long)serviceId << RoomSeqBits) | (uint)roomSeq;
            string code = EncodeBase36(combined);
            if (code.Length < 5)
                code = code.PadLeft(5, '0');
            return code;
        }

        public static void ParseCode(string code, out uint serviceId, out int roomSeq)
        {
            long combined = DecodeBase36(code);
            roomSeq = (int)(combined & 0xFFFF);
            serviceId = (uint)(combined >> RoomSeqBits);
        }

 
        private static string EncodeBase36(long value)
        {
           
            if (value == 0) return "0";

            StringBuilder sb = new StringBuilder();

            while (value > 0)
            {
                int remainder = (int)(value % 36);
                sb.Insert(0, Base36Chars[remainder]);
                value /= 36;
            }
 
            return sb.ToString();
        }

        private static long DecodeBase36(string str)
        {
            long result = 0;
            foreach (char c in str)
            {
                // The lookup is case-sensitive, so lowercase letters throw; the leading padding
                // zeros add nothing to the result.
                int index = Base36Chars.IndexOf(c);
                if (index < 0)
                    throw new ArgumentException("Invalid Base36 character: " + c);
                result = result * 36 + index;
            }
            return result;
        }
    }
}
