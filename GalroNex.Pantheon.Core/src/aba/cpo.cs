/*
 * Serves a fixed set of strings from one shared UTF-8 byte array, aeom, through public static
 * accessors. Each accessor passes a cache slot, a byte offset and a byte length. On its first call
 * an accessor finds its slot in aeon null and calls aeoo, which decodes that slice of aeom and
 * stores the result. Later calls return the stored string without reading aeom. The two static
 * arrays are the only shared state, and nothing in this class clears a slot. So replacing or
 * editing aeom after a slot is filled does not change what that accessor returns.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace aba
{
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal partial class cpo
    {

        /// <summary>
        /// Shared UTF-8 byte table that every accessor slices. It must be assigned before the first
        /// accessor runs, or GetString throws ArgumentNullException. It must also hold at least
        /// 0x0320F (12815) bytes, the end of the last slice (0x0320A + 5).
        /// </summary>
        // Here a blank placeholder: the real table is not in the repository, so it is zero-filled
        // and sized to the end of the last slice any accessor reads (85309 bytes).
        static internal byte[] aeom = new byte[85309];
        /// <summary>
        /// Cache of decoded values, one slot per accessor, indexed 0 to 408, so it needs at least
        /// 409 elements. A null slot means "not decoded yet". Once a slot is filled, its accessor
        /// never reads the byte table again.
        /// </summary>
        // Here sized for every slot any accessor uses (0 to 0xb36).
        static internal string[] aeon = new string[0xb37];


        /// <summary>
        /// Decodes length bytes starting at offset, stores the result in slot index and returns it.
        /// Both the lookup and the store use the same index, so a slot always holds the text of its
        /// own slice. Offset and length count bytes, not characters. A slice with multi-byte UTF-8
        /// sequences yields fewer chars than its length. Invalid sequences become U+FFFD rather
        /// than throwing. A slice running past the end of the table throws
        /// ArgumentOutOfRangeException, and nothing is cached.
        /// </summary>
        static string aeoo(int index, int offset, int length)
        {
            // The assignment expression returns the stored string, so the caller gets the cached
            // instance itself. There is no locking. Two threads that both find a slot null both
            // decode it, and the last write wins. The two strings are equal in content but are
            // separate objects.
            return aeon[index] = Encoding.UTF8.GetString(aeom, offset, length);
        }

        /// <summary>
        /// Each accessor follows one pattern: return the cached slot, or decode and cache it on
        /// first use. Slices are packed back to back, so each offset equals the previous offset
        /// plus the previous length. For example, 0x00000 + 38 = 0x00026, the offset on the next
        /// line. Changing one length means shifting every later offset by the same amount.
        /// </summary>
        static public string A() => aeon[0] ?? aeoo(0, 0x00000, 38);
        /// <summary>
        /// Contiguity check: 0x00026 + 37 = 0x0004B, which is B's offset.
        /// </summary>
        static public string a() => aeon[1] ?? aeoo(1, 0x00026, 37);
        /// <summary>
        /// Slot 2 reads 25 bytes from 0x0004B, which is 75 decimal, so it covers bytes 75 to 99 and
        /// the next slice begins at 100, or 0x00064. Each accessor's slot index is one more than
        /// the one declared above it.
        /// </summary>
        static public string B() => aeon[2] ?? aeoo(2, 0x0004B, 25);
        static public string b() => aeon[3] ?? aeoo(3, 0x00064, 37);
        static public string C() => aeon[4] ?? aeoo(4, 0x00089, 55);
        /// <summary>
        /// The 104-byte slice from 0x000C0 (192) runs to 296, or 0x00128, where D begins. UTF-8
        /// never decodes to more UTF-16 chars than it has bytes, so this string holds at most 104
        /// chars.
        /// </summary>
        static public string c() => aeon[5] ?? aeoo(5, 0x000C0, 104);
        static public string D() => aeon[6] ?? aeoo(6, 0x00128, 43);
        /// <summary>
        /// A 12-byte slice: 0x00153 + 0x0000C = 0x0015F, which E uses next. The ?? runs on every
        /// call, so after the first call each call costs one array read and a null test.
        /// </summary>
        static public string d() => aeon[7] ?? aeoo(7, 0x00153, 12);
        static public string E() => aeon[8] ?? aeoo(8, 0x0015F, 11);
        static public string e() => aeon[9] ?? aeoo(9, 0x0016A, 10);
        /// <summary>
        /// F ends at 0x0018E, and the next two slices are each 42 bytes (0x2A), giving offsets
        /// 0x0018E, 0x001B8 and 0x001E2. Equal lengths say nothing about content, because each slot
        /// decodes only its own range.
        /// </summary>
        static public string F() => aeon[10] ?? aeoo(10, 0x00174, 26);
        static public string f() => aeon[11] ?? aeoo(11, 0x0018E, 42);
        static public string G() => aeon[12] ?? aeoo(12, 0x001B8, 42);
        static public string g() => aeon[13] ?? aeoo(13, 0x001E2, 17);
        /// <summary>
        /// A four-byte slice from 0x001F3 to 0x001F7. The char count depends on the bytes. Four
        /// ASCII bytes give four chars, while a single four-byte UTF-8 sequence gives a surrogate
        /// pair of two chars.
        /// </summary>
        static public string H() => aeon[14] ?? aeoo(14, 0x001F3, 4);
        static public string h() => aeon[15] ?? aeoo(15, 0x001F7, 13);
        static public string I() => aeon[16] ?? aeoo(16, 0x00204, 22);
        static public string i() => aeon[17] ?? aeoo(17, 0x0021A, 30);
        static public string J() => aeon[18] ?? aeoo(18, 0x00238, 27);
        static public string j() => aeon[19] ?? aeoo(19, 0x00253, 20);
        static public string K() => aeon[20] ?? aeoo(20, 0x00267, 17);
        static public string k() => aeon[21] ?? aeoo(21, 0x00278, 11);
        static public string L() => aeon[22] ?? aeoo(22, 0x00283, 12);
        static public string l() => aeon[23] ?? aeoo(23, 0x0028F, 16);
        static public string M() => aeon[24] ?? aeoo(24, 0x0029F, 23);
        static public string m() => aeon[25] ?? aeoo(25, 0x002B6, 32);
        /// <summary>
        /// Slot 26 follows the 26 slots, 0 to 25, declared above it. Offset 0x002D6 is 0x002B6 + 32
        /// (0x20), the end of m's slice.
        /// </summary>
        static public string N() => aeon[26] ?? aeoo(26, 0x002D6, 10);
        static public string n() => aeon[27] ?? aeoo(27, 0x002E0, 19);
        static public string O() => aeon[28] ?? aeoo(28, 0x002F3, 22);
        static public string o() => aeon[29] ?? aeoo(29, 0x00309, 17);
        static public string P() => aeon[30] ?? aeoo(30, 0x0031A, 27);
        static public string p() => aeon[31] ?? aeoo(31, 0x00335, 21);
        /// <summary>
        /// Q and q are 56 and 54 bytes long. 0x0034A + 0x38 = 0x00382, then 0x00382 + 0x36 =
        /// 0x003B8, which is R's offset. Changing either length means moving every offset from q
        /// onward.
        /// </summary>
        static public string Q() => aeon[32] ?? aeoo(32, 0x0034A, 56);
        static public string q() => aeon[33] ?? aeoo(33, 0x00382, 54);
        static public string R() => aeon[34] ?? aeoo(34, 0x003B8, 28);
        static public string r() => aeon[35] ?? aeoo(35, 0x003D4, 35);
        static public string S() => aeon[36] ?? aeoo(36, 0x003F7, 25);
        static public string s() => aeon[37] ?? aeoo(37, 0x00410, 57);
        static public string T() => aeon[38] ?? aeoo(38, 0x00449, 39);
        static public string t() => aeon[39] ?? aeoo(39, 0x00470, 41);
        static public string U() => aeon[40] ?? aeoo(40, 0x00499, 45);
        static public string u() => aeon[41] ?? aeoo(41, 0x004C6, 55);
        static public string V() => aeon[42] ?? aeoo(42, 0x004FD, 51);
        static public string v() => aeon[43] ?? aeoo(43, 0x00530, 54);
        /// <summary>
        /// W and w are 47 and 41 bytes long. 0x00566 + 0x2F = 0x00595, then 0x00595 + 0x29 =
        /// 0x005BE, which is X's offset.
        /// </summary>
        static public string W() => aeon[44] ?? aeoo(44, 0x00566, 47);
        static public string w() => aeon[45] ?? aeoo(45, 0x00595, 41);
        static public string X() => aeon[46] ?? aeoo(46, 0x005BE, 49);
        static public string x() => aeon[47] ?? aeoo(47, 0x005EF, 35);
        static public string Y() => aeon[48] ?? aeoo(48, 0x00612, 50);
        static public string y() => aeon[49] ?? aeoo(49, 0x00644, 47);
        static public string Z() => aeon[50] ?? aeoo(50, 0x00673, 47);
        static public string z() => aeon[51] ?? aeoo(51, 0x006A2, 50);
        /// <summary>
        /// Slot 52 starts at 0x006D4, where z's slice ended, since 0x006A2 + 50 (0x32) = 0x006D4.
        /// The slot used depends only on the literal index passed to aeon and aeoo, and both must
        /// carry the same number.
        /// </summary>
        static public string aA() => aeon[52] ?? aeoo(52, 0x006D4, 38);
        static public string aa() => aeon[53] ?? aeoo(53, 0x006FA, 11);
        /// <summary>
        /// aB ends at 0x00705 + 38 (0x26) = 0x0072B, which is the start of ab. The slots that
        /// follow, 55 to 57, include a zero-length slice.
        /// </summary>
        static public string aB() => aeon[54] ?? aeoo(54, 0x00705, 38);
        /// <summary>
        /// 0x0072B + 7 = 0x00732. The next two accessors both start here because the first slice
        /// has length zero.
        /// </summary>
        static public string ab() => aeon[55] ?? aeoo(55, 0x0072B, 7);
        /// <summary>
        /// This slice is zero bytes long and decodes to an empty string. An empty string is not
        /// null, so it is cached like any other value and the ?? does not re-decode it on later
        /// calls.
        /// </summary>
        static public string aC() => aeon[56] ?? aeoo(56, 0x00732, 0);
        /// <summary>
        /// Shares its offset with the zero-length slice before it. That is consistent with packing,
        /// since the previous slice consumed no bytes.
        /// </summary>
        static public string ac() => aeon[57] ?? aeoo(57, 0x00732, 5);
        /// <summary>
        /// ac's five bytes end at 0x00732 + 5 = 0x00737, where aD starts. The zero-length slot 56
        /// consumed nothing, so the chain carries on as usual.
        /// </summary>
        static public string aD() => aeon[58] ?? aeoo(58, 0x00737, 4);
        static public string ad() => aeon[59] ?? aeoo(59, 0x0073B, 30);
        static public string aE() => aeon[60] ?? aeoo(60, 0x00759, 16);
        static public string ae() => aeon[61] ?? aeoo(61, 0x00769, 32);
        static public string aF() => aeon[62] ?? aeoo(62, 0x00789, 30);
        /// <summary>
        /// af reads 4 bytes at 0x007A7, the end of aF's 30 bytes (0x00789 + 0x1E). A short string
        /// is cached the same way as a long one, and slice size plays no part in the caching.
        /// </summary>
        static public string af() => aeon[63] ?? aeoo(63, 0x007A7, 4);
        static public string aG() => aeon[64] ?? aeoo(64, 0x007AB, 8);
        static public string ag() => aeon[65] ?? aeoo(65, 0x007B3, 21);
        static public string aH() => aeon[66] ?? aeoo(66, 0x007C8, 17);
        static public string ah() => aeon[67] ?? aeoo(67, 0x007D9, 20);
        static public string aI() => aeon[68] ?? aeoo(68, 0x007ED, 7);
        static public string ai() => aeon[69] ?? aeoo(69, 0x007F4, 16);
        /// <summary>
        /// aJ covers 0x00804 to 0x0081B. If the byte table were shorter than 0x0081B, GetString
        /// would throw and slot 70 would stay null. A later call would then try the same decode
        /// again.
        /// </summary>
        static public string aJ() => aeon[70] ?? aeoo(70, 0x00804, 23);
        static public string aj() => aeon[71] ?? aeoo(71, 0x0081B, 12);
        static public string aK() => aeon[72] ?? aeoo(72, 0x00827, 14);
        static public string ak() => aeon[73] ?? aeoo(73, 0x00835, 8);
        static public string aL() => aeon[74] ?? aeoo(74, 0x0083D, 28);
        static public string al() => aeon[75] ?? aeoo(75, 0x00859, 28);
        static public string aM() => aeon[76] ?? aeoo(76, 0x00875, 12);
        static public string am() => aeon[77] ?? aeoo(77, 0x00881, 56);
        static public string aN() => aeon[78] ?? aeoo(78, 0x008B9, 31);
        /// <summary>
        /// At 65 bytes this slice is longer than its neighbours: 0x008D8 + 0x41 = 0x00919, which is
        /// aO's start. The decode cost is paid only on the first successful call.
        /// </summary>
        static public string an() => aeon[79] ?? aeoo(79, 0x008D8, 65);
        static public string aO() => aeon[80] ?? aeoo(80, 0x00919, 27);
        static public string ao() => aeon[81] ?? aeoo(81, 0x00934, 9);
        static public string aP() => aeon[82] ?? aeoo(82, 0x0093D, 7);
        static public string ap() => aeon[83] ?? aeoo(83, 0x00944, 54);
        static public string aQ() => aeon[84] ?? aeoo(84, 0x0097A, 48);
        static public string aq() => aeon[85] ?? aeoo(85, 0x009AA, 27);
        /// <summary>
        /// A two-byte slice, 0x009C5 to 0x009C7. It decodes to one char when the bytes form one
        /// two-byte UTF-8 sequence, and to two chars when both are ASCII. Invalid parts of other
        /// pairs become U+FFFD.
        /// </summary>
        static public string aR() => aeon[86] ?? aeoo(86, 0x009C5, 2);
        static public string ar() => aeon[87] ?? aeoo(87, 0x009C7, 57);
        static public string aS() => aeon[88] ?? aeoo(88, 0x00A00, 9);
        /// <summary>
        /// The name is a C# keyword, so the @ prefix is needed to declare it as a method.
        /// </summary>
        static public string @as() => aeon[89] ?? aeoo(89, 0x00A09, 49);
        static public string aT() => aeon[90] ?? aeoo(90, 0x00A3A, 23);
        static public string at() => aeon[91] ?? aeoo(91, 0x00A51, 55);
        static public string aU() => aeon[92] ?? aeoo(92, 0x00A88, 49);
        static public string au() => aeon[93] ?? aeoo(93, 0x00AB9, 17);
        static public string aV() => aeon[94] ?? aeoo(94, 0x00ACA, 23);
        static public string av() => aeon[95] ?? aeoo(95, 0x00AE1, 8);
        /// <summary>
        /// aW and aw each read 36 bytes (0x24), from 0x00AE9 to 0x00B0D and from 0x00B0D to
        /// 0x00B31, where aX begins.
        /// </summary>
        static public string aW() => aeon[96] ?? aeoo(96, 0x00AE9, 36);
        static public string aw() => aeon[97] ?? aeoo(97, 0x00B0D, 36);
        static public string aX() => aeon[98] ?? aeoo(98, 0x00B31, 22);
        /// <summary>
        /// A one-byte slice. It yields a single char only if that byte is ASCII; otherwise it
        /// decodes to U+FFFD.
        /// </summary>
        static public string ax() => aeon[99] ?? aeoo(99, 0x00B47, 1);
        /// <summary>
        /// After the one-byte slice at 0x00B47 the chain resumes at 0x00B48. Its 20 bytes (0x14)
        /// take it to 0x00B5C, where ay starts.
        /// </summary>
        static public string aY() => aeon[100] ?? aeoo(100, 0x00B48, 20);
        static public string ay() => aeon[101] ?? aeoo(101, 0x00B5C, 10);
        static public string aZ() => aeon[102] ?? aeoo(102, 0x00B66, 41);
        /// <summary>
        /// Another one-byte slice. 0x00B66 + 41 (0x29) = 0x00B8F, and this single byte fills slot
        /// 103, so BA starts at 0x00B90.
        /// </summary>
        static public string az() => aeon[103] ?? aeoo(103, 0x00B8F, 1);
        /// <summary>
        /// Slot 104 is again one more than the slot before it. Its 51 bytes (0x33) run from 0x00B90
        /// to 0x00BC3.
        /// </summary>
        static public string BA() => aeon[104] ?? aeoo(104, 0x00B90, 51);
        static public string Ba() => aeon[105] ?? aeoo(105, 0x00BC3, 55);
        static public string BB() => aeon[106] ?? aeoo(106, 0x00BFA, 56);
        static public string Bb() => aeon[107] ?? aeoo(107, 0x00C32, 42);
        static public string BC() => aeon[108] ?? aeoo(108, 0x00C5C, 52);
        static public string Bc() => aeon[109] ?? aeoo(109, 0x00C90, 56);
        static public string BD() => aeon[110] ?? aeoo(110, 0x00CC8, 57);
        static public string Bd() => aeon[111] ?? aeoo(111, 0x00D01, 43);
        /// <summary>
        /// Ten bytes run from 0x00D2C to 0x00D36, then Be's four bytes run to 0x00D3A. A wrong
        /// offset that still lands inside the table raises no error. It simply decodes the wrong
        /// bytes, so such a mistake shows up only in the returned text.
        /// </summary>
        static public string BE() => aeon[112] ?? aeoo(112, 0x00D2C, 10);
        static public string Be() => aeon[113] ?? aeoo(113, 0x00D36, 4);
        static public string BF() => aeon[114] ?? aeoo(114, 0x00D3A, 23);
        static public string Bf() => aeon[115] ?? aeoo(115, 0x00D51, 29);
        static public string BG() => aeon[116] ?? aeoo(116, 0x00D6E, 22);
        static public string Bg() => aeon[117] ?? aeoo(117, 0x00D84, 30);
        static public string BH() => aeon[118] ?? aeoo(118, 0x00DA2, 23);
        static public string Bh() => aeon[119] ?? aeoo(119, 0x00DB9, 22);
        static public string BI() => aeon[120] ?? aeoo(120, 0x00DCF, 30);
        static public string Bi() => aeon[121] ?? aeoo(121, 0x00DED, 32);
        static public string BJ() => aeon[122] ?? aeoo(122, 0x00E0D, 39);
        static public string Bj() => aeon[123] ?? aeoo(123, 0x00E34, 26);
        static public string BK() => aeon[124] ?? aeoo(124, 0x00E4E, 8);
        /// <summary>
        /// Bk's 21 bytes (0x15) start at 0x00E56 and end at 0x00E6B, which is BL's start. BK, just
        /// above, reads 8 bytes from 0x00E4E.
        /// </summary>
        static public string Bk() => aeon[125] ?? aeoo(125, 0x00E56, 21);
        static public string BL() => aeon[126] ?? aeoo(126, 0x00E6B, 13);
        static public string Bl() => aeon[127] ?? aeoo(127, 0x00E78, 23);
        static public string BM() => aeon[128] ?? aeoo(128, 0x00E8F, 19);
        static public string Bm() => aeon[129] ?? aeoo(129, 0x00EA2, 20);
        static public string BN() => aeon[130] ?? aeoo(130, 0x00EB6, 21);
        static public string Bn() => aeon[131] ?? aeoo(131, 0x00ECB, 5);
        static public string BO() => aeon[132] ?? aeoo(132, 0x00ED0, 27);
        static public string Bo() => aeon[133] ?? aeoo(133, 0x00EEB, 13);
        static public string BP() => aeon[134] ?? aeoo(134, 0x00EF8, 28);
        static public string Bp() => aeon[135] ?? aeoo(135, 0x00F14, 35);
        static public string BQ() => aeon[136] ?? aeoo(136, 0x00F37, 17);
        static public string Bq() => aeon[137] ?? aeoo(137, 0x00F48, 54);
        static public string BR() => aeon[138] ?? aeoo(138, 0x00F7E, 8);
        static public string Br() => aeon[139] ?? aeoo(139, 0x00F86, 26);
        static public string BS() => aeon[140] ?? aeoo(140, 0x00FA0, 10);
        static public string Bs() => aeon[141] ?? aeoo(141, 0x00FAA, 11);
        static public string BT() => aeon[142] ?? aeoo(142, 0x00FB5, 12);
        static public string Bt() => aeon[143] ?? aeoo(143, 0x00FC1, 13);
        static public string BU() => aeon[144] ?? aeoo(144, 0x00FCE, 11);
        static public string Bu() => aeon[145] ?? aeoo(145, 0x00FD9, 6);
        static public string BV() => aeon[146] ?? aeoo(146, 0x00FDF, 7);
        static public string Bv() => aeon[147] ?? aeoo(147, 0x00FE6, 12);
        static public string BW() => aeon[148] ?? aeoo(148, 0x00FF2, 12);
        static public string Bw() => aeon[149] ?? aeoo(149, 0x00FFE, 11);
        static public string BX() => aeon[150] ?? aeoo(150, 0x01009, 35);
        static public string Bx() => aeon[151] ?? aeoo(151, 0x0102C, 19);
        static public string BY() => aeon[152] ?? aeoo(152, 0x0103F, 25);
        static public string By() => aeon[153] ?? aeoo(153, 0x01058, 24);
        static public string BZ() => aeon[154] ?? aeoo(154, 0x01070, 20);
        /// <summary>
        /// Bz spans three bytes, 0x01084 to 0x01087. Three bytes may be one three-byte UTF-8
        /// sequence, giving one char, or up to three ASCII chars.
        /// </summary>
        static public string Bz() => aeon[155] ?? aeoo(155, 0x01084, 3);
        static public string bA() => aeon[156] ?? aeoo(156, 0x01087, 21);
        static public string ba() => aeon[157] ?? aeoo(157, 0x0109C, 17);
        static public string bB() => aeon[158] ?? aeoo(158, 0x010AD, 17);
        static public string bb() => aeon[159] ?? aeoo(159, 0x010BE, 9);
        static public string bC() => aeon[160] ?? aeoo(160, 0x010C7, 8);
        static public string bc() => aeon[161] ?? aeoo(161, 0x010CF, 6);
        /// <summary>
        /// bD ends at 0x010D5 + 17 (0x11) = 0x010E6, the start of the 451-byte slice below.
        /// </summary>
        static public string bD() => aeon[162] ?? aeoo(162, 0x010D5, 17);
        /// <summary>
        /// The longest slice in the table: 451 bytes, ending at 0x010E6 + 451 = 0x012A9, where the
        /// next slice starts.
        /// </summary>
        static public string bd() => aeon[163] ?? aeoo(163, 0x010E6, 451);
        /// <summary>
        /// bE resumes right after the 451-byte slice, at 0x012A9. Its 50 bytes (0x32) reach
        /// 0x012DB.
        /// </summary>
        static public string bE() => aeon[164] ?? aeoo(164, 0x012A9, 50);
        static public string be() => aeon[165] ?? aeoo(165, 0x012DB, 7);
        static public string bF() => aeon[166] ?? aeoo(166, 0x012E2, 46);
        static public string bf() => aeon[167] ?? aeoo(167, 0x01310, 48);
        static public string bG() => aeon[168] ?? aeoo(168, 0x01340, 38);
        static public string bg() => aeon[169] ?? aeoo(169, 0x01366, 38);
        static public string bH() => aeon[170] ?? aeoo(170, 0x0138C, 21);
        static public string bh() => aeon[171] ?? aeoo(171, 0x013A1, 37);
        static public string bI() => aeon[172] ?? aeoo(172, 0x013C6, 36);
        static public string bi() => aeon[173] ?? aeoo(173, 0x013EA, 27);
        static public string bJ() => aeon[174] ?? aeoo(174, 0x01405, 53);
        static public string bj() => aeon[175] ?? aeoo(175, 0x0143A, 52);
        static public string bK() => aeon[176] ?? aeoo(176, 0x0146E, 23);
        static public string bk() => aeon[177] ?? aeoo(177, 0x01485, 23);
        static public string bL() => aeon[178] ?? aeoo(178, 0x0149C, 24);
        static public string bl() => aeon[179] ?? aeoo(179, 0x014B4, 30);
        static public string bM() => aeon[180] ?? aeoo(180, 0x014D2, 25);
        static public string bm() => aeon[181] ?? aeoo(181, 0x014EB, 30);
        static public string bN() => aeon[182] ?? aeoo(182, 0x01509, 10);
        static public string bn() => aeon[183] ?? aeoo(183, 0x01513, 5);
        static public string bO() => aeon[184] ?? aeoo(184, 0x01518, 4);
        /// <summary>
        /// bo is a single byte, 0x0151C to 0x0151D. bO (slot 184) and bo (slot 185) differ only in
        /// letter case. C# names are case-sensitive, so these are two accessors with separate slots
        /// and slices.
        /// </summary>
        static public string bo() => aeon[185] ?? aeoo(185, 0x0151C, 1);
        static public string bP() => aeon[186] ?? aeoo(186, 0x0151D, 54);
        static public string bp() => aeon[187] ?? aeoo(187, 0x01553, 54);
        static public string bQ() => aeon[188] ?? aeoo(188, 0x01589, 12);
        static public string bq() => aeon[189] ?? aeoo(189, 0x01595, 42);
        static public string bR() => aeon[190] ?? aeoo(190, 0x015BF, 37);
        static public string br() => aeon[191] ?? aeoo(191, 0x015E4, 44);
        static public string bS() => aeon[192] ?? aeoo(192, 0x01610, 41);
        static public string bs() => aeon[193] ?? aeoo(193, 0x01639, 41);
        static public string bT() => aeon[194] ?? aeoo(194, 0x01662, 37);
        /// <summary>
        /// A single byte at 0x01687. bT's 37 bytes (0x25) from 0x01662 end exactly here.
        /// </summary>
        static public string bt() => aeon[195] ?? aeoo(195, 0x01687, 1);
        static public string bU() => aeon[196] ?? aeoo(196, 0x01688, 6);
        static public string bu() => aeon[197] ?? aeoo(197, 0x0168E, 36);
        static public string bV() => aeon[198] ?? aeoo(198, 0x016B2, 50);
        static public string bv() => aeon[199] ?? aeoo(199, 0x016E4, 26);
        static public string bW() => aeon[200] ?? aeoo(200, 0x016FE, 27);
        static public string bw() => aeon[201] ?? aeoo(201, 0x01719, 42);
        static public string bX() => aeon[202] ?? aeoo(202, 0x01743, 41);
        static public string bx() => aeon[203] ?? aeoo(203, 0x0176C, 28);
        static public string bY() => aeon[204] ?? aeoo(204, 0x01788, 33);
        static public string by() => aeon[205] ?? aeoo(205, 0x017A9, 43);
        static public string bZ() => aeon[206] ?? aeoo(206, 0x017D4, 41);
        static public string bz() => aeon[207] ?? aeoo(207, 0x017FD, 13);
        /// <summary>
        /// Slot 208 starts at 0x0180A, which is bz's 13 bytes after 0x017FD. The index keeps rising
        /// by one, whatever the name.
        /// </summary>
        static public string CA() => aeon[208] ?? aeoo(208, 0x0180A, 55);
        static public string Ca() => aeon[209] ?? aeoo(209, 0x01841, 54);
        static public string CB() => aeon[210] ?? aeoo(210, 0x01877, 7);
        static public string Cb() => aeon[211] ?? aeoo(211, 0x0187E, 48);
        static public string CC() => aeon[212] ?? aeoo(212, 0x018AE, 48);
        static public string Cc() => aeon[213] ?? aeoo(213, 0x018DE, 19);
        /// <summary>
        /// A 76-byte slice: 0x018F1 + 0x4C = 0x0193D. Cd (33 bytes) and CE (31 bytes) follow and
        /// end at 0x0197D, where the run of short slices begins.
        /// </summary>
        static public string CD() => aeon[214] ?? aeoo(214, 0x018F1, 76);
        static public string Cd() => aeon[215] ?? aeoo(215, 0x0193D, 33);
        static public string CE() => aeon[216] ?? aeoo(216, 0x0195E, 31);
        /// <summary>
        /// Several short slices, of 1 to 3 bytes, follow one after another. Their offsets still
        /// advance by each length: 0x0197D + 1 = 0x0197E, then + 2 = 0x01980.
        /// </summary>
        static public string Ce() => aeon[217] ?? aeoo(217, 0x0197D, 1);
        static public string CF() => aeon[218] ?? aeoo(218, 0x0197E, 2);
        static public string Cf() => aeon[219] ?? aeoo(219, 0x01980, 1);
        static public string CG() => aeon[220] ?? aeoo(220, 0x01981, 3);
        /// <summary>
        /// Cg closes the short run, since 0x01984 + 2 = 0x01986, where CH's 48 bytes begin. Slots
        /// 217 to 221 cover only 1 + 2 + 1 + 3 + 2 = 9 bytes in total.
        /// </summary>
        static public string Cg() => aeon[221] ?? aeoo(221, 0x01984, 2);
        static public string CH() => aeon[222] ?? aeoo(222, 0x01986, 48);
        static public string Ch() => aeon[223] ?? aeoo(223, 0x019B6, 50);
        static public string CI() => aeon[224] ?? aeoo(224, 0x019E8, 52);
        static public string Ci() => aeon[225] ?? aeoo(225, 0x01A1C, 54);
        static public string CJ() => aeon[226] ?? aeoo(226, 0x01A52, 18);
        static public string Cj() => aeon[227] ?? aeoo(227, 0x01A64, 34);
        static public string CK() => aeon[228] ?? aeoo(228, 0x01A86, 33);
        static public string Ck() => aeon[229] ?? aeoo(229, 0x01AA7, 23);
        static public string CL() => aeon[230] ?? aeoo(230, 0x01ABE, 42);
        static public string Cl() => aeon[231] ?? aeoo(231, 0x01AE8, 52);
        static public string CM() => aeon[232] ?? aeoo(232, 0x01B1C, 43);
        static public string Cm() => aeon[233] ?? aeoo(233, 0x01B47, 55);
        static public string CN() => aeon[234] ?? aeoo(234, 0x01B7E, 57);
        static public string Cn() => aeon[235] ?? aeoo(235, 0x01BB7, 58);
        static public string CO() => aeon[236] ?? aeoo(236, 0x01BF1, 38);
        static public string Co() => aeon[237] ?? aeoo(237, 0x01C17, 57);
        /// <summary>
        /// CP reads 60 bytes (0x3C), from 0x01C50 to 0x01C8C, where Cp starts.
        /// </summary>
        static public string CP() => aeon[238] ?? aeoo(238, 0x01C50, 60);
        static public string Cp() => aeon[239] ?? aeoo(239, 0x01C8C, 31);
        static public string CQ() => aeon[240] ?? aeoo(240, 0x01CAB, 41);
        static public string Cq() => aeon[241] ?? aeoo(241, 0x01CD4, 37);
        static public string CR() => aeon[242] ?? aeoo(242, 0x01CF9, 19);
        static public string Cr() => aeon[243] ?? aeoo(243, 0x01D0C, 19);
        static public string CS() => aeon[244] ?? aeoo(244, 0x01D1F, 19);
        static public string Cs() => aeon[245] ?? aeoo(245, 0x01D32, 4);
        static public string CT() => aeon[246] ?? aeoo(246, 0x01D36, 8);
        static public string Ct() => aeon[247] ?? aeoo(247, 0x01D3E, 6);
        static public string CU() => aeon[248] ?? aeoo(248, 0x01D44, 58);
        static public string Cu() => aeon[249] ?? aeoo(249, 0x01D7E, 45);
        static public string CV() => aeon[250] ?? aeoo(250, 0x01DAB, 49);
        static public string Cv() => aeon[251] ?? aeoo(251, 0x01DDC, 23);
        static public string CW() => aeon[252] ?? aeoo(252, 0x01DF3, 20);
        static public string Cw() => aeon[253] ?? aeoo(253, 0x01E07, 59);
        static public string CX() => aeon[254] ?? aeoo(254, 0x01E42, 67);
        static public string Cx() => aeon[255] ?? aeoo(255, 0x01E85, 15);
        /// <summary>
        /// CY's 9 bytes reach 0x01E9D. Cy (66 bytes) and CZ (68 bytes) then carry the chain to
        /// 0x01EDF and 0x01F23.
        /// </summary>
        static public string CY() => aeon[256] ?? aeoo(256, 0x01E94, 9);
        static public string Cy() => aeon[257] ?? aeoo(257, 0x01E9D, 66);
        static public string CZ() => aeon[258] ?? aeoo(258, 0x01EDF, 68);
        static public string Cz() => aeon[259] ?? aeoo(259, 0x01F23, 25);
        static public string cA() => aeon[260] ?? aeoo(260, 0x01F3C, 17);
        static public string ca() => aeon[261] ?? aeoo(261, 0x01F4D, 19);
        static public string cB() => aeon[262] ?? aeoo(262, 0x01F60, 67);
        /// <summary>
        /// These 83 bytes from 0x01FA3 end at 0x01FF6. cC's 10 bytes then reach 0x02000, which is
        /// cc's offset.
        /// </summary>
        static public string cb() => aeon[263] ?? aeoo(263, 0x01FA3, 83);
        static public string cC() => aeon[264] ?? aeoo(264, 0x01FF6, 10);
        static public string cc() => aeon[265] ?? aeoo(265, 0x02000, 16);
        static public string cD() => aeon[266] ?? aeoo(266, 0x02010, 20);
        static public string cd() => aeon[267] ?? aeoo(267, 0x02024, 20);
        static public string cE() => aeon[268] ?? aeoo(268, 0x02038, 15);
        static public string ce() => aeon[269] ?? aeoo(269, 0x02047, 23);
        static public string cF() => aeon[270] ?? aeoo(270, 0x0205E, 77);
        static public string cf() => aeon[271] ?? aeoo(271, 0x020AB, 8);
        /// <summary>
        /// cG and cg both read 84 bytes (0x54): 0x020B3 to 0x02107, and 0x02107 to 0x0215B. Each
        /// slot decodes its own range, even when two slices are the same length.
        /// </summary>
        static public string cG() => aeon[272] ?? aeoo(272, 0x020B3, 84);
        static public string cg() => aeon[273] ?? aeoo(273, 0x02107, 84);
        static public string cH() => aeon[274] ?? aeoo(274, 0x0215B, 7);
        static public string ch() => aeon[275] ?? aeoo(275, 0x02162, 8);
        static public string cI() => aeon[276] ?? aeoo(276, 0x0216A, 8);
        static public string ci() => aeon[277] ?? aeoo(277, 0x02172, 9);
        static public string cJ() => aeon[278] ?? aeoo(278, 0x0217B, 4);
        static public string cj() => aeon[279] ?? aeoo(279, 0x0217F, 4);
        static public string cK() => aeon[280] ?? aeoo(280, 0x02183, 5);
        static public string ck() => aeon[281] ?? aeoo(281, 0x02188, 10);
        static public string cL() => aeon[282] ?? aeoo(282, 0x02192, 6);
        static public string cl() => aeon[283] ?? aeoo(283, 0x02198, 17);
        static public string cM() => aeon[284] ?? aeoo(284, 0x021A9, 9);
        static public string cm() => aeon[285] ?? aeoo(285, 0x021B2, 13);
        static public string cN() => aeon[286] ?? aeoo(286, 0x021BF, 13);
        static public string cn() => aeon[287] ?? aeoo(287, 0x021CC, 10);
        static public string cO() => aeon[288] ?? aeoo(288, 0x021D6, 14);
        static public string co() => aeon[289] ?? aeoo(289, 0x021E4, 20);
        static public string cP() => aeon[290] ?? aeoo(290, 0x021F8, 11);
        static public string cp() => aeon[291] ?? aeoo(291, 0x02203, 6);
        static public string cQ() => aeon[292] ?? aeoo(292, 0x02209, 27);
        static public string cq() => aeon[293] ?? aeoo(293, 0x02224, 27);
        static public string cR() => aeon[294] ?? aeoo(294, 0x0223F, 17);
        static public string cr() => aeon[295] ?? aeoo(295, 0x02250, 24);
        static public string cS() => aeon[296] ?? aeoo(296, 0x02268, 33);
        static public string cs() => aeon[297] ?? aeoo(297, 0x02289, 17);
        static public string cT() => aeon[298] ?? aeoo(298, 0x0229A, 12);
        static public string ct() => aeon[299] ?? aeoo(299, 0x022A6, 54);
        static public string cU() => aeon[300] ?? aeoo(300, 0x022DC, 20);
        static public string cu() => aeon[301] ?? aeoo(301, 0x022F0, 55);
        static public string cV() => aeon[302] ?? aeoo(302, 0x02327, 10);
        static public string cv() => aeon[303] ?? aeoo(303, 0x02331, 7);
        /// <summary>
        /// cW's 70 bytes (0x46) run from 0x02338 to 0x0237E, where cw begins.
        /// </summary>
        static public string cW() => aeon[304] ?? aeoo(304, 0x02338, 70);
        static public string cw() => aeon[305] ?? aeoo(305, 0x0237E, 52);
        static public string cX() => aeon[306] ?? aeoo(306, 0x023B2, 53);
        static public string cx() => aeon[307] ?? aeoo(307, 0x023E7, 56);
        static public string cY() => aeon[308] ?? aeoo(308, 0x0241F, 51);
        static public string cy() => aeon[309] ?? aeoo(309, 0x02452, 55);
        static public string cZ() => aeon[310] ?? aeoo(310, 0x02489, 56);
        static public string cz() => aeon[311] ?? aeoo(311, 0x024C1, 56);
        /// <summary>
        /// Slot 312 starts at 0x024F9, which is cz's 56 bytes after 0x024C1.
        /// </summary>
        static public string DA() => aeon[312] ?? aeoo(312, 0x024F9, 44);
        static public string Da() => aeon[313] ?? aeoo(313, 0x02525, 38);
        static public string DB() => aeon[314] ?? aeoo(314, 0x0254B, 13);
        static public string Db() => aeon[315] ?? aeoo(315, 0x02558, 42);
        static public string DC() => aeon[316] ?? aeoo(316, 0x02582, 10);
        static public string Dc() => aeon[317] ?? aeoo(317, 0x0258C, 50);
        static public string DD() => aeon[318] ?? aeoo(318, 0x025BE, 17);
        static public string Dd() => aeon[319] ?? aeoo(319, 0x025CF, 14);
        static public string DE() => aeon[320] ?? aeoo(320, 0x025DD, 15);
        static public string De() => aeon[321] ?? aeoo(321, 0x025EC, 36);
        static public string DF() => aeon[322] ?? aeoo(322, 0x02610, 24);
        static public string Df() => aeon[323] ?? aeoo(323, 0x02628, 36);
        static public string DG() => aeon[324] ?? aeoo(324, 0x0264C, 35);
        static public string Dg() => aeon[325] ?? aeoo(325, 0x0266F, 37);
        static public string DH() => aeon[326] ?? aeoo(326, 0x02694, 11);
        static public string Dh() => aeon[327] ?? aeoo(327, 0x0269F, 38);
        static public string DI() => aeon[328] ?? aeoo(328, 0x026C5, 37);
        static public string Di() => aeon[329] ?? aeoo(329, 0x026EA, 44);
        static public string DJ() => aeon[330] ?? aeoo(330, 0x02716, 43);
        static public string Dj() => aeon[331] ?? aeoo(331, 0x02741, 32);
        static public string DK() => aeon[332] ?? aeoo(332, 0x02761, 35);
        static public string Dk() => aeon[333] ?? aeoo(333, 0x02784, 20);
        static public string DL() => aeon[334] ?? aeoo(334, 0x02798, 57);
        /// <summary>
        /// Dl opens a run of six slices of 75 to 77 bytes. From 0x027D1, the lengths 76, 76, 77,
        /// 77, 75 and 75 add up to 456 (0x1C8) bytes. They end at 0x02999, which is Do's offset.
        /// </summary>
        static public string Dl() => aeon[335] ?? aeoo(335, 0x027D1, 76);
        static public string DM() => aeon[336] ?? aeoo(336, 0x0281D, 76);
        static public string Dm() => aeon[337] ?? aeoo(337, 0x02869, 77);
        static public string DN() => aeon[338] ?? aeoo(338, 0x028B6, 77);
        static public string Dn() => aeon[339] ?? aeoo(339, 0x02903, 75);
        static public string DO() => aeon[340] ?? aeoo(340, 0x0294E, 75);
        static public string Do() => aeon[341] ?? aeoo(341, 0x02999, 16);
        static public string DP() => aeon[342] ?? aeoo(342, 0x029A9, 10);
        static public string Dp() => aeon[343] ?? aeoo(343, 0x029B3, 21);
        static public string DQ() => aeon[344] ?? aeoo(344, 0x029C8, 22);
        static public string Dq() => aeon[345] ?? aeoo(345, 0x029DE, 57);
        static public string DR() => aeon[346] ?? aeoo(346, 0x02A17, 56);
        static public string Dr() => aeon[347] ?? aeoo(347, 0x02A4F, 58);
        static public string DS() => aeon[348] ?? aeoo(348, 0x02A89, 15);
        static public string Ds() => aeon[349] ?? aeoo(349, 0x02A98, 22);
        static public string DT() => aeon[350] ?? aeoo(350, 0x02AAE, 22);
        static public string Dt() => aeon[351] ?? aeoo(351, 0x02AC4, 22);
        static public string DU() => aeon[352] ?? aeoo(352, 0x02ADA, 18);
        /// <summary>
        /// Du and DV are two bytes and one byte: 0x02AEC to 0x02AEE, then 0x02AEE to 0x02AEF, where
        /// Dv's 35 bytes start.
        /// </summary>
        static public string Du() => aeon[353] ?? aeoo(353, 0x02AEC, 2);
        static public string DV() => aeon[354] ?? aeoo(354, 0x02AEE, 1);
        static public string Dv() => aeon[355] ?? aeoo(355, 0x02AEF, 35);
        static public string DW() => aeon[356] ?? aeoo(356, 0x02B12, 18);
        static public string Dw() => aeon[357] ?? aeoo(357, 0x02B24, 9);
        static public string DX() => aeon[358] ?? aeoo(358, 0x02B2D, 7);
        static public string Dx() => aeon[359] ?? aeoo(359, 0x02B34, 2);
        static public string DY() => aeon[360] ?? aeoo(360, 0x02B36, 75);
        /// <summary>
        /// DY's 75 bytes end at 0x02B81. Dy then takes three bytes to 0x02B84.
        /// </summary>
        static public string Dy() => aeon[361] ?? aeoo(361, 0x02B81, 3);
        static public string DZ() => aeon[362] ?? aeoo(362, 0x02B84, 8);
        static public string Dz() => aeon[363] ?? aeoo(363, 0x02B8C, 77);
        static public string dA() => aeon[364] ?? aeoo(364, 0x02BD9, 1);
        /// <summary>
        /// The 90-byte slice runs from 0x02BDA to 0x02C34 (0x02BDA + 0x5A). dA, just before it, is
        /// one byte at 0x02BD9.
        /// </summary>
        static public string da() => aeon[365] ?? aeoo(365, 0x02BDA, 90);
        static public string dB() => aeon[366] ?? aeoo(366, 0x02C34, 24);
        static public string db() => aeon[367] ?? aeoo(367, 0x02C4C, 76);
        static public string dC() => aeon[368] ?? aeoo(368, 0x02C98, 4);
        static public string dc() => aeon[369] ?? aeoo(369, 0x02C9C, 7);
        static public string dD() => aeon[370] ?? aeoo(370, 0x02CA3, 75);
        static public string dd() => aeon[371] ?? aeoo(371, 0x02CEE, 74);
        static public string dE() => aeon[372] ?? aeoo(372, 0x02D38, 75);
        static public string de() => aeon[373] ?? aeoo(373, 0x02D83, 75);
        static public string dF() => aeon[374] ?? aeoo(374, 0x02DCE, 77);
        static public string df() => aeon[375] ?? aeoo(375, 0x02E1B, 77);
        static public string dG() => aeon[376] ?? aeoo(376, 0x02E68, 72);
        static public string dg() => aeon[377] ?? aeoo(377, 0x02EB0, 80);
        /// <summary>
        /// dg's 80 bytes (0x50) end at 0x02F00. dH then adds 75 (0x4B) to reach 0x02F4B.
        /// </summary>
        static public string dH() => aeon[378] ?? aeoo(378, 0x02F00, 75);
        static public string dh() => aeon[379] ?? aeoo(379, 0x02F4B, 73);
        static public string dI() => aeon[380] ?? aeoo(380, 0x02F94, 28);
        static public string di() => aeon[381] ?? aeoo(381, 0x02FB0, 28);
        static public string dJ() => aeon[382] ?? aeoo(382, 0x02FCC, 29);
        static public string dj() => aeon[383] ?? aeoo(383, 0x02FE9, 40);
        /// <summary>
        /// dK, dk and dL are 62, 66 and 67 bytes long. They move the offset from 0x03011 to
        /// 0x0304F, then 0x03091, then 0x030D4, where dl begins.
        /// </summary>
        static public string dK() => aeon[384] ?? aeoo(384, 0x03011, 62);
        static public string dk() => aeon[385] ?? aeoo(385, 0x0304F, 66);
        static public string dL() => aeon[386] ?? aeoo(386, 0x03091, 67);
        static public string dl() => aeon[387] ?? aeoo(387, 0x030D4, 7);
        static public string dM() => aeon[388] ?? aeoo(388, 0x030DB, 9);
        static public string dm() => aeon[389] ?? aeoo(389, 0x030E4, 6);
        static public string dN() => aeon[390] ?? aeoo(390, 0x030EA, 14);
        static public string dn() => aeon[391] ?? aeoo(391, 0x030F8, 14);
        static public string dO() => aeon[392] ?? aeoo(392, 0x03106, 3);
        /// <summary>
        /// The name is a C# keyword, so the @ prefix is needed to declare it as a method.
        /// </summary>
        static public string @do() => aeon[393] ?? aeoo(393, 0x03109, 8);
        static public string dP() => aeon[394] ?? aeoo(394, 0x03111, 29);
        static public string dp() => aeon[395] ?? aeoo(395, 0x0312E, 4);
        static public string dQ() => aeon[396] ?? aeoo(396, 0x03132, 9);
        static public string dq() => aeon[397] ?? aeoo(397, 0x0313B, 19);
        static public string dR() => aeon[398] ?? aeoo(398, 0x0314E, 18);
        static public string dr() => aeon[399] ?? aeoo(399, 0x03160, 25);
        static public string dS() => aeon[400] ?? aeoo(400, 0x03179, 8);
        /// <summary>
        /// dS and ds each read 8 bytes, from 0x03179 to 0x03181 and from 0x03181 to 0x03189.
        /// </summary>
        static public string ds() => aeon[401] ?? aeoo(401, 0x03181, 8);
        static public string dT() => aeon[402] ?? aeoo(402, 0x03189, 10);
        static public string dt() => aeon[403] ?? aeoo(403, 0x03193, 22);
        static public string dU() => aeon[404] ?? aeoo(404, 0x031A9, 17);
        static public string du() => aeon[405] ?? aeoo(405, 0x031BA, 10);
        /// <summary>
        /// dV's 51 bytes (0x33) take the chain from 0x031C4 to 0x031F7. dv's 19 bytes then reach
        /// 0x0320A, the start of the last slice.
        /// </summary>
        static public string dV() => aeon[406] ?? aeoo(406, 0x031C4, 51);
        static public string dv() => aeon[407] ?? aeoo(407, 0x031F7, 19);
        /// <summary>
        /// Last slice. It ends at 0x0320A + 5 = 0x0320F, the minimum byte table size. A new value
        /// added after it would start at 0x0320F, take slot 409, and need the cache array to grow
        /// to 410 elements.
        /// </summary>
        static public string dW() => aeon[408] ?? aeoo(408, 0x0320A, 5);
    }
}
