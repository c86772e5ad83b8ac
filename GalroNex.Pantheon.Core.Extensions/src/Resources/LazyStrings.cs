/*
 * Supplies fixed strings for the extension classes from an encoded byte table. The static
 * constructor runs once, before any accessor can read the table, and rewrites every byte in place.
 * Each accessor then returns its cached string, or on its first call decodes its own UTF-8 byte
 * range and stores the result in its own slot of DecodedStrings.
 */
using System.Text;

namespace Resources
{
    internal class LazyStrings
    {
        internal static byte[] EncodedBytes;
        internal static string[] DecodedStrings;

        static LazyStrings()
        {
            // There are 18 cache slots, and every accessor's index must stay below that count.
            DecodedStrings = new string[18];
            EncodedBytes = new byte[]
            {
                134, 139, 219, 198, 219, 221, 207, 200, 195, 211, 208, 205, 207, 196, 197, 209,
                211, 212, 214, 150, 209, 220, 200, 216, 198, 158, 195, 197, 196, 210, 213, 216,
                164, 225, 248, 236, 233, 230, 225, 236, 229, 230, 175, 235, 246, 226, 227, 171,
                240, 235, 255, 183, 238, 251, 250, 252, 226, 227, 252, 248, 245, 246, 224, 252,
                133, 133, 199, 153, 138, 137, 194, 157, 140, 132, 137, 140, 135, 128, 129, 202,
                138, 149, 159, 162, 160, 207, 209, 196, 175, 211, 171, 193, 219, 206, 169, 142,
                177, 182, 181, 180, 179, 225, 230, 242, 185, 184, 187, 241, 187, 234, 191, 244,
                167
            };

            for (var i = 0; i < EncodedBytes.Length; i++)
            {
                // Each byte is XOR-ed with both its position and 170. Because XOR undoes itself,
                // running this loop a second time would bring back the encoded bytes.
                EncodedBytes[i] = (byte)(EncodedBytes[i] ^ i ^ 170);
            }
        }

        /// <summary>
        /// Offset and count are byte positions, not characters, so each range must start and end on
        /// a UTF-8 character boundary.
        /// </summary>
        private static string Decode(int index, int offset, int count)
        {
            var value = Encoding.UTF8.GetString(EncodedBytes, offset, count);
            DecodedStrings[index] = value;
            return value;
        }

        /// <summary>
        /// The accessors' byte ranges run in increasing order without overlapping, so making one
        /// longer means moving the offsets of the ranges after it.
        /// </summary>
        public static string FirstExtensionKey() => DecodedStrings[3] ?? Decode(3, 32, 5);

        public static string FirstMimeType() => DecodedStrings[4] ?? Decode(4, 37, 10);

        public static string SecondExtensionKey() => DecodedStrings[5] ?? Decode(5, 47, 4);

        public static string ThirdExtensionKey() => DecodedStrings[6] ?? Decode(6, 51, 4);

        public static string ThirdMimeType() => DecodedStrings[7] ?? Decode(7, 55, 15);

        public static string FourthExtensionKey() => DecodedStrings[8] ?? Decode(8, 70, 4);

        public static string FourthMimeType() => DecodedStrings[9] ?? Decode(9, 74, 9);

        public static string PhoneCleanupPattern() => DecodedStrings[10] ?? Decode(10, 83, 6);

        public static string PhoneValidationPattern() => DecodedStrings[13] ?? Decode(13, 90, 5);

        public static string OpenDelimiter() => DecodedStrings[14] ?? Decode(14, 95, 2);

        public static string CloseDelimiter() => DecodedStrings[15] ?? Decode(15, 97, 2);

        public static string RangeSeparator() => DecodedStrings[16] ?? Decode(16, 99, 7);
    }
}
