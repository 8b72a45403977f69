/*
 * Defines ENUM_PARAMETER, a nested enum that numbers every parameter Form1 works with, with values
 * from 0 and no gaps. The sections run in order: a general section up to 50, sixty-four
 * twenty-value project slots from 51 to 1330, the P398 to P417 values, eight twenty-three-value
 * groups P501 to P508, then P510, PL1 to PL3, the SC02 members and ENUM_WRITTEN_TIME at 1555.
 * ENUM_PARAMETER_NUMBER at 1556 counts them. Aliases declared after the count reuse values already
 * taken, so some numbers carry two or three names. With no access modifier and no base type, the
 * enum is private to Form1 and its underlying type is int.
 */
using System.Windows.Forms;



namespace SWL90_UT3{
		public partial class Form1 : System.Windows.Forms.Form
		{
			
			
			//PARAMETERS
			enum ENUM_PARAMETER
			{
				/// <summary>
				/// Every member has an explicit value, and the values run without a gap from 0 up,
				/// so a member's place in the list and its value must agree. Inserting a member in
				/// the middle means renumbering every member after it by hand. C# accepts two
				/// members with the same value without any error, so a missed renumber leaves two
				/// names for one value, and Enum.ToString on that value may return either name.
				/// </summary>
				ENUM_PSTART = 0,
				
				/// <summary>
				/// ENUM_PSTART and ENUM_PSENSORNAME, at 0 and 1, are the only members ahead of the
				/// P-numbered names. C# allows any int to be cast to this enum without error, so a
				/// number read from outside is not checked against the 0 to 1556 range by the cast
				/// itself.
				/// </summary>
				ENUM_PSENSORNAME = 1,
				
				/// <summary>
				/// The b, d, id1 and id2 members here share suffixes with members of every project
				/// slot, but they are separate values. ENUM_P101_b is 2, while ENUM_P201_b is 54.
				/// </summary>
				ENUM_P101_b = 2,
				/// <summary>
				/// The general section puts b and d before id1 and id2: P101 takes 2 and 3, then
				/// P102 takes 4 and 5. The project slots reverse this, with id1 and id2 at offsets
				/// 1 and 2 ahead of b and d at 3 and 4. Code that copies between the two must map
				/// by name, not by relative order.
				/// </summary>
				ENUM_P101_d = 3,
				
				ENUM_P102_id1 = 4,
				ENUM_P102_id2 = 5,
				
				/// <summary>
				/// P103 to P106 each take one value, 6 to 9, so in this run a member's value is its
				/// name's last digits plus three. For P106 that gives 6 + 3 = 9.
				/// </summary>
				ENUM_P103 = 6,
				ENUM_P104 = 7,
				ENUM_P105 = 8,
				ENUM_P106 = 9,
				/// <summary>
				/// P107 takes two values, F at 10 and C1 at 11. That is why ENUM_P108 is 12.
				/// </summary>
				ENUM_P107_F = 10,
				ENUM_P107_C1 = 11,
				ENUM_P108 = 12,
				/// <summary>
				/// Because P107 took two values, the rule shifts to the name's last digits plus
				/// four from P108 to P117. For P108 that gives 8 + 4 = 12, and for P117 it gives 17
				/// + 4 = 21. The rule ends at P118, which takes five values.
				/// </summary>
				ENUM_P109 = 13,
				ENUM_P110 = 14,
				ENUM_P111 = 15,
				ENUM_P112 = 16,
				ENUM_P113 = 17,
				ENUM_P114 = 18,
				ENUM_P115 = 19,
				ENUM_P116 = 20,
				ENUM_P117 = 21,
				
				/// <summary>
				/// These HoP1 to HoP5 members, at 22 to 26, are the sensor-wide ones. Each project
				/// slot has its own HoP1 to HoP5 at offsets 6 to 10 of that slot, for example 57 to
				/// 61 in P201.
				/// </summary>
				ENUM_P118_HoP1 = 22,
				/// <summary>
				/// HoP1 to HoP5 run with nothing between them, so HoP k in this block is 21 + k. In
				/// project slot n it is 51 + 20 × (n − 1) + 5 + k. For P201 HoP3 that is 51 + 0 + 5
				/// + 3 = 59.
				/// </summary>
				ENUM_P118_HoP2 = 23,
				ENUM_P118_HoP3 = 24,
				ENUM_P118_HoP4 = 25,
				ENUM_P118_HoP5 = 26,
				
				/// <summary>
				/// The digits in the member names are not the values. The names skip from P119 to
				/// P121, from P123 to P131 and from P132 to P161, but the values stay consecutive:
				/// ENUM_P119 is 27 and ENUM_P121_Ad12 is 28.
				/// </summary>
				ENUM_P119 = 27,
				/// <summary>
				/// P121 holds three values, Ad12, Ad34 and Ad56, at 28 to 30. Their suffixes are
				/// digit pairs rather than a running index, so Ad k cannot be built by adding k to
				/// a base name.
				/// </summary>
				ENUM_P121_Ad12 = 28,
				ENUM_P121_Ad34 = 29,
				ENUM_P121_Ad56 = 30,
				/// <summary>
				/// P122 takes five values: iP1 to iP4 at 31 to 34 and Pt at 35. The P401 members
				/// repeat this shape at 1333 to 1337, so each P401 member is the matching P122
				/// member plus 1302. For Pt that gives 35 + 1302 = 1337.
				/// </summary>
				ENUM_P122_iP1 = 31,
				ENUM_P122_iP2 = 32,
				ENUM_P122_iP3 = 33,
				ENUM_P122_iP4 = 34,
				ENUM_P122_Pt = 35,
				/// <summary>
				/// Sb k of P123 is 35 + k, so Sb1 is 36 and Sb4 is 39. ENUM_P131 follows directly
				/// at 40.
				/// </summary>
				ENUM_P123_Sb1 = 36,
				ENUM_P123_Sb2 = 37,
				ENUM_P123_Sb3 = 38,
				ENUM_P123_Sb4 = 39,
				ENUM_P131 = 40,
				ENUM_P132 = 41,
				/// <summary>
				/// No member is named ENUM_P132_PL1. ENUM_P132 opens the group at 41, and PL2 and
				/// PL3 follow at 42 and 43, so PL k here is 40 + k for k of 2 or 3.
				/// </summary>
				ENUM_P132_PL2 = 42,
				ENUM_P132_PL3 = 43,
				
				/// <summary>
				/// P132 spans 41 to 46: ENUM_P132 itself, PL2, PL3 and Ti1 to Ti3.
				/// </summary>
				ENUM_P132_Ti1 = 44,
				/// <summary>
				/// Ti k of P132 is 43 + k: Ti1 is 44 and Ti3 is 46, which is the last value of the
				/// P132 group.
				/// </summary>
				ENUM_P132_Ti2 = 45,
				ENUM_P132_Ti3 = 46,
				
				/// <summary>
				/// P161 and P162 take one value each, at 47 and 48. With P198 and P199 they are the
				/// four single members that fill 47 to 50 after the P132 group.
				/// </summary>
				ENUM_P161 = 47,
				ENUM_P162 = 48,
				/// <summary>
				/// P198 and P199, at 49 and 50, close the general section, so the first project
				/// slot begins at 51. Growing this section moves all 64 slots and everything after
				/// them.
				/// </summary>
				ENUM_P198 = 49,
				ENUM_P199 = 50,
				
				//PROJECTS
				
				ENUM_P201_Unid = 51,
				/// <summary>
				/// The 64 project slots P201 to P264 each take 20 consecutive values in the same
				/// order, starting with ENUM_P201_Unid at 51. Offsets within a slot are Unid 0, id1
				/// 1, id2 2, b 3, d 4, C 5, HoP1 to HoP5 6 to 10, r 11, rT 12, SA 13, TP 14, oF1 to
				/// oF4 15 to 18 and ET 19. Slot n, where P201 is n = 1 and P264 is n = 64, starts
				/// at 51 + 20 × (n − 1). For P210, n = 10, so ENUM_P210_Unid is 51 + 180 = 231 and
				/// ENUM_P210_ET is 231 + 19 = 250. The last slot ends at 51 + 64 × 20 − 1 = 1330.
				/// </summary>
				ENUM_P201_id1 = 52,
				ENUM_P201_id2 = 53,
				ENUM_P201_b = 54,
				ENUM_P201_d = 55,
				/// <summary>
				/// The slot's C member has no digit, unlike ENUM_P107_C1 at 11. In slot n it sits
				/// at 51 + 20 × (n − 1) + 5, which gives 56 for P201 and 76 for P202.
				/// </summary>
				ENUM_P201_C = 56,
				
				ENUM_P201_HoP1 = 57,
				ENUM_P201_HoP2 = 58,
				ENUM_P201_HoP3 = 59,
				ENUM_P201_HoP4 = 60,
				ENUM_P201_HoP5 = 61,
				
				/// <summary>
				/// r and rT are offsets 11 and 12 of a slot, so r of slot n is 62 + 20 × (n − 1)
				/// and rT is one higher. For P264 this gives 62 + 1260 = 1322 and 1323.
				/// </summary>
				ENUM_P201_r = 62,
				ENUM_P201_rT = 63,
				/// <summary>
				/// SA, TP and the four oF members are spelled with no underscore after the slot
				/// number, unlike the other members of the slot. This holds in all 64 slots, so a
				/// new or renamed slot has to keep the same spelling.
				/// </summary>
				ENUM_P201SA = 64,
				ENUM_P201TP = 65,
				
				/// <summary>
				/// oF k of slot n is 51 + 20 × (n − 1) + 14 + k. For P202 oF3 that is 51 + 20 + 14
				/// + 3 = 88, which matches ENUM_P202oF3.
				/// </summary>
				ENUM_P201oF1 = 66,
				ENUM_P201oF2 = 67,
				ENUM_P201oF3 = 68,
				ENUM_P201oF4 = 69,
				
				/// <summary>
				/// ET closes each slot, and the next slot's Unid follows at ET + 1. For example,
				/// ENUM_P201_ET is 70 and ENUM_P202_Unid is 71.
				/// </summary>
				ENUM_P201_ET = 70,
				
				
				
				/// <summary>
				/// Every slot start is a multiple of twenty plus eleven: 51, 71, 91 and so on. A
				/// value v from 51 to 1330 belongs to slot (v − 51) / 20 + 1, using integer
				/// division, at offset (v − 51) mod 20. For 71 that is slot 2 at offset 0,
				/// ENUM_P202_Unid.
				/// </summary>
				ENUM_P202_Unid = 71,
				ENUM_P202_id1 = 72,
				ENUM_P202_id2 = 73,
				ENUM_P202_b = 74,
				ENUM_P202_d = 75,
				ENUM_P202_C = 76,
				
				ENUM_P202_HoP1 = 77,
				ENUM_P202_HoP2 = 78,
				ENUM_P202_HoP3 = 79,
				ENUM_P202_HoP4 = 80,
				ENUM_P202_HoP5 = 81,
				
				ENUM_P202_r = 82,
				ENUM_P202_rT = 83,
				ENUM_P202SA = 84,
				ENUM_P202TP = 85,
				
				ENUM_P202oF1 = 86,
				ENUM_P202oF2 = 87,
				ENUM_P202oF3 = 88,
				ENUM_P202oF4 = 89,
				
				/// <summary>
				/// ET of slot n is 50 + 20 × n, so every ET value leaves remainder 10 when divided
				/// by 20. That gives 90 for P202 and 1330 for P264, and no other slot member shares
				/// that remainder.
				/// </summary>
				ENUM_P202_ET = 90,
				
				
				
				/// <summary>
				/// P203 starts at 51 + 2 × 20 = 91. It keeps the same twenty offsets, so its ET
				/// lands at 91 + 19 = 110.
				/// </summary>
				ENUM_P203_Unid = 91,
				ENUM_P203_id1 = 92,
				ENUM_P203_id2 = 93,
				ENUM_P203_b = 94,
				ENUM_P203_d = 95,
				ENUM_P203_C = 96,
				
				ENUM_P203_HoP1 = 97,
				ENUM_P203_HoP2 = 98,
				ENUM_P203_HoP3 = 99,
				ENUM_P203_HoP4 = 100,
				ENUM_P203_HoP5 = 101,
				
				ENUM_P203_r = 102,
				ENUM_P203_rT = 103,
				ENUM_P203SA = 104,
				ENUM_P203TP = 105,
				
				ENUM_P203oF1 = 106,
				ENUM_P203oF2 = 107,
				ENUM_P203oF3 = 108,
				ENUM_P203oF4 = 109,
				
				ENUM_P203_ET = 110,
				
				
				
				/// <summary>
				/// A slot number can be read back from its Unid value s as (s − 31) / 20. For 111
				/// that is 80 / 20 = 4, which is P204.
				/// </summary>
				ENUM_P204_Unid = 111,
				ENUM_P204_id1 = 112,
				ENUM_P204_id2 = 113,
				ENUM_P204_b = 114,
				ENUM_P204_d = 115,
				ENUM_P204_C = 116,
				
				ENUM_P204_HoP1 = 117,
				ENUM_P204_HoP2 = 118,
				ENUM_P204_HoP3 = 119,
				ENUM_P204_HoP4 = 120,
				ENUM_P204_HoP5 = 121,
				
				ENUM_P204_r = 122,
				ENUM_P204_rT = 123,
				ENUM_P204SA = 124,
				ENUM_P204TP = 125,
				
				ENUM_P204oF1 = 126,
				ENUM_P204oF2 = 127,
				ENUM_P204oF3 = 128,
				ENUM_P204oF4 = 129,
				
				ENUM_P204_ET = 130,
				
				
				
				ENUM_P205_Unid = 131,
				ENUM_P205_id1 = 132,
				ENUM_P205_id2 = 133,
				ENUM_P205_b = 134,
				ENUM_P205_d = 135,
				ENUM_P205_C = 136,
				
				ENUM_P205_HoP1 = 137,
				ENUM_P205_HoP2 = 138,
				ENUM_P205_HoP3 = 139,
				ENUM_P205_HoP4 = 140,
				ENUM_P205_HoP5 = 141,
				
				ENUM_P205_r = 142,
				ENUM_P205_rT = 143,
				ENUM_P205SA = 144,
				ENUM_P205TP = 145,
				
				ENUM_P205oF1 = 146,
				ENUM_P205oF2 = 147,
				ENUM_P205oF3 = 148,
				ENUM_P205oF4 = 149,
				
				ENUM_P205_ET = 150,
				
				
				
				ENUM_P206_Unid = 151,
				ENUM_P206_id1 = 152,
				ENUM_P206_id2 = 153,
				ENUM_P206_b = 154,
				ENUM_P206_d = 155,
				ENUM_P206_C = 156,
				
				ENUM_P206_HoP1 = 157,
				ENUM_P206_HoP2 = 158,
				ENUM_P206_HoP3 = 159,
				ENUM_P206_HoP4 = 160,
				ENUM_P206_HoP5 = 161,
				
				ENUM_P206_r = 162,
				ENUM_P206_rT = 163,
				ENUM_P206SA = 164,
				ENUM_P206TP = 165,
				
				ENUM_P206oF1 = 166,
				ENUM_P206oF2 = 167,
				ENUM_P206oF3 = 168,
				ENUM_P206oF4 = 169,
				
				ENUM_P206_ET = 170,
				
				
				
				ENUM_P207_Unid = 171,
				ENUM_P207_id1 = 172,
				ENUM_P207_id2 = 173,
				ENUM_P207_b = 174,
				ENUM_P207_d = 175,
				ENUM_P207_C = 176,
				
				ENUM_P207_HoP1 = 177,
				ENUM_P207_HoP2 = 178,
				ENUM_P207_HoP3 = 179,
				ENUM_P207_HoP4 = 180,
				ENUM_P207_HoP5 = 181,
				
				ENUM_P207_r = 182,
				ENUM_P207_rT = 183,
				ENUM_P207SA = 184,
				ENUM_P207TP = 185,
				
				ENUM_P207oF1 = 186,
				ENUM_P207oF2 = 187,
				ENUM_P207oF3 = 188,
				ENUM_P207oF4 = 189,
				
				ENUM_P207_ET = 190,
				
				
				
				ENUM_P208_Unid = 191,
				ENUM_P208_id1 = 192,
				ENUM_P208_id2 = 193,
				ENUM_P208_b = 194,
				ENUM_P208_d = 195,
				ENUM_P208_C = 196,
				
				ENUM_P208_HoP1 = 197,
				ENUM_P208_HoP2 = 198,
				ENUM_P208_HoP3 = 199,
				ENUM_P208_HoP4 = 200,
				ENUM_P208_HoP5 = 201,
				
				ENUM_P208_r = 202,
				ENUM_P208_rT = 203,
				ENUM_P208SA = 204,
				ENUM_P208TP = 205,
				
				ENUM_P208oF1 = 206,
				ENUM_P208oF2 = 207,
				ENUM_P208oF3 = 208,
				ENUM_P208oF4 = 209,
				
				ENUM_P208_ET = 210,
				
				
				
				ENUM_P209_Unid = 211,
				ENUM_P209_id1 = 212,
				ENUM_P209_id2 = 213,
				ENUM_P209_b = 214,
				ENUM_P209_d = 215,
				ENUM_P209_C = 216,
				
				ENUM_P209_HoP1 = 217,
				ENUM_P209_HoP2 = 218,
				ENUM_P209_HoP3 = 219,
				ENUM_P209_HoP4 = 220,
				ENUM_P209_HoP5 = 221,
				
				ENUM_P209_r = 222,
				ENUM_P209_rT = 223,
				ENUM_P209SA = 224,
				ENUM_P209TP = 225,
				
				ENUM_P209oF1 = 226,
				ENUM_P209oF2 = 227,
				ENUM_P209oF3 = 228,
				ENUM_P209oF4 = 229,
				
				ENUM_P209_ET = 230,
				
				
				ENUM_P210_Unid = 231,
				ENUM_P210_id1 = 232,
				ENUM_P210_id2 = 233,
				ENUM_P210_b = 234,
				ENUM_P210_d = 235,
				ENUM_P210_C = 236,
				
				ENUM_P210_HoP1 = 237,
				ENUM_P210_HoP2 = 238,
				ENUM_P210_HoP3 = 239,
				ENUM_P210_HoP4 = 240,
				ENUM_P210_HoP5 = 241,
				
				ENUM_P210_r = 242,
				ENUM_P210_rT = 243,
				ENUM_P210SA = 244,
				ENUM_P210TP = 245,
				
				ENUM_P210oF1 = 246,
				ENUM_P210oF2 = 247,
				ENUM_P210oF3 = 248,
				ENUM_P210oF4 = 249,
				
				ENUM_P210_ET = 250,
				
				
				
				ENUM_P211_Unid = 251,
				ENUM_P211_id1 = 252,
				ENUM_P211_id2 = 253,
				ENUM_P211_b = 254,
				ENUM_P211_d = 255,
				ENUM_P211_C = 256,
				
				ENUM_P211_HoP1 = 257,
				ENUM_P211_HoP2 = 258,
				ENUM_P211_HoP3 = 259,
				ENUM_P211_HoP4 = 260,
				ENUM_P211_HoP5 = 261,
				
				ENUM_P211_r = 262,
				ENUM_P211_rT = 263,
				ENUM_P211SA = 264,
				ENUM_P211TP = 265,
				
				ENUM_P211oF1 = 266,
				ENUM_P211oF2 = 267,
				ENUM_P211oF3 = 268,
				ENUM_P211oF4 = 269,
				
				ENUM_P211_ET = 270,
				
				
				/// <summary>
				/// P212 starts at 51 + 11 × 20 = 271. Its SA, at offset 13, is 284, which matches
				/// ENUM_P212SA.
				/// </summary>
				ENUM_P212_Unid = 271,
				ENUM_P212_id1 = 272,
				ENUM_P212_id2 = 273,
				ENUM_P212_b = 274,
				ENUM_P212_d = 275,
				ENUM_P212_C = 276,
				
				ENUM_P212_HoP1 = 277,
				ENUM_P212_HoP2 = 278,
				ENUM_P212_HoP3 = 279,
				ENUM_P212_HoP4 = 280,
				ENUM_P212_HoP5 = 281,
				
				ENUM_P212_r = 282,
				ENUM_P212_rT = 283,
				ENUM_P212SA = 284,
				ENUM_P212TP = 285,
				
				ENUM_P212oF1 = 286,
				ENUM_P212oF2 = 287,
				ENUM_P212oF3 = 288,
				ENUM_P212oF4 = 289,
				
				ENUM_P212_ET = 290,
				
				
				
				ENUM_P213_Unid = 291,
				ENUM_P213_id1 = 292,
				ENUM_P213_id2 = 293,
				ENUM_P213_b = 294,
				ENUM_P213_d = 295,
				ENUM_P213_C = 296,
				
				ENUM_P213_HoP1 = 297,
				ENUM_P213_HoP2 = 298,
				ENUM_P213_HoP3 = 299,
				ENUM_P213_HoP4 = 300,
				ENUM_P213_HoP5 = 301,
				
				ENUM_P213_r = 302,
				ENUM_P213_rT = 303,
				ENUM_P213SA = 304,
				ENUM_P213TP = 305,
				
				ENUM_P213oF1 = 306,
				ENUM_P213oF2 = 307,
				ENUM_P213oF3 = 308,
				ENUM_P213oF4 = 309,
				
				ENUM_P213_ET = 310,
				
				
				
				ENUM_P214_Unid = 311,
				ENUM_P214_id1 = 312,
				ENUM_P214_id2 = 313,
				ENUM_P214_b = 314,
				ENUM_P214_d = 315,
				ENUM_P214_C = 316,
				
				ENUM_P214_HoP1 = 317,
				ENUM_P214_HoP2 = 318,
				ENUM_P214_HoP3 = 319,
				ENUM_P214_HoP4 = 320,
				ENUM_P214_HoP5 = 321,
				
				ENUM_P214_r = 322,
				ENUM_P214_rT = 323,
				ENUM_P214SA = 324,
				ENUM_P214TP = 325,
				
				ENUM_P214oF1 = 326,
				ENUM_P214oF2 = 327,
				ENUM_P214oF3 = 328,
				ENUM_P214oF4 = 329,
				
				ENUM_P214_ET = 330,
				
				
				
				ENUM_P215_Unid = 331,
				ENUM_P215_id1 = 332,
				ENUM_P215_id2 = 333,
				ENUM_P215_b = 334,
				ENUM_P215_d = 335,
				ENUM_P215_C = 336,
				
				ENUM_P215_HoP1 = 337,
				ENUM_P215_HoP2 = 338,
				ENUM_P215_HoP3 = 339,
				ENUM_P215_HoP4 = 340,
				ENUM_P215_HoP5 = 341,
				
				ENUM_P215_r = 342,
				ENUM_P215_rT = 343,
				ENUM_P215SA = 344,
				ENUM_P215TP = 345,
				
				ENUM_P215oF1 = 346,
				ENUM_P215oF2 = 347,
				ENUM_P215oF3 = 348,
				ENUM_P215oF4 = 349,
				
				ENUM_P215_ET = 350,
				
				
				
				ENUM_P216_Unid = 351,
				ENUM_P216_id1 = 352,
				ENUM_P216_id2 = 353,
				ENUM_P216_b = 354,
				ENUM_P216_d = 355,
				ENUM_P216_C = 356,
				
				ENUM_P216_HoP1 = 357,
				ENUM_P216_HoP2 = 358,
				ENUM_P216_HoP3 = 359,
				ENUM_P216_HoP4 = 360,
				ENUM_P216_HoP5 = 361,
				
				ENUM_P216_r = 362,
				ENUM_P216_rT = 363,
				ENUM_P216SA = 364,
				ENUM_P216TP = 365,
				
				ENUM_P216oF1 = 366,
				ENUM_P216oF2 = 367,
				ENUM_P216oF3 = 368,
				ENUM_P216oF4 = 369,
				
				ENUM_P216_ET = 370,
				
				
				
				ENUM_P217_Unid = 371,
				ENUM_P217_id1 = 372,
				ENUM_P217_id2 = 373,
				ENUM_P217_b = 374,
				ENUM_P217_d = 375,
				ENUM_P217_C = 376,
				
				ENUM_P217_HoP1 = 377,
				ENUM_P217_HoP2 = 378,
				ENUM_P217_HoP3 = 379,
				ENUM_P217_HoP4 = 380,
				ENUM_P217_HoP5 = 381,
				
				ENUM_P217_r = 382,
				ENUM_P217_rT = 383,
				ENUM_P217SA = 384,
				ENUM_P217TP = 385,
				
				ENUM_P217oF1 = 386,
				ENUM_P217oF2 = 387,
				ENUM_P217oF3 = 388,
				ENUM_P217oF4 = 389,
				
				ENUM_P217_ET = 390,
				
				
				
				ENUM_P218_Unid = 391,
				ENUM_P218_id1 = 392,
				ENUM_P218_id2 = 393,
				ENUM_P218_b = 394,
				ENUM_P218_d = 395,
				ENUM_P218_C = 396,
				
				ENUM_P218_HoP1 = 397,
				ENUM_P218_HoP2 = 398,
				ENUM_P218_HoP3 = 399,
				ENUM_P218_HoP4 = 400,
				ENUM_P218_HoP5 = 401,
				
				ENUM_P218_r = 402,
				ENUM_P218_rT = 403,
				ENUM_P218SA = 404,
				ENUM_P218TP = 405,
				
				ENUM_P218oF1 = 406,
				ENUM_P218oF2 = 407,
				ENUM_P218oF3 = 408,
				ENUM_P218oF4 = 409,
				
				ENUM_P218_ET = 410,
				
				
				ENUM_P219_Unid = 411,
				ENUM_P219_id1 = 412,
				ENUM_P219_id2 = 413,
				ENUM_P219_b = 414,
				ENUM_P219_d = 415,
				ENUM_P219_C = 416,
				
				ENUM_P219_HoP1 = 417,
				ENUM_P219_HoP2 = 418,
				ENUM_P219_HoP3 = 419,
				ENUM_P219_HoP4 = 420,
				ENUM_P219_HoP5 = 421,
				
				ENUM_P219_r = 422,
				ENUM_P219_rT = 423,
				ENUM_P219SA = 424,
				ENUM_P219TP = 425,
				
				ENUM_P219oF1 = 426,
				ENUM_P219oF2 = 427,
				ENUM_P219oF3 = 428,
				ENUM_P219oF4 = 429,
				
				ENUM_P219_ET = 430,
				
				
				/// <summary>
				/// P220 starts at 51 + 19 × 20 = 431, and its HoP1 is 431 + 6 = 437. The offsets
				/// inside a slot stay the same for all 64 slots, so only the start changes from
				/// slot to slot.
				/// </summary>
				ENUM_P220_Unid = 431,
				ENUM_P220_id1 = 432,
				ENUM_P220_id2 = 433,
				ENUM_P220_b = 434,
				ENUM_P220_d = 435,
				ENUM_P220_C = 436,
				
				ENUM_P220_HoP1 = 437,
				ENUM_P220_HoP2 = 438,
				ENUM_P220_HoP3 = 439,
				ENUM_P220_HoP4 = 440,
				ENUM_P220_HoP5 = 441,
				
				ENUM_P220_r = 442,
				ENUM_P220_rT = 443,
				ENUM_P220SA = 444,
				ENUM_P220TP = 445,
				
				ENUM_P220oF1 = 446,
				ENUM_P220oF2 = 447,
				ENUM_P220oF3 = 448,
				ENUM_P220oF4 = 449,
				
				ENUM_P220_ET = 450,
				
				
				
				ENUM_P221_Unid = 451,
				ENUM_P221_id1 = 452,
				ENUM_P221_id2 = 453,
				ENUM_P221_b = 454,
				ENUM_P221_d = 455,
				ENUM_P221_C = 456,
				
				ENUM_P221_HoP1 = 457,
				ENUM_P221_HoP2 = 458,
				ENUM_P221_HoP3 = 459,
				ENUM_P221_HoP4 = 460,
				ENUM_P221_HoP5 = 461,
				
				ENUM_P221_r = 462,
				ENUM_P221_rT = 463,
				ENUM_P221SA = 464,
				ENUM_P221TP = 465,
				
				ENUM_P221oF1 = 466,
				ENUM_P221oF2 = 467,
				ENUM_P221oF3 = 468,
				ENUM_P221oF4 = 469,
				
				ENUM_P221_ET = 470,
				
				
				
				ENUM_P222_Unid = 471,
				ENUM_P222_id1 = 472,
				ENUM_P222_id2 = 473,
				ENUM_P222_b = 474,
				ENUM_P222_d = 475,
				ENUM_P222_C = 476,
				
				ENUM_P222_HoP1 = 477,
				ENUM_P222_HoP2 = 478,
				ENUM_P222_HoP3 = 479,
				ENUM_P222_HoP4 = 480,
				ENUM_P222_HoP5 = 481,
				
				ENUM_P222_r = 482,
				ENUM_P222_rT = 483,
				ENUM_P222SA = 484,
				ENUM_P222TP = 485,
				
				ENUM_P222oF1 = 486,
				ENUM_P222oF2 = 487,
				ENUM_P222oF3 = 488,
				ENUM_P222oF4 = 489,
				
				ENUM_P222_ET = 490,
				
				
				
				ENUM_P223_Unid = 491,
				ENUM_P223_id1 = 492,
				ENUM_P223_id2 = 493,
				ENUM_P223_b = 494,
				ENUM_P223_d = 495,
				ENUM_P223_C = 496,
				
				ENUM_P223_HoP1 = 497,
				ENUM_P223_HoP2 = 498,
				ENUM_P223_HoP3 = 499,
				/// <summary>
				/// Decoding 500 with the slot rule gives (500 − 51) / 20 = 22 with remainder 9.
				/// That is slot 23 at offset 9, HoP4, which is this member.
				/// </summary>
				ENUM_P223_HoP4 = 500,
				ENUM_P223_HoP5 = 501,
				
				ENUM_P223_r = 502,
				ENUM_P223_rT = 503,
				ENUM_P223SA = 504,
				ENUM_P223TP = 505,
				
				ENUM_P223oF1 = 506,
				ENUM_P223oF2 = 507,
				ENUM_P223oF3 = 508,
				ENUM_P223oF4 = 509,
				
				ENUM_P223_ET = 510,
				
				
				
				ENUM_P224_Unid = 511,
				ENUM_P224_id1 = 512,
				ENUM_P224_id2 = 513,
				ENUM_P224_b = 514,
				ENUM_P224_d = 515,
				ENUM_P224_C = 516,
				
				ENUM_P224_HoP1 = 517,
				ENUM_P224_HoP2 = 518,
				ENUM_P224_HoP3 = 519,
				ENUM_P224_HoP4 = 520,
				ENUM_P224_HoP5 = 521,
				
				ENUM_P224_r = 522,
				ENUM_P224_rT = 523,
				ENUM_P224SA = 524,
				ENUM_P224TP = 525,
				
				ENUM_P224oF1 = 526,
				ENUM_P224oF2 = 527,
				ENUM_P224oF3 = 528,
				ENUM_P224oF4 = 529,
				
				ENUM_P224_ET = 530,
				
				
				
				ENUM_P225_Unid = 531,
				ENUM_P225_id1 = 532,
				ENUM_P225_id2 = 533,
				ENUM_P225_b = 534,
				ENUM_P225_d = 535,
				ENUM_P225_C = 536,
				
				ENUM_P225_HoP1 = 537,
				ENUM_P225_HoP2 = 538,
				ENUM_P225_HoP3 = 539,
				ENUM_P225_HoP4 = 540,
				ENUM_P225_HoP5 = 541,
				
				ENUM_P225_r = 542,
				ENUM_P225_rT = 543,
				ENUM_P225SA = 544,
				ENUM_P225TP = 545,
				
				ENUM_P225oF1 = 546,
				ENUM_P225oF2 = 547,
				ENUM_P225oF3 = 548,
				ENUM_P225oF4 = 549,
				
				ENUM_P225_ET = 550,
				
				
				
				ENUM_P226_Unid = 551,
				ENUM_P226_id1 = 552,
				ENUM_P226_id2 = 553,
				ENUM_P226_b = 554,
				ENUM_P226_d = 555,
				ENUM_P226_C = 556,
				
				ENUM_P226_HoP1 = 557,
				ENUM_P226_HoP2 = 558,
				ENUM_P226_HoP3 = 559,
				ENUM_P226_HoP4 = 560,
				ENUM_P226_HoP5 = 561,
				
				ENUM_P226_r = 562,
				ENUM_P226_rT = 563,
				ENUM_P226SA = 564,
				ENUM_P226TP = 565,
				
				ENUM_P226oF1 = 566,
				ENUM_P226oF2 = 567,
				ENUM_P226oF3 = 568,
				ENUM_P226oF4 = 569,
				
				ENUM_P226_ET = 570,
				
				
				
				ENUM_P227_Unid = 571,
				ENUM_P227_id1 = 572,
				ENUM_P227_id2 = 573,
				ENUM_P227_b = 574,
				ENUM_P227_d = 575,
				ENUM_P227_C = 576,
				
				ENUM_P227_HoP1 = 577,
				ENUM_P227_HoP2 = 578,
				ENUM_P227_HoP3 = 579,
				ENUM_P227_HoP4 = 580,
				ENUM_P227_HoP5 = 581,
				
				ENUM_P227_r = 582,
				ENUM_P227_rT = 583,
				ENUM_P227SA = 584,
				ENUM_P227TP = 585,
				
				ENUM_P227oF1 = 586,
				ENUM_P227oF2 = 587,
				ENUM_P227oF3 = 588,
				ENUM_P227oF4 = 589,
				
				ENUM_P227_ET = 590,
				
				
				
				ENUM_P228_Unid = 591,
				ENUM_P228_id1 = 592,
				ENUM_P228_id2 = 593,
				ENUM_P228_b = 594,
				ENUM_P228_d = 595,
				ENUM_P228_C = 596,
				
				ENUM_P228_HoP1 = 597,
				ENUM_P228_HoP2 = 598,
				ENUM_P228_HoP3 = 599,
				ENUM_P228_HoP4 = 600,
				ENUM_P228_HoP5 = 601,
				
				ENUM_P228_r = 602,
				ENUM_P228_rT = 603,
				ENUM_P228SA = 604,
				ENUM_P228TP = 605,
				
				ENUM_P228oF1 = 606,
				ENUM_P228oF2 = 607,
				ENUM_P228oF3 = 608,
				ENUM_P228oF4 = 609,
				
				ENUM_P228_ET = 610,
				
				
				
				ENUM_P229_Unid = 611,
				ENUM_P229_id1 = 612,
				ENUM_P229_id2 = 613,
				ENUM_P229_b = 614,
				ENUM_P229_d = 615,
				ENUM_P229_C = 616,
				
				ENUM_P229_HoP1 = 617,
				ENUM_P229_HoP2 = 618,
				ENUM_P229_HoP3 = 619,
				ENUM_P229_HoP4 = 620,
				ENUM_P229_HoP5 = 621,
				
				ENUM_P229_r = 622,
				ENUM_P229_rT = 623,
				ENUM_P229SA = 624,
				ENUM_P229TP = 625,
				
				ENUM_P229oF1 = 626,
				ENUM_P229oF2 = 627,
				ENUM_P229oF3 = 628,
				ENUM_P229oF4 = 629,
				
				ENUM_P229_ET = 630,
				
				
				
				ENUM_P230_Unid = 631,
				ENUM_P230_id1 = 632,
				ENUM_P230_id2 = 633,
				ENUM_P230_b = 634,
				ENUM_P230_d = 635,
				ENUM_P230_C = 636,
				
				ENUM_P230_HoP1 = 637,
				ENUM_P230_HoP2 = 638,
				ENUM_P230_HoP3 = 639,
				ENUM_P230_HoP4 = 640,
				ENUM_P230_HoP5 = 641,
				
				ENUM_P230_r = 642,
				ENUM_P230_rT = 643,
				ENUM_P230SA = 644,
				ENUM_P230TP = 645,
				
				ENUM_P230oF1 = 646,
				ENUM_P230oF2 = 647,
				ENUM_P230oF3 = 648,
				ENUM_P230oF4 = 649,
				
				ENUM_P230_ET = 650,
				
				
				
				ENUM_P231_Unid = 651,
				ENUM_P231_id1 = 652,
				ENUM_P231_id2 = 653,
				ENUM_P231_b = 654,
				ENUM_P231_d = 655,
				ENUM_P231_C = 656,
				
				ENUM_P231_HoP1 = 657,
				ENUM_P231_HoP2 = 658,
				ENUM_P231_HoP3 = 659,
				ENUM_P231_HoP4 = 660,
				ENUM_P231_HoP5 = 661,
				
				ENUM_P231_r = 662,
				ENUM_P231_rT = 663,
				ENUM_P231SA = 664,
				ENUM_P231TP = 665,
				
				ENUM_P231oF1 = 666,
				ENUM_P231oF2 = 667,
				ENUM_P231oF3 = 668,
				ENUM_P231oF4 = 669,
				
				ENUM_P231_ET = 670,
				
				
				
				ENUM_P232_Unid = 671,
				ENUM_P232_id1 = 672,
				ENUM_P232_id2 = 673,
				ENUM_P232_b = 674,
				ENUM_P232_d = 675,
				ENUM_P232_C = 676,
				
				ENUM_P232_HoP1 = 677,
				ENUM_P232_HoP2 = 678,
				ENUM_P232_HoP3 = 679,
				ENUM_P232_HoP4 = 680,
				ENUM_P232_HoP5 = 681,
				
				ENUM_P232_r = 682,
				ENUM_P232_rT = 683,
				ENUM_P232SA = 684,
				ENUM_P232TP = 685,
				
				ENUM_P232oF1 = 686,
				ENUM_P232oF2 = 687,
				ENUM_P232oF3 = 688,
				ENUM_P232oF4 = 689,
				
				ENUM_P232_ET = 690,
				
				
				
				/// <summary>
				/// The first 32 slots, P201 to P232, fill 51 to 690, which is 32 × 20 = 640 values.
				/// P233 opens the second half at 691.
				/// </summary>
				ENUM_P233_Unid = 691,
				ENUM_P233_id1 = 692,
				ENUM_P233_id2 = 693,
				ENUM_P233_b = 694,
				ENUM_P233_d = 695,
				ENUM_P233_C = 696,
				
				ENUM_P233_HoP1 = 697,
				ENUM_P233_HoP2 = 698,
				ENUM_P233_HoP3 = 699,
				ENUM_P233_HoP4 = 700,
				ENUM_P233_HoP5 = 701,
				
				ENUM_P233_r = 702,
				ENUM_P233_rT = 703,
				ENUM_P233SA = 704,
				ENUM_P233TP = 705,
				
				ENUM_P233oF1 = 706,
				ENUM_P233oF2 = 707,
				ENUM_P233oF3 = 708,
				ENUM_P233oF4 = 709,
				
				ENUM_P233_ET = 710,
				
				
				
				ENUM_P234_Unid = 711,
				ENUM_P234_id1 = 712,
				ENUM_P234_id2 = 713,
				ENUM_P234_b = 714,
				ENUM_P234_d = 715,
				ENUM_P234_C = 716,
				
				ENUM_P234_HoP1 = 717,
				ENUM_P234_HoP2 = 718,
				ENUM_P234_HoP3 = 719,
				ENUM_P234_HoP4 = 720,
				ENUM_P234_HoP5 = 721,
				
				ENUM_P234_r = 722,
				ENUM_P234_rT = 723,
				ENUM_P234SA = 724,
				ENUM_P234TP = 725,
				
				ENUM_P234oF1 = 726,
				ENUM_P234oF2 = 727,
				ENUM_P234oF3 = 728,
				ENUM_P234oF4 = 729,
				
				ENUM_P234_ET = 730,
				
				
				
				ENUM_P235_Unid = 731,
				ENUM_P235_id1 = 732,
				ENUM_P235_id2 = 733,
				ENUM_P235_b = 734,
				ENUM_P235_d = 735,
				ENUM_P235_C = 736,
				
				ENUM_P235_HoP1 = 737,
				ENUM_P235_HoP2 = 738,
				ENUM_P235_HoP3 = 739,
				ENUM_P235_HoP4 = 740,
				ENUM_P235_HoP5 = 741,
				
				ENUM_P235_r = 742,
				ENUM_P235_rT = 743,
				ENUM_P235SA = 744,
				ENUM_P235TP = 745,
				
				ENUM_P235oF1 = 746,
				ENUM_P235oF2 = 747,
				ENUM_P235oF3 = 748,
				ENUM_P235oF4 = 749,
				
				ENUM_P235_ET = 750,
				
				
				ENUM_P236_Unid = 751,
				ENUM_P236_id1 = 752,
				ENUM_P236_id2 = 753,
				ENUM_P236_b = 754,
				ENUM_P236_d = 755,
				ENUM_P236_C = 756,
				
				ENUM_P236_HoP1 = 757,
				ENUM_P236_HoP2 = 758,
				ENUM_P236_HoP3 = 759,
				ENUM_P236_HoP4 = 760,
				ENUM_P236_HoP5 = 761,
				
				ENUM_P236_r = 762,
				ENUM_P236_rT = 763,
				ENUM_P236SA = 764,
				ENUM_P236TP = 765,
				
				ENUM_P236oF1 = 766,
				ENUM_P236oF2 = 767,
				ENUM_P236oF3 = 768,
				ENUM_P236oF4 = 769,
				
				ENUM_P236_ET = 770,
				
				
				
				ENUM_P237_Unid = 771,
				ENUM_P237_id1 = 772,
				ENUM_P237_id2 = 773,
				ENUM_P237_b = 774,
				ENUM_P237_d = 775,
				ENUM_P237_C = 776,
				
				ENUM_P237_HoP1 = 777,
				ENUM_P237_HoP2 = 778,
				ENUM_P237_HoP3 = 779,
				ENUM_P237_HoP4 = 780,
				ENUM_P237_HoP5 = 781,
				
				ENUM_P237_r = 782,
				ENUM_P237_rT = 783,
				ENUM_P237SA = 784,
				ENUM_P237TP = 785,
				
				ENUM_P237oF1 = 786,
				ENUM_P237oF2 = 787,
				ENUM_P237oF3 = 788,
				ENUM_P237oF4 = 789,
				
				ENUM_P237_ET = 790,
				
				
				
				ENUM_P238_Unid = 791,
				ENUM_P238_id1 = 792,
				ENUM_P238_id2 = 793,
				ENUM_P238_b = 794,
				ENUM_P238_d = 795,
				ENUM_P238_C = 796,
				
				ENUM_P238_HoP1 = 797,
				ENUM_P238_HoP2 = 798,
				ENUM_P238_HoP3 = 799,
				ENUM_P238_HoP4 = 800,
				ENUM_P238_HoP5 = 801,
				
				ENUM_P238_r = 802,
				ENUM_P238_rT = 803,
				ENUM_P238SA = 804,
				ENUM_P238TP = 805,
				
				ENUM_P238oF1 = 806,
				ENUM_P238oF2 = 807,
				ENUM_P238oF3 = 808,
				ENUM_P238oF4 = 809,
				
				ENUM_P238_ET = 810,
				
				
				
				ENUM_P239_Unid = 811,
				ENUM_P239_id1 = 812,
				ENUM_P239_id2 = 813,
				ENUM_P239_b = 814,
				ENUM_P239_d = 815,
				ENUM_P239_C = 816,
				
				ENUM_P239_HoP1 = 817,
				ENUM_P239_HoP2 = 818,
				ENUM_P239_HoP3 = 819,
				ENUM_P239_HoP4 = 820,
				ENUM_P239_HoP5 = 821,
				
				ENUM_P239_r = 822,
				ENUM_P239_rT = 823,
				ENUM_P239SA = 824,
				ENUM_P239TP = 825,
				
				ENUM_P239oF1 = 826,
				ENUM_P239oF2 = 827,
				ENUM_P239oF3 = 828,
				ENUM_P239oF4 = 829,
				
				ENUM_P239_ET = 830,
				
				
				
				ENUM_P240_Unid = 831,
				ENUM_P240_id1 = 832,
				ENUM_P240_id2 = 833,
				ENUM_P240_b = 834,
				ENUM_P240_d = 835,
				ENUM_P240_C = 836,
				
				ENUM_P240_HoP1 = 837,
				ENUM_P240_HoP2 = 838,
				ENUM_P240_HoP3 = 839,
				ENUM_P240_HoP4 = 840,
				ENUM_P240_HoP5 = 841,
				
				ENUM_P240_r = 842,
				ENUM_P240_rT = 843,
				ENUM_P240SA = 844,
				ENUM_P240TP = 845,
				
				ENUM_P240oF1 = 846,
				ENUM_P240oF2 = 847,
				ENUM_P240oF3 = 848,
				ENUM_P240oF4 = 849,
				
				ENUM_P240_ET = 850,
				
				
				ENUM_P241_Unid = 851,
				ENUM_P241_id1 = 852,
				ENUM_P241_id2 = 853,
				ENUM_P241_b = 854,
				ENUM_P241_d = 855,
				ENUM_P241_C = 856,
				
				ENUM_P241_HoP1 = 857,
				ENUM_P241_HoP2 = 858,
				ENUM_P241_HoP3 = 859,
				ENUM_P241_HoP4 = 860,
				ENUM_P241_HoP5 = 861,
				
				ENUM_P241_r = 862,
				ENUM_P241_rT = 863,
				ENUM_P241SA = 864,
				ENUM_P241TP = 865,
				
				ENUM_P241oF1 = 866,
				ENUM_P241oF2 = 867,
				ENUM_P241oF3 = 868,
				ENUM_P241oF4 = 869,
				
				ENUM_P241_ET = 870,
				
				
				ENUM_P242_Unid = 871,
				ENUM_P242_id1 = 872,
				ENUM_P242_id2 = 873,
				ENUM_P242_b = 874,
				ENUM_P242_d = 875,
				ENUM_P242_C = 876,
				
				ENUM_P242_HoP1 = 877,
				ENUM_P242_HoP2 = 878,
				ENUM_P242_HoP3 = 879,
				ENUM_P242_HoP4 = 880,
				ENUM_P242_HoP5 = 881,
				
				ENUM_P242_r = 882,
				ENUM_P242_rT = 883,
				ENUM_P242SA = 884,
				ENUM_P242TP = 885,
				
				ENUM_P242oF1 = 886,
				ENUM_P242oF2 = 887,
				ENUM_P242oF3 = 888,
				ENUM_P242oF4 = 889,
				
				ENUM_P242_ET = 890,
				
				
				
				ENUM_P243_Unid = 891,
				ENUM_P243_id1 = 892,
				ENUM_P243_id2 = 893,
				ENUM_P243_b = 894,
				ENUM_P243_d = 895,
				ENUM_P243_C = 896,
				
				ENUM_P243_HoP1 = 897,
				ENUM_P243_HoP2 = 898,
				ENUM_P243_HoP3 = 899,
				ENUM_P243_HoP4 = 900,
				ENUM_P243_HoP5 = 901,
				
				ENUM_P243_r = 902,
				ENUM_P243_rT = 903,
				ENUM_P243SA = 904,
				ENUM_P243TP = 905,
				
				ENUM_P243oF1 = 906,
				ENUM_P243oF2 = 907,
				ENUM_P243oF3 = 908,
				ENUM_P243oF4 = 909,
				
				ENUM_P243_ET = 910,
				
				
				
				ENUM_P244_Unid = 911,
				ENUM_P244_id1 = 912,
				ENUM_P244_id2 = 913,
				ENUM_P244_b = 914,
				ENUM_P244_d = 915,
				ENUM_P244_C = 916,
				
				ENUM_P244_HoP1 = 917,
				ENUM_P244_HoP2 = 918,
				ENUM_P244_HoP3 = 919,
				ENUM_P244_HoP4 = 920,
				ENUM_P244_HoP5 = 921,
				
				ENUM_P244_r = 922,
				ENUM_P244_rT = 923,
				ENUM_P244SA = 924,
				ENUM_P244TP = 925,
				
				ENUM_P244oF1 = 926,
				ENUM_P244oF2 = 927,
				ENUM_P244oF3 = 928,
				ENUM_P244oF4 = 929,
				
				ENUM_P244_ET = 930,
				
				
				
				ENUM_P245_Unid = 931,
				ENUM_P245_id1 = 932,
				ENUM_P245_id2 = 933,
				ENUM_P245_b = 934,
				ENUM_P245_d = 935,
				ENUM_P245_C = 936,
				
				ENUM_P245_HoP1 = 937,
				ENUM_P245_HoP2 = 938,
				ENUM_P245_HoP3 = 939,
				ENUM_P245_HoP4 = 940,
				ENUM_P245_HoP5 = 941,
				
				ENUM_P245_r = 942,
				ENUM_P245_rT = 943,
				ENUM_P245SA = 944,
				ENUM_P245TP = 945,
				
				ENUM_P245oF1 = 946,
				ENUM_P245oF2 = 947,
				ENUM_P245oF3 = 948,
				ENUM_P245oF4 = 949,
				
				ENUM_P245_ET = 950,
				
				
				ENUM_P246_Unid = 951,
				ENUM_P246_id1 = 952,
				ENUM_P246_id2 = 953,
				ENUM_P246_b = 954,
				ENUM_P246_d = 955,
				ENUM_P246_C = 956,
				
				ENUM_P246_HoP1 = 957,
				ENUM_P246_HoP2 = 958,
				ENUM_P246_HoP3 = 959,
				ENUM_P246_HoP4 = 960,
				ENUM_P246_HoP5 = 961,
				
				ENUM_P246_r = 962,
				ENUM_P246_rT = 963,
				ENUM_P246SA = 964,
				ENUM_P246TP = 965,
				
				ENUM_P246oF1 = 966,
				ENUM_P246oF2 = 967,
				ENUM_P246oF3 = 968,
				ENUM_P246oF4 = 969,
				
				ENUM_P246_ET = 970,
				
				
				ENUM_P247_Unid = 971,
				ENUM_P247_id1 = 972,
				ENUM_P247_id2 = 973,
				ENUM_P247_b = 974,
				ENUM_P247_d = 975,
				ENUM_P247_C = 976,
				
				ENUM_P247_HoP1 = 977,
				ENUM_P247_HoP2 = 978,
				ENUM_P247_HoP3 = 979,
				ENUM_P247_HoP4 = 980,
				ENUM_P247_HoP5 = 981,
				
				ENUM_P247_r = 982,
				ENUM_P247_rT = 983,
				ENUM_P247SA = 984,
				ENUM_P247TP = 985,
				
				ENUM_P247oF1 = 986,
				ENUM_P247oF2 = 987,
				ENUM_P247oF3 = 988,
				ENUM_P247oF4 = 989,
				
				ENUM_P247_ET = 990,
				
				
				
				ENUM_P248_Unid = 991,
				ENUM_P248_id1 = 992,
				ENUM_P248_id2 = 993,
				ENUM_P248_b = 994,
				ENUM_P248_d = 995,
				ENUM_P248_C = 996,
				
				ENUM_P248_HoP1 = 997,
				ENUM_P248_HoP2 = 998,
				ENUM_P248_HoP3 = 999,
				/// <summary>
				/// This is the first four-digit value in the enum: 51 + 47 × 20 + 9 = 1000, which
				/// is HoP4 of slot 48.
				/// </summary>
				ENUM_P248_HoP4 = 1000,
				ENUM_P248_HoP5 = 1001,
				
				ENUM_P248_r = 1002,
				ENUM_P248_rT = 1003,
				ENUM_P248SA = 1004,
				ENUM_P248TP = 1005,
				
				ENUM_P248oF1 = 1006,
				ENUM_P248oF2 = 1007,
				ENUM_P248oF3 = 1008,
				ENUM_P248oF4 = 1009,
				
				ENUM_P248_ET = 1010,
				
				
				
				ENUM_P249_Unid = 1011,
				ENUM_P249_id1 = 1012,
				ENUM_P249_id2 = 1013,
				ENUM_P249_b = 1014,
				ENUM_P249_d = 1015,
				ENUM_P249_C = 1016,
				
				ENUM_P249_HoP1 = 1017,
				ENUM_P249_HoP2 = 1018,
				ENUM_P249_HoP3 = 1019,
				ENUM_P249_HoP4 = 1020,
				ENUM_P249_HoP5 = 1021,
				
				ENUM_P249_r = 1022,
				ENUM_P249_rT = 1023,
				/// <summary>
				/// Decoding 1024 gives (1024 − 51) / 20 = 48 with remainder 13. That is slot 49 at
				/// offset 13, SA, which is ENUM_P249SA.
				/// </summary>
				ENUM_P249SA = 1024,
				ENUM_P249TP = 1025,
				
				ENUM_P249oF1 = 1026,
				ENUM_P249oF2 = 1027,
				ENUM_P249oF3 = 1028,
				ENUM_P249oF4 = 1029,
				
				ENUM_P249_ET = 1030,
				
				
				
				ENUM_P250_Unid = 1031,
				ENUM_P250_id1 = 1032,
				ENUM_P250_id2 = 1033,
				ENUM_P250_b = 1034,
				ENUM_P250_d = 1035,
				ENUM_P250_C = 1036,
				
				ENUM_P250_HoP1 = 1037,
				ENUM_P250_HoP2 = 1038,
				ENUM_P250_HoP3 = 1039,
				ENUM_P250_HoP4 = 1040,
				ENUM_P250_HoP5 = 1041,
				
				ENUM_P250_r = 1042,
				ENUM_P250_rT = 1043,
				ENUM_P250SA = 1044,
				ENUM_P250TP = 1045,
				
				ENUM_P250oF1 = 1046,
				ENUM_P250oF2 = 1047,
				ENUM_P250oF3 = 1048,
				ENUM_P250oF4 = 1049,
				
				ENUM_P250_ET = 1050,
				
				
				
				ENUM_P251_Unid = 1051,
				ENUM_P251_id1 = 1052,
				ENUM_P251_id2 = 1053,
				ENUM_P251_b = 1054,
				ENUM_P251_d = 1055,
				ENUM_P251_C = 1056,
				
				ENUM_P251_HoP1 = 1057,
				ENUM_P251_HoP2 = 1058,
				ENUM_P251_HoP3 = 1059,
				ENUM_P251_HoP4 = 1060,
				ENUM_P251_HoP5 = 1061,
				
				ENUM_P251_r = 1062,
				ENUM_P251_rT = 1063,
				ENUM_P251SA = 1064,
				ENUM_P251TP = 1065,
				
				ENUM_P251oF1 = 1066,
				ENUM_P251oF2 = 1067,
				ENUM_P251oF3 = 1068,
				ENUM_P251oF4 = 1069,
				
				ENUM_P251_ET = 1070,
				
				
				ENUM_P252_Unid = 1071,
				ENUM_P252_id1 = 1072,
				ENUM_P252_id2 = 1073,
				ENUM_P252_b = 1074,
				ENUM_P252_d = 1075,
				ENUM_P252_C = 1076,
				
				ENUM_P252_HoP1 = 1077,
				ENUM_P252_HoP2 = 1078,
				ENUM_P252_HoP3 = 1079,
				ENUM_P252_HoP4 = 1080,
				ENUM_P252_HoP5 = 1081,
				
				ENUM_P252_r = 1082,
				ENUM_P252_rT = 1083,
				ENUM_P252SA = 1084,
				ENUM_P252TP = 1085,
				
				ENUM_P252oF1 = 1086,
				ENUM_P252oF2 = 1087,
				ENUM_P252oF3 = 1088,
				ENUM_P252oF4 = 1089,
				
				ENUM_P252_ET = 1090,
				
				
				ENUM_P253_Unid = 1091,
				ENUM_P253_id1 = 1092,
				ENUM_P253_id2 = 1093,
				ENUM_P253_b = 1094,
				ENUM_P253_d = 1095,
				ENUM_P253_C = 1096,
				
				ENUM_P253_HoP1 = 1097,
				ENUM_P253_HoP2 = 1098,
				ENUM_P253_HoP3 = 1099,
				ENUM_P253_HoP4 = 1100,
				ENUM_P253_HoP5 = 1101,
				
				ENUM_P253_r = 1102,
				ENUM_P253_rT = 1103,
				ENUM_P253SA = 1104,
				ENUM_P253TP = 1105,
				
				ENUM_P253oF1 = 1106,
				ENUM_P253oF2 = 1107,
				ENUM_P253oF3 = 1108,
				ENUM_P253oF4 = 1109,
				
				ENUM_P253_ET = 1110,
				
				
				ENUM_P254_Unid = 1111,
				ENUM_P254_id1 = 1112,
				ENUM_P254_id2 = 1113,
				ENUM_P254_b = 1114,
				ENUM_P254_d = 1115,
				ENUM_P254_C = 1116,
				
				ENUM_P254_HoP1 = 1117,
				ENUM_P254_HoP2 = 1118,
				ENUM_P254_HoP3 = 1119,
				ENUM_P254_HoP4 = 1120,
				ENUM_P254_HoP5 = 1121,
				
				ENUM_P254_r = 1122,
				ENUM_P254_rT = 1123,
				ENUM_P254SA = 1124,
				ENUM_P254TP = 1125,
				
				ENUM_P254oF1 = 1126,
				ENUM_P254oF2 = 1127,
				ENUM_P254oF3 = 1128,
				ENUM_P254oF4 = 1129,
				
				ENUM_P254_ET = 1130,
				
				
				ENUM_P255_Unid = 1131,
				ENUM_P255_id1 = 1132,
				ENUM_P255_id2 = 1133,
				ENUM_P255_b = 1134,
				ENUM_P255_d = 1135,
				ENUM_P255_C = 1136,
				
				ENUM_P255_HoP1 = 1137,
				ENUM_P255_HoP2 = 1138,
				ENUM_P255_HoP3 = 1139,
				ENUM_P255_HoP4 = 1140,
				ENUM_P255_HoP5 = 1141,
				
				ENUM_P255_r = 1142,
				ENUM_P255_rT = 1143,
				ENUM_P255SA = 1144,
				ENUM_P255TP = 1145,
				
				ENUM_P255oF1 = 1146,
				ENUM_P255oF2 = 1147,
				ENUM_P255oF3 = 1148,
				ENUM_P255oF4 = 1149,
				
				ENUM_P255_ET = 1150,
				
				
				/// <summary>
				/// P256 starts at 51 + 55 × 20 = 1151. Its ET is 50 + 20 × 56 = 1170, which agrees
				/// with the ET rule.
				/// </summary>
				ENUM_P256_Unid = 1151,
				ENUM_P256_id1 = 1152,
				ENUM_P256_id2 = 1153,
				ENUM_P256_b = 1154,
				ENUM_P256_d = 1155,
				ENUM_P256_C = 1156,
				
				ENUM_P256_HoP1 = 1157,
				ENUM_P256_HoP2 = 1158,
				ENUM_P256_HoP3 = 1159,
				ENUM_P256_HoP4 = 1160,
				ENUM_P256_HoP5 = 1161,
				
				ENUM_P256_r = 1162,
				ENUM_P256_rT = 1163,
				ENUM_P256SA = 1164,
				ENUM_P256TP = 1165,
				
				ENUM_P256oF1 = 1166,
				ENUM_P256oF2 = 1167,
				ENUM_P256oF3 = 1168,
				ENUM_P256oF4 = 1169,
				
				ENUM_P256_ET = 1170,
				
				
				
				ENUM_P257_Unid = 1171,
				ENUM_P257_id1 = 1172,
				ENUM_P257_id2 = 1173,
				ENUM_P257_b = 1174,
				ENUM_P257_d = 1175,
				ENUM_P257_C = 1176,
				
				ENUM_P257_HoP1 = 1177,
				ENUM_P257_HoP2 = 1178,
				ENUM_P257_HoP3 = 1179,
				ENUM_P257_HoP4 = 1180,
				ENUM_P257_HoP5 = 1181,
				
				ENUM_P257_r = 1182,
				ENUM_P257_rT = 1183,
				ENUM_P257SA = 1184,
				ENUM_P257TP = 1185,
				
				ENUM_P257oF1 = 1186,
				ENUM_P257oF2 = 1187,
				ENUM_P257oF3 = 1188,
				ENUM_P257oF4 = 1189,
				
				ENUM_P257_ET = 1190,
				
				
				
				ENUM_P258_Unid = 1191,
				ENUM_P258_id1 = 1192,
				ENUM_P258_id2 = 1193,
				ENUM_P258_b = 1194,
				ENUM_P258_d = 1195,
				ENUM_P258_C = 1196,
				
				ENUM_P258_HoP1 = 1197,
				ENUM_P258_HoP2 = 1198,
				ENUM_P258_HoP3 = 1199,
				ENUM_P258_HoP4 = 1200,
				ENUM_P258_HoP5 = 1201,
				
				ENUM_P258_r = 1202,
				ENUM_P258_rT = 1203,
				ENUM_P258SA = 1204,
				ENUM_P258TP = 1205,
				
				ENUM_P258oF1 = 1206,
				ENUM_P258oF2 = 1207,
				ENUM_P258oF3 = 1208,
				ENUM_P258oF4 = 1209,
				
				ENUM_P258_ET = 1210,
				
				
				
				ENUM_P259_Unid = 1211,
				ENUM_P259_id1 = 1212,
				ENUM_P259_id2 = 1213,
				ENUM_P259_b = 1214,
				ENUM_P259_d = 1215,
				ENUM_P259_C = 1216,
				
				ENUM_P259_HoP1 = 1217,
				ENUM_P259_HoP2 = 1218,
				ENUM_P259_HoP3 = 1219,
				ENUM_P259_HoP4 = 1220,
				ENUM_P259_HoP5 = 1221,
				
				ENUM_P259_r = 1222,
				ENUM_P259_rT = 1223,
				ENUM_P259SA = 1224,
				ENUM_P259TP = 1225,
				
				ENUM_P259oF1 = 1226,
				ENUM_P259oF2 = 1227,
				ENUM_P259oF3 = 1228,
				ENUM_P259oF4 = 1229,
				
				ENUM_P259_ET = 1230,
				
				
				
				ENUM_P260_Unid = 1231,
				ENUM_P260_id1 = 1232,
				ENUM_P260_id2 = 1233,
				ENUM_P260_b = 1234,
				ENUM_P260_d = 1235,
				ENUM_P260_C = 1236,
				
				ENUM_P260_HoP1 = 1237,
				ENUM_P260_HoP2 = 1238,
				ENUM_P260_HoP3 = 1239,
				ENUM_P260_HoP4 = 1240,
				ENUM_P260_HoP5 = 1241,
				
				ENUM_P260_r = 1242,
				ENUM_P260_rT = 1243,
				ENUM_P260SA = 1244,
				ENUM_P260TP = 1245,
				
				ENUM_P260oF1 = 1246,
				ENUM_P260oF2 = 1247,
				ENUM_P260oF3 = 1248,
				ENUM_P260oF4 = 1249,
				
				ENUM_P260_ET = 1250,
				
				
				
				ENUM_P261_Unid = 1251,
				ENUM_P261_id1 = 1252,
				ENUM_P261_id2 = 1253,
				ENUM_P261_b = 1254,
				ENUM_P261_d = 1255,
				ENUM_P261_C = 1256,
				
				ENUM_P261_HoP1 = 1257,
				ENUM_P261_HoP2 = 1258,
				ENUM_P261_HoP3 = 1259,
				ENUM_P261_HoP4 = 1260,
				ENUM_P261_HoP5 = 1261,
				
				ENUM_P261_r = 1262,
				ENUM_P261_rT = 1263,
				ENUM_P261SA = 1264,
				ENUM_P261TP = 1265,
				
				ENUM_P261oF1 = 1266,
				ENUM_P261oF2 = 1267,
				ENUM_P261oF3 = 1268,
				ENUM_P261oF4 = 1269,
				
				ENUM_P261_ET = 1270,
				
				
				
				ENUM_P262_Unid = 1271,
				ENUM_P262_id1 = 1272,
				ENUM_P262_id2 = 1273,
				ENUM_P262_b = 1274,
				ENUM_P262_d = 1275,
				ENUM_P262_C = 1276,
				
				ENUM_P262_HoP1 = 1277,
				ENUM_P262_HoP2 = 1278,
				ENUM_P262_HoP3 = 1279,
				ENUM_P262_HoP4 = 1280,
				ENUM_P262_HoP5 = 1281,
				
				ENUM_P262_r = 1282,
				ENUM_P262_rT = 1283,
				ENUM_P262SA = 1284,
				ENUM_P262TP = 1285,
				
				ENUM_P262oF1 = 1286,
				ENUM_P262oF2 = 1287,
				ENUM_P262oF3 = 1288,
				ENUM_P262oF4 = 1289,
				
				ENUM_P262_ET = 1290,
				
				
				
				ENUM_P263_Unid = 1291,
				ENUM_P263_id1 = 1292,
				ENUM_P263_id2 = 1293,
				ENUM_P263_b = 1294,
				ENUM_P263_d = 1295,
				ENUM_P263_C = 1296,
				
				ENUM_P263_HoP1 = 1297,
				ENUM_P263_HoP2 = 1298,
				ENUM_P263_HoP3 = 1299,
				ENUM_P263_HoP4 = 1300,
				ENUM_P263_HoP5 = 1301,
				
				ENUM_P263_r = 1302,
				ENUM_P263_rT = 1303,
				ENUM_P263SA = 1304,
				ENUM_P263TP = 1305,
				
				ENUM_P263oF1 = 1306,
				ENUM_P263oF2 = 1307,
				ENUM_P263oF3 = 1308,
				ENUM_P263oF4 = 1309,
				
				ENUM_P263_ET = 1310,
				
				
				
				/// <summary>
				/// P264, the sixty-fourth slot, starts at 51 + 63 × 20 = 1311. With the standard
				/// offsets, its r is 1322, its TP is 1325 and its oF4 is 1329.
				/// </summary>
				ENUM_P264_Unid = 1311,
				ENUM_P264_id1 = 1312,
				ENUM_P264_id2 = 1313,
				ENUM_P264_b = 1314,
				ENUM_P264_d = 1315,
				ENUM_P264_C = 1316,
				
				ENUM_P264_HoP1 = 1317,
				ENUM_P264_HoP2 = 1318,
				ENUM_P264_HoP3 = 1319,
				ENUM_P264_HoP4 = 1320,
				ENUM_P264_HoP5 = 1321,
				
				ENUM_P264_r = 1322,
				ENUM_P264_rT = 1323,
				ENUM_P264SA = 1324,
				ENUM_P264TP = 1325,
				
				ENUM_P264oF1 = 1326,
				ENUM_P264oF2 = 1327,
				ENUM_P264oF3 = 1328,
				ENUM_P264oF4 = 1329,
				
				/// <summary>
				/// This is the last project value. ENUM_P398 continues at 1331, so adding a 65th
				/// slot would shift every member from P398 onward by 20, and the count at the end
				/// would need to rise by 20 as well.
				/// </summary>
				ENUM_P264_ET = 1330,
				
				
				//END OF PROJECTS.
				
				ENUM_P398 = 1331,
				/// <summary>
				/// P398 and P399, at 1331 and 1332, follow the last project slot directly. The P401
				/// members after them start at 1333.
				/// </summary>
				ENUM_P399 = 1332,
				
				
				/// <summary>
				/// P401 uses the same iP1 to iP4 and Pt suffixes as P122, which sits at 31 to 35.
				/// The two sets hold separate values, so a change in the layout of one does not
				/// carry over to the other.
				/// </summary>
				ENUM_P401_iP1 = 1333,
				ENUM_P401_iP2 = 1334,
				ENUM_P401_iP3 = 1335,
				ENUM_P401_iP4 = 1336,
				ENUM_P401_Pt = 1337,
				
				/// <summary>
				/// P402 to P406 take one value each, 1338 to 1342, so P40k for k from 2 to 6 is
				/// 1336 + k. P407 then opens the dv and st pairs at 1343.
				/// </summary>
				ENUM_P402 = 1338,
				ENUM_P403 = 1339,
				ENUM_P404 = 1340,
				ENUM_P405 = 1341,
				ENUM_P406 = 1342,
				
				/// <summary>
				/// P407 to P410 and P413 to P415 each take two values, dv then st, while P411,
				/// P412, P416 and P417 take one each. Adding a dv or st member here shifts every
				/// group from P501 onward.
				/// </summary>
				ENUM_P407_dv = 1343,
				/// <summary>
				/// dv comes before st in every pair. P40k_dv for k from 7 to 10 is 1343 + 2 × (k −
				/// 7), and st is one higher, so P409_dv is 1343 + 4 = 1347 and P409_st is 1348.
				/// </summary>
				ENUM_P407_st = 1344,
				ENUM_P408_dv = 1345,
				ENUM_P408_st = 1346,
				ENUM_P409_dv = 1347,
				ENUM_P409_st = 1348,
				ENUM_P410_dv = 1349,
				ENUM_P410_st = 1350,
				/// <summary>
				/// P411 and P412 sit at 1351 and 1352, between P410_st and P413_dv. Because of them
				/// the dv values do not keep a single stride: P410_dv is 1349, but P413_dv is 1353.
				/// </summary>
				ENUM_P411 = 1351,
				ENUM_P412 = 1352,
				/// <summary>
				/// The second run of pairs starts a new stride: P41k_dv for k from 3 to 5 is 1353 +
				/// 2 × (k − 3). P415_dv is therefore 1357 and P415_st is 1358.
				/// </summary>
				ENUM_P413_dv = 1353,
				ENUM_P413_st = 1354,
				ENUM_P414_dv = 1355,
				ENUM_P414_st = 1356,
				ENUM_P415_dv = 1357,
				ENUM_P415_st = 1358,
				/// <summary>
				/// P416 and P417 close this section at 1359 and 1360, directly before P501_Un at
				/// 1361. From P401_iP1 at 1333 up to here the section holds 1360 − 1333 + 1 = 28
				/// values.
				/// </summary>
				ENUM_P416 = 1359,
				ENUM_P417 = 1360,
				
				/// <summary>
				/// Each of the eight groups P501 to P508 takes 23 values: Un, r and o at offsets 0
				/// to 2, then four channels of five members each, in the order US, rA, Av, Ti, oG.
				/// Group g starts at 1361 + 23 × (g − 1). A channel member sits at that start + 3 +
				/// 5 × (channel − 1) + its place in US, rA, Av, Ti, oG counted from 0. For
				/// ENUM_P503_ch2_Av this gives 1361 + 46 = 1407, then 1407 + 3 + 5 + 2 = 1417. The
				/// last group ends at 1361 + 8 × 23 − 1 = 1544.
				/// </summary>
				ENUM_P501_Un = 1361,
				/// <summary>
				/// Un, r and o fill the first three places of each group, 1361 to 1363 in P501. The
				/// channel blocks begin at offset 3, so ch1_US of P501 is 1364.
				/// </summary>
				ENUM_P501_r = 1362,
				ENUM_P501_o = 1363,
				ENUM_P501_ch1_US = 1364,
				ENUM_P501_ch1_rA = 1365,
				ENUM_P501_ch1_Av = 1366,
				ENUM_P501_ch1_Ti = 1367,
				ENUM_P501_ch1_oG = 1368,
				/// <summary>
				/// Channel blocks within a group are five apart. ENUM_P501_ch1_US is 1364 and
				/// ENUM_P501_ch2_US is 1369.
				/// </summary>
				ENUM_P501_ch2_US = 1369,
				ENUM_P501_ch2_rA = 1370,
				ENUM_P501_ch2_Av = 1371,
				ENUM_P501_ch2_Ti = 1372,
				ENUM_P501_ch2_oG = 1373,
				ENUM_P501_ch3_US = 1374,
				ENUM_P501_ch3_rA = 1375,
				ENUM_P501_ch3_Av = 1376,
				ENUM_P501_ch3_Ti = 1377,
				ENUM_P501_ch3_oG = 1378,
				ENUM_P501_ch4_US = 1379,
				ENUM_P501_ch4_rA = 1380,
				ENUM_P501_ch4_Av = 1381,
				ENUM_P501_ch4_Ti = 1382,
				ENUM_P501_ch4_oG = 1383,
				
				/// <summary>
				/// P502 starts 23 values after P501, at 1384. Its ch1_US is 1384 + 3 = 1387.
				/// </summary>
				ENUM_P502_Un = 1384,
				ENUM_P502_r = 1385,
				ENUM_P502_o = 1386,
				ENUM_P502_ch1_US = 1387,
				ENUM_P502_ch1_rA = 1388,
				ENUM_P502_ch1_Av = 1389,
				ENUM_P502_ch1_Ti = 1390,
				ENUM_P502_ch1_oG = 1391,
				ENUM_P502_ch2_US = 1392,
				ENUM_P502_ch2_rA = 1393,
				ENUM_P502_ch2_Av = 1394,
				ENUM_P502_ch2_Ti = 1395,
				ENUM_P502_ch2_oG = 1396,
				ENUM_P502_ch3_US = 1397,
				ENUM_P502_ch3_rA = 1398,
				ENUM_P502_ch3_Av = 1399,
				ENUM_P502_ch3_Ti = 1400,
				ENUM_P502_ch3_oG = 1401,
				ENUM_P502_ch4_US = 1402,
				ENUM_P502_ch4_rA = 1403,
				ENUM_P502_ch4_Av = 1404,
				ENUM_P502_ch4_Ti = 1405,
				ENUM_P502_ch4_oG = 1406,
				
				ENUM_P503_Un = 1407,
				ENUM_P503_r = 1408,
				ENUM_P503_o = 1409,
				ENUM_P503_ch1_US = 1410,
				ENUM_P503_ch1_rA = 1411,
				ENUM_P503_ch1_Av = 1412,
				ENUM_P503_ch1_Ti = 1413,
				ENUM_P503_ch1_oG = 1414,
				ENUM_P503_ch2_US = 1415,
				ENUM_P503_ch2_rA = 1416,
				ENUM_P503_ch2_Av = 1417,
				ENUM_P503_ch2_Ti = 1418,
				ENUM_P503_ch2_oG = 1419,
				ENUM_P503_ch3_US = 1420,
				ENUM_P503_ch3_rA = 1421,
				ENUM_P503_ch3_Av = 1422,
				ENUM_P503_ch3_Ti = 1423,
				ENUM_P503_ch3_oG = 1424,
				ENUM_P503_ch4_US = 1425,
				ENUM_P503_ch4_rA = 1426,
				ENUM_P503_ch4_Av = 1427,
				ENUM_P503_ch4_Ti = 1428,
				ENUM_P503_ch4_oG = 1429,
				
				ENUM_P504_Un = 1430,
				ENUM_P504_r = 1431,
				ENUM_P504_o = 1432,
				/// <summary>
				/// P504 starts at 1361 + 3 × 23 = 1430. Its ch1_US is 1430 + 3 = 1433.
				/// </summary>
				ENUM_P504_ch1_US = 1433,
				ENUM_P504_ch1_rA = 1434,
				ENUM_P504_ch1_Av = 1435,
				ENUM_P504_ch1_Ti = 1436,
				ENUM_P504_ch1_oG = 1437,
				ENUM_P504_ch2_US = 1438,
				ENUM_P504_ch2_rA = 1439,
				ENUM_P504_ch2_Av = 1440,
				ENUM_P504_ch2_Ti = 1441,
				ENUM_P504_ch2_oG = 1442,
				ENUM_P504_ch3_US = 1443,
				ENUM_P504_ch3_rA = 1444,
				ENUM_P504_ch3_Av = 1445,
				ENUM_P504_ch3_Ti = 1446,
				ENUM_P504_ch3_oG = 1447,
				ENUM_P504_ch4_US = 1448,
				ENUM_P504_ch4_rA = 1449,
				ENUM_P504_ch4_Av = 1450,
				ENUM_P504_ch4_Ti = 1451,
				ENUM_P504_ch4_oG = 1452,
				
				/// <summary>
				/// P505 starts at 1361 + 4 × 23 = 1453. Its ch3_Ti is 1453 + 3 + 5 × 2 + 3 = 1469,
				/// which matches ENUM_P505_ch3_Ti.
				/// </summary>
				ENUM_P505_Un = 1453,
				ENUM_P505_r = 1454,
				ENUM_P505_o = 1455,
				ENUM_P505_ch1_US = 1456,
				ENUM_P505_ch1_rA = 1457,
				ENUM_P505_ch1_Av = 1458,
				ENUM_P505_ch1_Ti = 1459,
				ENUM_P505_ch1_oG = 1460,
				ENUM_P505_ch2_US = 1461,
				ENUM_P505_ch2_rA = 1462,
				ENUM_P505_ch2_Av = 1463,
				ENUM_P505_ch2_Ti = 1464,
				ENUM_P505_ch2_oG = 1465,
				ENUM_P505_ch3_US = 1466,
				ENUM_P505_ch3_rA = 1467,
				ENUM_P505_ch3_Av = 1468,
				ENUM_P505_ch3_Ti = 1469,
				ENUM_P505_ch3_oG = 1470,
				ENUM_P505_ch4_US = 1471,
				ENUM_P505_ch4_rA = 1472,
				ENUM_P505_ch4_Av = 1473,
				ENUM_P505_ch4_Ti = 1474,
				ENUM_P505_ch4_oG = 1475,
				
				ENUM_P506_Un = 1476,
				ENUM_P506_r = 1477,
				ENUM_P506_o = 1478,
				ENUM_P506_ch1_US = 1479,
				ENUM_P506_ch1_rA = 1480,
				ENUM_P506_ch1_Av = 1481,
				ENUM_P506_ch1_Ti = 1482,
				ENUM_P506_ch1_oG = 1483,
				ENUM_P506_ch2_US = 1484,
				ENUM_P506_ch2_rA = 1485,
				ENUM_P506_ch2_Av = 1486,
				ENUM_P506_ch2_Ti = 1487,
				ENUM_P506_ch2_oG = 1488,
				ENUM_P506_ch3_US = 1489,
				/// <summary>
				/// Decoding 1490 with the group rule gives 1490 − 1361 = 129, and 129 / 23 is 5
				/// with remainder 14, so group 6. Then 14 − 3 = 11, and 11 / 5 is 2 with remainder
				/// 1, so channel 3 at place 1, rA. That is ENUM_P506_ch3_rA.
				/// </summary>
				ENUM_P506_ch3_rA = 1490,
				ENUM_P506_ch3_Av = 1491,
				ENUM_P506_ch3_Ti = 1492,
				ENUM_P506_ch3_oG = 1493,
				ENUM_P506_ch4_US = 1494,
				ENUM_P506_ch4_rA = 1495,
				ENUM_P506_ch4_Av = 1496,
				ENUM_P506_ch4_Ti = 1497,
				ENUM_P506_ch4_oG = 1498,
				
				ENUM_P507_Un = 1499,
				ENUM_P507_r = 1500,
				ENUM_P507_o = 1501,
				ENUM_P507_ch1_US = 1502,
				ENUM_P507_ch1_rA = 1503,
				ENUM_P507_ch1_Av = 1504,
				ENUM_P507_ch1_Ti = 1505,
				ENUM_P507_ch1_oG = 1506,
				ENUM_P507_ch2_US = 1507,
				ENUM_P507_ch2_rA = 1508,
				ENUM_P507_ch2_Av = 1509,
				ENUM_P507_ch2_Ti = 1510,
				ENUM_P507_ch2_oG = 1511,
				ENUM_P507_ch3_US = 1512,
				ENUM_P507_ch3_rA = 1513,
				ENUM_P507_ch3_Av = 1514,
				ENUM_P507_ch3_Ti = 1515,
				ENUM_P507_ch3_oG = 1516,
				ENUM_P507_ch4_US = 1517,
				ENUM_P507_ch4_rA = 1518,
				ENUM_P507_ch4_Av = 1519,
				ENUM_P507_ch4_Ti = 1520,
				/// <summary>
				/// oG is place 4 of a channel, so ch4_oG is always the group start plus 3 + 15 + 4
				/// = 22. Here that is 1499 + 22 = 1521, the value that ENUM_ADYMAX_4 takes by name
				/// further down.
				/// </summary>
				ENUM_P507_ch4_oG = 1521,
				
				/// <summary>
				/// P508 starts at 1361 + 7 × 23 = 1522, and it is the last of the eight groups.
				/// </summary>
				ENUM_P508_Un = 1522,
				ENUM_P508_r = 1523,
				ENUM_P508_o = 1524,
				ENUM_P508_ch1_US = 1525,
				ENUM_P508_ch1_rA = 1526,
				ENUM_P508_ch1_Av = 1527,
				ENUM_P508_ch1_Ti = 1528,
				ENUM_P508_ch1_oG = 1529,
				ENUM_P508_ch2_US = 1530,
				ENUM_P508_ch2_rA = 1531,
				ENUM_P508_ch2_Av = 1532,
				ENUM_P508_ch2_Ti = 1533,
				ENUM_P508_ch2_oG = 1534,
				ENUM_P508_ch3_US = 1535,
				ENUM_P508_ch3_rA = 1536,
				ENUM_P508_ch3_Av = 1537,
				ENUM_P508_ch3_Ti = 1538,
				ENUM_P508_ch3_oG = 1539,
				ENUM_P508_ch4_US = 1540,
				ENUM_P508_ch4_rA = 1541,
				ENUM_P508_ch4_Av = 1542,
				ENUM_P508_ch4_Ti = 1543,
				ENUM_P508_ch4_oG = 1544,
				
				
				/// <summary>
				/// ENUM_P510 follows the last group directly at 1545, so the eight-group layout has
				/// to end at 1544.
				/// </summary>
				ENUM_P510 = 1545,
				
				/// <summary>
				/// PL1 to PL3, at 1546 to 1548, are separate values from ENUM_P132_PL2 and
				/// ENUM_P132_PL3 at 42 and 43.
				/// </summary>
				ENUM_PL1 = 1546,
				/// <summary>
				/// PL k here is 1545 + k, giving 1546 to 1548, directly after ENUM_P510.
				/// </summary>
				ENUM_PL2 = 1547,
				ENUM_PL3 = 1548,

				/// <summary>
				/// The six SC02 members take 1549 to 1554 in the order Lv_T, Lv_n, Sn_A, Ti_U,
				/// Sn_T, Sn_n. Ti_U sits between Sn_A and Sn_T, so the Sn members do not form one
				/// run of values.
				/// </summary>
				ENUM_SC02_Lv_T = 1549,
				/// <summary>
				/// Lv_T and Lv_n take 1549 and 1550, the first two SC02 values. The
				/// three-dimensional ushort field m_usSC02 shares the SC02 stem.
				/// </summary>
				ENUM_SC02_Lv_n = 1550,
				ENUM_SC02_Sn_A = 1551,
				ENUM_SC02_Ti_U = 1552,
				ENUM_SC02_Sn_T = 1553,
				/// <summary>
				/// ENUM_SC02_Sn_n at 1554 is the last SC02 value, and ENUM_WRITTEN_TIME follows at
				/// 1555.
				/// </summary>
				ENUM_SC02_Sn_n = 1554,
				
				
				/// <summary>
				/// This is the last real entry, directly before the count. A member added after it
				/// must still come before ENUM_PARAMETER_NUMBER, and the count must rise with it.
				/// </summary>
				ENUM_WRITTEN_TIME = 1555,
				
				
				/// <summary>
				/// Its value equals the number of members before it, 0 through 1555, so it works as
				/// a count of the table only while it stays last and exactly one above
				/// ENUM_WRITTEN_TIME. Adding a member anywhere means raising this value by one as
				/// well.
				/// </summary>
				ENUM_PARAMETER_NUMBER = 1556,

				// 以下は別名（値は上の項目と重なる）
				// 異常記録ブロック（P201～P264）の範囲
				ENUM_SIZE_ERROR_FIRST = ENUM_P201_Unid,
				/// <summary>
				/// Both of these aliases are bound by name, so they follow ENUM_P201_Unid (51) and
				/// ENUM_P263_ET (1310) if the slots are renumbered. Every alias from here to the
				/// end reuses a value between 51 and 1521, so ENUM_PARAMETER_NUMBER at 1556 stays
				/// the largest value even though it is no longer declared last.
				/// </summary>
				ENUM_SIZE_ERROR_END = ENUM_P263_ET,

				// レジスタ機器ブロック（P501～P508）の1台目の項目（CSV書込み用）
				ENUM_INCNO1 = ENUM_P501_Un,
				/// <summary>
				/// ENUM_INCNO1 is bound to ENUM_P501_Un, but the aliases from here through
				/// ENUM_ADYMIN_4 are literal numbers, 1362 to 1383. If the P501 group moves, the
				/// first alias moves with it while these stay put, so the literals must then be
				/// edited to match.
				/// </summary>
				ENUM_INCNO2 = 1362,
				ENUM_INCNO3 = 1363,
				/// <summary>
				/// The AD names repeat in blocks of five, TYPE, NUM, XMIN, XMAX and YMIN, which
				/// line up with US, rA, Av, Ti and oG of P501's channels. For example,
				/// ENUM_ADXMAX_3 is 1377, the same value as ENUM_P501_ch3_Ti.
				/// </summary>
				ENUM_ADTYPE_1 = 1364,
				ENUM_ADNUM_1 = 1365,
				ENUM_ADXMIN_1 = 1366,
				ENUM_ADXMAX_1 = 1367,
				ENUM_ADYMIN_1 = 1368,
				ENUM_ADTYPE_2 = 1369,
				ENUM_ADNUM_2 = 1370,
				ENUM_ADXMIN_2 = 1371,
				ENUM_ADXMAX_2 = 1372,
				ENUM_ADYMIN_2 = 1373,
				ENUM_ADTYPE_3 = 1374,
				ENUM_ADNUM_3 = 1375,
				ENUM_ADXMIN_3 = 1376,
				ENUM_ADXMAX_3 = 1377,
				ENUM_ADYMIN_3 = 1378,
				ENUM_ADTYPE_4 = 1379,
				ENUM_ADNUM_4 = 1380,
				ENUM_ADXMIN_4 = 1381,
				ENUM_ADXMAX_4 = 1382,
				ENUM_ADYMIN_4 = 1383,
				/// <summary>
				/// This alias is bound by name to ENUM_P507_ch4_oG, which is 1361 + 6 × 23 + 3 + 15
				/// + 4 = 1521. Unlike the literal aliases above it, it follows that member if the
				/// groups are renumbered.
				/// </summary>
				ENUM_ADYMAX_4 = ENUM_P507_ch4_oG,

				// レジスタ機器ブロックの1台目の項目（CSV読込み用）
				ENUM_P3n3_no = 1361,
				ENUM_P3n3_ev = 1362,
				ENUM_P3n3_Av = 1363,
				ENUM_P3n3_U1 = 1364,
				ENUM_P3n3_Dg = 1365,
				ENUM_P3n3_U2 = 1366,
				ENUM_P3n3_E2 = 1367,
				ENUM_P3n3_U3 = 1368,
				ENUM_P3n3_I1 = 1369,
				ENUM_P3n3_Jg = 1370,
				ENUM_P3n3_I2 = 1371,
				ENUM_P3n3_F2 = 1372,
				ENUM_P3n3_I3 = 1373,
				ENUM_P3n3_GC = 1374,
				ENUM_P3n3_H1 = 1375,
				ENUM_P3n3_H2 = 1376,
				ENUM_P3n3_E3 = 1377,
				ENUM_P3n3_H3 = 1378,
				ENUM_P3n3_OC = 1379,
				ENUM_P3n3_O1 = 1380,
				ENUM_P3n3_O2 = 1381,
				ENUM_P3n3_E4 = 1382,
				/// <summary>
				/// ENUM_P3n3_O3 ends the enum at 1383 with no trailing comma, so a member added
				/// after it needs a comma here first. Since it is an alias, it does not change
				/// ENUM_PARAMETER_NUMBER.
				/// </summary>
				ENUM_P3n3_O3 = 1383
			}
			
		}
		
		
		
	//end of SWL90_UT3.
}
