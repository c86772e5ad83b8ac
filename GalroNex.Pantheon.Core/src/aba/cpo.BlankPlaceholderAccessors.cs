namespace aba
{
    /// <summary>
    /// Accessors the app calls that no piece of cpo holds. Each takes the next free slot after
    /// 0xb10 and a slice after the last known one (84568), of a length that only keeps the blank
    /// values apart; the table holds no text, so each returns a run of zero characters.
    /// </summary>
    internal partial class cpo
    {
        public static string GU() => aeon[0xb11] ?? aeoo(0xb11, 84568, 1);
        public static string GV() => aeon[0xb12] ?? aeoo(0xb12, 84569, 2);
        public static string Gu() => aeon[0xb13] ?? aeoo(0xb13, 84571, 3);
        public static string HT() => aeon[0xb14] ?? aeoo(0xb14, 84574, 4);
        public static string Kf() => aeon[0xb15] ?? aeoo(0xb15, 84578, 5);
        public static string Kj() => aeon[0xb16] ?? aeoo(0xb16, 84583, 6);
        public static string Kk() => aeon[0xb17] ?? aeoo(0xb17, 84589, 7);
        public static string LI() => aeon[0xb18] ?? aeoo(0xb18, 84596, 8);
        public static string LJ() => aeon[0xb19] ?? aeoo(0xb19, 84604, 9);
        public static string Li() => aeon[0xb1a] ?? aeoo(0xb1a, 84613, 10);
        public static string Se() => aeon[0xb1b] ?? aeoo(0xb1b, 84623, 11);
        public static string WA() => aeon[0xb1c] ?? aeoo(0xb1c, 84634, 12);
        public static string Yl() => aeon[0xb1d] ?? aeoo(0xb1d, 84646, 13);
        public static string eZ() => aeon[0xb1e] ?? aeoo(0xb1e, 84659, 14);
        public static string ef() => aeon[0xb1f] ?? aeoo(0xb1f, 84673, 15);
        public static string fd() => aeon[0xb20] ?? aeoo(0xb20, 84688, 16);
        public static string hB() => aeon[0xb21] ?? aeoo(0xb21, 84704, 17);
        public static string hE() => aeon[0xb22] ?? aeoo(0xb22, 84721, 18);
        public static string hM() => aeon[0xb23] ?? aeoo(0xb23, 84739, 19);
        public static string hN() => aeon[0xb24] ?? aeoo(0xb24, 84758, 20);
        public static string hO() => aeon[0xb25] ?? aeoo(0xb25, 84778, 21);
        public static string hd() => aeon[0xb26] ?? aeoo(0xb26, 84799, 22);
        public static string hl() => aeon[0xb27] ?? aeoo(0xb27, 84821, 23);
        public static string hm() => aeon[0xb28] ?? aeoo(0xb28, 84844, 24);
        public static string hn() => aeon[0xb29] ?? aeoo(0xb29, 84868, 25);
        public static string ho() => aeon[0xb2a] ?? aeoo(0xb2a, 84893, 26);
        public static string sE() => aeon[0xb2b] ?? aeoo(0xb2b, 84919, 27);
        public static string se() => aeon[0xb2c] ?? aeoo(0xb2c, 84946, 28);
        public static string vI() => aeon[0xb2d] ?? aeoo(0xb2d, 84974, 29);
        public static string vX() => aeon[0xb2e] ?? aeoo(0xb2e, 85003, 30);
        public static string vh() => aeon[0xb2f] ?? aeoo(0xb2f, 85033, 31);
        public static string vs() => aeon[0xb30] ?? aeoo(0xb30, 85064, 32);
        public static string fe() => aeon[0xb31] ?? aeoo(0xb31, 85096, 33);
        public static string Hw() => aeon[0xb32] ?? aeoo(0xb32, 85129, 34);
        public static string HZ() => aeon[0xb33] ?? aeoo(0xb33, 85163, 35);
        public static string HX() => aeon[0xb34] ?? aeoo(0xb34, 85198, 36);
        public static string Hy() => aeon[0xb35] ?? aeoo(0xb35, 85234, 37);
        public static string uX() => aeon[0xb36] ?? aeoo(0xb36, 85271, 38);
    }
}
