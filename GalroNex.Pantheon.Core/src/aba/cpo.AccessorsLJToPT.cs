/*
 * Each public static method here returns one string by its fixed slot number in the shared aeon
 * store. It returns the stored value when that slot is not null, and otherwise returns whatever
 * aeoo gives for that slot. Calls can come in any order, because each accessor reads only its own
 * slot and three constants. Across the 385 accessors the slot numbers run from 1214 to 1598
 * without a gap. The second and third aeoo arguments tile one unbroken range: each line's second
 * argument is the previous line's second plus its third. That range starts at 31812 and ends at
 * 42177.
 */
namespace aba
{
    internal partial class cpo
    {

#region Static Methods
        /// <summary>
        /// Every accessor has this shape. The ?? operator reads aeon[1214] once, and aeoo runs only
        /// when that read gives null. A non-null entry, the empty string included, is returned as
        /// is and aeoo is not called. The first aeoo argument repeats the aeon index on every line,
        /// so a changed slot number has to be changed in both places. Slot 1214 is the lowest in
        /// this set, and 31812 is where the tiled range begins.
        /// </summary>
        public static string lJ() => cpo.aeon[1214] ?? cpo.aeoo(1214, 31812, 52);
        /// <summary>
        /// Names differ only by letter case, as lJ and lj do here, and C# treats them as separate
        /// methods, so callers must match the case exactly. The pairing holds all the way down: the
        /// upper-case form takes the even slot (1214) and the lower-case form takes the next one
        /// (1215). The tiling starts here: 31812 + 52 = 31864, this line's second argument.
        /// </summary>
        public static string lj() => cpo.aeon[1215] ?? cpo.aeoo(1215, 31864, 52);
        public static string lK() => cpo.aeon[1216] ?? cpo.aeoo(1216, 31916, 30);
        public static string lk() => cpo.aeon[1217] ?? cpo.aeoo(1217, 31946, 8);
        /// <summary>
        /// This is one of the short spans, a third argument of 5. Tracing the tiling: lk starts at
        /// 31946 and spans 8, giving 31954 here. Then 31954 + 5 = 31959, which ll uses next. If any
        /// span were changed without shifting every later start, neighbouring ranges would overlap
        /// or leave a hole.
        /// </summary>
        public static string lL() => cpo.aeon[1218] ?? cpo.aeoo(1218, 31954, 5);
        public static string ll() => cpo.aeon[1219] ?? cpo.aeoo(1219, 31959, 24);
        public static string lM() => cpo.aeon[1220] ?? cpo.aeoo(1220, 31983, 34);
        public static string lm() => cpo.aeon[1221] ?? cpo.aeoo(1221, 32017, 18);
        public static string lN() => cpo.aeon[1222] ?? cpo.aeoo(1222, 32035, 13);
        public static string ln() => cpo.aeon[1223] ?? cpo.aeoo(1223, 32048, 19);
        public static string lO() => cpo.aeon[1224] ?? cpo.aeoo(1224, 32067, 11);
        public static string lo() => cpo.aeon[1225] ?? cpo.aeoo(1225, 32078, 14);
        public static string lP() => cpo.aeon[1226] ?? cpo.aeoo(1226, 32092, 12);
        /// <summary>
        /// A longer span sits next to short ones: lP ends at 32092 + 12 = 32104, this line starts
        /// there and spans 56, and so lQ begins at 32160. Span sizes vary freely from line to line.
        /// Only the running sum of the spans decides each start.
        /// </summary>
        public static string lp() => cpo.aeon[1227] ?? cpo.aeoo(1227, 32104, 56);
        public static string lQ() => cpo.aeon[1228] ?? cpo.aeoo(1228, 32160, 45);
        public static string lq() => cpo.aeon[1229] ?? cpo.aeoo(1229, 32205, 14);
        public static string lR() => cpo.aeon[1230] ?? cpo.aeoo(1230, 32219, 15);
        public static string lr() => cpo.aeon[1231] ?? cpo.aeoo(1231, 32234, 10);
        public static string lS() => cpo.aeon[1232] ?? cpo.aeoo(1232, 32244, 9);
        public static string ls() => cpo.aeon[1233] ?? cpo.aeoo(1233, 32253, 48);
        public static string lT() => cpo.aeon[1234] ?? cpo.aeoo(1234, 32301, 23);
        public static string lt() => cpo.aeon[1235] ?? cpo.aeoo(1235, 32324, 18);
        /// <summary>
        /// Slot 1236 is 22 past the first slot (1214 + 22). Its start, 32342, equals 31812 plus the
        /// sum of the 22 spans before it. Any accessor's start can be checked by adding up the
        /// spans above it in this way.
        /// </summary>
        public static string lU() => cpo.aeon[1236] ?? cpo.aeoo(1236, 32342, 63);
        public static string lu() => cpo.aeon[1237] ?? cpo.aeoo(1237, 32405, 27);
        public static string lV() => cpo.aeon[1238] ?? cpo.aeoo(1238, 32432, 28);
        public static string lv() => cpo.aeon[1239] ?? cpo.aeoo(1239, 32460, 66);
        public static string lW() => cpo.aeon[1240] ?? cpo.aeoo(1240, 32526, 64);
        public static string lw() => cpo.aeon[1241] ?? cpo.aeoo(1241, 32590, 66);
        public static string lX() => cpo.aeon[1242] ?? cpo.aeoo(1242, 32656, 23);
        public static string lx() => cpo.aeon[1243] ?? cpo.aeoo(1243, 32679, 21);
        public static string lY() => cpo.aeon[1244] ?? cpo.aeoo(1244, 32700, 66);
        public static string ly() => cpo.aeon[1245] ?? cpo.aeoo(1245, 32766, 59);
        public static string lZ() => cpo.aeon[1246] ?? cpo.aeoo(1246, 32825, 59);
        public static string lz() => cpo.aeon[1247] ?? cpo.aeoo(1247, 32884, 55);
        /// <summary>
        /// The name prefix moves from l to M here, while the slot and start sequences carry
        /// straight on. lz ends at 32884 + 55 = 32939, and MA takes slot 1248 = 1214 + 34. A change
        /// of prefix therefore marks no boundary in the numbering.
        /// </summary>
        public static string MA() => cpo.aeon[1248] ?? cpo.aeoo(1248, 32939, 52);
        public static string Ma() => cpo.aeon[1249] ?? cpo.aeoo(1249, 32991, 49);
        public static string MB() => cpo.aeon[1250] ?? cpo.aeoo(1250, 33040, 58);
        public static string Mb() => cpo.aeon[1251] ?? cpo.aeoo(1251, 33098, 63);
        public static string MC() => cpo.aeon[1252] ?? cpo.aeoo(1252, 33161, 43);
        public static string Mc() => cpo.aeon[1253] ?? cpo.aeoo(1253, 33204, 25);
        public static string MD() => cpo.aeon[1254] ?? cpo.aeoo(1254, 33229, 27);
        public static string Md() => cpo.aeon[1255] ?? cpo.aeoo(1255, 33256, 31);
        public static string ME() => cpo.aeon[1256] ?? cpo.aeoo(1256, 33287, 46);
        public static string Me() => cpo.aeon[1257] ?? cpo.aeoo(1257, 33333, 51);
        public static string MF() => cpo.aeon[1258] ?? cpo.aeoo(1258, 33384, 55);
        public static string Mf() => cpo.aeon[1259] ?? cpo.aeoo(1259, 33439, 12);
        public static string MG() => cpo.aeon[1260] ?? cpo.aeoo(1260, 33451, 7);
        public static string Mg() => cpo.aeon[1261] ?? cpo.aeoo(1261, 33458, 14);
        public static string MH() => cpo.aeon[1262] ?? cpo.aeoo(1262, 33472, 17);
        public static string Mh() => cpo.aeon[1263] ?? cpo.aeoo(1263, 33489, 13);
        public static string MI() => cpo.aeon[1264] ?? cpo.aeoo(1264, 33502, 21);
        public static string Mi() => cpo.aeon[1265] ?? cpo.aeoo(1265, 33523, 20);
        public static string MJ() => cpo.aeon[1266] ?? cpo.aeoo(1266, 33543, 16);
        public static string Mj() => cpo.aeon[1267] ?? cpo.aeoo(1267, 33559, 26);
        public static string MK() => cpo.aeon[1268] ?? cpo.aeoo(1268, 33585, 19);
        public static string Mk() => cpo.aeon[1269] ?? cpo.aeoo(1269, 33604, 19);
        public static string ML() => cpo.aeon[1270] ?? cpo.aeoo(1270, 33623, 8);
        public static string Ml() => cpo.aeon[1271] ?? cpo.aeoo(1271, 33631, 11);
        public static string MM() => cpo.aeon[1272] ?? cpo.aeoo(1272, 33642, 17);
        public static string Mm() => cpo.aeon[1273] ?? cpo.aeoo(1273, 33659, 16);
        public static string MN() => cpo.aeon[1274] ?? cpo.aeoo(1274, 33675, 52);
        public static string Mn() => cpo.aeon[1275] ?? cpo.aeoo(1275, 33727, 46);
        public static string MO() => cpo.aeon[1276] ?? cpo.aeoo(1276, 33773, 53);
        public static string Mo() => cpo.aeon[1277] ?? cpo.aeoo(1277, 33826, 54);
        /// <summary>
        /// Five accessors in a row, MP through MR, each span 3. Their starts step by exactly 3:
        /// 33880, 33883, 33886, 33889 and 33892. Mr then starts at 33895 = 33892 + 3.
        /// </summary>
        public static string MP() => cpo.aeon[1278] ?? cpo.aeoo(1278, 33880, 3);
        public static string Mp() => cpo.aeon[1279] ?? cpo.aeoo(1279, 33883, 3);
        public static string MQ() => cpo.aeon[1280] ?? cpo.aeoo(1280, 33886, 3);
        public static string Mq() => cpo.aeon[1281] ?? cpo.aeoo(1281, 33889, 3);
        public static string MR() => cpo.aeon[1282] ?? cpo.aeoo(1282, 33892, 3);
        /// <summary>
        /// Mr follows the run of 3-spans with a span of 75, so MS starts at 33895 + 75 = 33970. The
        /// spans next to it (77, 73, 75) are among the largest in the set.
        /// </summary>
        public static string Mr() => cpo.aeon[1283] ?? cpo.aeoo(1283, 33895, 75);
        public static string MS() => cpo.aeon[1284] ?? cpo.aeoo(1284, 33970, 77);
        public static string Ms() => cpo.aeon[1285] ?? cpo.aeoo(1285, 34047, 73);
        public static string MT() => cpo.aeon[1286] ?? cpo.aeoo(1286, 34120, 75);
        public static string Mt() => cpo.aeon[1287] ?? cpo.aeoo(1287, 34195, 26);
        public static string MU() => cpo.aeon[1288] ?? cpo.aeoo(1288, 34221, 28);
        public static string Mu() => cpo.aeon[1289] ?? cpo.aeoo(1289, 34249, 35);
        public static string MV() => cpo.aeon[1290] ?? cpo.aeoo(1290, 34284, 30);
        public static string Mv() => cpo.aeon[1291] ?? cpo.aeoo(1291, 34314, 28);
        /// <summary>
        /// MW spans 2, the second smallest span in the set. It starts at 34314 + 28 = 34342, and Mw
        /// starts at 34342 + 2 = 34344.
        /// </summary>
        public static string MW() => cpo.aeon[1292] ?? cpo.aeoo(1292, 34342, 2);
        public static string Mw() => cpo.aeon[1293] ?? cpo.aeoo(1293, 34344, 38);
        public static string MX() => cpo.aeon[1294] ?? cpo.aeoo(1294, 34382, 24);
        public static string Mx() => cpo.aeon[1295] ?? cpo.aeoo(1295, 34406, 37);
        public static string MY() => cpo.aeon[1296] ?? cpo.aeoo(1296, 34443, 23);
        public static string My() => cpo.aeon[1297] ?? cpo.aeoo(1297, 34466, 21);
        public static string MZ() => cpo.aeon[1298] ?? cpo.aeoo(1298, 34487, 46);
        public static string Mz() => cpo.aeon[1299] ?? cpo.aeoo(1299, 34533, 11);
        /// <summary>
        /// The prefix changes from M to m with slot 1300, which is 1214 + 86, the 87th accessor.
        /// Its start, 34544, equals Mz's 34533 plus Mz's span of 11.
        /// </summary>
        public static string mA() => cpo.aeon[1300] ?? cpo.aeoo(1300, 34544, 12);
        public static string ma() => cpo.aeon[1301] ?? cpo.aeoo(1301, 34556, 11);
        public static string mB() => cpo.aeon[1302] ?? cpo.aeoo(1302, 34567, 22);
        public static string mb() => cpo.aeon[1303] ?? cpo.aeoo(1303, 34589, 14);
        public static string mC() => cpo.aeon[1304] ?? cpo.aeoo(1304, 34603, 22);
        public static string mc() => cpo.aeon[1305] ?? cpo.aeoo(1305, 34625, 22);
        public static string mD() => cpo.aeon[1306] ?? cpo.aeoo(1306, 34647, 22);
        public static string md() => cpo.aeon[1307] ?? cpo.aeoo(1307, 34669, 25);
        public static string mE() => cpo.aeon[1308] ?? cpo.aeoo(1308, 34694, 22);
        public static string me() => cpo.aeon[1309] ?? cpo.aeoo(1309, 34716, 16);
        public static string mF() => cpo.aeon[1310] ?? cpo.aeoo(1310, 34732, 20);
        public static string mf() => cpo.aeon[1311] ?? cpo.aeoo(1311, 34752, 32);
        public static string mG() => cpo.aeon[1312] ?? cpo.aeoo(1312, 34784, 20);
        public static string mg() => cpo.aeon[1313] ?? cpo.aeoo(1313, 34804, 5);
        public static string mH() => cpo.aeon[1314] ?? cpo.aeoo(1314, 34809, 20);
        public static string mh() => cpo.aeon[1315] ?? cpo.aeoo(1315, 34829, 19);
        public static string mI() => cpo.aeon[1316] ?? cpo.aeoo(1316, 34848, 30);
        public static string mi() => cpo.aeon[1317] ?? cpo.aeoo(1317, 34878, 27);
        public static string mJ() => cpo.aeon[1318] ?? cpo.aeoo(1318, 34905, 8);
        public static string mj() => cpo.aeon[1319] ?? cpo.aeoo(1319, 34913, 12);
        public static string mK() => cpo.aeon[1320] ?? cpo.aeoo(1320, 34925, 10);
        public static string mk() => cpo.aeon[1321] ?? cpo.aeoo(1321, 34935, 19);
        public static string mL() => cpo.aeon[1322] ?? cpo.aeoo(1322, 34954, 13);
        public static string ml() => cpo.aeon[1323] ?? cpo.aeoo(1323, 34967, 18);
        public static string mM() => cpo.aeon[1324] ?? cpo.aeoo(1324, 34985, 21);
        public static string mm() => cpo.aeon[1325] ?? cpo.aeoo(1325, 35006, 24);
        /// <summary>
        /// A 43-span comes straight after a 24-span: mm starts at 35006 and ends at 35030, where
        /// this line starts. mn then begins at 35030 + 43 = 35073.
        /// </summary>
        public static string mN() => cpo.aeon[1326] ?? cpo.aeoo(1326, 35030, 43);
        public static string mn() => cpo.aeon[1327] ?? cpo.aeoo(1327, 35073, 6);
        public static string mO() => cpo.aeon[1328] ?? cpo.aeoo(1328, 35079, 11);
        public static string mo() => cpo.aeon[1329] ?? cpo.aeoo(1329, 35090, 23);
        public static string mP() => cpo.aeon[1330] ?? cpo.aeoo(1330, 35113, 18);
        public static string mp() => cpo.aeon[1331] ?? cpo.aeoo(1331, 35131, 15);
        public static string mQ() => cpo.aeon[1332] ?? cpo.aeoo(1332, 35146, 9);
        public static string mq() => cpo.aeon[1333] ?? cpo.aeoo(1333, 35155, 25);
        public static string mR() => cpo.aeon[1334] ?? cpo.aeoo(1334, 35180, 29);
        public static string mr() => cpo.aeon[1335] ?? cpo.aeoo(1335, 35209, 12);
        public static string mS() => cpo.aeon[1336] ?? cpo.aeoo(1336, 35221, 16);
        public static string ms() => cpo.aeon[1337] ?? cpo.aeoo(1337, 35237, 34);
        public static string mT() => cpo.aeon[1338] ?? cpo.aeoo(1338, 35271, 4);
        public static string mt() => cpo.aeon[1339] ?? cpo.aeoo(1339, 35275, 43);
        public static string mU() => cpo.aeon[1340] ?? cpo.aeoo(1340, 35318, 16);
        public static string mu() => cpo.aeon[1341] ?? cpo.aeoo(1341, 35334, 4);
        public static string mV() => cpo.aeon[1342] ?? cpo.aeoo(1342, 35338, 43);
        public static string mv() => cpo.aeon[1343] ?? cpo.aeoo(1343, 35381, 59);
        public static string mW() => cpo.aeon[1344] ?? cpo.aeoo(1344, 35440, 12);
        public static string mw() => cpo.aeon[1345] ?? cpo.aeoo(1345, 35452, 55);
        public static string mX() => cpo.aeon[1346] ?? cpo.aeoo(1346, 35507, 27);
        public static string mx() => cpo.aeon[1347] ?? cpo.aeoo(1347, 35534, 11);
        public static string mY() => cpo.aeon[1348] ?? cpo.aeoo(1348, 35545, 17);
        public static string my() => cpo.aeon[1349] ?? cpo.aeoo(1349, 35562, 16);
        public static string mZ() => cpo.aeon[1350] ?? cpo.aeoo(1350, 35578, 36);
        /// <summary>
        /// From here to Ne, spans of 3 alternate with longer ones (mz 3, NA 43, Na 3, NB 34, Nb 3,
        /// NC 36 and so on). Each 3-span moves the next start forward by exactly 3: 35614 + 3 =
        /// 35617 for NA.
        /// </summary>
        public static string mz() => cpo.aeon[1351] ?? cpo.aeoo(1351, 35614, 3);
        /// <summary>
        /// The N prefix starts at slot 1352 = 1214 + 138. NA starts where mz ends, 35617, and with
        /// its span of 43 hands 35660 to Na.
        /// </summary>
        public static string NA() => cpo.aeon[1352] ?? cpo.aeoo(1352, 35617, 43);
        public static string Na() => cpo.aeon[1353] ?? cpo.aeoo(1353, 35660, 3);
        public static string NB() => cpo.aeon[1354] ?? cpo.aeoo(1354, 35663, 34);
        public static string Nb() => cpo.aeon[1355] ?? cpo.aeoo(1355, 35697, 3);
        public static string NC() => cpo.aeon[1356] ?? cpo.aeoo(1356, 35700, 36);
        public static string Nc() => cpo.aeon[1357] ?? cpo.aeoo(1357, 35736, 3);
        public static string ND() => cpo.aeon[1358] ?? cpo.aeoo(1358, 35739, 32);
        public static string Nd() => cpo.aeon[1359] ?? cpo.aeoo(1359, 35771, 3);
        public static string NE() => cpo.aeon[1360] ?? cpo.aeoo(1360, 35774, 34);
        public static string Ne() => cpo.aeon[1361] ?? cpo.aeoo(1361, 35808, 3);
        public static string NF() => cpo.aeon[1362] ?? cpo.aeoo(1362, 35811, 14);
        /// <summary>
        /// Nf follows NF's span of 14 (35811 + 14 = 35825) and spans 61 itself, so NG starts at
        /// 35886. Spans on neighbouring lines can differ by a factor of four or more, with no
        /// effect on the rules.
        /// </summary>
        public static string Nf() => cpo.aeon[1363] ?? cpo.aeoo(1363, 35825, 61);
        public static string NG() => cpo.aeon[1364] ?? cpo.aeoo(1364, 35886, 24);
        public static string Ng() => cpo.aeon[1365] ?? cpo.aeoo(1365, 35910, 39);
        public static string NH() => cpo.aeon[1366] ?? cpo.aeoo(1366, 35949, 6);
        public static string Nh() => cpo.aeon[1367] ?? cpo.aeoo(1367, 35955, 28);
        public static string NI() => cpo.aeon[1368] ?? cpo.aeoo(1368, 35983, 12);
        public static string Ni() => cpo.aeon[1369] ?? cpo.aeoo(1369, 35995, 62);
        public static string NJ() => cpo.aeon[1370] ?? cpo.aeoo(1370, 36057, 62);
        public static string Nj() => cpo.aeon[1371] ?? cpo.aeoo(1371, 36119, 26);
        public static string NK() => cpo.aeon[1372] ?? cpo.aeoo(1372, 36145, 46);
        public static string Nk() => cpo.aeon[1373] ?? cpo.aeoo(1373, 36191, 58);
        public static string NL() => cpo.aeon[1374] ?? cpo.aeoo(1374, 36249, 56);
        public static string Nl() => cpo.aeon[1375] ?? cpo.aeoo(1375, 36305, 50);
        public static string NM() => cpo.aeon[1376] ?? cpo.aeoo(1376, 36355, 12);
        public static string Nm() => cpo.aeon[1377] ?? cpo.aeoo(1377, 36367, 63);
        public static string NN() => cpo.aeon[1378] ?? cpo.aeoo(1378, 36430, 5);
        public static string Nn() => cpo.aeon[1379] ?? cpo.aeoo(1379, 36435, 42);
        public static string NO() => cpo.aeon[1380] ?? cpo.aeoo(1380, 36477, 57);
        public static string No() => cpo.aeon[1381] ?? cpo.aeoo(1381, 36534, 59);
        public static string NP() => cpo.aeon[1382] ?? cpo.aeoo(1382, 36593, 47);
        public static string Np() => cpo.aeon[1383] ?? cpo.aeoo(1383, 36640, 64);
        public static string NQ() => cpo.aeon[1384] ?? cpo.aeoo(1384, 36704, 62);
        public static string Nq() => cpo.aeon[1385] ?? cpo.aeoo(1385, 36766, 49);
        public static string NR() => cpo.aeon[1386] ?? cpo.aeoo(1386, 36815, 55);
        /// <summary>
        /// Nr is a 3-span between two long ones: NR ends at 36815 + 55 = 36870, and NS starts at
        /// 36870 + 3 = 36873.
        /// </summary>
        public static string Nr() => cpo.aeon[1387] ?? cpo.aeoo(1387, 36870, 3);
        public static string NS() => cpo.aeon[1388] ?? cpo.aeoo(1388, 36873, 54);
        public static string Ns() => cpo.aeon[1389] ?? cpo.aeoo(1389, 36927, 60);
        public static string NT() => cpo.aeon[1390] ?? cpo.aeoo(1390, 36987, 56);
        public static string Nt() => cpo.aeon[1391] ?? cpo.aeoo(1391, 37043, 62);
        public static string NU() => cpo.aeon[1392] ?? cpo.aeoo(1392, 37105, 3);
        public static string Nu() => cpo.aeon[1393] ?? cpo.aeoo(1393, 37108, 15);
        public static string NV() => cpo.aeon[1394] ?? cpo.aeoo(1394, 37123, 13);
        public static string Nv() => cpo.aeon[1395] ?? cpo.aeoo(1395, 37136, 54);
        public static string NW() => cpo.aeon[1396] ?? cpo.aeoo(1396, 37190, 48);
        public static string Nw() => cpo.aeon[1397] ?? cpo.aeoo(1397, 37238, 51);
        public static string NX() => cpo.aeon[1398] ?? cpo.aeoo(1398, 37289, 48);
        public static string Nx() => cpo.aeon[1399] ?? cpo.aeoo(1399, 37337, 14);
        public static string NY() => cpo.aeon[1400] ?? cpo.aeoo(1400, 37351, 19);
        public static string Ny() => cpo.aeon[1401] ?? cpo.aeoo(1401, 37370, 35);
        public static string NZ() => cpo.aeon[1402] ?? cpo.aeoo(1402, 37405, 12);
        public static string Nz() => cpo.aeon[1403] ?? cpo.aeoo(1403, 37417, 6);
        /// <summary>
        /// The n prefix starts at slot 1404 = 1214 + 190. Its start, 37423, equals Nz's 37417 plus
        /// Nz's span of 6.
        /// </summary>
        public static string nA() => cpo.aeon[1404] ?? cpo.aeoo(1404, 37423, 8);
        public static string na() => cpo.aeon[1405] ?? cpo.aeoo(1405, 37431, 12);
        public static string nB() => cpo.aeon[1406] ?? cpo.aeoo(1406, 37443, 14);
        public static string nb() => cpo.aeon[1407] ?? cpo.aeoo(1407, 37457, 23);
        public static string nC() => cpo.aeon[1408] ?? cpo.aeoo(1408, 37480, 12);
        public static string nc() => cpo.aeon[1409] ?? cpo.aeoo(1409, 37492, 23);
        public static string nD() => cpo.aeon[1410] ?? cpo.aeoo(1410, 37515, 21);
        public static string nd() => cpo.aeon[1411] ?? cpo.aeoo(1411, 37536, 20);
        public static string nE() => cpo.aeon[1412] ?? cpo.aeoo(1412, 37556, 11);
        public static string ne() => cpo.aeon[1413] ?? cpo.aeoo(1413, 37567, 9);
        public static string nF() => cpo.aeon[1414] ?? cpo.aeoo(1414, 37576, 11);
        public static string nf() => cpo.aeon[1415] ?? cpo.aeoo(1415, 37587, 12);
        public static string nG() => cpo.aeon[1416] ?? cpo.aeoo(1416, 37599, 10);
        public static string ng() => cpo.aeon[1417] ?? cpo.aeoo(1417, 37609, 34);
        public static string nH() => cpo.aeon[1418] ?? cpo.aeoo(1418, 37643, 16);
        public static string nh() => cpo.aeon[1419] ?? cpo.aeoo(1419, 37659, 19);
        public static string nI() => cpo.aeon[1420] ?? cpo.aeoo(1420, 37678, 20);
        public static string ni() => cpo.aeon[1421] ?? cpo.aeoo(1421, 37698, 27);
        public static string nJ() => cpo.aeon[1422] ?? cpo.aeoo(1422, 37725, 14);
        public static string nj() => cpo.aeon[1423] ?? cpo.aeoo(1423, 37739, 17);
        public static string nK() => cpo.aeon[1424] ?? cpo.aeoo(1424, 37756, 18);
        public static string nk() => cpo.aeon[1425] ?? cpo.aeoo(1425, 37774, 16);
        public static string nL() => cpo.aeon[1426] ?? cpo.aeoo(1426, 37790, 24);
        public static string nl() => cpo.aeon[1427] ?? cpo.aeoo(1427, 37814, 19);
        public static string nM() => cpo.aeon[1428] ?? cpo.aeoo(1428, 37833, 25);
        public static string nm() => cpo.aeon[1429] ?? cpo.aeoo(1429, 37858, 27);
        public static string nN() => cpo.aeon[1430] ?? cpo.aeoo(1430, 37885, 14);
        public static string nn() => cpo.aeon[1431] ?? cpo.aeoo(1431, 37899, 48);
        public static string nO() => cpo.aeon[1432] ?? cpo.aeoo(1432, 37947, 45);
        public static string no() => cpo.aeon[1433] ?? cpo.aeoo(1433, 37992, 18);
        public static string nP() => cpo.aeon[1434] ?? cpo.aeoo(1434, 38010, 4);
        public static string np() => cpo.aeon[1435] ?? cpo.aeoo(1435, 38014, 14);
        /// <summary>
        /// Four accessors, nQ through nr, each span 17. Their starts are 38028, 38045, 38062 and
        /// 38079, and nS follows at 38079 + 17 = 38096.
        /// </summary>
        public static string nQ() => cpo.aeon[1436] ?? cpo.aeoo(1436, 38028, 17);
        public static string nq() => cpo.aeon[1437] ?? cpo.aeoo(1437, 38045, 17);
        public static string nR() => cpo.aeon[1438] ?? cpo.aeoo(1438, 38062, 17);
        public static string nr() => cpo.aeon[1439] ?? cpo.aeoo(1439, 38079, 17);
        public static string nS() => cpo.aeon[1440] ?? cpo.aeoo(1440, 38096, 12);
        public static string ns() => cpo.aeon[1441] ?? cpo.aeoo(1441, 38108, 18);
        public static string nT() => cpo.aeon[1442] ?? cpo.aeoo(1442, 38126, 10);
        public static string nt() => cpo.aeon[1443] ?? cpo.aeoo(1443, 38136, 10);
        public static string nU() => cpo.aeon[1444] ?? cpo.aeoo(1444, 38146, 11);
        public static string nu() => cpo.aeon[1445] ?? cpo.aeoo(1445, 38157, 14);
        public static string nV() => cpo.aeon[1446] ?? cpo.aeoo(1446, 38171, 16);
        public static string nv() => cpo.aeon[1447] ?? cpo.aeoo(1447, 38187, 13);
        public static string nW() => cpo.aeon[1448] ?? cpo.aeoo(1448, 38200, 18);
        public static string nw() => cpo.aeon[1449] ?? cpo.aeoo(1449, 38218, 15);
        public static string nX() => cpo.aeon[1450] ?? cpo.aeoo(1450, 38233, 14);
        public static string nx() => cpo.aeon[1451] ?? cpo.aeoo(1451, 38247, 17);
        public static string nY() => cpo.aeon[1452] ?? cpo.aeoo(1452, 38264, 9);
        public static string ny() => cpo.aeon[1453] ?? cpo.aeoo(1453, 38273, 18);
        public static string nZ() => cpo.aeon[1454] ?? cpo.aeoo(1454, 38291, 10);
        public static string nz() => cpo.aeon[1455] ?? cpo.aeoo(1455, 38301, 17);
        /// <summary>
        /// The O prefix starts at slot 1456 = 1214 + 242, at 38318 = 38301 + 17, the end of nz's
        /// range.
        /// </summary>
        public static string OA() => cpo.aeon[1456] ?? cpo.aeoo(1456, 38318, 16);
        public static string Oa() => cpo.aeon[1457] ?? cpo.aeoo(1457, 38334, 14);
        public static string OB() => cpo.aeon[1458] ?? cpo.aeoo(1458, 38348, 12);
        public static string Ob() => cpo.aeon[1459] ?? cpo.aeoo(1459, 38360, 20);
        /// <summary>
        /// OC, Oc and OD line up behind Ob's 20-span: starts 38360, 38380, 38400 and 38420. Slot
        /// order and start order always rise together, so sorting by either gives the same
        /// sequence.
        /// </summary>
        public static string OC() => cpo.aeon[1460] ?? cpo.aeoo(1460, 38380, 20);
        public static string Oc() => cpo.aeon[1461] ?? cpo.aeoo(1461, 38400, 20);
        public static string OD() => cpo.aeon[1462] ?? cpo.aeoo(1462, 38420, 17);
        public static string Od() => cpo.aeon[1463] ?? cpo.aeoo(1463, 38437, 52);
        public static string OE() => cpo.aeon[1464] ?? cpo.aeoo(1464, 38489, 42);
        public static string Oe() => cpo.aeon[1465] ?? cpo.aeoo(1465, 38531, 9);
        public static string OF() => cpo.aeon[1466] ?? cpo.aeoo(1466, 38540, 43);
        public static string Of() => cpo.aeon[1467] ?? cpo.aeoo(1467, 38583, 45);
        public static string OG() => cpo.aeon[1468] ?? cpo.aeoo(1468, 38628, 4);
        public static string Og() => cpo.aeon[1469] ?? cpo.aeoo(1469, 38632, 10);
        public static string OH() => cpo.aeon[1470] ?? cpo.aeoo(1470, 38642, 8);
        public static string Oh() => cpo.aeon[1471] ?? cpo.aeoo(1471, 38650, 17);
        public static string OI() => cpo.aeon[1472] ?? cpo.aeoo(1472, 38667, 13);
        public static string Oi() => cpo.aeon[1473] ?? cpo.aeoo(1473, 38680, 17);
        public static string OJ() => cpo.aeon[1474] ?? cpo.aeoo(1474, 38697, 20);
        public static string Oj() => cpo.aeon[1475] ?? cpo.aeoo(1475, 38717, 14);
        public static string OK() => cpo.aeon[1476] ?? cpo.aeoo(1476, 38731, 19);
        public static string Ok() => cpo.aeon[1477] ?? cpo.aeoo(1477, 38750, 54);
        public static string OL() => cpo.aeon[1478] ?? cpo.aeoo(1478, 38804, 9);
        public static string Ol() => cpo.aeon[1479] ?? cpo.aeoo(1479, 38813, 17);
        public static string OM() => cpo.aeon[1480] ?? cpo.aeoo(1480, 38830, 15);
        public static string Om() => cpo.aeon[1481] ?? cpo.aeoo(1481, 38845, 11);
        public static string ON() => cpo.aeon[1482] ?? cpo.aeoo(1482, 38856, 19);
        public static string On() => cpo.aeon[1483] ?? cpo.aeoo(1483, 38875, 11);
        public static string OO() => cpo.aeon[1484] ?? cpo.aeoo(1484, 38886, 11);
        public static string Oo() => cpo.aeon[1485] ?? cpo.aeoo(1485, 38897, 14);
        public static string OP() => cpo.aeon[1486] ?? cpo.aeoo(1486, 38911, 11);
        public static string Op() => cpo.aeon[1487] ?? cpo.aeoo(1487, 38922, 38);
        public static string OQ() => cpo.aeon[1488] ?? cpo.aeoo(1488, 38960, 26);
        public static string Oq() => cpo.aeon[1489] ?? cpo.aeoo(1489, 38986, 29);
        public static string OR() => cpo.aeon[1490] ?? cpo.aeoo(1490, 39015, 49);
        public static string Or() => cpo.aeon[1491] ?? cpo.aeoo(1491, 39064, 49);
        public static string OS() => cpo.aeon[1492] ?? cpo.aeoo(1492, 39113, 39);
        public static string Os() => cpo.aeon[1493] ?? cpo.aeoo(1493, 39152, 50);
        public static string OT() => cpo.aeon[1494] ?? cpo.aeoo(1494, 39202, 51);
        public static string Ot() => cpo.aeon[1495] ?? cpo.aeoo(1495, 39253, 21);
        public static string OU() => cpo.aeon[1496] ?? cpo.aeoo(1496, 39274, 17);
        public static string Ou() => cpo.aeon[1497] ?? cpo.aeoo(1497, 39291, 20);
        public static string OV() => cpo.aeon[1498] ?? cpo.aeoo(1498, 39311, 19);
        public static string Ov() => cpo.aeon[1499] ?? cpo.aeoo(1499, 39330, 49);
        public static string OW() => cpo.aeon[1500] ?? cpo.aeoo(1500, 39379, 49);
        public static string Ow() => cpo.aeon[1501] ?? cpo.aeoo(1501, 39428, 9);
        public static string OX() => cpo.aeon[1502] ?? cpo.aeoo(1502, 39437, 13);
        public static string Ox() => cpo.aeon[1503] ?? cpo.aeoo(1503, 39450, 11);
        public static string OY() => cpo.aeon[1504] ?? cpo.aeoo(1504, 39461, 18);
        public static string Oy() => cpo.aeon[1505] ?? cpo.aeoo(1505, 39479, 10);
        public static string OZ() => cpo.aeon[1506] ?? cpo.aeoo(1506, 39489, 13);
        public static string Oz() => cpo.aeon[1507] ?? cpo.aeoo(1507, 39502, 17);
        /// <summary>
        /// The o prefix starts at slot 1508 = 1214 + 294, at 39519 = 39502 + 17, where Oz's range
        /// ends.
        /// </summary>
        public static string oA() => cpo.aeon[1508] ?? cpo.aeoo(1508, 39519, 16);
        public static string oa() => cpo.aeon[1509] ?? cpo.aeoo(1509, 39535, 20);
        public static string oB() => cpo.aeon[1510] ?? cpo.aeoo(1510, 39555, 11);
        public static string ob() => cpo.aeon[1511] ?? cpo.aeoo(1511, 39566, 73);
        public static string oC() => cpo.aeon[1512] ?? cpo.aeoo(1512, 39639, 48);
        public static string oc() => cpo.aeon[1513] ?? cpo.aeoo(1513, 39687, 58);
        public static string oD() => cpo.aeon[1514] ?? cpo.aeoo(1514, 39745, 5);
        public static string od() => cpo.aeon[1515] ?? cpo.aeoo(1515, 39750, 16);
        public static string oE() => cpo.aeon[1516] ?? cpo.aeoo(1516, 39766, 23);
        public static string oe() => cpo.aeon[1517] ?? cpo.aeoo(1517, 39789, 16);
        public static string oF() => cpo.aeon[1518] ?? cpo.aeoo(1518, 39805, 28);
        public static string of() => cpo.aeon[1519] ?? cpo.aeoo(1519, 39833, 16);
        public static string oG() => cpo.aeon[1520] ?? cpo.aeoo(1520, 39849, 7);
        public static string og() => cpo.aeon[1521] ?? cpo.aeoo(1521, 39856, 11);
        public static string oH() => cpo.aeon[1522] ?? cpo.aeoo(1522, 39867, 12);
        public static string oh() => cpo.aeon[1523] ?? cpo.aeoo(1523, 39879, 19);
        public static string oI() => cpo.aeon[1524] ?? cpo.aeoo(1524, 39898, 12);
        public static string oi() => cpo.aeon[1525] ?? cpo.aeoo(1525, 39910, 19);
        public static string oJ() => cpo.aeon[1526] ?? cpo.aeoo(1526, 39929, 10);
        public static string oj() => cpo.aeon[1527] ?? cpo.aeoo(1527, 39939, 69);
        public static string oK() => cpo.aeon[1528] ?? cpo.aeoo(1528, 40008, 56);
        public static string ok() => cpo.aeon[1529] ?? cpo.aeoo(1529, 40064, 54);
        public static string oL() => cpo.aeon[1530] ?? cpo.aeoo(1530, 40118, 76);
        public static string ol() => cpo.aeon[1531] ?? cpo.aeoo(1531, 40194, 75);
        /// <summary>
        /// The span of 89 is the largest in this set. The range runs from 40269 to 40358, and om
        /// takes over at 40358. Before it, oL spans 76 and ol 75.
        /// </summary>
        public static string oM() => cpo.aeon[1532] ?? cpo.aeoo(1532, 40269, 89);
        public static string om() => cpo.aeon[1533] ?? cpo.aeoo(1533, 40358, 22);
        public static string oN() => cpo.aeon[1534] ?? cpo.aeoo(1534, 40380, 6);
        public static string on() => cpo.aeon[1535] ?? cpo.aeoo(1535, 40386, 25);
        public static string oO() => cpo.aeon[1536] ?? cpo.aeoo(1536, 40411, 12);
        public static string oo() => cpo.aeon[1537] ?? cpo.aeoo(1537, 40423, 11);
        public static string oP() => cpo.aeon[1538] ?? cpo.aeoo(1538, 40434, 42);
        public static string op() => cpo.aeon[1539] ?? cpo.aeoo(1539, 40476, 42);
        public static string oQ() => cpo.aeon[1540] ?? cpo.aeoo(1540, 40518, 66);
        public static string oq() => cpo.aeon[1541] ?? cpo.aeoo(1541, 40584, 65);
        public static string oR() => cpo.aeon[1542] ?? cpo.aeoo(1542, 40649, 59);
        /// <summary>
        /// The @ prefix lets the method be named or, which is a pattern keyword in newer C#.
        /// Callers can write cpo.@or() or cpo.or(). Slot 1543 follows oR's 1542, and the start
        /// 40708 is oR's 40649 + 59.
        /// </summary>
        public static string @or() => cpo.aeon[1543] ?? cpo.aeoo(1543, 40708, 16);
        public static string oS() => cpo.aeon[1544] ?? cpo.aeoo(1544, 40724, 77);
        public static string os() => cpo.aeon[1545] ?? cpo.aeoo(1545, 40801, 23);
        public static string oT() => cpo.aeon[1546] ?? cpo.aeoo(1546, 40824, 67);
        public static string ot() => cpo.aeon[1547] ?? cpo.aeoo(1547, 40891, 67);
        public static string oU() => cpo.aeon[1548] ?? cpo.aeoo(1548, 40958, 73);
        public static string ou() => cpo.aeon[1549] ?? cpo.aeoo(1549, 41031, 75);
        public static string oV() => cpo.aeon[1550] ?? cpo.aeoo(1550, 41106, 63);
        public static string ov() => cpo.aeon[1551] ?? cpo.aeoo(1551, 41169, 11);
        public static string oW() => cpo.aeon[1552] ?? cpo.aeoo(1552, 41180, 11);
        public static string ow() => cpo.aeon[1553] ?? cpo.aeoo(1553, 41191, 15);
        public static string oX() => cpo.aeon[1554] ?? cpo.aeoo(1554, 41206, 23);
        public static string ox() => cpo.aeon[1555] ?? cpo.aeoo(1555, 41229, 5);
        public static string oY() => cpo.aeon[1556] ?? cpo.aeoo(1556, 41234, 12);
        public static string oy() => cpo.aeon[1557] ?? cpo.aeoo(1557, 41246, 19);
        public static string oZ() => cpo.aeon[1558] ?? cpo.aeoo(1558, 41265, 14);
        public static string oz() => cpo.aeon[1559] ?? cpo.aeoo(1559, 41279, 21);
        /// <summary>
        /// The P prefix starts at slot 1560 = 1214 + 346, at 41300 = 41279 + 21 from oz.
        /// </summary>
        public static string PA() => cpo.aeon[1560] ?? cpo.aeoo(1560, 41300, 12);
        public static string Pa() => cpo.aeon[1561] ?? cpo.aeoo(1561, 41312, 15);
        public static string PB() => cpo.aeon[1562] ?? cpo.aeoo(1562, 41327, 14);
        public static string Pb() => cpo.aeon[1563] ?? cpo.aeoo(1563, 41341, 12);
        public static string PC() => cpo.aeon[1564] ?? cpo.aeoo(1564, 41353, 12);
        public static string Pc() => cpo.aeon[1565] ?? cpo.aeoo(1565, 41365, 12);
        public static string PD() => cpo.aeon[1566] ?? cpo.aeoo(1566, 41377, 14);
        public static string Pd() => cpo.aeon[1567] ?? cpo.aeoo(1567, 41391, 19);
        public static string PE() => cpo.aeon[1568] ?? cpo.aeoo(1568, 41410, 21);
        public static string Pe() => cpo.aeon[1569] ?? cpo.aeoo(1569, 41431, 20);
        public static string PF() => cpo.aeon[1570] ?? cpo.aeoo(1570, 41451, 20);
        public static string Pf() => cpo.aeon[1571] ?? cpo.aeoo(1571, 41471, 31);
        /// <summary>
        /// PG spans 1, the smallest span in the set, so Pg starts at 41502 + 1 = 41503. A span this
        /// short still takes its own aeon slot (1572) and goes through the same null check.
        /// </summary>
        public static string PG() => cpo.aeon[1572] ?? cpo.aeoo(1572, 41502, 1);
        public static string Pg() => cpo.aeon[1573] ?? cpo.aeoo(1573, 41503, 27);
        public static string PH() => cpo.aeon[1574] ?? cpo.aeoo(1574, 41530, 59);
        public static string Ph() => cpo.aeon[1575] ?? cpo.aeoo(1575, 41589, 9);
        public static string PI() => cpo.aeon[1576] ?? cpo.aeoo(1576, 41598, 18);
        public static string Pi() => cpo.aeon[1577] ?? cpo.aeoo(1577, 41616, 12);
        public static string PJ() => cpo.aeon[1578] ?? cpo.aeoo(1578, 41628, 11);
        public static string Pj() => cpo.aeon[1579] ?? cpo.aeoo(1579, 41639, 13);
        public static string PK() => cpo.aeon[1580] ?? cpo.aeoo(1580, 41652, 18);
        public static string Pk() => cpo.aeon[1581] ?? cpo.aeoo(1581, 41670, 17);
        public static string PL() => cpo.aeon[1582] ?? cpo.aeoo(1582, 41687, 16);
        public static string Pl() => cpo.aeon[1583] ?? cpo.aeoo(1583, 41703, 16);
        public static string PM() => cpo.aeon[1584] ?? cpo.aeoo(1584, 41719, 20);
        public static string Pm() => cpo.aeon[1585] ?? cpo.aeoo(1585, 41739, 25);
        public static string PN() => cpo.aeon[1586] ?? cpo.aeoo(1586, 41764, 61);
        public static string Pn() => cpo.aeon[1587] ?? cpo.aeoo(1587, 41825, 62);
        public static string PO() => cpo.aeon[1588] ?? cpo.aeoo(1588, 41887, 70);
        public static string Po() => cpo.aeon[1589] ?? cpo.aeoo(1589, 41957, 60);
        /// <summary>
        /// PP, Pp and PQ each span 8, with starts 42017, 42025 and 42033. Pq then starts at 42041.
        /// </summary>
        public static string PP() => cpo.aeon[1590] ?? cpo.aeoo(1590, 42017, 8);
        public static string Pp() => cpo.aeon[1591] ?? cpo.aeoo(1591, 42025, 8);
        public static string PQ() => cpo.aeon[1592] ?? cpo.aeoo(1592, 42033, 8);
        public static string Pq() => cpo.aeon[1593] ?? cpo.aeoo(1593, 42041, 21);
        public static string PR() => cpo.aeon[1594] ?? cpo.aeoo(1594, 42062, 20);
        public static string Pr() => cpo.aeon[1595] ?? cpo.aeoo(1595, 42082, 22);
        public static string PS() => cpo.aeon[1596] ?? cpo.aeoo(1596, 42104, 27);
        public static string Ps() => cpo.aeon[1597] ?? cpo.aeoo(1597, 42131, 23);
        /// <summary>
        /// This is the last accessor and holds the highest slot, 1598, so aeon must accept that
        /// index as well as 1214. Its range ends at 42154 + 23 = 42177. That closes a tiled range
        /// of 42177 − 31812 = 10365, shared out over 385 slots. Nothing in these accessors
        /// synchronizes, so two callers that both find a slot null each call aeoo.
        /// </summary>
        public static string PT() => cpo.aeon[1598] ?? cpo.aeoo(1598, 42154, 23);
        #endregion
    }
}
