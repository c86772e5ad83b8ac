/*
 * Static string accessors of the partial class cpo, each a one-line method that looks up a fixed
 * slot of the aeon array and, when that slot is null, calls aeoo with the same slot index and two
 * more integers. The methods take no arguments and share only aeon, so the order of calls does not
 * change which slot each one uses. Slots run consecutively from 0xac0 to 0xb10, 81 methods in all,
 * and each call's second argument equals the previous call's second plus its third.
 */
namespace aba
{
    using A;
    using System.Resources;
    using System.Runtime.CompilerServices;

    internal partial class cpo
    {
        /// <summary>
        /// The ?? operator evaluates aeoo only when aeon[0xac0] is null, and returns a non-null
        /// slot as is. Here the slot is 0xac0 (2752), the second argument is 82009 and the third is
        /// 0x22 (34), so the next accessor's second argument is 82009 + 34 = 82043.
        /// </summary>
        public static string aAY() => 
            aeon[0xac0] ?? aeoo(0xac0, 82009, 0x22);

        /// <summary>
        /// This name differs from the previous one only by letter case; C# treats aAY and aAy as
        /// separate members, so changing one name's casing would clash with the other. 82043 + 11 =
        /// 82054, the value aAZ uses.
        /// </summary>
        public static string aAy() => 
            aeon[0xac1] ?? aeoo(0xac1, 82043, 11);

        public static string aAZ() => 
            aeon[0xac2] ?? aeoo(0xac2, 82054, 0x34);

        public static string aAz() => 
            aeon[0xac3] ?? aeoo(0xac3, 82106, 0x32);

        public static string aaA() => 
            aeon[0xac4] ?? aeoo(0xac4, 82156, 12);

        /// <summary>
        /// Third arguments mix hex and decimal literals, 6 here but 0x36 (54) in aaC, so check the
        /// radix before adding to get the next second argument: 82168 + 6 = 82174.
        /// </summary>
        public static string aaa() => 
            aeon[0xac5] ?? aeoo(0xac5, 82168, 6);

        public static string aaB() => 
            aeon[0xac6] ?? aeoo(0xac6, 82174, 8);

        public static string aab() => 
            aeon[0xac7] ?? aeoo(0xac7, 82182, 13);

        public static string aaC() => 
            aeon[0xac8] ?? aeoo(0xac8, 82195, 0x36);

        public static string aac() => 
            aeon[0xac9] ?? aeoo(0xac9, 82249, 0x12);

        public static string aaD() => 
            aeon[0xaca] ?? aeoo(0xaca, 82267, 0x15);

        public static string aad() => 
            aeon[0xacb] ?? aeoo(0xacb, 82288, 0x10);

        public static string aaE() => 
            aeon[0xacc] ?? aeoo(0xacc, 82304, 11);

        public static string aae() => 
            aeon[0xacd] ?? aeoo(0xacd, 82315, 11);

        public static string aaF() => 
            aeon[0xace] ?? aeoo(0xace, 82326, 8);

        public static string aaf() => 
            aeon[0xacf] ?? aeoo(0xacf, 82334, 13);

        public static string aaG() => 
            aeon[0xad0] ?? aeoo(0xad0, 82347, 11);

        public static string aag() => 
            aeon[0xad1] ?? aeoo(0xad1, 82358, 7);

        /// <summary>
        /// 0x55 (85) is the largest third argument in the file; 82365 + 85 = 82450 matches aah
        /// below.
        /// </summary>
        public static string aaH() => 
            aeon[0xad2] ?? aeoo(0xad2, 82365, 0x55);

        public static string aah() => 
            aeon[0xad3] ?? aeoo(0xad3, 82450, 11);

        public static string aaI() => 
            aeon[0xad4] ?? aeoo(0xad4, 82461, 0x13);

        public static string aai() => 
            aeon[0xad5] ?? aeoo(0xad5, 82480, 0x13);

        public static string aaJ() => 
            aeon[0xad6] ?? aeoo(0xad6, 82499, 7);

        public static string aaj() => 
            aeon[0xad7] ?? aeoo(0xad7, 82506, 0x40);

        public static string aaK() => 
            aeon[0xad8] ?? aeoo(0xad8, 82570, 0x16);

        public static string aak() => 
            aeon[0xad9] ?? aeoo(0xad9, 82592, 0x15);

        public static string aaL() => 
            aeon[0xada] ?? aeoo(0xada, 82613, 0x18);

        public static string aal() => 
            aeon[0xadb] ?? aeoo(0xadb, 82637, 0x20);

        public static string aaM() => 
            aeon[0xadc] ?? aeoo(0xadc, 82669, 0x19);

        public static string aam() => 
            aeon[0xadd] ?? aeoo(0xadd, 82694, 5);

        public static string aaN() => 
            aeon[0xade] ?? aeoo(0xade, 82699, 15);

        public static string aan() => 
            aeon[0xadf] ?? aeoo(0xadf, 82714, 0x2e);

        public static string aaO() => 
            aeon[0xae0] ?? aeoo(0xae0, 82760, 0x37);

        public static string aao() => 
            aeon[0xae1] ?? aeoo(0xae1, 82815, 0x1b);

        public static string aaP() => 
            aeon[0xae2] ?? aeoo(0xae2, 82842, 30);

        public static string aap() => 
            aeon[0xae3] ?? aeoo(0xae3, 82872, 14);

        public static string aaQ() => 
            aeon[0xae4] ?? aeoo(0xae4, 82886, 0x16);

        public static string aaq() => 
            aeon[0xae5] ?? aeoo(0xae5, 82908, 7);

        public static string aaR() => 
            aeon[0xae6] ?? aeoo(0xae6, 82915, 0x2b);

        public static string aar() => 
            aeon[0xae7] ?? aeoo(0xae7, 82958, 0x2a);

        public static string aaS() => 
            aeon[0xae8] ?? aeoo(0xae8, 83000, 0x2a);

        public static string aas() => 
            aeon[0xae9] ?? aeoo(0xae9, 83042, 0x11);

        public static string aaT() => 
            aeon[0xaea] ?? aeoo(0xaea, 83059, 0x10);

        public static string aat() => 
            aeon[0xaeb] ?? aeoo(0xaeb, 83075, 50);

        public static string aaU() => 
            aeon[0xaec] ?? aeoo(0xaec, 83125, 0x44);

        public static string aau() => 
            aeon[0xaed] ?? aeoo(0xaed, 83193, 0x15);

        /// <summary>
        /// The smallest third argument is 3: 83214 + 3 = 83217, the second argument of aav.
        /// </summary>
        public static string aaV() => 
            aeon[0xaee] ?? aeoo(0xaee, 83214, 3);

        public static string aav() => 
            aeon[0xaef] ?? aeoo(0xaef, 83217, 0x50);

        public static string aaW() => 
            aeon[0xaf0] ?? aeoo(0xaf0, 83297, 50);

        public static string aaw() => 
            aeon[0xaf1] ?? aeoo(0xaf1, 83347, 0x29);

        public static string aaX() => 
            aeon[0xaf2] ?? aeoo(0xaf2, 83388, 0x37);

        public static string aax() => 
            aeon[0xaf3] ?? aeoo(0xaf3, 83443, 13);

        public static string aaY() => 
            aeon[0xaf4] ?? aeoo(0xaf4, 83456, 0x35);

        public static string aay() => 
            aeon[0xaf5] ?? aeoo(0xaf5, 83509, 12);

        public static string aaZ() => 
            aeon[0xaf6] ?? aeoo(0xaf6, 83521, 0x12);

        public static string aaz() => 
            aeon[0xaf7] ?? aeoo(0xaf7, 83539, 0x35);

        /// <summary>
        /// The sequence carries on unbroken into the aB names at slot 0xaf8: aaz gives 83539 + 0x35
        /// (53) = 83592, the value used here.
        /// </summary>
        public static string aBA() => 
            aeon[0xaf8] ?? aeoo(0xaf8, 83592, 0x40);

        public static string aBa() => 
            aeon[0xaf9] ?? aeoo(0xaf9, 83656, 0x10);

        public static string aBB() => 
            aeon[0xafa] ?? aeoo(0xafa, 83672, 0x30);

        public static string aBb() => 
            aeon[0xafb] ?? aeoo(0xafb, 83720, 0x17);

        public static string aBC() => 
            aeon[0xafc] ?? aeoo(0xafc, 83743, 0x34);

        public static string aBc() => 
            aeon[0xafd] ?? aeoo(0xafd, 83795, 0x3a);

        public static string aBD() => 
            aeon[0xafe] ?? aeoo(0xafe, 83853, 0x25);

        public static string aBd() => 
            aeon[0xaff] ?? aeoo(0xaff, 83890, 0x24);

        public static string aBE() => 
            aeon[0xb00] ?? aeoo(0xb00, 83926, 0x3e);

        public static string aBe() => 
            aeon[0xb01] ?? aeoo(0xb01, 83988, 0x52);

        public static string aBF() => 
            aeon[0xb02] ?? aeoo(0xb02, 84070, 0x1f);

        public static string aBf() => 
            aeon[0xb03] ?? aeoo(0xb03, 84101, 0x18);

        public static string aBG() => 
            aeon[0xb04] ?? aeoo(0xb04, 84125, 0x39);

        public static string aBg() => 
            aeon[0xb05] ?? aeoo(0xb05, 84182, 0x43);

        public static string aBH() => 
            aeon[0xb06] ?? aeoo(0xb06, 84249, 0x41);

        public static string aBh() => 
            aeon[0xb07] ?? aeoo(0xb07, 84314, 30);

        public static string aBI() => 
            aeon[0xb08] ?? aeoo(0xb08, 84344, 30);

        public static string aBi() => 
            aeon[0xb09] ?? aeoo(0xb09, 84374, 0x15);

        public static string aBJ() => 
            aeon[0xb0a] ?? aeoo(0xb0a, 84395, 0x16);

        public static string aBj() => 
            aeon[0xb0b] ?? aeoo(0xb0b, 84417, 0x16);

        public static string aBK() => 
            aeon[0xb0c] ?? aeoo(0xb0c, 84439, 0x26);

        /// <summary>
        /// 0xe is 14, written in hex while its neighbours use decimal; 84477 + 14 = 84491 feeds
        /// aBL.
        /// </summary>
        public static string aBk() => 
            aeon[0xb0d] ?? aeoo(0xb0d, 84477, 0xe);

        public static string aBL() => 
            aeon[0xb0e] ?? aeoo(0xb0e, 84491, 0x18);

        public static string aBl() => 
            aeon[0xb0f] ?? aeoo(0xb0f, 84515, 0x24);

        /// <summary>
        /// Slot 0xb10 (2832) is the last one in the file; its range ends at 84551 + 0x11 (17) =
        /// 84568.
        /// </summary>
        public static string aBM() => 
            aeon[0xb10] ?? aeoo(0xb10, 84551, 0x11);
    }
}
