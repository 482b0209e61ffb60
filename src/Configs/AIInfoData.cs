/// <summary>
/// AIInfo 스프레드 시트 데이터 입니다. 임의로 변경/삭제해서는 안됩니다.
/// </summary>
public class AIInfoData{
	
	/// <summary>
	/// Each constant's value is its place in one unbroken run from 0 to 440, seven per prefix, and
	/// value v names the entry at datas[v / 7][v % 7]. For the numeric prefixes the value works out
	/// as ((first digit − 1) × 6 + (second digit − 1)) × 7 + (suffix − 1), so AI_11_1 gives (0 × 6
	/// + 0) × 7 + 0 = 0, which is datas[0][0], the entry built with first argument 0 and second
	/// 23001.
	/// </summary>
	public const int AI_11_1 = 0;
	/// <summary>
	/// Consecutive suffixes differ by exactly one, so AI_11_2 = 1 stays in the same block at
	/// datas[0][1], whose first argument is 1 and second 23002.
	/// </summary>
	public const int AI_11_2 = 1;
	public const int AI_11_3 = 2;
	public const int AI_11_4 = 3;
	public const int AI_11_5 = 4;
	public const int AI_11_6 = 5;
	/// <summary>
	/// The suffix tops out at 7, matching the seven entries in every inner array of datas. AI_11_7
	/// = 6 is datas[0][6], the last slot of the first block, and the next constant starts a new
	/// block.
	/// </summary>
	public const int AI_11_7 = 6;
	/// <summary>
	/// AI_12_1 = 7 = 1 × 7 + 0 begins the second block, datas[1][0]. That entry's third argument is
	/// also 1, matching the outer index, and its second is 23008.
	/// </summary>
	public const int AI_12_1 = 7;
	public const int AI_12_2 = 8;
	public const int AI_12_3 = 9;
	public const int AI_12_4 = 10;
	public const int AI_12_5 = 11;
	public const int AI_12_6 = 12;
	public const int AI_12_7 = 13;
	/// <summary>
	/// AI_13_1 = 14 = 2 × 7 + 0, by the formula (0 × 6 + 2) × 7, selects datas[2][0], built with
	/// 14, 23015 and outer index 2.
	/// </summary>
	public const int AI_13_1 = 14;
	public const int AI_13_2 = 15;
	public const int AI_13_3 = 16;
	public const int AI_13_4 = 17;
	public const int AI_13_5 = 18;
	public const int AI_13_6 = 19;
	public const int AI_13_7 = 20;
	/// <summary>
	/// AI_14_1 = (0 × 6 + 3) × 7 = 21 selects datas[3][0], whose second argument is 23022.
	/// </summary>
	public const int AI_14_1 = 21;
	public const int AI_14_2 = 22;
	public const int AI_14_3 = 23;
	public const int AI_14_4 = 24;
	public const int AI_14_5 = 25;
	public const int AI_14_6 = 26;
	public const int AI_14_7 = 27;
	/// <summary>
	/// AI_15_1 = 28 = 4 × 7 selects datas[4][0], built with first argument 28 and second 23029.
	/// </summary>
	public const int AI_15_1 = 28;
	public const int AI_15_2 = 29;
	public const int AI_15_3 = 30;
	public const int AI_15_4 = 31;
	public const int AI_15_5 = 32;
	public const int AI_15_6 = 33;
	public const int AI_15_7 = 34;
	/// <summary>
	/// AI_16_1 = 35 = 5 × 7 selects datas[5][0]. The second digit of the prefix only runs from 1 to
	/// 6, so the blocks whose first digit is 1 end with this one.
	/// </summary>
	public const int AI_16_1 = 35;
	public const int AI_16_2 = 36;
	public const int AI_16_3 = 37;
	public const int AI_16_4 = 38;
	public const int AI_16_5 = 39;
	public const int AI_16_6 = 40;
	/// <summary>
	/// AI_16_7 = 41 = 5 × 7 + 6 is datas[5][6], the entry with second argument 23042, and the last
	/// constant before the first digit changes.
	/// </summary>
	public const int AI_16_7 = 41;
	/// <summary>
	/// AI_21_1 = (1 × 6 + 0) × 7 = 42 follows 41 with no gap. Going from _16_ to _21_ moves on by
	/// one block, to datas[6][0], because second digits 7 to 9 and 0 never appear.
	/// </summary>
	public const int AI_21_1 = 42;
	public const int AI_21_2 = 43;
	public const int AI_21_3 = 44;
	public const int AI_21_4 = 45;
	public const int AI_21_5 = 46;
	public const int AI_21_6 = 47;
	public const int AI_21_7 = 48;
	/// <summary>
	/// AI_22_1 = 49 = 7 × 7 selects datas[7][0], built with 49 and 23050.
	/// </summary>
	public const int AI_22_1 = 49;
	public const int AI_22_2 = 50;
	public const int AI_22_3 = 51;
	public const int AI_22_4 = 52;
	public const int AI_22_5 = 53;
	public const int AI_22_6 = 54;
	public const int AI_22_7 = 55;
	/// <summary>
	/// AI_23_1 = 56 = 8 × 7 selects datas[8][0], whose second argument is 23057.
	/// </summary>
	public const int AI_23_1 = 56;
	public const int AI_23_2 = 57;
	public const int AI_23_3 = 58;
	public const int AI_23_4 = 59;
	public const int AI_23_5 = 60;
	public const int AI_23_6 = 61;
	public const int AI_23_7 = 62;
	/// <summary>
	/// AI_24_1 = (1 × 6 + 3) × 7 = 63 selects datas[9][0], built with 63, 23064 and outer index 9.
	/// </summary>
	public const int AI_24_1 = 63;
	public const int AI_24_2 = 64;
	public const int AI_24_3 = 65;
	public const int AI_24_4 = 66;
	public const int AI_24_5 = 67;
	public const int AI_24_6 = 68;
	public const int AI_24_7 = 69;
	/// <summary>
	/// AI_25_1 = 70 = 10 × 7 selects datas[10][0], the first block whose outer index, passed as the
	/// third argument, is two digits long.
	/// </summary>
	public const int AI_25_1 = 70;
	public const int AI_25_2 = 71;
	public const int AI_25_3 = 72;
	public const int AI_25_4 = 73;
	public const int AI_25_5 = 74;
	public const int AI_25_6 = 75;
	public const int AI_25_7 = 76;
	/// <summary>
	/// AI_26_1 = 77 = 11 × 7 selects datas[11][0], second argument 23078. The blocks with first
	/// digit 2 end at AI_26_7 = 83.
	/// </summary>
	public const int AI_26_1 = 77;
	public const int AI_26_2 = 78;
	public const int AI_26_3 = 79;
	public const int AI_26_4 = 80;
	public const int AI_26_5 = 81;
	public const int AI_26_6 = 82;
	public const int AI_26_7 = 83;
	/// <summary>
	/// AI_31_1 = (2 × 6 + 0) × 7 = 84 starts the blocks with first digit 3 at datas[12][0], built
	/// with 84 and 23085.
	/// </summary>
	public const int AI_31_1 = 84;
	public const int AI_31_2 = 85;
	public const int AI_31_3 = 86;
	public const int AI_31_4 = 87;
	public const int AI_31_5 = 88;
	public const int AI_31_6 = 89;
	public const int AI_31_7 = 90;
	/// <summary>
	/// AI_32_1 = 91 = 13 × 7 selects datas[13][0], whose second argument is 23092.
	/// </summary>
	public const int AI_32_1 = 91;
	public const int AI_32_2 = 92;
	public const int AI_32_3 = 93;
	public const int AI_32_4 = 94;
	public const int AI_32_5 = 95;
	public const int AI_32_6 = 96;
	public const int AI_32_7 = 97;
	/// <summary>
	/// AI_33_1 = 98 = 14 × 7 selects datas[14][0], built with 98, 23099 and outer index 14.
	/// </summary>
	public const int AI_33_1 = 98;
	public const int AI_33_2 = 99;
	public const int AI_33_3 = 100;
	public const int AI_33_4 = 101;
	public const int AI_33_5 = 102;
	public const int AI_33_6 = 103;
	public const int AI_33_7 = 104;
	/// <summary>
	/// AI_34_1 = 105 = 15 × 7 selects datas[15][0], whose second argument is 23106.
	/// </summary>
	public const int AI_34_1 = 105;
	public const int AI_34_2 = 106;
	public const int AI_34_3 = 107;
	public const int AI_34_4 = 108;
	public const int AI_34_5 = 109;
	public const int AI_34_6 = 110;
	public const int AI_34_7 = 111;
	/// <summary>
	/// AI_35_1 = (2 × 6 + 4) × 7 = 112 selects datas[16][0], built with 112 and 23113.
	/// </summary>
	public const int AI_35_1 = 112;
	public const int AI_35_2 = 113;
	public const int AI_35_3 = 114;
	public const int AI_35_4 = 115;
	public const int AI_35_5 = 116;
	public const int AI_35_6 = 117;
	public const int AI_35_7 = 118;
	/// <summary>
	/// AI_36_1 = 119 = 17 × 7 selects datas[17][0], and AI_36_7 = 125 closes the blocks with first
	/// digit 3.
	/// </summary>
	public const int AI_36_1 = 119;
	public const int AI_36_2 = 120;
	public const int AI_36_3 = 121;
	public const int AI_36_4 = 122;
	public const int AI_36_5 = 123;
	public const int AI_36_6 = 124;
	public const int AI_36_7 = 125;
	/// <summary>
	/// AI_41_1 = (3 × 6 + 0) × 7 = 126 starts the blocks with first digit 4 at datas[18][0], whose
	/// second argument is 23127.
	/// </summary>
	public const int AI_41_1 = 126;
	public const int AI_41_2 = 127;
	public const int AI_41_3 = 128;
	public const int AI_41_4 = 129;
	public const int AI_41_5 = 130;
	public const int AI_41_6 = 131;
	public const int AI_41_7 = 132;
	/// <summary>
	/// AI_42_1 = 133 = 19 × 7 selects datas[19][0], built with 133, 23134 and outer index 19.
	/// </summary>
	public const int AI_42_1 = 133;
	public const int AI_42_2 = 134;
	public const int AI_42_3 = 135;
	public const int AI_42_4 = 136;
	public const int AI_42_5 = 137;
	public const int AI_42_6 = 138;
	public const int AI_42_7 = 139;
	/// <summary>
	/// AI_43_1 = 140 = 20 × 7 selects datas[20][0], whose second argument is 23141.
	/// </summary>
	public const int AI_43_1 = 140;
	public const int AI_43_2 = 141;
	public const int AI_43_3 = 142;
	public const int AI_43_4 = 143;
	public const int AI_43_5 = 144;
	public const int AI_43_6 = 145;
	public const int AI_43_7 = 146;
	/// <summary>
	/// AI_44_1 = 147 = 21 × 7 selects datas[21][0], built with 147 and 23148.
	/// </summary>
	public const int AI_44_1 = 147;
	public const int AI_44_2 = 148;
	public const int AI_44_3 = 149;
	public const int AI_44_4 = 150;
	public const int AI_44_5 = 151;
	public const int AI_44_6 = 152;
	public const int AI_44_7 = 153;
	/// <summary>
	/// AI_45_1 = 154 = 22 × 7 selects datas[22][0], whose second argument is 23155.
	/// </summary>
	public const int AI_45_1 = 154;
	public const int AI_45_2 = 155;
	public const int AI_45_3 = 156;
	public const int AI_45_4 = 157;
	public const int AI_45_5 = 158;
	public const int AI_45_6 = 159;
	public const int AI_45_7 = 160;
	/// <summary>
	/// AI_46_1 = (3 × 6 + 5) × 7 = 161 selects datas[23][0], and AI_46_7 = 167 closes the blocks
	/// with first digit 4.
	/// </summary>
	public const int AI_46_1 = 161;
	public const int AI_46_2 = 162;
	public const int AI_46_3 = 163;
	public const int AI_46_4 = 164;
	public const int AI_46_5 = 165;
	public const int AI_46_6 = 166;
	public const int AI_46_7 = 167;
	/// <summary>
	/// AI_51_1 = (4 × 6 + 0) × 7 = 168 starts the blocks with first digit 5 at datas[24][0], built
	/// with 168 and 23169.
	/// </summary>
	public const int AI_51_1 = 168;
	public const int AI_51_2 = 169;
	public const int AI_51_3 = 170;
	public const int AI_51_4 = 171;
	public const int AI_51_5 = 172;
	public const int AI_51_6 = 173;
	public const int AI_51_7 = 174;
	/// <summary>
	/// AI_52_1 = 175 = 25 × 7 selects datas[25][0], whose second argument is 23176.
	/// </summary>
	public const int AI_52_1 = 175;
	public const int AI_52_2 = 176;
	public const int AI_52_3 = 177;
	public const int AI_52_4 = 178;
	public const int AI_52_5 = 179;
	public const int AI_52_6 = 180;
	public const int AI_52_7 = 181;
	/// <summary>
	/// AI_53_1 = 182 = 26 × 7 selects datas[26][0], built with 182, 23183 and outer index 26.
	/// </summary>
	public const int AI_53_1 = 182;
	public const int AI_53_2 = 183;
	public const int AI_53_3 = 184;
	public const int AI_53_4 = 185;
	public const int AI_53_5 = 186;
	public const int AI_53_6 = 187;
	public const int AI_53_7 = 188;
	/// <summary>
	/// AI_54_1 = 189 = 27 × 7 selects datas[27][0], whose second argument is 23190.
	/// </summary>
	public const int AI_54_1 = 189;
	public const int AI_54_2 = 190;
	public const int AI_54_3 = 191;
	public const int AI_54_4 = 192;
	public const int AI_54_5 = 193;
	public const int AI_54_6 = 194;
	public const int AI_54_7 = 195;
	/// <summary>
	/// AI_55_1 = 196 = 28 × 7 selects datas[28][0], built with 196 and 23197.
	/// </summary>
	public const int AI_55_1 = 196;
	public const int AI_55_2 = 197;
	public const int AI_55_3 = 198;
	public const int AI_55_4 = 199;
	public const int AI_55_5 = 200;
	public const int AI_55_6 = 201;
	public const int AI_55_7 = 202;
	/// <summary>
	/// AI_56_1 = (4 × 6 + 5) × 7 = 203 selects datas[29][0], and AI_56_7 = 209 closes the blocks
	/// with first digit 5.
	/// </summary>
	public const int AI_56_1 = 203;
	public const int AI_56_2 = 204;
	public const int AI_56_3 = 205;
	public const int AI_56_4 = 206;
	public const int AI_56_5 = 207;
	public const int AI_56_6 = 208;
	public const int AI_56_7 = 209;
	/// <summary>
	/// AI_61_1 = (5 × 6 + 0) × 7 = 210 starts the blocks with first digit 6 at datas[30][0], built
	/// with 210 and 23211.
	/// </summary>
	public const int AI_61_1 = 210;
	public const int AI_61_2 = 211;
	public const int AI_61_3 = 212;
	public const int AI_61_4 = 213;
	public const int AI_61_5 = 214;
	public const int AI_61_6 = 215;
	public const int AI_61_7 = 216;
	/// <summary>
	/// AI_62_1 = 217 = 31 × 7 selects datas[31][0], whose second argument is 23218.
	/// </summary>
	public const int AI_62_1 = 217;
	public const int AI_62_2 = 218;
	public const int AI_62_3 = 219;
	public const int AI_62_4 = 220;
	public const int AI_62_5 = 221;
	public const int AI_62_6 = 222;
	public const int AI_62_7 = 223;
	/// <summary>
	/// AI_63_1 = 224 = 32 × 7 selects datas[32][0], built with 224, 23225 and outer index 32.
	/// </summary>
	public const int AI_63_1 = 224;
	public const int AI_63_2 = 225;
	public const int AI_63_3 = 226;
	public const int AI_63_4 = 227;
	public const int AI_63_5 = 228;
	public const int AI_63_6 = 229;
	public const int AI_63_7 = 230;
	/// <summary>
	/// AI_64_1 = 231 = 33 × 7 selects datas[33][0], whose second argument is 23232.
	/// </summary>
	public const int AI_64_1 = 231;
	public const int AI_64_2 = 232;
	public const int AI_64_3 = 233;
	public const int AI_64_4 = 234;
	public const int AI_64_5 = 235;
	public const int AI_64_6 = 236;
	public const int AI_64_7 = 237;
	/// <summary>
	/// AI_65_1 = 238 = 34 × 7 selects datas[34][0], built with 238 and 23239.
	/// </summary>
	public const int AI_65_1 = 238;
	public const int AI_65_2 = 239;
	public const int AI_65_3 = 240;
	public const int AI_65_4 = 241;
	public const int AI_65_5 = 242;
	public const int AI_65_6 = 243;
	public const int AI_65_7 = 244;
	/// <summary>
	/// AI_66_1 = (5 × 6 + 5) × 7 = 245 selects datas[35][0], and AI_66_7 = 251 closes the blocks
	/// with first digit 6.
	/// </summary>
	public const int AI_66_1 = 245;
	public const int AI_66_2 = 246;
	public const int AI_66_3 = 247;
	public const int AI_66_4 = 248;
	public const int AI_66_5 = 249;
	public const int AI_66_6 = 250;
	public const int AI_66_7 = 251;
	/// <summary>
	/// AI_71_1 = (6 × 6 + 0) × 7 = 252 starts the blocks with first digit 7 at datas[36][0], built
	/// with 252 and 23253.
	/// </summary>
	public const int AI_71_1 = 252;
	public const int AI_71_2 = 253;
	public const int AI_71_3 = 254;
	public const int AI_71_4 = 255;
	public const int AI_71_5 = 256;
	public const int AI_71_6 = 257;
	public const int AI_71_7 = 258;
	/// <summary>
	/// AI_72_1 = 259 = 37 × 7 selects datas[37][0], whose second argument is 23260.
	/// </summary>
	public const int AI_72_1 = 259;
	public const int AI_72_2 = 260;
	public const int AI_72_3 = 261;
	public const int AI_72_4 = 262;
	public const int AI_72_5 = 263;
	public const int AI_72_6 = 264;
	public const int AI_72_7 = 265;
	/// <summary>
	/// AI_73_1 = 266 = 38 × 7 selects datas[38][0], built with 266, 23267 and outer index 38.
	/// </summary>
	public const int AI_73_1 = 266;
	public const int AI_73_2 = 267;
	public const int AI_73_3 = 268;
	public const int AI_73_4 = 269;
	public const int AI_73_5 = 270;
	public const int AI_73_6 = 271;
	public const int AI_73_7 = 272;
	/// <summary>
	/// AI_74_1 = 273 = 39 × 7 selects datas[39][0], whose second argument is 23274.
	/// </summary>
	public const int AI_74_1 = 273;
	public const int AI_74_2 = 274;
	public const int AI_74_3 = 275;
	public const int AI_74_4 = 276;
	public const int AI_74_5 = 277;
	public const int AI_74_6 = 278;
	public const int AI_74_7 = 279;
	/// <summary>
	/// AI_75_1 = 280 = 40 × 7 selects datas[40][0], built with 280 and 23281.
	/// </summary>
	public const int AI_75_1 = 280;
	public const int AI_75_2 = 281;
	public const int AI_75_3 = 282;
	public const int AI_75_4 = 283;
	public const int AI_75_5 = 284;
	public const int AI_75_6 = 285;
	public const int AI_75_7 = 286;
	/// <summary>
	/// AI_76_1 = (6 × 6 + 5) × 7 = 287 selects datas[41][0], and AI_76_7 = 293 closes the blocks
	/// with first digit 7.
	/// </summary>
	public const int AI_76_1 = 287;
	public const int AI_76_2 = 288;
	public const int AI_76_3 = 289;
	public const int AI_76_4 = 290;
	public const int AI_76_5 = 291;
	public const int AI_76_6 = 292;
	public const int AI_76_7 = 293;
	/// <summary>
	/// AI_81_1 = (7 × 6 + 0) × 7 = 294 starts the blocks with first digit 8 at datas[42][0], built
	/// with 294 and 23295.
	/// </summary>
	public const int AI_81_1 = 294;
	public const int AI_81_2 = 295;
	public const int AI_81_3 = 296;
	public const int AI_81_4 = 297;
	public const int AI_81_5 = 298;
	public const int AI_81_6 = 299;
	public const int AI_81_7 = 300;
	/// <summary>
	/// AI_82_1 = 301 = 43 × 7 selects datas[43][0], whose second argument is 23302.
	/// </summary>
	public const int AI_82_1 = 301;
	public const int AI_82_2 = 302;
	public const int AI_82_3 = 303;
	public const int AI_82_4 = 304;
	public const int AI_82_5 = 305;
	public const int AI_82_6 = 306;
	public const int AI_82_7 = 307;
	/// <summary>
	/// AI_83_1 = 308 = 44 × 7 selects datas[44][0], built with 308, 23309 and outer index 44.
	/// </summary>
	public const int AI_83_1 = 308;
	public const int AI_83_2 = 309;
	public const int AI_83_3 = 310;
	public const int AI_83_4 = 311;
	public const int AI_83_5 = 312;
	public const int AI_83_6 = 313;
	public const int AI_83_7 = 314;
	/// <summary>
	/// AI_84_1 = 315 = 45 × 7 selects datas[45][0], whose second argument is 23316.
	/// </summary>
	public const int AI_84_1 = 315;
	public const int AI_84_2 = 316;
	public const int AI_84_3 = 317;
	public const int AI_84_4 = 318;
	public const int AI_84_5 = 319;
	public const int AI_84_6 = 320;
	public const int AI_84_7 = 321;
	/// <summary>
	/// AI_85_1 = 322 = 46 × 7 selects datas[46][0], built with 322 and 23323.
	/// </summary>
	public const int AI_85_1 = 322;
	public const int AI_85_2 = 323;
	public const int AI_85_3 = 324;
	public const int AI_85_4 = 325;
	public const int AI_85_5 = 326;
	public const int AI_85_6 = 327;
	public const int AI_85_7 = 328;
	/// <summary>
	/// AI_86_1 = (7 × 6 + 5) × 7 = 329 selects datas[47][0], and AI_86_7 = 335 closes the blocks
	/// with first digit 8.
	/// </summary>
	public const int AI_86_1 = 329;
	public const int AI_86_2 = 330;
	public const int AI_86_3 = 331;
	public const int AI_86_4 = 332;
	public const int AI_86_5 = 333;
	public const int AI_86_6 = 334;
	public const int AI_86_7 = 335;
	/// <summary>
	/// AI_91_1 = (8 × 6 + 0) × 7 = 336 starts the last numeric blocks at datas[48][0], built with
	/// 336 and 23337.
	/// </summary>
	public const int AI_91_1 = 336;
	public const int AI_91_2 = 337;
	public const int AI_91_3 = 338;
	public const int AI_91_4 = 339;
	public const int AI_91_5 = 340;
	public const int AI_91_6 = 341;
	public const int AI_91_7 = 342;
	/// <summary>
	/// AI_92_1 = 343 = 49 × 7 selects datas[49][0], whose second argument is 23344.
	/// </summary>
	public const int AI_92_1 = 343;
	public const int AI_92_2 = 344;
	public const int AI_92_3 = 345;
	public const int AI_92_4 = 346;
	public const int AI_92_5 = 347;
	public const int AI_92_6 = 348;
	public const int AI_92_7 = 349;
	/// <summary>
	/// AI_93_1 = 350 = 50 × 7 selects datas[50][0], built with 350, 23351 and outer index 50.
	/// </summary>
	public const int AI_93_1 = 350;
	public const int AI_93_2 = 351;
	public const int AI_93_3 = 352;
	public const int AI_93_4 = 353;
	public const int AI_93_5 = 354;
	public const int AI_93_6 = 355;
	public const int AI_93_7 = 356;
	/// <summary>
	/// AI_94_1 = 357 = 51 × 7 selects datas[51][0], whose second argument is 23358.
	/// </summary>
	public const int AI_94_1 = 357;
	public const int AI_94_2 = 358;
	public const int AI_94_3 = 359;
	public const int AI_94_4 = 360;
	public const int AI_94_5 = 361;
	public const int AI_94_6 = 362;
	public const int AI_94_7 = 363;
	/// <summary>
	/// AI_95_1 = 364 = 52 × 7 selects datas[52][0], built with 364 and 23365.
	/// </summary>
	public const int AI_95_1 = 364;
	public const int AI_95_2 = 365;
	public const int AI_95_3 = 366;
	public const int AI_95_4 = 367;
	public const int AI_95_5 = 368;
	public const int AI_95_6 = 369;
	public const int AI_95_7 = 370;
	/// <summary>
	/// AI_96_1 = (8 × 6 + 5) × 7 = 371 selects datas[53][0], the last block reached by the
	/// numeric-prefix formula.
	/// </summary>
	public const int AI_96_1 = 371;
	public const int AI_96_2 = 372;
	public const int AI_96_3 = 373;
	public const int AI_96_4 = 374;
	public const int AI_96_5 = 375;
	public const int AI_96_6 = 376;
	/// <summary>
	/// AI_96_7 = (8 × 6 + 5) × 7 + 6 = 377 is datas[53][6], with second argument 23378, and the
	/// highest value among the numeric prefixes.
	/// </summary>
	public const int AI_96_7 = 377;
	/// <summary>
	/// The L-prefixed constants carry on the same run with no gap. Their value is (54 + (n − 1)) ×
	/// 7 + (suffix − 1), where n is the digit after L, so AI_L1_1 = 54 × 7 = 378 selects
	/// datas[54][0], built with 378 and 23379.
	/// </summary>
	public const int AI_L1_1 = 378;
	public const int AI_L1_2 = 379;
	public const int AI_L1_3 = 380;
	public const int AI_L1_4 = 381;
	public const int AI_L1_5 = 382;
	public const int AI_L1_6 = 383;
	public const int AI_L1_7 = 384;
	/// <summary>
	/// AI_L2_1 = (54 + 1) × 7 = 385 selects datas[55][0], whose second argument is 23386.
	/// </summary>
	public const int AI_L2_1 = 385;
	public const int AI_L2_2 = 386;
	public const int AI_L2_3 = 387;
	public const int AI_L2_4 = 388;
	public const int AI_L2_5 = 389;
	public const int AI_L2_6 = 390;
	public const int AI_L2_7 = 391;
	/// <summary>
	/// AI_L3_1 = 392 = 56 × 7 selects datas[56][0], built with 392, 23393 and outer index 56.
	/// </summary>
	public const int AI_L3_1 = 392;
	public const int AI_L3_2 = 393;
	public const int AI_L3_3 = 394;
	public const int AI_L3_4 = 395;
	public const int AI_L3_5 = 396;
	public const int AI_L3_6 = 397;
	public const int AI_L3_7 = 398;
	/// <summary>
	/// AI_L4_1 = 399 = 57 × 7 selects datas[57][0], whose second argument is 23400.
	/// </summary>
	public const int AI_L4_1 = 399;
	public const int AI_L4_2 = 400;
	public const int AI_L4_3 = 401;
	public const int AI_L4_4 = 402;
	public const int AI_L4_5 = 403;
	public const int AI_L4_6 = 404;
	public const int AI_L4_7 = 405;
	/// <summary>
	/// AI_L5_1 = 406 = 58 × 7 selects datas[58][0], built with 406 and 23407.
	/// </summary>
	public const int AI_L5_1 = 406;
	public const int AI_L5_2 = 407;
	public const int AI_L5_3 = 408;
	public const int AI_L5_4 = 409;
	public const int AI_L5_5 = 410;
	public const int AI_L5_6 = 411;
	public const int AI_L5_7 = 412;
	/// <summary>
	/// AI_L6_1 = 413 = 59 × 7 selects datas[59][0], whose second argument is 23414.
	/// </summary>
	public const int AI_L6_1 = 413;
	public const int AI_L6_2 = 414;
	public const int AI_L6_3 = 415;
	public const int AI_L6_4 = 416;
	public const int AI_L6_5 = 417;
	public const int AI_L6_6 = 418;
	public const int AI_L6_7 = 419;
	/// <summary>
	/// AI_L7_1 = 420 = 60 × 7 selects datas[60][0], built with 420, 23421 and outer index 60.
	/// </summary>
	public const int AI_L7_1 = 420;
	public const int AI_L7_2 = 421;
	public const int AI_L7_3 = 422;
	public const int AI_L7_4 = 423;
	public const int AI_L7_5 = 424;
	public const int AI_L7_6 = 425;
	public const int AI_L7_7 = 426;
	/// <summary>
	/// AI_L8_1 = 427 = 61 × 7 selects datas[61][0], whose second argument is 23428.
	/// </summary>
	public const int AI_L8_1 = 427;
	public const int AI_L8_2 = 428;
	public const int AI_L8_3 = 429;
	public const int AI_L8_4 = 430;
	public const int AI_L8_5 = 431;
	public const int AI_L8_6 = 432;
	public const int AI_L8_7 = 433;
	/// <summary>
	/// AI_L9_1 = (54 + 8) × 7 = 434 selects datas[62][0], the first entry of the final block.
	/// </summary>
	public const int AI_L9_1 = 434;
	public const int AI_L9_2 = 435;
	public const int AI_L9_3 = 436;
	public const int AI_L9_4 = 437;
	public const int AI_L9_5 = 438;
	public const int AI_L9_6 = 439;
	/// <summary>
	/// AI_L9_7 = 62 × 7 + 6 = 440 is the highest value, naming datas[62][6], whose second argument
	/// is 23441. Any constant added after it would need a 64th inner array in datas.
	/// </summary>
	public const int AI_L9_7 = 440;
	
	/// <summary>
	/// One past the largest constant, AI_L9_7 = 440, and equal to both the number of constants and
	/// the number of table entries: 63 blocks × 7 = 441. For i from 0 to _ID_MAX − 1, the pair i /
	/// 7 and i % 7 covers every slot of datas exactly once. Being const, this value and all the
	/// ones above are copied into calling code at compile time, so callers built against older
	/// values keep those values until they are rebuilt.
	/// </summary>
	public const int _ID_MAX= 441;

	/// <summary>
	/// Holds 63 inner arrays of seven AIInfo entries each, 441 in all, built once by the static
	/// initializer when the class is first used. In each row the first argument equals the matching
	/// constant, the second is 23001 plus that value, and the third is the outer index, so
	/// datas[3][2] is built with 23, 23024 and 3. The string argument is one of "Lead", "Stale" or
	/// "Surpass", and the three arguments after it are 0 in every row. readonly only stops the
	/// field from being reassigned, while the array slots themselves can still be replaced.
	/// </summary>
	public static readonly AIInfo[][] datas=
	{
		new AIInfo[]{ // index : 0
			new AIInfo(0,23001,0,15,2,0,2,0,-1,3,0,"Lead",0,0,0,181,19),
			new AIInfo(1,23002,0,14,2,0,3,0,-1,3,0,"Lead",0,0,0,181,19),
			new AIInfo(2,23003,0,13,2,0,4,1,-1,3,0,"Lead",0,0,0,191,19),
			new AIInfo(3,23004,0,12,4,0,5,1,-1,3,0,"Lead",0,0,0,191,19),
			new AIInfo(4,23005,0,11,4,0,6,1,-1,3,0,"Lead",0,0,0,191,19),
			new AIInfo(5,23006,0,10,4,1,8,2,0,3,0,"Stale",0,0,0,214,21),
			new AIInfo(6,23007,0,9,6,1,7,2,0,3,0,"Stale",0,0,0,224,21),
		},
		new AIInfo[]{ // index : 1
			new AIInfo(7,23008,1,14,2,0,3,0,-1,3,0,"Lead",0,0,0,191,19),
			new AIInfo(8,23009,1,13,2,0,4,0,-1,3,1,"Stale",0,0,0,191,19),
			new AIInfo(9,23010,1,12,4,0,5,1,-1,3,0,"Lead",0,0,0,191,19),
			new AIInfo(10,23011,1,11,4,0,6,1,-1,4,0,"Lead",0,0,0,191,19),
			new AIInfo(11,23012,1,10,4,1,9,1,-1,3,0,"Stale",0,0,0,204,19),
			new AIInfo(12,23013,1,9,6,1,8,2,0,3,1,"Stale",0,0,0,214,21),
			new AIInfo(13,23014,1,8,6,1,7,2,0,3,0,"Lead",0,0,0,224,21),
		},
		new AIInfo[]{ // index : 2
			new AIInfo(14,23015,2,15,2,0,4,0,-1,3,0,"Lead",0,0,0,191,19),
			new AIInfo(15,23016,2,14,2,0,5,0,-1,3,0,"Lead",0,0,0,191,19),
			new AIInfo(16,23017,2,13,2,0,6,1,-1,3,1,"Lead",0,0,0,191,19),
			new AIInfo(17,23018,2,12,4,1,10,1,-1,3,1,"Stale",0,0,0,194,19),
			new AIInfo(18,23019,2,11,4,1,9,1,-1,3,2,"Stale",0,0,0,194,19),
			new AIInfo(19,23020,2,10,4,1,8,2,0,3,1,"Surpass",0,0,0,224,21),
			new AIInfo(20,23021,2,9,6,1,7,2,0,3,0,"Lead",0,0,0,234,21),
		},
		new AIInfo[]{ // index : 3
			new AIInfo(21,23022,3,13,2,0,3,0,-1,4,0,"Lead",0,0,0,190,19),
			new AIInfo(22,23023,3,12,4,0,4,1,-1,4,0,"Stale",0,0,0,195,19),
			new AIInfo(23,23024,3,11,4,0,2,1,-1,4,1,"Stale",0,0,0,210,20),
			new AIInfo(24,23025,3,10,4,1,10,1,-1,3,0,"Stale",0,0,0,230,20),
			new AIInfo(25,23026,3,9,6,1,9,2,0,3,0,"Surpass",0,0,0,233,22),
			new AIInfo(26,23027,3,8,6,1,7,2,0,3,1,"Stale",0,0,0,238,21),
			new AIInfo(27,23028,3,7,6,2,14,2,0,3,0,"Stale",0,0,0,248,21),
		},
		new AIInfo[]{ // index : 4
			new AIInfo(28,23029,4,11,4,0,5,0,-1,4,1,"Lead",0,0,0,190,19),
			new AIInfo(29,23030,4,10,4,0,6,1,-1,4,1,"Stale",0,0,0,200,19),
			new AIInfo(30,23031,4,9,6,1,12,1,-1,4,-1,"Stale",0,0,0,213,20),
			new AIInfo(31,23032,4,8,6,1,11,1,-1,4,0,"Stale",0,0,0,228,20),
			new AIInfo(32,23033,4,7,6,1,7,2,0,3,0,"Stale",0,0,0,233,20),
			new AIInfo(33,23034,4,6,7,2,15,2,0,2,0,"Stale",0,0,0,258,21),
			new AIInfo(34,23035,4,5,7,2,14,2,0,3,0,"Stale",0,0,0,258,21),
		},
		new AIInfo[]{ // index : 5
			new AIInfo(35,23036,5,9,6,0,3,0,-1,4,2,"Lead",0,0,0,200,24),
			new AIInfo(36,23037,5,8,6,0,6,1,-1,4,2,"Stale",0,0,0,210,24),
			new AIInfo(37,23038,5,7,6,1,11,1,-1,4,1,"Stale",0,0,0,223,26),
			new AIInfo(38,23039,5,6,7,1,7,1,-1,4,1,"Stale",0,0,0,233,26),
			new AIInfo(39,23040,5,5,7,2,16,2,0,4,0,"Surpass",0,0,0,254,25),
			new AIInfo(40,23041,5,4,7,2,15,2,0,4,-1,"Stale",0,0,0,267,27),
			new AIInfo(41,23042,5,3,7,2,14,2,0,3,0,"Stale",0,0,0,282,30),
		},
		new AIInfo[]{ // index : 6
			new AIInfo(42,23043,6,15,2,0,0,0,-1,8,0,"Lead",0,0,0,240,24),
			new AIInfo(43,23044,6,14,2,0,4,1,-1,7,1,"Stale",0,0,0,240,24),
			new AIInfo(44,23045,6,13,2,1,9,1,-1,5,1,"Stale",0,0,0,238,24),
			new AIInfo(45,23046,6,12,4,1,11,1,-1,5,2,"Stale",0,0,0,248,26),
			new AIInfo(46,23047,6,11,4,1,7,2,0,5,1,"Surpass",0,0,0,253,26),
			new AIInfo(47,23048,6,10,4,2,15,2,0,4,0,"Stale",0,0,0,267,27),
			new AIInfo(48,23049,6,9,6,2,14,2,0,3,0,"Stale",0,0,0,282,30),
		},
		new AIInfo[]{ // index : 7
			new AIInfo(49,23050,7,13,2,0,0,0,-1,7,1,"Lead",0,0,0,240,24),
			new AIInfo(50,23051,7,12,4,0,6,1,-1,7,2,"Stale",0,0,0,240,24),
			new AIInfo(51,23052,7,11,4,1,8,1,-1,6,1,"Stale",0,0,0,253,26),
			new AIInfo(52,23053,7,10,4,1,7,1,-1,6,2,"Stale",0,0,0,253,26),
			new AIInfo(53,23054,7,9,6,2,16,2,0,6,2,"Surpass",0,0,0,277,27),
			new AIInfo(54,23055,7,8,6,2,15,2,0,5,-1,"Stale",0,0,0,282,30),
			new AIInfo(55,23056,7,7,6,2,14,2,0,4,0,"Stale",0,0,0,287,33),
		},
		new AIInfo[]{ // index : 8
			new AIInfo(56,23057,8,11,4,0,4,0,-1,10,1,"Lead",0,0,0,240,24),
			new AIInfo(57,23058,8,10,4,1,7,1,-1,8,1,"Stale",0,0,0,263,26),
			new AIInfo(58,23059,8,9,6,1,13,1,-1,8,2,"Stale",0,0,0,263,26),
			new AIInfo(59,23060,8,8,6,2,16,1,-1,7,2,"Stale",0,0,0,277,27),
			new AIInfo(60,23061,8,7,6,2,15,2,0,6,2,"Surpass",0,0,0,282,30),
			new AIInfo(61,23062,8,6,7,2,14,2,0,5,1,"Stale",0,0,0,287,33),
			new AIInfo(62,23063,8,5,7,3,21,2,0,4,0,"Stale",0,0,0,295,32),
		},
		new AIInfo[]{ // index : 9
			new AIInfo(63,23064,9,10,4,0,0,0,-1,10,1,"Lead",0,0,0,240,24),
			new AIInfo(64,23065,9,9,6,1,7,1,-1,6,2,"Stale",0,0,0,263,26),
			new AIInfo(65,23066,9,8,6,2,16,1,-1,5,1,"Stale",0,0,0,277,27),
			new AIInfo(66,23067,9,7,6,2,15,1,-1,4,0,"Stale",0,0,0,282,30),
			new AIInfo(67,23068,9,6,7,2,14,2,0,5,2,"Surpass",0,0,0,282,30),
			new AIInfo(68,23069,9,5,7,3,27,2,0,4,-1,"Stale",0,0,0,290,29),
			new AIInfo(69,23070,9,4,7,3,21,2,0,3,0,"Stale",0,0,0,295,32),
		},
		new AIInfo[]{ // index : 10
			new AIInfo(70,23071,10,9,6,0,2,0,-1,10,0,"Lead",0,0,0,240,24),
			new AIInfo(71,23072,10,8,6,1,10,1,-1,7,2,"Stale",0,0,0,263,26),
			new AIInfo(72,23073,10,7,6,2,20,1,-1,6,1,"Stale",0,0,0,287,33),
			new AIInfo(73,23074,10,6,7,2,14,1,-1,7,0,"Stale",0,0,0,287,33),
			new AIInfo(74,23075,10,5,7,3,22,2,0,6,2,"Surpass",0,0,0,280,29),
			new AIInfo(75,23076,10,4,7,3,21,2,0,5,-1,"Stale",0,0,0,290,32),
			new AIInfo(76,23077,10,3,7,4,35,2,0,4,0,"Stale",0,0,0,300,31),
		},
		new AIInfo[]{ // index : 11
			new AIInfo(77,23078,11,8,6,0,5,0,-1,10,3,"Lead",0,0,0,240,24),
			new AIInfo(78,23079,11,7,6,1,11,1,-1,7,2,"Stale",0,0,0,263,26),
			new AIInfo(79,23080,11,6,7,2,14,1,-1,7,1,"Stale",0,0,0,287,33),
			new AIInfo(80,23081,11,5,7,3,22,2,0,7,0,"Stale",0,0,0,300,35),
			new AIInfo(81,23082,11,4,7,3,21,2,0,6,3,"Surpass",0,0,0,305,35),
			new AIInfo(82,23083,11,3,7,4,41,2,0,6,0,"Stale",0,0,0,310,37),
			new AIInfo(83,23084,11,2,9,4,35,2,0,5,2,"Stale",0,0,0,315,37),
		},
		new AIInfo[]{ // index : 12
			new AIInfo(84,23085,12,15,2,1,7,0,-1,10,2,"Lead",0,0,0,250,23),
			new AIInfo(85,23086,12,14,2,1,13,0,-1,8,1,"Stale",0,0,0,253,24),
			new AIInfo(86,23087,12,13,2,2,20,1,-1,6,0,"Stale",0,0,0,274,25),
			new AIInfo(87,23088,12,12,4,3,24,1,-1,5,0,"Stale",0,0,0,284,25),
			new AIInfo(88,23089,12,11,4,3,21,1,-1,5,2,"Stale",0,0,0,287,27),
			new AIInfo(89,23090,12,10,4,4,40,2,0,4,0,"Stale",0,0,0,294,27),
			new AIInfo(90,23091,12,9,6,4,35,2,0,4,0,"Stale",0,0,0,300,31),
		},
		new AIInfo[]{ // index : 13
			new AIInfo(91,23092,13,13,2,1,7,0,-1,9,2,"Lead",0,0,0,258,25),
			new AIInfo(92,23093,13,12,4,2,15,0,-1,6,1,"Stale",0,0,0,277,27),
			new AIInfo(93,23094,13,11,4,2,20,1,-1,4,1,"Stale",0,0,0,282,30),
			new AIInfo(94,23095,13,10,4,3,21,1,-1,4,1,"Stale",0,0,0,280,32),
			new AIInfo(95,23096,13,9,6,4,39,1,-1,3,0,"Stale",0,0,0,282,29),
			new AIInfo(96,23097,13,8,6,4,36,2,0,4,-1,"Stale",0,0,0,285,31),
			new AIInfo(97,23098,13,7,6,4,35,2,0,3,1,"Stale",0,0,0,295,34),
		},
		new AIInfo[]{ // index : 14
			new AIInfo(98,23099,14,11,4,2,19,0,-1,10,3,"Lead",0,0,0,274,25),
			new AIInfo(99,23100,14,10,4,2,15,0,-1,8,2,"Stale",0,0,0,282,30),
			new AIInfo(100,23101,14,9,6,2,18,1,-1,7,1,"Stale",0,0,0,287,33),
			new AIInfo(101,23102,14,8,6,3,27,1,-1,6,0,"Stale",0,0,0,300,35),
			new AIInfo(102,23103,14,7,6,4,37,1,-1,5,1,"Stale",0,0,0,305,34),
			new AIInfo(103,23104,14,6,7,4,35,2,0,4,2,"Stale",0,0,0,310,37),
			new AIInfo(104,23105,14,5,7,5,28,2,0,3,0,"Stale",0,0,0,320,39),
		},
		new AIInfo[]{ // index : 15
			new AIInfo(105,23106,15,10,4,2,16,0,-1,8,3,"Lead",0,0,0,277,27),
			new AIInfo(106,23107,15,9,6,2,19,1,-1,6,2,"Stale",0,0,0,287,33),
			new AIInfo(107,23108,15,8,6,2,20,1,-1,7,1,"Stale",0,0,0,292,33),
			new AIInfo(108,23109,15,7,6,3,21,1,-1,6,1,"Stale",0,0,0,305,35),
			new AIInfo(109,23110,15,6,7,4,35,2,0,7,2,"Stale",0,0,0,315,37),
			new AIInfo(110,23111,15,5,7,5,28,2,0,6,2,"Surpass",0,0,0,320,36),
			new AIInfo(111,23112,15,4,7,5,34,2,0,5,-1,"Stale",0,0,0,325,39),
		},
		new AIInfo[]{ // index : 16
			new AIInfo(112,23113,16,9,6,2,18,0,-1,10,3,"Lead",0,0,0,282,30),
			new AIInfo(113,23114,16,8,6,2,16,1,-1,9,2,"Stale",0,0,0,287,33),
			new AIInfo(114,23115,16,7,6,3,23,1,-1,8,1,"Stale",0,0,0,300,35),
			new AIInfo(115,23116,16,6,7,4,35,2,0,7,0,"Stale",0,0,0,315,37),
			new AIInfo(116,23117,16,3,7,5,32,2,0,6,2,"Surpass",0,0,0,325,39),
			new AIInfo(117,23118,16,4,7,5,34,2,0,7,-1,"Stale",0,0,0,325,39),
			new AIInfo(118,23119,16,5,7,5,28,2,0,8,0,"Stale",0,0,0,325,39),
		},
		new AIInfo[]{ // index : 17
			new AIInfo(119,23120,17,8,6,2,18,0,-1,10,3,"Lead",0,0,0,282,30),
			new AIInfo(120,23121,17,7,6,2,20,1,-1,9,2,"Stale",0,0,0,287,33),
			new AIInfo(121,23122,17,6,7,3,27,1,-1,9,1,"Stale",0,0,0,300,35),
			new AIInfo(122,23123,17,3,7,4,35,2,0,7,1,"Stale",0,0,0,315,37),
			new AIInfo(123,23124,17,4,7,5,34,2,0,8,1,"Surpass",0,0,0,325,39),
			new AIInfo(124,23125,17,5,7,5,28,2,0,7,-1,"Stale",0,0,0,325,39),
			new AIInfo(125,23126,17,2,9,6,42,2,0,6,0,"Stale",0,0,0,333,39),
		},
		new AIInfo[]{ // index : 18
			new AIInfo(126,23127,18,14,2,2,18,0,-1,8,3,"Lead",0,0,0,282,30),
			new AIInfo(127,23128,18,13,2,3,27,1,-1,8,1,"Stale",0,0,0,287,27),
			new AIInfo(128,23129,18,12,4,4,40,1,-1,7,1,"Stale",0,0,0,297,29),
			new AIInfo(129,23130,18,11,4,5,30,1,-1,6,2,"Stale",0,0,0,307,31),
			new AIInfo(130,23131,18,10,4,5,28,2,0,5,2,"Surpass",0,0,0,315,36),
			new AIInfo(131,23132,18,9,6,6,48,2,0,4,-1,"Stale",0,0,0,322,34),
			new AIInfo(132,23133,18,8,6,6,42,2,0,4,0,"Stale",0,0,0,326,36),
		},
		new AIInfo[]{ // index : 19
			new AIInfo(133,23134,19,13,2,2,20,0,-1,10,3,"Lead",0,0,0,287,33),
			new AIInfo(134,23135,19,12,4,3,21,1,-1,7,2,"Stale",0,0,0,300,35),
			new AIInfo(135,23136,19,11,4,4,35,1,-1,7,1,"Stale",0,0,0,310,37),
			new AIInfo(136,23137,19,10,4,5,34,1,-1,6,2,"Stale",0,0,0,320,39),
			new AIInfo(137,23138,19,9,6,6,48,2,0,5,1,"Surpass",0,0,0,321,36),
			new AIInfo(138,23139,19,8,6,6,42,2,0,5,-1,"Stale",0,0,0,328,39),
			new AIInfo(139,23140,19,7,6,7,70,2,0,5,0,"Stale",0,0,0,333,45),
		},
		new AIInfo[]{ // index : 20
			new AIInfo(140,23141,20,11,4,2,18,0,-1,9,3,"Lead",0,0,0,287,33),
			new AIInfo(141,23142,20,10,4,3,27,1,-1,8,2,"Stale",0,0,0,300,35),
			new AIInfo(142,23143,20,9,6,4,35,1,-1,8,1,"Stale",0,0,0,310,37),
			new AIInfo(143,23144,20,8,6,5,34,1,-1,7,1,"Stale",0,0,0,320,39),
			new AIInfo(144,23145,20,7,6,6,42,2,0,7,2,"Surpass",0,0,0,333,39),
			new AIInfo(145,23146,20,6,7,7,76,2,0,7,1,"Stale",0,0,0,338,45),
			new AIInfo(146,23147,20,5,7,7,70,2,0,6,-1,"Stale",0,0,0,345,50),
		},
		new AIInfo[]{ // index : 21
			new AIInfo(147,23148,21,9,6,3,27,0,-1,10,4,"Lead",0,0,0,300,35),
			new AIInfo(148,23149,21,8,6,4,41,1,-1,9,3,"Stale",0,0,0,310,37),
			new AIInfo(149,23150,21,7,6,5,32,1,-1,8,2,"Stale",0,0,0,320,39),
			new AIInfo(150,23151,21,6,7,6,42,1,-1,7,1,"Stale",0,0,0,340,42),
			new AIInfo(151,23152,21,4,7,7,76,2,0,5,2,"Surpass",0,0,0,345,50),
			new AIInfo(152,23153,21,5,7,7,70,2,0,7,0,"Stale",0,0,0,345,50),
			new AIInfo(153,23154,21,3,7,8,49,2,0,7,-1,"Stale",0,0,0,350,52),
		},
		new AIInfo[]{ // index : 22
			new AIInfo(154,23155,22,8,6,3,21,0,-1,10,4,"Lead",0,0,0,300,35),
			new AIInfo(155,23156,22,7,6,4,41,1,-1,9,3,"Stale",0,0,0,310,37),
			new AIInfo(156,23157,22,6,7,5,34,1,-1,8,2,"Stale",0,0,0,320,39),
			new AIInfo(157,23158,22,4,7,6,42,1,-1,7,1,"Stale",0,0,0,340,42),
			new AIInfo(158,23159,22,5,7,7,70,2,0,7,2,"Surpass",0,0,0,345,50),
			new AIInfo(159,23160,22,3,7,8,49,2,0,7,3,"Stale",0,0,0,350,52),
			new AIInfo(160,23161,22,2,9,8,50,2,0,8,1,"Stale",0,0,0,350,52),
		},
		new AIInfo[]{ // index : 23
			new AIInfo(161,23162,23,7,6,3,22,0,-1,10,5,"Lead",0,0,0,300,35),
			new AIInfo(162,23163,23,6,7,4,41,1,-1,9,4,"Stale",0,0,0,310,37),
			new AIInfo(163,23164,23,9,6,5,29,1,-1,8,3,"Stale",0,0,0,320,39),
			new AIInfo(164,23165,23,4,7,6,48,1,-1,8,2,"Stale",0,0,0,340,42),
			new AIInfo(165,23166,23,3,7,7,70,2,0,7,2,"Surpass",0,0,0,345,50),
			new AIInfo(166,23167,23,2,9,8,49,2,0,7,2,"Stale",0,0,0,350,52),
			new AIInfo(167,23168,23,1,9,9,56,2,0,8,3,"Stale",0,0,0,350,54),
		},
		new AIInfo[]{ // index : 24
			new AIInfo(168,23169,24,15,2,4,40,0,-1,8,1,"Lead",0,0,0,310,37),
			new AIInfo(169,23170,24,14,2,5,29,1,-1,7,2,"Stale",0,0,0,320,39),
			new AIInfo(170,23171,24,13,2,6,48,1,-1,6,1,"Stale",0,0,0,333,39),
			new AIInfo(171,23172,24,12,4,7,70,1,-1,6,2,"Stale",0,0,0,338,45),
			new AIInfo(172,23173,24,11,4,8,49,2,0,5,1,"Surpass",0,0,0,343,47),
			new AIInfo(173,23174,24,10,4,9,56,2,0,5,1,"Stale",0,0,0,343,49),
			new AIInfo(174,23175,24,9,6,10,63,2,0,5,-1,"Stale",0,0,0,348,49),
		},
		new AIInfo[]{ // index : 25
			new AIInfo(175,23176,25,13,2,5,33,0,-1,10,3,"Lead",0,0,0,320,39),
			new AIInfo(176,23177,25,12,4,6,46,1,-1,8,2,"Stale",0,0,0,340,42),
			new AIInfo(177,23178,25,11,4,7,70,1,-1,7,0,"Stale",0,0,0,345,50),
			new AIInfo(178,23179,25,10,4,8,49,1,-1,6,1,"Stale",0,0,0,350,52),
			new AIInfo(179,23180,25,9,6,9,56,2,0,6,1,"Surpass",0,0,0,350,54),
			new AIInfo(180,23181,25,8,6,10,69,2,0,6,1,"Stale",0,0,0,355,54),
			new AIInfo(181,23182,25,7,6,10,63,2,0,6,2,"Stale",0,0,0,355,54),
		},
		new AIInfo[]{ // index : 26
			new AIInfo(182,23183,26,12,4,6,45,1,-1,8,4,"Lead",0,0,0,333,39),
			new AIInfo(183,23184,26,11,4,7,76,1,-1,8,3,"Stale",0,0,0,338,45),
			new AIInfo(184,23185,26,9,6,8,49,1,-1,8,2,"Stale",0,0,0,343,47),
			new AIInfo(185,23186,26,10,4,9,56,2,0,8,1,"Stale",0,0,0,350,54),
			new AIInfo(186,23187,26,8,6,10,69,2,0,8,3,"Surpass",0,0,0,355,54),
			new AIInfo(187,23188,26,6,7,10,63,2,0,8,4,"Stale",0,0,0,355,54),
			new AIInfo(188,23189,26,4,7,11,77,2,0,8,2,"Stale",0,0,0,361,49),
		},
		new AIInfo[]{ // index : 27
			new AIInfo(189,23190,27,10,4,6,44,0,-1,9,3,"Stale",0,0,0,340,42),
			new AIInfo(190,23191,27,9,6,7,75,0,-1,9,2,"Stale",0,0,0,345,50),
			new AIInfo(191,23192,27,8,6,8,50,1,-1,8,2,"Stale",0,0,0,350,52),
			new AIInfo(192,23193,27,7,6,9,61,1,-1,8,2,"Stale",0,0,0,350,54),
			new AIInfo(193,23194,27,6,7,10,63,1,-1,8,2,"Stale",0,0,0,355,54),
			new AIInfo(194,23195,27,5,7,11,78,2,0,7,2,"Stale",0,0,0,370,54),
			new AIInfo(195,23196,27,4,7,11,77,2,0,8,-1,"Stale",0,0,0,370,54),
		},
		new AIInfo[]{ // index : 28
			new AIInfo(196,23197,28,8,6,7,76,0,-1,8,2,"Stale",0,0,0,345,50),
			new AIInfo(197,23198,28,7,6,8,52,0,-1,8,1,"Stale",0,0,0,350,52),
			new AIInfo(198,23199,28,6,7,9,56,1,-1,8,1,"Stale",0,0,0,350,54),
			new AIInfo(199,23200,28,4,7,10,69,1,-1,8,1,"Stale",0,0,0,355,54),
			new AIInfo(200,23201,28,3,7,11,81,1,-1,7,1,"Stale",0,0,0,370,54),
			new AIInfo(201,23202,28,2,9,11,77,2,0,7,2,"Stale",0,0,0,370,54),
			new AIInfo(202,23203,28,1,9,12,84,2,0,7,-1,"Stale",0,0,0,381,51),
		},
		new AIInfo[]{ // index : 29
			new AIInfo(203,23204,29,6,7,7,73,0,-1,8,4,"Stale",0,0,0,345,50),
			new AIInfo(204,23205,29,5,7,8,54,0,-1,8,3,"Stale",0,0,0,350,52),
			new AIInfo(205,23206,29,4,7,9,56,1,-1,8,2,"Stale",0,0,0,350,54),
			new AIInfo(206,23207,29,3,7,10,68,1,-1,8,2,"Stale",0,0,0,355,54),
			new AIInfo(207,23208,29,2,9,11,83,1,-1,8,2,"Stale",0,0,0,370,54),
			new AIInfo(208,23209,29,0,9,12,86,2,0,7,3,"Stale",0,0,0,381,55),
			new AIInfo(209,23210,29,1,9,12,84,2,0,7,-1,"Stale",0,0,0,390,56),
		},
		new AIInfo[]{ // index : 30
			new AIInfo(210,23211,30,15,2,7,71,0,-1,9,2,"Lead",0,0,0,345,50),
			new AIInfo(211,23212,30,14,2,8,55,1,-1,8,0,"Stale",0,0,0,350,52),
			new AIInfo(212,23213,30,13,2,9,61,1,-1,8,1,"Stale",0,0,0,350,54),
			new AIInfo(213,23214,30,12,4,10,67,1,-1,8,1,"Stale",0,0,0,355,54),
			new AIInfo(214,23215,30,11,4,11,83,2,0,6,2,"Surpass",0,0,0,370,54),
			new AIInfo(215,23216,30,10,4,11,80,2,0,7,2,"Stale",0,0,0,370,54),
			new AIInfo(216,23217,30,9,6,12,84,2,0,7,-1,"Stale",0,0,0,390,56),
		},
		new AIInfo[]{ // index : 31
			new AIInfo(217,23218,31,13,2,7,75,0,-1,9,3,"Lead",0,0,0,345,50),
			new AIInfo(218,23219,31,12,4,8,52,1,-1,8,2,"Stale",0,0,0,350,52),
			new AIInfo(219,23220,31,11,4,9,62,1,-1,9,1,"Stale",0,0,0,350,54),
			new AIInfo(220,23221,31,10,4,10,67,1,-1,8,2,"Stale",0,0,0,355,54),
			new AIInfo(221,23222,31,9,6,11,81,2,0,8,3,"Surpass",0,0,0,370,56),
			new AIInfo(222,23223,31,8,6,12,90,2,0,7,1,"Stale",0,0,0,390,56),
			new AIInfo(223,23224,31,7,6,12,84,2,0,8,-1,"Stale",0,0,0,390,56),
		},
		new AIInfo[]{ // index : 32
			new AIInfo(224,23225,32,11,4,8,54,0,-1,10,3,"Lead",0,0,0,350,52),
			new AIInfo(225,23226,32,10,4,9,56,1,-1,9,2,"Stale",0,0,0,350,54),
			new AIInfo(226,23227,32,9,6,10,63,1,-1,8,2,"Stale",0,0,0,355,54),
			new AIInfo(227,23228,32,6,7,11,82,1,-1,8,1,"Stale",0,0,0,370,54),
			new AIInfo(228,23229,32,8,6,12,90,2,0,8,2,"Surpass",0,0,0,390,56),
			new AIInfo(229,23230,32,7,6,12,84,2,0,8,2,"Stale",0,0,0,390,56),
			new AIInfo(230,23231,32,5,7,13,91,2,0,8,-1,"Stale",0,0,0,398,55),
		},
		new AIInfo[]{ // index : 33
			new AIInfo(231,23232,33,10,4,8,54,0,-1,10,4,"Lead",0,0,0,350,52),
			new AIInfo(232,23233,33,9,6,9,60,1,-1,9,3,"Stale",0,0,0,350,54),
			new AIInfo(233,23234,33,6,7,10,65,1,-1,8,2,"Stale",0,0,0,355,54),
			new AIInfo(234,23235,33,7,6,11,82,1,-1,8,1,"Stale",0,0,0,370,54),
			new AIInfo(235,23236,33,8,6,12,90,2,0,7,2,"Surpass",0,0,0,390,56),
			new AIInfo(236,23237,33,4,7,13,91,2,0,8,1,"Stale",0,0,0,407,60),
			new AIInfo(237,23238,33,5,7,14,98,2,0,8,-1,"Stale",0,0,0,420,60),
		},
		new AIInfo[]{ // index : 34
			new AIInfo(238,23239,34,7,6,9,60,0,-1,10,4,"Lead",0,0,0,350,54),
			new AIInfo(239,23240,34,6,7,10,66,1,-1,9,4,"Stale",0,0,0,355,54),
			new AIInfo(240,23241,34,8,6,11,77,1,-1,8,3,"Stale",0,0,0,370,54),
			new AIInfo(241,23242,34,4,7,12,87,1,-1,8,2,"Stale",0,0,0,390,56),
			new AIInfo(242,23243,34,3,7,13,97,2,0,7,2,"Surpass",0,0,0,407,60),
			new AIInfo(243,23244,34,1,9,14,98,2,0,8,1,"Stale",0,0,0,420,60),
			new AIInfo(244,23245,34,2,9,15,105,2,0,8,-1,"Stale",0,0,0,434,55),
		},
		new AIInfo[]{ // index : 35
			new AIInfo(245,23246,35,7,6,10,67,0,-1,10,4,"Lead",0,0,0,355,54),
			new AIInfo(246,23247,35,6,7,11,80,0,-1,9,3,"Stale",0,0,0,370,54),
			new AIInfo(247,23248,35,13,2,12,90,1,-1,8,2,"Stale",0,0,0,390,56),
			new AIInfo(248,23249,35,3,7,13,92,1,-1,8,1,"Stale",0,0,0,407,60),
			new AIInfo(249,23250,35,2,9,14,99,1,-1,8,2,"Surpass",0,0,0,420,60),
			new AIInfo(250,23251,35,0,9,15,108,2,0,7,1,"Stale",0,0,0,434,55),
			new AIInfo(251,23252,35,1,9,15,105,2,0,7,-1,"Stale",0,0,0,443,60),
		},
		new AIInfo[]{ // index : 36
			new AIInfo(252,23253,36,13,2,3,22,0,-1,8,1,"Stale",0,0,0,271,23),
			new AIInfo(253,23254,36,12,4,3,24,1,-1,7,1,"Stale",0,0,0,277,27),
			new AIInfo(254,23255,36,11,4,3,25,1,-1,7,0,"Stale",0,0,0,280,29),
			new AIInfo(255,23256,36,10,4,3,27,1,-1,6,1,"Stale",0,0,0,285,32),
			new AIInfo(256,23257,36,8,6,4,41,2,0,5,1,"Surpass",0,0,0,290,31),
			new AIInfo(257,23258,36,6,7,4,35,2,0,4,-1,"Stale",0,0,0,295,34),
			new AIInfo(258,23259,36,5,7,5,28,2,0,4,-1,"Stale",0,0,0,300,33),
		},
		new AIInfo[]{ // index : 37
			new AIInfo(259,23260,37,11,4,3,22,0,-1,9,3,"Stale",0,0,0,284,25),
			new AIInfo(260,23261,37,10,4,3,23,1,-1,9,3,"Stale",0,0,0,290,29),
			new AIInfo(261,23262,37,9,6,3,27,1,-1,9,2,"Stale",0,0,0,295,32),
			new AIInfo(262,23263,37,8,6,4,41,1,-1,9,2,"Stale",0,0,0,305,34),
			new AIInfo(263,23264,37,6,7,4,35,2,0,9,2,"Stale",0,0,0,310,37),
			new AIInfo(264,23265,37,13,2,5,33,2,0,9,2,"Surpass",0,0,0,315,36),
			new AIInfo(265,23266,37,5,7,5,28,2,0,8,-1,"Stale",0,0,0,320,39),
		},
		new AIInfo[]{ // index : 38
			new AIInfo(266,23267,38,9,6,3,25,0,-1,8,3,"Stale",0,0,0,287,27),
			new AIInfo(267,23268,38,8,6,3,27,1,-1,8,2,"Stale",0,0,0,295,32),
			new AIInfo(268,23269,38,7,6,4,38,1,-1,8,2,"Stale",0,0,0,300,31),
			new AIInfo(269,23270,38,6,7,4,35,1,-1,8,1,"Stale",0,0,0,305,34),
			new AIInfo(270,23271,38,14,2,4,41,2,0,7,1,"Stale",0,0,0,310,37),
			new AIInfo(271,23272,38,5,7,5,28,2,0,7,1,"Surpass",0,0,0,315,36),
			new AIInfo(272,23273,38,3,7,5,34,2,0,7,-1,"Stale",0,0,0,320,39),
		},
		new AIInfo[]{ // index : 39
			new AIInfo(273,23274,39,8,6,3,23,0,-1,10,2,"Stale",0,0,0,290,29),
			new AIInfo(274,23275,39,7,6,3,22,1,-1,9,3,"Stale",0,0,0,295,32),
			new AIInfo(275,23276,39,6,7,4,39,1,-1,9,2,"Stale",0,0,0,300,31),
			new AIInfo(276,23277,39,4,7,4,35,1,-1,8,1,"Stale",0,0,0,305,34),
			new AIInfo(277,23278,39,5,7,5,28,2,0,8,2,"Surpass",0,0,0,310,33),
			new AIInfo(278,23279,39,2,9,5,34,2,0,7,1,"Stale",0,0,0,315,36),
			new AIInfo(279,23280,39,3,7,5,33,2,0,7,-1,"Stale",0,0,0,320,39),
		},
		new AIInfo[]{ // index : 40
			new AIInfo(280,23281,40,7,6,3,27,0,-1,9,3,"Lead",0,0,0,290,29),
			new AIInfo(281,23282,40,6,7,3,21,1,-1,9,2,"Stale",0,0,0,295,32),
			new AIInfo(282,23283,40,5,7,4,39,1,-1,8,2,"Stale",0,0,0,300,31),
			new AIInfo(283,23284,40,4,7,4,40,1,-1,8,2,"Stale",0,0,0,305,34),
			new AIInfo(284,23285,40,3,7,5,33,2,0,8,2,"Surpass",0,0,0,310,33),
			new AIInfo(285,23286,40,2,9,5,34,2,0,8,-1,"Stale",0,0,0,315,36),
			new AIInfo(286,23287,40,1,9,5,28,2,0,8,-1,"Stale",0,0,0,320,39),
		},
		new AIInfo[]{ // index : 41
			new AIInfo(287,23288,41,6,7,3,22,0,-1,9,1,"Lead",0,0,0,300,35),
			new AIInfo(288,23289,41,7,6,3,27,0,-1,9,1,"Stale",0,0,0,300,35),
			new AIInfo(289,23290,41,4,7,4,39,1,-1,8,1,"Stale",0,0,0,310,37),
			new AIInfo(290,23291,41,13,2,4,41,1,-1,8,2,"Stale",0,0,0,310,37),
			new AIInfo(291,23292,41,2,9,5,29,1,-1,8,2,"Stale",0,0,0,315,36),
			new AIInfo(292,23293,41,1,9,5,28,2,0,7,-1,"Stale",0,0,0,320,39),
			new AIInfo(293,23294,41,0,9,5,30,2,0,8,-1,"Stale",0,0,0,320,39),
		},
		new AIInfo[]{ // index : 42
			new AIInfo(294,23295,42,14,2,6,45,0,-1,8,1,"Lead",0,0,0,318,32),
			new AIInfo(295,23296,42,12,4,6,42,1,-1,7,0,"Stale",0,0,0,322,34),
			new AIInfo(296,23297,42,11,4,7,73,1,-1,7,0,"Stale",0,0,0,327,37),
			new AIInfo(297,23298,42,10,4,7,70,1,-1,7,2,"Stale",0,0,0,331,40),
			new AIInfo(298,23299,42,13,2,8,55,2,0,6,1,"Surpass",0,0,0,336,42),
			new AIInfo(299,23300,42,6,7,8,49,2,0,7,-1,"Stale",0,0,0,343,47),
			new AIInfo(300,23301,42,4,7,9,56,2,0,6,-1,"Stale",0,0,0,350,54),
		},
		new AIInfo[]{ // index : 43
			new AIInfo(301,23302,43,11,4,6,42,0,-1,8,2,"Lead",0,0,0,318,32),
			new AIInfo(302,23303,43,10,4,7,74,1,-1,8,1,"Stale",0,0,0,323,34),
			new AIInfo(303,23304,43,9,6,7,70,1,-1,7,2,"Stale",0,0,0,331,40),
			new AIInfo(304,23305,43,8,6,8,51,1,-1,8,2,"Stale",0,0,0,336,44),
			new AIInfo(305,23306,43,14,2,8,55,2,0,7,2,"Surpass",0,0,0,343,49),
			new AIInfo(306,23307,43,3,7,9,62,2,0,7,3,"Stale",0,0,0,343,49),
			new AIInfo(307,23308,43,4,7,9,56,2,0,7,-1,"Stale",0,0,0,350,54),
		},
		new AIInfo[]{ // index : 44
			new AIInfo(308,23309,44,12,4,6,46,0,-1,8,2,"Stale",0,0,0,322,34),
			new AIInfo(309,23310,44,9,6,7,72,1,-1,8,2,"Stale",0,0,0,327,37),
			new AIInfo(310,23311,44,7,6,8,52,1,-1,8,2,"Stale",0,0,0,332,39),
			new AIInfo(311,23312,44,11,4,8,55,1,-1,8,2,"Stale",0,0,0,336,42),
			new AIInfo(312,23313,44,5,7,9,58,2,0,7,-1,"Stale",0,0,0,343,49),
			new AIInfo(313,23314,44,3,7,9,62,2,0,7,-1,"Stale",0,0,0,350,54),
			new AIInfo(314,23315,44,6,7,10,63,2,0,7,1,"Surpass",0,0,0,355,54),
		},
		new AIInfo[]{ // index : 45
			new AIInfo(315,23316,45,8,6,6,42,0,-1,9,2,"Lead",0,0,0,326,36),
			new AIInfo(316,23317,45,10,4,7,75,1,-1,8,1,"Stale",0,0,0,331,40),
			new AIInfo(317,23318,45,13,2,8,55,1,-1,8,1,"Stale",0,0,0,336,42),
			new AIInfo(318,23319,45,5,7,9,58,1,-1,8,2,"Stale",0,0,0,336,44),
			new AIInfo(319,23320,45,4,7,9,56,2,0,7,2,"Surpass",0,0,0,343,49),
			new AIInfo(320,23321,45,6,7,10,63,2,0,7,1,"Stale",0,0,0,348,49),
			new AIInfo(321,23322,45,2,9,10,69,2,0,7,-1,"Stale",0,0,0,355,54),
		},
		new AIInfo[]{ // index : 46
			new AIInfo(322,23323,46,14,2,6,48,0,-1,9,3,"Lead",0,0,0,326,36),
			new AIInfo(323,23324,46,6,7,7,74,1,-1,8,2,"Stale",0,0,0,331,40),
			new AIInfo(324,23325,46,5,7,8,53,1,-1,8,1,"Stale",0,0,0,336,42),
			new AIInfo(325,23326,46,4,7,9,56,1,-1,8,2,"Stale",0,0,0,336,44),
			new AIInfo(326,23327,46,3,7,10,64,2,0,8,2,"Surpass",0,0,0,348,49),
			new AIInfo(327,23328,46,2,9,10,69,2,0,8,-1,"Stale",0,0,0,355,54),
			new AIInfo(328,23329,46,1,9,10,68,2,0,8,1,"Stale",0,0,0,355,54),
		},
		new AIInfo[]{ // index : 47
			new AIInfo(329,23330,47,12,4,7,74,0,-1,9,1,"Lead",0,0,0,331,40),
			new AIInfo(330,23331,47,13,2,8,55,0,-1,9,0,"Stale",0,0,0,332,39),
			new AIInfo(331,23332,47,4,7,9,56,1,-1,8,0,"Stale",0,0,0,336,44),
			new AIInfo(332,23333,47,3,7,9,62,1,-1,8,1,"Stale",0,0,0,336,44),
			new AIInfo(333,23334,47,2,9,10,69,2,0,9,1,"Stale",0,0,0,341,44),
			new AIInfo(334,23335,47,1,9,10,68,2,0,8,0,"Stale",0,0,0,348,49),
			new AIInfo(335,23336,47,0,9,10,63,2,0,8,-1,"Stale",0,0,0,355,54),
		},
		new AIInfo[]{ // index : 48
			new AIInfo(336,23337,48,10,4,11,80,0,-1,8,3,"Lead",0,0,0,370,54),
			new AIInfo(337,23338,48,14,2,11,77,1,-1,8,2,"Stale",0,0,0,370,54),
			new AIInfo(338,23339,48,9,6,12,88,1,-1,7,1,"Stale",0,0,0,390,56),
			new AIInfo(339,23340,48,13,2,12,90,1,-1,7,2,"Stale",0,0,0,390,56),
			new AIInfo(340,23341,48,3,7,13,97,2,0,6,2,"Surpass",0,0,0,407,60),
			new AIInfo(341,23342,48,6,7,13,91,2,0,6,-1,"Stale",0,0,0,407,60),
			new AIInfo(342,23343,48,5,7,14,98,2,0,6,-1,"Stale",0,0,0,420,60),
		},
		new AIInfo[]{ // index : 49
			new AIInfo(343,23344,49,12,4,11,79,0,-1,10,2,"Lead",0,0,0,370,54),
			new AIInfo(344,23345,49,10,4,12,89,1,-1,8,3,"Stale",0,0,0,390,56),
			new AIInfo(345,23346,49,9,6,12,86,1,-1,8,2,"Stale",0,0,0,390,56),
			new AIInfo(346,23347,49,8,6,13,93,1,-1,8,2,"Stale",0,0,0,407,60),
			new AIInfo(347,23348,49,3,7,13,97,2,0,8,1,"Surpass",0,0,0,407,60),
			new AIInfo(348,23349,49,14,2,14,104,2,0,7,1,"Stale",0,0,0,420,60),
			new AIInfo(349,23350,49,5,7,14,98,2,0,8,-1,"Stale",0,0,0,420,60),
		},
		new AIInfo[]{ // index : 50
			new AIInfo(350,23351,50,9,6,11,79,0,-1,10,4,"Lead",0,0,0,370,54),
			new AIInfo(351,23352,50,8,6,12,85,1,-1,9,3,"Stale",0,0,0,390,56),
			new AIInfo(352,23353,50,7,6,13,95,1,-1,8,2,"Stale",0,0,0,407,60),
			new AIInfo(353,23354,50,13,2,13,96,1,-1,8,2,"Stale",0,0,0,407,60),
			new AIInfo(354,23355,50,5,7,14,98,2,0,8,3,"Surpass",0,0,0,425,60),
			new AIInfo(355,23356,50,4,7,14,101,2,0,8,3,"Stale",0,0,0,430,60),
			new AIInfo(356,23357,50,2,9,15,105,2,0,8,-1,"Stale",0,0,0,443,60),
		},
		new AIInfo[]{ // index : 51
			new AIInfo(357,23358,51,12,4,11,77,0,-1,10,4,"Lead",0,0,0,370,54),
			new AIInfo(358,23359,51,7,6,12,86,1,-1,10,3,"Stale",0,0,0,390,56),
			new AIInfo(359,23360,51,6,7,13,92,1,-1,10,2,"Stale",0,0,0,407,60),
			new AIInfo(360,23361,51,5,7,14,98,1,-1,9,1,"Stale",0,0,0,420,60),
			new AIInfo(361,23362,51,4,7,14,101,2,0,8,3,"Stale",0,0,0,420,60),
			new AIInfo(362,23363,51,13,2,15,111,2,0,7,2,"Stale",0,0,0,443,60),
			new AIInfo(363,23364,51,2,9,15,105,2,0,8,-1,"Stale",0,0,0,443,60),
		},
		new AIInfo[]{ // index : 52
			new AIInfo(364,23365,52,10,4,11,81,0,-1,10,5,"Lead",0,0,0,370,54),
			new AIInfo(365,23366,52,9,6,12,89,1,-1,10,4,"Stale",0,0,0,390,56),
			new AIInfo(366,23367,52,11,4,13,93,1,-1,10,3,"Stale",0,0,0,407,60),
			new AIInfo(367,23368,52,6,7,14,102,1,-1,10,2,"Stale",0,0,0,420,60),
			new AIInfo(368,23369,52,14,2,15,107,2,0,10,0,"Stale",0,0,0,425,50),
			new AIInfo(369,23370,52,2,9,15,105,2,0,10,-1,"Stale",0,0,0,434,55),
			new AIInfo(370,23371,52,1,9,15,108,2,0,10,1,"Stale",0,0,0,443,60),
		},
		new AIInfo[]{ // index : 53
			new AIInfo(371,23372,53,9,6,12,88,2,0,10,5,"Stale",0,0,0,390,56),
			new AIInfo(372,23373,53,8,6,13,92,2,0,10,4,"Stale",0,0,0,407,60),
			new AIInfo(373,23374,53,6,7,14,102,2,0,10,2,"Stale",0,0,0,420,60),
			new AIInfo(374,23375,53,4,7,14,99,2,0,10,3,"Stale",0,0,0,420,60),
			new AIInfo(375,23376,53,2,9,15,105,2,0,10,-1,"Stale",0,0,0,434,55),
			new AIInfo(376,23377,53,1,9,15,108,2,0,10,-1,"Stale",0,0,0,443,60),
			new AIInfo(377,23378,53,0,9,15,111,2,0,10,2,"Stale",0,0,0,443,60),
		},
		new AIInfo[]{ // index : 54
			new AIInfo(378,23379,54,12,4,0,2,1,-1,10,1,"Stale",0,0,0,235,23),
			new AIInfo(379,23380,54,14,2,0,5,1,-1,10,2,"Stale",0,0,0,240,24),
			new AIInfo(380,23381,54,10,4,1,12,1,-1,9,2,"Stale",0,0,0,258,25),
			new AIInfo(381,23382,54,9,6,1,13,1,-1,9,1,"Stale",0,0,0,263,26),
			new AIInfo(382,23383,54,6,7,2,20,1,-1,7,2,"Stale",0,0,0,277,27),
			new AIInfo(383,23384,54,4,7,2,17,2,0,6,-1,"Stale",0,0,0,282,30),
			new AIInfo(384,23385,54,5,7,2,14,2,0,5,-1,"Stale",0,0,0,282,33),
		},
		new AIInfo[]{ // index : 55
			new AIInfo(385,23386,55,10,4,0,3,1,-1,10,2,"Stale",0,0,0,230,22),
			new AIInfo(386,23387,55,8,6,0,4,1,-1,10,3,"Stale",0,0,0,240,24),
			new AIInfo(387,23388,55,4,7,1,12,1,-1,10,1,"Stale",0,0,0,253,24),
			new AIInfo(388,23389,55,3,7,1,13,1,-1,9,1,"Stale",0,0,0,263,26),
			new AIInfo(389,23390,55,2,9,2,15,1,-1,9,1,"Surpass",0,0,0,277,27),
			new AIInfo(390,23391,55,1,9,2,14,2,0,9,-1,"Stale",0,0,0,282,30),
			new AIInfo(391,23392,55,0,9,2,20,2,0,8,-1,"Stale",0,0,0,284,33),
		},
		new AIInfo[]{ // index : 56
			new AIInfo(392,23393,56,15,2,3,21,1,-1,10,2,"Stale",0,0,0,281,23),
			new AIInfo(393,23394,56,10,4,3,27,1,-1,10,3,"Stale",0,0,0,287,27),
			new AIInfo(394,23395,56,14,2,4,41,1,-1,9,0,"Stale",0,0,0,291,25),
			new AIInfo(395,23396,56,4,7,4,35,1,-1,9,1,"Stale",0,0,0,297,29),
			new AIInfo(396,23397,56,9,6,5,32,2,0,8,0,"Stale",0,0,0,304,29),
			new AIInfo(397,23398,56,13,2,5,34,2,0,8,2,"Surpass",0,0,0,310,33),
			new AIInfo(398,23399,56,5,7,5,28,2,0,7,-1,"Stale",0,0,0,320,39),
		},
		new AIInfo[]{ // index : 57
			new AIInfo(399,23400,57,12,4,3,25,1,-1,10,2,"Stale",0,0,0,290,29),
			new AIInfo(400,23401,57,9,6,3,22,1,-1,10,3,"Stale",0,0,0,295,32),
			new AIInfo(401,23402,57,14,2,4,41,1,-1,10,0,"Stale",0,0,0,300,31),
			new AIInfo(402,23403,57,5,7,4,35,1,-1,9,1,"Stale",0,0,0,305,34),
			new AIInfo(403,23404,57,2,9,5,34,2,0,9,-1,"Stale",0,0,0,310,33),
			new AIInfo(404,23405,57,1,9,5,28,2,0,10,1,"Surpass",0,0,0,315,36),
			new AIInfo(405,23406,57,0,9,5,33,2,0,9,-1,"Stale",0,0,0,320,39),
		},
		new AIInfo[]{ // index : 58
			new AIInfo(406,23407,58,8,6,6,42,1,-1,10,3,"Stale",0,0,0,314,29),
			new AIInfo(407,23408,58,5,7,7,70,1,-1,10,2,"Stale",0,0,0,323,34),
			new AIInfo(408,23409,58,14,2,8,55,1,-1,9,0,"Stale",0,0,0,328,36),
			new AIInfo(409,23410,58,9,6,8,49,1,-1,9,1,"Stale",0,0,0,332,39),
			new AIInfo(410,23411,58,4,7,9,56,2,0,8,2,"Surpass",0,0,0,336,44),
			new AIInfo(411,23412,58,6,7,10,63,2,0,8,-1,"Stale",0,0,0,348,49),
			new AIInfo(412,23413,58,2,9,10,69,2,0,8,-1,"Stale",0,0,0,355,54),
		},
		new AIInfo[]{ // index : 59
			new AIInfo(413,23414,59,14,2,6,45,0,-1,10,3,"Stale",0,0,0,322,34),
			new AIInfo(414,23415,59,5,7,7,70,0,-1,10,2,"Stale",0,0,0,327,37),
			new AIInfo(415,23416,59,13,2,8,55,1,-1,10,0,"Stale",0,0,0,332,39),
			new AIInfo(416,23417,59,3,7,9,62,1,-1,9,1,"Stale",0,0,0,336,44),
			new AIInfo(417,23418,59,2,9,9,61,1,-1,9,2,"Stale",0,0,0,343,49),
			new AIInfo(418,23419,59,1,9,10,63,2,0,10,-1,"Stale",0,0,0,348,49),
			new AIInfo(419,23420,59,0,9,10,68,2,0,9,-1,"Stale",0,0,0,355,54),
		},
		new AIInfo[]{ // index : 60
			new AIInfo(420,23421,60,7,6,11,77,1,-1,10,4,"Stale",0,0,0,352,44),
			new AIInfo(421,23422,60,9,6,12,86,1,-1,10,2,"Stale",0,0,0,362,40),
			new AIInfo(422,23423,60,4,7,12,87,1,-1,8,3,"Stale",0,0,0,372,46),
			new AIInfo(423,23424,60,11,4,13,92,1,-1,8,1,"Stale",0,0,0,384,47),
			new AIInfo(424,23425,60,3,7,13,97,2,0,7,2,"Surpass",0,0,0,407,60),
			new AIInfo(425,23426,60,5,7,14,98,2,0,7,1,"Stale",0,0,0,420,60),
			new AIInfo(426,23427,60,2,9,15,105,2,0,7,-1,"Stale",0,0,0,425,57),
		},
		new AIInfo[]{ // index : 61
			new AIInfo(427,23428,61,6,7,11,77,0,-1,10,5,"Stale",0,0,0,370,54),
			new AIInfo(428,23429,61,9,6,12,86,0,-1,10,4,"Stale",0,0,0,390,56),
			new AIInfo(429,23430,61,4,7,12,89,1,-1,10,3,"Stale",0,0,0,390,56),
			new AIInfo(430,23431,61,13,2,13,97,1,-1,10,2,"Stale",0,0,0,407,60),
			new AIInfo(431,23432,61,2,9,14,99,1,-1,10,1,"Stale",0,0,0,420,60),
			new AIInfo(432,23433,61,1,9,14,98,2,0,10,-1,"Stale",0,0,0,420,60),
			new AIInfo(433,23434,61,0,9,15,111,2,0,10,-1,"Stale",0,0,0,434,55),
		},
		new AIInfo[]{ // index : 62
			new AIInfo(434,23435,62,4,7,11,80,1,-1,10,5,"Stale",0,0,0,370,54),
			new AIInfo(435,23436,62,14,2,12,90,1,-1,10,4,"Stale",0,0,0,390,56),
			new AIInfo(436,23437,62,6,7,13,91,1,-1,10,3,"Stale",0,0,0,407,60),
			new AIInfo(437,23438,62,13,2,14,100,1,-1,10,2,"Stale",0,0,0,420,55),
			new AIInfo(438,23439,62,2,9,15,105,2,0,10,2,"Stale",0,0,0,425,55),
			new AIInfo(439,23440,62,1,9,15,108,2,0,10,-1,"Stale",0,0,0,434,60),
			new AIInfo(440,23441,62,0,9,15,111,2,0,10,-1,"Stale",0,0,0,435,60),
		},
	};
}
