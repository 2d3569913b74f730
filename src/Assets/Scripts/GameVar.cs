/*
 * Holds the whole game state as public static fields that any script can read or change. Alongside
 * it sit the formulas that turn levels and star counts into earnings, prices, fees and pack
 * counts, a formatter that renders a long amount in Korean money units, and a Save/Load pair that
 * moves the state to and from player preferences. Every member is static, so all callers share one
 * copy of each value. BackFee_Per_Star and Get_Stuff_Price read the shared KIM_LEVEL rather than
 * an argument, so their results follow that field at once. Neither Save nor Load is called from
 * within this class, so callers decide when state is restored and written.
 */
using System;
using UnityEngine;
using Keiwando.BigInteger;

/// <summary>
/// Not derived from any Unity type, so it has no lifecycle callbacks. Its static fields hold their
/// initializer values until something assigns them directly or Load overwrites them.
/// </summary>
public class GameVar
{
	//검증용
	public static bool TEST = false;//////////////////////////////////////////////////////////

	//1.마나
	public static long COIN = 0;
	/// <summary>
	/// PAY_PRICE and COIN are long so they can go past int range. Save writes both as decimal text
	/// with SetString, and Load parses that text back with long.Parse, using the current value as
	/// the fallback string.
	/// </summary>
	public static long PAY_PRICE = 0;
	/// <summary>
	/// MANA starts at 3 and BBONG_MANA at 1. Both are plain ints that Save writes and Load
	/// restores, keeping the current value when no key is stored.
	/// </summary>
	public static int MANA = 3;
	public static int BBONG_MANA = 1;

	/// <summary>
	/// Starts at 1 and is saved and restored under the key CARD_CLOTH_LEVEL like the other int
	/// fields.
	/// </summary>
	public static int CARD_CLOTH_LEVEL = 1;
	
	
	//2.책상.(피자책상, 떡볶이책상,치킨책상)
	public static bool PIZZA_DESK01_OPEN = false;
	/// <summary>
	/// Each open flag is persisted by setBool as 0 or 1 under a key identical to the field name.
	/// Load turns the stored int back with getBool, so only a stored 1 restores true.
	/// </summary>
	public static bool PIZZA_DESK02_OPEN = false;
	public static bool PIZZA_DESK03_OPEN = false;
	
	public static bool DDUCK_DESK01_OPEN = false;
	public static bool DDUCK_DESK02_OPEN = false;
	public static bool DDUCK_DESK03_OPEN = false;
	
	public static bool CHIKEN_DESK01_OPEN = false;
	public static bool CHIKEN_DESK02_OPEN = false;
	public static bool CHIKEN_DESK03_OPEN = false;

	public static bool JJAJANG_DESK01_OPEN = false;
	public static bool JJAJANG_DESK02_OPEN = false;
	public static bool JJAJANG_DESK03_OPEN = false;

	/// <summary>
	/// The number sits before _DESK in these four names, unlike the food desks, and the save keys
	/// copy the names exactly. Renaming a field without changing its key string keeps old saves
	/// readable, while changing the key string leaves the old value unread.
	/// </summary>
	public static bool GLOBAL01_DESK_OPEN = false;
	public static bool GLOBAL02_DESK_OPEN = false;
	public static bool GLOBAL03_DESK_OPEN = false;
	public static bool GLOBAL04_DESK_OPEN = false;

	//3.공장.
	public static bool PIZZA_FACTORY_OPEN = false;
	
	/// <summary>
	/// The factory and cargo open flags use the same 0/1 persistence as the desk flags. All start
	/// closed.
	/// </summary>
	public static bool DDUCK_FACTORY_OPEN = false;

	public static bool CHIKEN_FACTORY_OPEN = false;

	public static bool JJAJANG_FACTORY_OPEN = false;

	//4.원가(팔레트)
	public static bool PIZZA_CARGO_OPEN = false;

	public static bool DDUCK_CARGO_OPEN = false;

	public static bool CHIKEN_CARGO_OPEN = false;

	public static bool JJAJANG_CARGO_OPEN = false;

	//5.종류별 1팩당 들어가는 재료 개수
	public static int PIZZA_AMOUNT_IN_PACK = 1;
	/// <summary>
	/// Every kind starts with 1 per pack. These values are saved and restored as ints with the
	/// current value as the load default.
	/// </summary>
	public static int DDUCK_AMOUNT_IN_PACK = 1;
	public static int CHIKEN_AMOUNT_IN_PACK = 1;
	public static int JJAJANG_AMOUNT_IN_PACK = 1;

	//6.종류별 재료 개수
	public static int PIZZA_TOTAL_AMOUNT = 0;
	/// <summary>
	/// Each kind starts with 0 stock and a capacity of 10 in the CARGO_AVILITY fields below.
	/// Nothing in this class compares stock with capacity, so keeping stock within capacity is left
	/// to the code that changes these fields.
	/// </summary>
	public static int DDUCK_TOTAL_AMOUNT = 0;
	public static int CHIKEN_TOTAL_AMOUNT = 0;
	public static int JJAJANG_TOTAL_AMOUNT = 0;

	public static int PIZZA_TOTAL_CARGO_AVILITY = 10;
	public static int DDUCK_TOTAL_CARGO_AVILITY = 10;
	public static int CHIKEN_TOTAL_CARGO_AVILITY = 10;
	public static int JJAJANG_TOTAL_CARGO_AVILITY = 10;

	//7.1 레벨 - 하루수입.
	public static int KIM_LEVEL = 1;

	//7.2 레벨 - 알바 01~11.
	public static int ALBA01_LEVEL = 0;
	/// <summary>
	/// Unlike KIM_LEVEL, which starts at 1, every alba level starts at 0. The matching
	/// GetAlbaNN_Earn_Per_Sec methods map level 0 to an earning of 0, and the upgrade price methods
	/// map it to their base price.
	/// </summary>
	public static int ALBA02_LEVEL = 0;
	public static int ALBA03_LEVEL = 0;
	public static int ALBA04_LEVEL = 0;
	public static int ALBA05_LEVEL = 0;
	public static int ALBA06_LEVEL = 0;
	public static int ALBA07_LEVEL = 0;
	public static int ALBA08_LEVEL = 0;
	public static int ALBA09_LEVEL = 0;
	public static int ALBA10_LEVEL = 0;
	public static int ALBA11_LEVEL = 0;

	//8.레벨 - 공장(생산).
	public static int FACTORY_PIZZA_LEVEL = 1;
	/// <summary>
	/// The factory and cargo levels all start at 1 and are saved and restored as ints.
	/// </summary>
	public static int FACTORY_DDUCK_LEVEL = 1;
	public static int FACTORY_CHIKEN_LEVEL = 1;
	public static int FACTORY_JJAJANG_LEVEL = 1;

	//9.레벨 - 원가(저장).
	public static int CARGO_PIZZA_LEVEL = 1;
	public static int CARGO_DDUCK_LEVEL = 1;
	public static int CARGO_CHIKEN_LEVEL = 1;
	public static int CARGO_JJAJANG_LEVEL = 1;

	//10.부지잔여개수.
	public static int REMAIN_BUZI_PIZZA = 5;
	/// <summary>
	/// Each kind starts with 5 remaining sites. This class only stores and persists the counts and
	/// never decrements them.
	/// </summary>
	public static int REMAIN_BUZI_DDUCK = 5;
	public static int REMAIN_BUZI_CHIKEN = 5;
	public static int REMAIN_BUZI_JJAJANG = 5;

	//10-1 보수공사필요
	public static float FEVER_BESU = 1.2f;

	/// <summary>
	/// FEVER_BESU above is the only float that Save persists, through SetFloat. WHERE_INDEX is not
	/// written by Save, so it keeps its value of 1 unless other code assigns it.
	/// </summary>
	public static int WHERE_INDEX = 1;

	//11현재 지을 건물의 인덱스.
	public static int CURRENT_BUILD_NUM = 0;
	//11-1
	public static int CURRENT_GLOBAL_BUILD_NUM = 0;

	//12지을 부지의 인덱스.
	public static int CURRENT_BUZI_NUM = 0;

	//13. 건물 지을 수 있는 부지인지 확인
	public static bool PIZZA00_BUIL = false;
	/// <summary>
	/// There are five flags per kind, numbered 00 to 04, each persisted as 0 or 1 under its own
	/// name. The save and load lists below walk the kinds in the order pizza, dduck, jjajang,
	/// chiken.
	/// </summary>
	public static bool PIZZA01_BUIL = false;
	public static bool PIZZA02_BUIL = false;
	public static bool PIZZA03_BUIL = false;
	public static bool PIZZA04_BUIL = false;

	public static bool DDUCK00_BUIL = false;
	public static bool DDUCK01_BUIL = false;
	public static bool DDUCK02_BUIL = false;
	public static bool DDUCK03_BUIL = false;
	public static bool DDUCK04_BUIL = false;

	public static bool JJAJANG00_BUIL = false;
	public static bool JJAJANG01_BUIL = false;
	public static bool JJAJANG02_BUIL = false;
	public static bool JJAJANG03_BUIL = false;
	public static bool JJAJANG04_BUIL = false;

	public static bool CHIKEN00_BUIL = false;
	public static bool CHIKEN01_BUIL = false;
	public static bool CHIKEN02_BUIL = false;
	public static bool CHIKEN03_BUIL = false;
	public static bool CHIKEN04_BUIL = false;

	//14. RETURN FEE START ---- 별에 따른 수수료.
	public static long PIZZA04_BACK_FEE = 0;
	/// <summary>
	/// These longs are stored per site from 04 down to 00, plus GLOBAL01 to 04, and are persisted
	/// as decimal strings. BackFee_Per_Star computes a per-star amount from KIM_LEVEL, but it never
	/// stores its result in any of these fields.
	/// </summary>
	public static long PIZZA03_BACK_FEE = 0;
	public static long PIZZA02_BACK_FEE = 0;
	public static long PIZZA01_BACK_FEE = 0;
	public static long PIZZA00_BACK_FEE = 0;

	public static long DDUCK04_BACK_FEE = 0;
	public static long DDUCK03_BACK_FEE = 0;
	public static long DDUCK02_BACK_FEE = 0;
	public static long DDUCK01_BACK_FEE = 0;
	public static long DDUCK00_BACK_FEE = 0;

	public static long CHIKEN04_BACK_FEE = 0;
	public static long CHIKEN03_BACK_FEE = 0;
	public static long CHIKEN02_BACK_FEE = 0;
	public static long CHIKEN01_BACK_FEE = 0;
	public static long CHIKEN00_BACK_FEE = 0;

	public static long JJAJANG04_BACK_FEE = 0;
	public static long JJAJANG03_BACK_FEE = 0;
	public static long JJAJANG02_BACK_FEE = 0;
	public static long JJAJANG01_BACK_FEE = 0;
	public static long JJAJANG00_BACK_FEE = 0;

	public static long GLOBAL01_BACK_FEE = 0;
	public static long GLOBAL02_BACK_FEE = 0;
	public static long GLOBAL03_BACK_FEE = 0;
	public static long GLOBAL04_BACK_FEE = 0;
	//14. RETURN FEE END ---- 별에 따른 수수료. 

	public static bool KOSDAQ = false;
	/// <summary>
	/// These build flags follow the same 0/1 persistence as the other bools.
	/// </summary>
	public static bool GLOBAL01_BUILD = false;
	public static bool GLOBAL02_BUILD = false;
	public static bool GLOBAL03_BUILD = false;
	public static bool GLOBAL04_BUILD = false;
	public static bool TOP_BUILD = false;

	/// <summary>
	/// These flags are each persisted under a key equal to the field name.
	/// </summary>
	public static bool MODEM = false;
	public static bool JUNGSUGI = false;
	public static bool TILE = false;
	public static bool DONGSANG = false;
	public static bool ROBOT = false;
	public static bool SEDAN = false;
	public static bool TREE = false;
	public static bool CHUNGSOBU = false;

	/// <summary>
	/// Ten trophy flags, TROPY_1 to TROPY_10, each saved and loaded by name.
	/// </summary>
	public static bool TROPY_1 = false;
	public static bool TROPY_2 = false;
	public static bool TROPY_3 = false;
	public static bool TROPY_4 = false;
	public static bool TROPY_5 = false;
	public static bool TROPY_6 = false;
	public static bool TROPY_7 = false;
	public static bool TROPY_8 = false;
	public static bool TROPY_9 = false;
	public static bool TROPY_10 = false;

	/// <summary>
	/// Sixteen flags, GIBU_1 to GIBU_16, each saved and loaded by name.
	/// </summary>
	public static bool GIBU_1 = false;
	public static bool GIBU_2 = false;
	public static bool GIBU_3 = false;
	public static bool GIBU_4 = false;
	public static bool GIBU_5 = false;
	public static bool GIBU_6 = false;
	public static bool GIBU_7 = false;
	public static bool GIBU_8 = false;
	public static bool GIBU_9 = false;
	public static bool GIBU_10 = false;
	public static bool GIBU_11 = false;
	public static bool GIBU_12 = false;
	public static bool GIBU_13 = false;
	public static bool GIBU_14 = false;
	public static bool GIBU_15 = false;
	public static bool GIBU_16 = false;

	/// <summary>
	/// Load restores this flag and so does Load_Admob, which restores nothing else.
	/// </summary>
	public static bool NO_ADS = false;

	/// <summary>
	/// These grade counters start at 0 and are persisted as ints.
	/// </summary>
	public static int TROPY_GRADE = 0;
	public static int GIBU_GRADE = 0;
	public static int FIGUER_GRADE = 0;

	/// <summary>
	/// There are nine mission counters, all starting at 0 and persisted as ints under their own
	/// names.
	/// </summary>
	public static int MISSION01_CURRENT_PROCESS = 0;
	public static int MISSION02_CURRENT_PROCESS = 0;
	public static int MISSION03_CURRENT_PROCESS = 0;
	public static int MISSION04_CURRENT_PROCESS = 0;
	public static int MISSION05_CURRENT_PROCESS = 0;
	public static int MISSION06_CURRENT_PROCESS = 0;
	public static int MISSION07_CURRENT_PROCESS = 0;
	public static int MISSION08_CURRENT_PROCESS = 0;
	public static int MISSION09_CURRENT_PROCESS = 0;

	//16. 별에 따른 수수료를 자동으로 반환하는구간 START.
	public static int STAFF_WASTE_TIME = 30;

	//17. 별에 따른 생산시간 조절.
	public static int FACTORY_PRODUCE_TIME = 20;

	//18. 별에 따른 재료부족 나옴 START.
	public static bool PIZZA04_STATUS_GOOD = true;
	/// <summary>
	/// All of these STATUS_GOOD flags start true, and none of them is written by Save, so Load
	/// leaves them unchanged. The same is true of STAFF_WASTE_TIME and FACTORY_PRODUCE_TIME above.
	/// </summary>
	public static bool PIZZA03_STATUS_GOOD = true;
	public static bool PIZZA02_STATUS_GOOD = true;
	public static bool PIZZA01_STATUS_GOOD = true;
	public static bool PIZZA00_STATUS_GOOD = true;

	public static bool DDUCK04_STATUS_GOOD = true;
	public static bool DDUCK03_STATUS_GOOD = true;
	public static bool DDUCK02_STATUS_GOOD = true;
	public static bool DDUCK01_STATUS_GOOD = true;
	public static bool DDUCK00_STATUS_GOOD = true;

	public static bool CHIKEN04_STATUS_GOOD = true;
	public static bool CHIKEN03_STATUS_GOOD = true;
	public static bool CHIKEN02_STATUS_GOOD = true;
	public static bool CHIKEN01_STATUS_GOOD = true;
	public static bool CHIKEN00_STATUS_GOOD = true;

	public static bool JJAJANG04_STATUS_GOOD = true;
	public static bool JJAJANG03_STATUS_GOOD = true;
	public static bool JJAJANG02_STATUS_GOOD = true;
	public static bool JJAJANG01_STATUS_GOOD = true;
	public static bool JJAJANG00_STATUS_GOOD = true;

	public static bool GLOBAL01_STATUS_GOOD = true;
	public static bool GLOBAL02_STATUS_GOOD = true;
	public static bool GLOBAL03_STATUS_GOOD = true;
	public static bool GLOBAL04_STATUS_GOOD = true;
	//18. 별에 따른 재료부족 나옴 END.

	//19. 주접생성 변경쓰 .
	public static string name = string.Empty;

	//20. 층수변경 변경쓰 .top middle down
	public static string floor = "down";

	//21. 공장 라인 가동유무 변경쓰.

	public static bool FACTORY_LINE01_WORK = true;

	/// <summary>
	/// The four line flags start true and, like name and floor above, are not written by Save or
	/// read by Load.
	/// </summary>
	public static bool FACTORY_LINE02_WORK = true;

	public static bool FACTORY_LINE03_WORK = true;

	public static bool FACTORY_LINE04_WORK = true;

	/// <summary>
	/// Formats an amount in Korean units by cutting its decimal string into four-digit groups from
	/// the right. The units are 원 for the last group, 만 for 10^4, 억 for 10^8, 조 for 10^12 and 경 for
	/// 10^16. Because long.MaxValue is about 9.2×10^18, every long falls into one of the five
	/// branches, and the 경 prefix never has more than three digits.
	/// </summary>
	public static string ToStringKR(long money)
	{
		// These are scratch strings for the unit groups, and their numeric suffixes do not map to
		// fixed units. For example, temp_95 holds the 원 part in the 억 branch, the 억 part in the 조
		// branch and the 경 part in the 경 branch.
		string temp = string.Empty;
		string temp_99 = string.Empty;
		string temp_97 = string.Empty;
		string temp_96 = string.Empty;
		string temp_95 = string.Empty;
		string temp_94 = string.Empty;
		string temp_93 = string.Empty;

		string returnValue = string.Empty;

		// Compare returns -1 when the first value is the smaller, so each test means money <
		// bound, with the bound parsed from a string on every call. Zero and negative amounts are
		// below 10000 too and land here, e.g. -500 gives -500원.
		if(BigInteger.Compare(money, new BigInteger("10000")) == -1)
		{
			//만원미만..
			temp_99 = money.ToString() + "원";

			// For example, 9999 gives 9999원, with no grouping and no leading-zero trimming.
			returnValue = temp_99;
		}
		else if(BigInteger.Compare(money, new BigInteger("100000000")) == -1)
		{
			//만원이상 억원미만
			temp = money.ToString();

			// Length-1-3 is Length-4, so the last four digits become the 원 group. For example,
			// 1234567 gives 123 + 만 + 4567 + 원 = 123만4567원, and 1000000 gives 100만 followed by an
			// emptied 0000 and 원 = 100만원.
			returnValue = temp.Substring(0,temp.Length-1-3)+"만"+CutFrontZero(temp.Substring(temp.Length-1-3))+"원";
		}
		else if(BigInteger.Compare(money, new BigInteger("1000000000000")) == -1)
		{
			temp = money.ToString();
			
			// For example, 123456789012 (12 digits) splits into 1234억, 5678만 and 9012원, giving
			// 1234억5678만9012원.
			temp_97 = temp.Substring(0,temp.Length-8)+"억";
			temp_96 = CutFrontZero(temp.Substring(temp.Length-8,4))+"만";
			temp_95 = CutFrontZero(temp.Substring(temp.Length-1-3))+"원";
			
			// CheckAllZero removes the 만 part only when its group was 0000. So 100000000 gives
			// 1억원, and 300050000 gives 3억5만원. temp_95 is not passed through it, so 원 always ends
			// the string.
			returnValue = temp_97 + CheckAllZero(temp_96) + temp_95;
		}
		else if(BigInteger.Compare(money, new BigInteger("10000000000000000")) == -1)
		{
			temp = money.ToString();
			
			// The groups are taken at Length-12, Length-8 and Length-4. For example,
			// 1234567890123456 gives 1234조5678억9012만3456원.
			temp_96 = temp.Substring(0,temp.Length-12)+"조";
			temp_95 = CutFrontZero(temp.Substring(temp.Length-12,4))+"억";
			temp_94 = CutFrontZero(temp.Substring(temp.Length-8,4))+"만";
			temp_93 = CutFrontZero(temp.Substring(temp.Length-1-3))+"원";

			// Both middle groups can vanish, e.g. 10^12 becomes 1조 with an empty 억 and 만, then 원,
			// giving 1조원.
			returnValue =  temp_96 + CheckAllZero(temp_95) + CheckAllZero(temp_94)+ temp_93;
		}
		else if(BigInteger.Compare(money, new BigInteger("100000000000000000000")) == -1)
		{
			temp = money.ToString();
			
			// This is the 경 branch, whose prefix has at most three digits for any long.
			temp_95 = temp.Substring(0,temp.Length-16)+"경";
			temp_94 = CutFrontZero(temp.Substring(temp.Length-16,4))+"조";
			temp_93 = CutFrontZero(temp.Substring(temp.Length-12,4))+"억";

			// The 만 group is cut inline with Substring(Length-1-7, 4), which starts at Length-8,
			// and only the three middle groups go through CheckAllZero. long.MaxValue,
			// 9223372036854775807, gives 922경3372조368억5477만5807원, and 10^16 gives 1경원.
			returnValue =  temp_95 + CheckAllZero(temp_94) + CheckAllZero(temp_93) + CheckAllZero(CutFrontZero(temp.Substring(temp.Length-1-7,4))+"만")+CutFrontZero(temp.Substring(temp.Length-1-3))+"원";			
		}

		// returnValue stays empty only if no branch matched, which cannot happen for a long
		// argument.
		return returnValue;
	}
	
	//조, 억, 만 이 연달아오고 숫자가 0일때 합쳐주는 함수.
	private static string CheckAllZero(string s)
	{
		// The callers pass a group that CutFrontZero has already trimmed, plus its unit. A string
		// that is only the unit therefore means the four digits were 0000, and returning empty
		// drops the bare unit. Any group with a nonzero digit passes through unchanged.
		if(s.Equals("조") || s.Equals("억") || s.Equals("만")||s.Equals("원"))
		{
			s = string.Empty;
		}
		return s;
	}

	/// <summary>
	/// Strips leading zeros one at a time from a four-character group. Each step assumes the length
	/// the previous one left (4, then 3, 2 and 1), so a shorter input that starts with 0 makes
	/// Substring throw. Traces: 0050 becomes 050 and then 50; 0007 becomes 7; 1000 stays 1000,
	/// since only leading zeros are tested.
	/// </summary>
	private static string CutFrontZero(string s)
	{
		if(s.Substring(0,1).Equals("0"))
		{
			s = s.Substring(1,3);
		}

		if(s.Substring(0,1).Equals("0"))
		{
			s = s.Substring(1,2);
		}

		if(s.Substring(0,1).Equals("0"))
		{
			s = s.Substring(1,1);
		}

		// After three removals only one character is left, so a 0 here means the whole group was
		// 0000. It becomes an empty string rather than 0, which CheckAllZero then relies on.
		if(s.Substring(0,1).Equals("0"))
		{
			s = string.Empty;
		}

		return s;
	}
	
	// 김사장 1초당 나오는 수익(설명 : /10m==편)
	//1~9는 레벨업 안됨.
	public static long GetKim_Earn_Per_Sec(int _lv)
	{
		// The result is 9 + _lv × (_lv/10 + 1) − base1. Because _lv/10 is integer division, the
		// step per level grows by one every ten levels, and base1 is a per-decade offset taken
		// from the table below. Levels below 10 keep base1 at 0: level 1 gives 9 + 1 = 10, level 9
		// gives 18, and level 0 gives 9.
		long returnvalue = 0;
		long base1 = 0;//10m

		//10레벨부터 세팅해줌.
		if(_lv >= 10 && _lv < 20)
		{
			// Level 10 gives 9 + 10×2 − 10 = 19, one above level 9. Within this decade each level
			// adds 2, so level 19 gives 37.
			base1 = 10;
		}
		else if(_lv >= 20 && _lv < 30)
		{
			// Level 20 gives 9 + 20×3 − 30 = 39, and each level from here to 29 adds 3.
			base1 = 30;
		}
		else if(_lv >= 30 && _lv < 40)
		{
			base1 = 60;
		}
		else if(_lv >= 40 && _lv < 50)
		{
			base1 = 100;
		}
		else if(_lv >= 50 && _lv < 60)
		{
			base1 = 150;
		}
		else if(_lv >= 60 && _lv < 70)
		{
			base1 = 210;
		}
		else if(_lv >= 70 && _lv < 80)
		{
			base1 = 280;
		}
		else if(_lv >= 80 && _lv < 90)
		{
			base1 = 360;
		}
		else if(_lv >= 90 && _lv < 100)
		{
			base1 = 450;
		}
		else if(_lv >= 100 && _lv < 110)
		{
			// Level 100 gives 9 + 100×11 − 550 = 559, ten above level 99, which gives 9 + 99×10 −
			// 450 = 549.
			base1 = 550;
		}
		else if(_lv >= 110 && _lv < 120)
		{
			base1 = 660;
		}
		else if(_lv >= 120 && _lv < 130)
		{
			base1 = 780;
		}
		else if(_lv >= 130 && _lv < 140)
		{
			base1 = 910;
		}
		else if(_lv >= 140 && _lv < 150)
		{
			base1 = 1050;
		}
		else if(_lv >= 150 && _lv < 160)
		{
			base1 = 1200;
		}
		else if(_lv >= 160 && _lv < 170)
		{
			base1 = 1360;
		}
		else if(_lv >= 170 && _lv < 180)
		{
			base1 = 1530;
		}
		else if(_lv >= 180 && _lv < 190)
		{
			base1 = 1710;
		}
		else if(_lv >= 190 && _lv < 200)
		{
			base1 = 1900;
		}
		else if(_lv >= 200 && _lv < 210)
		{
			base1 = 2100;
		}
		else if(_lv >= 210 && _lv < 220)
		{
			base1 = 2310;
		}
		else if(_lv >= 220 && _lv < 230)
		{
			base1 = 2530;
		}
		else if(_lv >= 230 && _lv < 240)
		{
			base1 = 2760;
		}
		else if(_lv >= 240 && _lv < 250)
		{
			base1 = 3000;
		}
		else if(_lv >= 250 && _lv < 260)
		{
			base1 = 3250;
		}
		else if(_lv >= 260 && _lv < 270)
		{
			base1 = 3510;
		}
		else if(_lv >= 270 && _lv < 280)
		{
			base1 = 3780;
		}
		else if(_lv >= 280 && _lv < 290)
		{
			base1 = 4060;
		}
		else if(_lv >= 290 && _lv < 300)
		{
			base1 = 4350;
		}
		else if(_lv >= 300 && _lv < 310)
		{
			base1 = 4650;
		}
		else if(_lv >= 310 && _lv < 320)
		{
			base1 = 4960;
		}
		else if(_lv >= 320 && _lv < 330)
		{
			base1 = 5280;
		}
		else if(_lv >= 330 && _lv < 340)
		{
			base1 = 5610;
		}
		else if(_lv >= 340 && _lv < 350)
		{
			base1 = 5950;
		}
		else if(_lv >= 350 && _lv < 360)
		{
			base1 = 6300;
		}
		else if(_lv >= 360 && _lv < 370)
		{
			base1 = 6660;
		}
		else if(_lv >= 370 && _lv < 380)
		{
			base1 = 7030;
		}
		else if(_lv >= 380 && _lv < 390)
		{
			base1 = 7410;
		}
		else if(_lv >= 390 && _lv < 400)
		{
			base1 = 7800;
		}
		else if(_lv >= 400 && _lv < 410)
		{
			base1 = 8200;
		}
		else if(_lv >= 410 && _lv < 420)
		{
			base1 = 8610;
		}
		else if(_lv >= 420 && _lv < 430)
		{
			base1 = 9030;
		}
		else if(_lv >= 430 && _lv < 440)
		{
			base1 = 9460;
		}
		else if(_lv >= 440 && _lv < 450)
		{
			base1 = 9900;
		}
		else if(_lv >= 450 && _lv < 460)
		{
			base1 = 10350;
		}
		else if(_lv >= 460 && _lv < 470)
		{
			base1 = 10810;
		}
		else if(_lv >= 470 && _lv < 480)
		{
			base1 = 11280;
		}
		else if(_lv >= 480 && _lv < 490)
		{
			base1 = 11760;
		}
		else if(_lv >= 490 && _lv < 500)
		{
			base1 = 12250;
		}
		else if(_lv >= 500 && _lv < 510)
		{
			base1 = 12750;
		}
		else if(_lv >= 510 && _lv < 520)
		{
			base1 = 13260;
		}
		else if(_lv >= 520 && _lv < 530)
		{
			base1 = 13780;
		}
		else if(_lv >= 530 && _lv < 540)
		{
			base1 = 14310;
		}
		else if(_lv >= 540 && _lv < 550)
		{
			base1 = 14850;
		}
		else if(_lv >= 550 && _lv < 560)
		{
			base1 = 15400;
		}
		else if(_lv >= 560 && _lv < 570)
		{
			base1 = 15960;
		}
		else if(_lv >= 570 && _lv < 580)
		{
			base1 = 16530;
		}
		else if(_lv >= 580 && _lv < 590)
		{
			base1 = 17110;
		}
		else if(_lv >= 590 && _lv < 600)
		{
			base1 = 17700;
		}
		else if(_lv >= 600 && _lv < 610)
		{
			base1 = 18300;
		}
		else if(_lv >= 610 && _lv < 620)
		{
			base1 = 18910;
		}
		else if(_lv >= 620 && _lv < 630)
		{
			base1 = 19530;
		}
		else if(_lv >= 630 && _lv < 640)
		{
			base1 = 20160;
		}
		else if(_lv >= 640 && _lv < 650)
		{
			base1 = 20800;
		}
		else if(_lv >= 650 && _lv < 660)
		{
			base1 = 21450;
		}
		else if(_lv >= 660 && _lv < 670)
		{
			base1 = 22110;
		}
		else if(_lv >= 670 && _lv < 680)
		{
			base1 = 22780;
		}
		else if(_lv >= 680 && _lv < 690)
		{
			base1 = 23460;
		}
		else if(_lv >= 690 && _lv < 700)
		{
			base1 = 24150;
		}
		else if(_lv >= 700 && _lv < 710)
		{
			base1 = 24850;
		}
		else if(_lv >= 710 && _lv < 720)
		{
			base1 = 25560;
		}
		else if(_lv >= 720 && _lv < 730)
		{
			base1 = 26280;
		}
		else if(_lv >= 730 && _lv < 740)
		{
			base1 = 27010;
		}
		else if(_lv >= 740 && _lv < 750)
		{
			base1 = 27750;
		}
		else if(_lv >= 750 && _lv < 760)
		{
			base1 = 28500;
		}
		else if(_lv >= 760 && _lv < 770)
		{
			base1 = 29260;
		}
		else if(_lv >= 770 && _lv < 780)
		{
			base1 = 30030;
		}
		else if(_lv >= 780 && _lv < 790)
		{
			base1 = 30810;
		}
		else if(_lv >= 790 && _lv < 800)
		{
			base1 = 31600;
		}
		else if(_lv >= 800 && _lv < 810)
		{
			base1 = 32400;
		}
		else if(_lv >= 810 && _lv < 820)
		{
			base1 = 33210;
		}
		else if(_lv >= 820 && _lv < 830)
		{
			base1 = 34030;
		}
		else if(_lv >= 830 && _lv < 840)
		{
			base1 = 34860;
		}
		else if(_lv >= 840 && _lv < 850)
		{
			base1 = 35700;
		}
		else if(_lv >= 850 && _lv < 860)
		{
			base1 = 36550;
		}
		else if(_lv >= 860 && _lv < 870)
		{
			base1 = 37410;
		}
		else if(_lv >= 870 && _lv < 880)
		{
			base1 = 38280;
		}
		else if(_lv >= 880 && _lv < 890)
		{
			base1 = 39160;
		}
		else if(_lv >= 890 && _lv < 900)
		{
			base1 = 40050;
		}
		else if(_lv >= 900 && _lv < 910)
		{
			base1 = 40950;
		}
		else if(_lv >= 910 && _lv < 920)
		{
			base1 = 41860;
		}
		else if(_lv >= 920 && _lv < 930)
		{
			base1 = 42780;
		}
		else if(_lv >= 930 && _lv < 940)
		{
			base1 = 43710;
		}
		else if(_lv >= 940 && _lv < 950)
		{
			base1 = 44650;
		}
		else if(_lv >= 950 && _lv < 960)
		{
			base1 = 45600;
		}
		else if(_lv >= 960 && _lv < 970)
		{
			base1 = 46560;
		}
		else if(_lv >= 970 && _lv < 980)
		{
			base1 = 47530;
		}
		else if(_lv >= 980 && _lv < 990)
		{
			base1 = 48510;
		}
		else if(_lv >= 990 && _lv < 1000)
		{
			base1 = 49500;
		}
		else if(_lv >= 1000 && _lv < 1010)
		{
			base1 = 50500;
		}
		else if(_lv >= 1010 && _lv < 1020)
		{
			base1 = 51510;
		}
		else if(_lv >= 1020 && _lv < 1030)
		{
			base1 = 52530;
		}
		else if(_lv >= 1030 && _lv < 1040)
		{
			base1 = 53560;
		}
		else if(_lv >= 1040 && _lv < 1050)
		{
			base1 = 54600;
		}
		else if(_lv >= 1050 && _lv < 1060)
		{
			base1 = 55650;
		}
		else if(_lv >= 1060 && _lv < 1070)
		{
			base1 = 56710;
		}
		else if(_lv >= 1070 && _lv < 1080)
		{
			base1 = 57780;
		}
		else if(_lv >= 1080 && _lv < 1090)
		{
			base1 = 58860;
		}
		else if(_lv >= 1090 && _lv < 1100)
		{
			base1 = 59950;
		}
		else if(_lv >= 1100 && _lv < 1110)
		{
			base1 = 61050;
		}
		else if(_lv >= 1110 && _lv < 1120)
		{
			base1 = 62160;
		}
		else if(_lv >= 1120 && _lv < 1130)
		{
			base1 = 63280;
		}
		else if(_lv >= 1130 && _lv < 1140)
		{
			base1 = 64410;
		}
		else if(_lv >= 1140 && _lv < 1150)
		{
			base1 = 65550;
		}
		else if(_lv >= 1150 && _lv < 1160)
		{
			base1 = 66700;
		}
		else if(_lv >= 1160 && _lv < 1170)
		{
			base1 = 67860;
		}
		else if(_lv >= 1170 && _lv < 1180)
		{
			base1 = 69030;
		}
		else if(_lv >= 1180 && _lv < 1190)
		{
			base1 = 70210;
		}
		else if(_lv >= 1190 && _lv < 1200)
		{
			base1 = 71400;
		}
		else if(_lv >= 1200 && _lv < 1210)
		{
			base1 = 72600;
		}
		else if(_lv >= 1210 && _lv < 1220)
		{
			base1 = 73810;
		}
		else if(_lv >= 1220 && _lv < 1230)
		{
			base1 = 75030;
		}
		else if(_lv >= 1230 && _lv < 1240)
		{
			base1 = 76260;
		}
		else if(_lv >= 1240 && _lv < 1250)
		{
			base1 = 77500;
		}
		else if(_lv >= 1250 && _lv < 1260)
		{
			base1 = 78750;
		}
		else if(_lv >= 1260 && _lv < 1270)
		{
			base1 = 80010;
		}
		else if(_lv >= 1270 && _lv < 1280)
		{
			base1 = 81280;
		}
		else if(_lv >= 1280 && _lv < 1290)
		{
			base1 = 82560;
		}
		else if(_lv >= 1290 && _lv < 1300)
		{
			base1 = 83850;
		}
		else if(_lv >= 1300 && _lv < 1310)
		{
			base1 = 85150;
		}
		else if(_lv >= 1310 && _lv < 1320)
		{
			base1 = 86460;
		}
		else if(_lv >= 1320 && _lv < 1330)
		{
			base1 = 87780;
		}
		else if(_lv >= 1330 && _lv < 1340)
		{
			base1 = 89110;
		}
		else if(_lv >= 1340 && _lv < 1350)
		{
			base1 = 90450;
		}
		else if(_lv >= 1350 && _lv < 1360)
		{
			base1 = 91800;
		}
		else if(_lv >= 1360 && _lv < 1370)
		{
			base1 = 93160;
		}
		else if(_lv >= 1370 && _lv < 1380)
		{
			base1 = 94530;
		}
		else if(_lv >= 1380 && _lv < 1390)
		{
			base1 = 95910;
		}
		else if(_lv >= 1390 && _lv < 1400)
		{
			base1 = 97300;
		}
		else if(_lv >= 1400 && _lv < 1410)
		{
			base1 = 98700;
		}
		else if(_lv >= 1410 && _lv < 1420)
		{
			base1 = 100110;
		}
		else if(_lv >= 1420 && _lv < 1430)
		{
			base1 = 101540;
		}
		else if(_lv >= 1430 && _lv < 1440)
		{
			base1 = 102970;
		}
		else if(_lv >= 1440 && _lv < 1450)
		{
			base1 = 104410;
		}
		else if(_lv >= 1450 && _lv < 1460)
		{
			base1 = 105860;
		}
		else if(_lv >= 1460 && _lv < 1470)
		{
			base1 = 107320;
		}
		else if(_lv >= 1470 && _lv < 1480)
		{
			base1 = 108790;
		}
		else if(_lv >= 1480 && _lv < 1490)
		{
			base1 = 110270;
		}
		else if(_lv >= 1490 && _lv < 1500)
		{
			base1 = 111760;
		}
		else if(_lv >= 1500 && _lv < 1510)
		{
			base1 = 113260;
		}
		else if(_lv >= 1510 && _lv < 1520)
		{
			base1 = 114770;
		}
		else if(_lv >= 1520 && _lv < 1530)
		{
			base1 = 116290;
		}
		else if(_lv >= 1530 && _lv < 1540)
		{
			base1 = 117820;
		}
		else if(_lv >= 1540 && _lv < 1550)
		{
			base1 = 119360;
		}
		else if(_lv >= 1550 && _lv < 1560)
		{
			base1 = 120910;
		}
		else if(_lv >= 1560 && _lv < 1570)
		{
			base1 = 122470;
		}
		else if(_lv >= 1570 && _lv < 1580)
		{
			base1 = 124040;
		}
		else if(_lv >= 1580 && _lv < 1590)
		{
			base1 = 125620;
		}
		else if(_lv >= 1590 && _lv < 1600)
		{
			base1 = 127210;
		}
		else if(_lv >= 1600 && _lv < 1610)
		{
			base1 = 128810;
		}
		else if(_lv >= 1610 && _lv < 1620)
		{
			base1 = 130420;
		}
		else if(_lv >= 1620 && _lv < 1630)
		{
			base1 = 132040;
		}
		else if(_lv >= 1630 && _lv < 1640)
		{
			base1 = 133670;
		}
		else if(_lv >= 1640 && _lv < 1650)
		{
			base1 = 135310;
		}
		else if(_lv >= 1650 && _lv < 1660)
		{
			base1 = 136960;
		}
		else if(_lv >= 1660 && _lv < 1670)
		{
			base1 = 138620;
		}
		else if(_lv >= 1670 && _lv < 1680)
		{
			base1 = 140290;
		}
		else if(_lv >= 1680 && _lv < 1690)
		{
			base1 = 141970;
		}
		else if(_lv >= 1690 && _lv < 1700)
		{
			base1 = 143660;
		}
		else if(_lv >= 1700 && _lv < 1710)
		{
			base1 = 145360;
		}
		else if(_lv >= 1710 && _lv < 1720)
		{
			base1 = 147070;
		}
		else if(_lv >= 1720 && _lv < 1730)
		{
			base1 = 148790;
		}
		else if(_lv >= 1730 && _lv < 1740)
		{
			base1 = 150520;
		}
		else if(_lv >= 1740 && _lv < 1750)
		{
			base1 = 152260;
		}
		else if(_lv >= 1750 && _lv < 1760)
		{
			base1 = 154010;
		}
		else if(_lv >= 1760 && _lv < 1770)
		{
			base1 = 155770;
		}
		else if(_lv >= 1770 && _lv < 1780)
		{
			base1 = 157540;
		}
		else if(_lv >= 1780 && _lv < 1790)
		{
			base1 = 159320;
		}
		else if(_lv >= 1790 && _lv < 1800)
		{
			base1 = 161110;
		}
		else if(_lv >= 1800 && _lv < 1810)
		{
			base1 = 162910;
		}
		else if(_lv >= 1810 && _lv < 1820)
		{
			base1 = 164720;
		}
		else if(_lv >= 1820 && _lv < 1830)
		{
			base1 = 166540;
		}
		else if(_lv >= 1830 && _lv < 1840)
		{
			base1 = 168370;
		}
		else if(_lv >= 1840 && _lv < 1850)
		{
			base1 = 170210;
		}
		else if(_lv >= 1850 && _lv < 1860)
		{
			base1 = 172060;
		}
		else if(_lv >= 1860 && _lv < 1870)
		{
			base1 = 173920;
		}
		else if(_lv >= 1870 && _lv < 1880)
		{
			base1 = 175790;
		}
		else if(_lv >= 1880 && _lv < 1890)
		{
			base1 = 177670;
		}
		else if(_lv >= 1890 && _lv < 1900)
		{
			base1 = 179560;
		}
		else if(_lv >= 1900 && _lv < 1910)
		{
			base1 = 181460;
		}
		else if(_lv >= 1910 && _lv < 1920)
		{
			base1 = 183370;
		}
		else if(_lv >= 1920 && _lv < 1930)
		{
			base1 = 185290;
		}
		else if(_lv >= 1930 && _lv < 1940)
		{
			base1 = 187220;
		}
		else if(_lv >= 1940 && _lv < 1950)
		{
			base1 = 189160;
		}
		else if(_lv >= 1950 && _lv < 1960)
		{
			base1 = 191110;
		}
		else if(_lv >= 1960 && _lv < 1970)
		{
			base1 = 193070;
		}
		else if(_lv >= 1970 && _lv < 1980)
		{
			base1 = 195040;
		}
		else if(_lv >= 1980 && _lv < 1990)
		{
			base1 = 197020;
		}
		else if(_lv >= 1990 && _lv < 2000)
		{
			base1 = 199010;
		}
		else if(_lv >= 2000 && _lv < 2010)
		{
			// This is the last bracket. For _lv of 2010 or more, as for negative levels, no branch
			// matches and base1 stays 0, so the plain product is returned, e.g. level 2010 gives 9
			// + 2010×202 = 406029.
			base1 = 201010;
		}

		// The product _lv × (_lv/10 + 1) is computed in int, and at level 2009 it is 2009×201 =
		// 403809, well inside int range. Only the subtraction of the long base1 widens the result
		// to long. Level 2009 gives 9 + 403809 − 201010 = 202808.
		returnvalue = 9 + _lv * (_lv / 10 + 1) - base1;
		
		return returnvalue;
	}
	
	// 알바생 01 수익
	public static long GetAlba01_Earn_Per_Sec(int _lv)
	{
		// Level 0 is special-cased to 0, because the general formula would still give 5 there.
		// Otherwise the result is 5 + _lv² × 5, e.g. level 3 gives 5 + 9×5 = 50. Casting _lv to
		// long before multiplying keeps the square from overflowing int at high levels.
		long returnvalue = 0;
		if(_lv == 0)
		{
			returnvalue = 0;
		}
		else
		{
			returnvalue = 5 + (long)_lv * _lv * 5;
		}
		
		return returnvalue;
	}
	
	// 알바생 01 레벨 업 가격.
	public static long GetAlba01_Upgrade_Price(int _lv)
	{
		// Level 0 returns 10000, which equals the general formula at 0, so that branch does not
		// change the result. Level 4 costs 10000 + 16×350 = 15600.
		long returnvalue = 0;
		
		if(_lv == 0)
		{
			returnvalue = 10000;
		}
		else
		{
			returnvalue = 10000 + (long)_lv * _lv * 350;
		}
		return returnvalue;
	}
	
	// 알바생 02 수익
	public static long GetAlba02_Earn_Per_Sec(int _lv)
	{
		// This has the same shape as Alba01 with factor 25, e.g. level 2 gives 5 + 4×25 = 105.
		// Across the eleven albas the earning factor rises by 20 each time, from 5 to 205.
		long returnvalue = 0;
		if(_lv == 0)
		{
			returnvalue = 0;
		}
		else
		{
			returnvalue = 5 + (long)_lv * _lv * 25;
		}
		
		return returnvalue;
	}
	
	// 알바생 02 레벨 업 가격.
	public static long GetAlba02_Upgrade_Price(int _lv)
	{
		// Base 50000 and factor 750: level 1 costs 50750 and level 10 costs 50000 + 100×750 =
		// 125000.
		long returnvalue = 0;
		
		if(_lv == 0)
		{
			returnvalue = 50000;
		}
		else
		{
			returnvalue = 50000 + (long)_lv * _lv * 750;
		}
		return returnvalue;
	}
	
	// 알바생 03 수익
	public static long GetAlba03_Earn_Per_Sec(int _lv)
	{
		long returnvalue = 0;
		if(_lv == 0)
		{
			returnvalue = 0;
		}
		else
		{
			// Factor 45: level 1 gives 50 and level 10 gives 5 + 100×45 = 4505.
			returnvalue = 5 + (long)_lv * _lv * 45;
		}
		
		return returnvalue;
	}
	
	// 알바생 03 레벨 업 가격.
	public static long GetAlba03_Upgrade_Price(int _lv)
	{
		long returnvalue = 0;
		
		if(_lv == 0)
		{
			returnvalue = 100000;
		}
		else
		{
			// Level 5 costs 100000 + 25×1050 = 126250.
			returnvalue = 100000 + (long)_lv * _lv * 1050;
		}
		return returnvalue;
	}
	
	// 알바생 04 수익
	public static long GetAlba04_Earn_Per_Sec(int _lv)
	{
		long returnvalue = 0;
		if(_lv == 0)
		{
			returnvalue = 0;
		}
		else
		{
			// Factor 65: level 4 gives 5 + 16×65 = 1045.
			returnvalue = 5 + (long)_lv * _lv * 65;
		}
		
		return returnvalue;
	}
	
	// 알바생 04 레벨 업 가격.
	public static long GetAlba04_Upgrade_Price(int _lv)
	{
		long returnvalue = 0;
		
		if(_lv == 0)
		{
			returnvalue = 500000;
		}
		else
		{
			// Level 10 costs 500000 + 100×1550 = 655000.
			returnvalue = 500000 + (long)_lv * _lv * 1550;
		}
		return returnvalue;
	}
	
	// 알바생 05 수익
	public static long GetAlba05_Earn_Per_Sec(int _lv)
	{
		long returnvalue = 0;
		if(_lv == 0)
		{
			returnvalue = 0;
		}
		else
		{
			// Factor 85: level 2 gives 5 + 4×85 = 345.
			returnvalue = 5 + (long)_lv * _lv * 85;
		}
		
		return returnvalue;
	}
	
	// 알바생 05 레벨 업 가격.
	public static long GetAlba05_Upgrade_Price(int _lv)
	{
		long returnvalue = 0;
		
		if(_lv == 0)
		{
			returnvalue = 2000000;
		}
		else
		{
			// Level 20 costs 2000000 + 400×2150 = 2860000.
			returnvalue = 2000000 + (long)_lv * _lv * 2150;
		}
		return returnvalue;
	}
	
	// 알바생 06 수익
	public static long GetAlba06_Earn_Per_Sec(int _lv)
	{
		long returnvalue = 0;
		if(_lv == 0)
		{
			returnvalue = 0;
		}
		else
		{
			returnvalue = 5 + (long)_lv * _lv * 105;
		}
		
		return returnvalue;
	}
	
	// 알바생 06 레벨 업 가격.
	public static long GetAlba06_Upgrade_Price(int _lv)
	{
		long returnvalue = 0;
		
		if(_lv == 0)
		{
			returnvalue = 5000000;
		}
		else
		{
			// Level 3 costs 5000000 + 9×2700 = 5024300.
			returnvalue = 5000000 + (long)_lv * _lv * 2700;
		}
		return returnvalue;
	}
	
	// 알바생 07 수익
	public static long GetAlba07_Earn_Per_Sec(int _lv)
	{
		long returnvalue = 0;
		if(_lv == 0)
		{
			returnvalue = 0;
		}
		else
		{
			returnvalue = 5 + (long)_lv * _lv * 125;
		}
		
		return returnvalue;
	}
	
	// 알바생 07 레벨 업 가격.
	public static long GetAlba07_Upgrade_Price(int _lv)
	{
		long returnvalue = 0;
		
		if(_lv == 0)
		{
			returnvalue = 20000000;
		}
		else
		{
			// Level 10 costs 20000000 + 100×3400 = 20340000.
			returnvalue = 20000000 + (long)_lv * _lv * 3400;
		}
		return returnvalue;
	}
	
	// 알바생 08 수익
	public static long GetAlba08_Earn_Per_Sec(int _lv)
	{
		long returnvalue = 0;
		if(_lv == 0)
		{
			returnvalue = 0;
		}
		else
		{
			returnvalue = 5 + (long)_lv * _lv * 145;
		}
		
		return returnvalue;
	}
	
	// 알바생 08 레벨 업 가격.
	public static long GetAlba08_Upgrade_Price(int _lv)
	{
		long returnvalue = 0;
		
		if(_lv == 0)
		{
			returnvalue = 50000000;
		}
		else
		{
			// Level 5 costs 50000000 + 25×4000 = 50100000.
			returnvalue = 50000000 + (long)_lv * _lv * 4000;
		}
		return returnvalue;
	}
	
	// 알바생 09 수익
	public static long GetAlba09_Earn_Per_Sec(int _lv)
	{
		long returnvalue = 0;
		if(_lv == 0)
		{
			returnvalue = 0;
		}
		else
		{
			returnvalue = 5 + (long)_lv * _lv * 165;
		}
		
		return returnvalue;
	}
	
	// 알바생 09 레벨 업 가격.
	public static long GetAlba09_Upgrade_Price(int _lv)
	{
		long returnvalue = 0;
		
		if(_lv == 0)
		{
			returnvalue = 200000000;
		}
		else
		{
			// Level 10 costs 200000000 + 100×4600 = 200460000.
			returnvalue = 200000000 + (long)_lv * _lv * 4600;
		}
		return returnvalue;
	}
	
	// 알바생 10 수익
	public static long GetAlba10_Earn_Per_Sec(int _lv)
	{
		long returnvalue = 0;
		if(_lv == 0)
		{
			returnvalue = 0;
		}
		else
		{
			returnvalue = 5 + (long)_lv * _lv *185;
		}
		
		return returnvalue;
	}
	
	// 알바생 10 레벨 업 가격.
	public static long GetAlba10_Upgrade_Price(int _lv)
	{
		long returnvalue = 0;
		
		if(_lv == 0)
		{
			returnvalue = 500000000;
		}
		else
		{
			// Level 2 costs 500000000 + 4×5500 = 500022000.
			returnvalue = 500000000 + (long)_lv * _lv * 5500;
		}
		return returnvalue;
	}
	
	// 알바생 11 수익
	public static long GetAlba11_Earn_Per_Sec(int _lv)
	{
		long returnvalue = 0;
		if(_lv == 0)
		{
			returnvalue = 0;
		}
		else
		{
			// Factor 205: level 10 gives 5 + 100×205 = 20505.
			returnvalue = 5 + (long)_lv * _lv * 205;
		}
		
		return returnvalue;
	}
	
	// 알바생 11 레벨 업 가격.
	public static long GetAlba11_Upgrade_Price(int _lv)
	{
		long returnvalue = 0;
		
		if(_lv == 0)
		{
			returnvalue = 1000000000;
		}
		else
		{
			// At level 1000 the square term alone is 10^6 × 6500 = 6.5×10^9, beyond int range,
			// which is why _lv is cast to long first.
			returnvalue = 1000000000 + (long)_lv * _lv * 6500;
		}
		return returnvalue;
	}
	
	// 별당 필요한 팩수.
	public static int Need_Pack_Per_Star(int star)
	{
		// Star counts 0 through 5 map to 0, 1, 5, 10, 20 and 30 packs. Any other value, negative
		// or above 5, falls through to 0.
		int returnValue = 0;
		if(star == 0)
		{
			returnValue = 0;
		}
		else if(star == 1)
		{
			returnValue = 1;
		}
		else if(star == 2)
		{
			returnValue = 5;
		}
		else if(star == 3)
		{
			returnValue = 10;
		}
		else if(star == 4)
		{
			returnValue = 20;
		}
		else if(star == 5)
		{
			returnValue = 30;
		}
		
		return returnValue;
	}

	public static int Need_Pack_Per_Star_Global(int star)
	{
		// The global version needs 10 × star packs for 1 to 5 stars, i.e. 10, 20, 30, 40 and 50.
		// Any other value gives 0.
		int returnValue = 0;
		if(star == 0)
		{
			returnValue = 0;
		}
		else if(star == 1)
		{
			returnValue = 10;
		}
		else if(star == 2)
		{
			returnValue = 20;
		}
		else if(star == 3)
		{
			returnValue = 30;
		}
		else if(star == 4)
		{
			returnValue = 40;
		}
		else if(star == 5)
		{
			returnValue = 50;
		}
		
		return returnValue;
	}

	//별당 백수수료
	public static long BackFee_Per_Star(int star)
	{
		// Each star count takes a percentage of GetKim_Earn_Per_Sec at the shared KIM_LEVEL, not
		// at a passed level: 30, 50, 100, 150 and 200 percent for 1 to 5 stars, and 0 otherwise.
		// Multiplying before dividing keeps precision, and the long division truncates. At
		// KIM_LEVEL 1 the earning is 10, so 1 star gives 3, 2 stars give 5 and 5 stars give 20.
		long returnValue = 0;
		if(star == 0)
		{
			returnValue = 0;
		}
		else if(star == 1)
		{
			// At KIM_LEVEL 15 the earning is 9 + 15×2 − 10 = 29, so this gives 870/100 = 8 after
			// truncation.
			returnValue = GetKim_Earn_Per_Sec(KIM_LEVEL) * 30 / 100;
		}
		else if(star == 2)
		{
			returnValue = GetKim_Earn_Per_Sec(KIM_LEVEL) * 50 / 100;
		}
		else if(star == 3)
		{
			returnValue = GetKim_Earn_Per_Sec(KIM_LEVEL) * 100 / 100;
		}
		else if(star == 4)
		{
			returnValue = GetKim_Earn_Per_Sec(KIM_LEVEL) * 150 / 100;
		}
		else if(star == 5)
		{
			returnValue = GetKim_Earn_Per_Sec(KIM_LEVEL) * 200 / 100;
		}
		
		return returnValue;
	}

	//재료발주 핀 클릭시 소모되는 코인
	public static long Get_Stuff_Price()
	{
		long returnValue = 0;
		// The price is 10000 + KIM_LEVEL × 500, so level 1 costs 10500 and level 100 costs 60000.
		// The product is int arithmetic before it widens to long.
		returnValue = (10*1000) + (KIM_LEVEL * 500);
		return returnValue;
	}

	/// <summary>
	/// Writes the persistent subset of the fields, each under a key equal to its field name. The
	/// STATUS_GOOD and FACTORY_LINE flags, name, floor, WHERE_INDEX, the two time ints, the
	/// warning, _TIME and sound flags, and TEST are not written here.
	/// </summary>
	public static void Save()
    {
		// Long values go through SetString as decimal text, and Load reverses this with
		// long.Parse. The key string here and in Load must match character for character, or the
		// stored value is never read back.
		EncryptedPlayerPrefs.SetString("COIN", string.Empty + COIN);
		EncryptedPlayerPrefs.SetString("PAY_PRICE", string.Empty + PAY_PRICE);
		EncryptedPlayerPrefs.SetInt("MANA", MANA);
		EncryptedPlayerPrefs.SetInt("BBONG_MANA", BBONG_MANA);
		EncryptedPlayerPrefs.SetInt("CARD_CLOTH_LEVEL", CARD_CLOTH_LEVEL);
		// Bools go through setBool, which stores them as 0 or 1 ints.
		setBool("PIZZA_DESK01_OPEN", GameVar.PIZZA_DESK01_OPEN); 
		setBool("PIZZA_DESK02_OPEN", GameVar.PIZZA_DESK02_OPEN); 
		setBool("PIZZA_DESK03_OPEN", GameVar.PIZZA_DESK03_OPEN); 
		setBool("DDUCK_DESK01_OPEN", GameVar.DDUCK_DESK01_OPEN); 
		setBool("DDUCK_DESK02_OPEN", GameVar.DDUCK_DESK02_OPEN); 
		setBool("DDUCK_DESK03_OPEN", GameVar.DDUCK_DESK03_OPEN); 
		setBool("CHIKEN_DESK01_OPEN", GameVar.CHIKEN_DESK01_OPEN); 
		setBool("CHIKEN_DESK02_OPEN", GameVar.CHIKEN_DESK02_OPEN); 
		setBool("CHIKEN_DESK03_OPEN", GameVar.CHIKEN_DESK03_OPEN); 
		setBool("JJAJANG_DESK01_OPEN", GameVar.JJAJANG_DESK01_OPEN); 
		setBool("JJAJANG_DESK02_OPEN", GameVar.JJAJANG_DESK02_OPEN); 
		setBool("JJAJANG_DESK03_OPEN", GameVar.JJAJANG_DESK03_OPEN); 
		setBool("GLOBAL01_DESK_OPEN", GameVar.GLOBAL01_DESK_OPEN); 
		setBool("GLOBAL02_DESK_OPEN", GameVar.GLOBAL02_DESK_OPEN); 
		setBool("GLOBAL03_DESK_OPEN", GameVar.GLOBAL03_DESK_OPEN); 
		setBool("GLOBAL04_DESK_OPEN", GameVar.GLOBAL04_DESK_OPEN); 
		setBool("PIZZA_FACTORY_OPEN", GameVar.PIZZA_FACTORY_OPEN); 
		setBool("DDUCK_FACTORY_OPEN", GameVar.DDUCK_FACTORY_OPEN); 
		setBool("CHIKEN_FACTORY_OPEN", GameVar.CHIKEN_FACTORY_OPEN); 
		setBool("JJAJANG_FACTORY_OPEN", GameVar.JJAJANG_FACTORY_OPEN); 
		setBool("PIZZA_CARGO_OPEN", GameVar.PIZZA_CARGO_OPEN); 
		setBool("DDUCK_CARGO_OPEN", GameVar.DDUCK_CARGO_OPEN); 
		setBool("CHIKEN_CARGO_OPEN", GameVar.CHIKEN_CARGO_OPEN); 
		setBool("JJAJANG_CARGO_OPEN", GameVar.JJAJANG_CARGO_OPEN); 
		EncryptedPlayerPrefs.SetInt("PIZZA_AMOUNT_IN_PACK", PIZZA_AMOUNT_IN_PACK); 
		EncryptedPlayerPrefs.SetInt("DDUCK_AMOUNT_IN_PACK", DDUCK_AMOUNT_IN_PACK); 
		EncryptedPlayerPrefs.SetInt("CHIKEN_AMOUNT_IN_PACK", CHIKEN_AMOUNT_IN_PACK); 
		EncryptedPlayerPrefs.SetInt("JJAJANG_AMOUNT_IN_PACK", JJAJANG_AMOUNT_IN_PACK); 
		EncryptedPlayerPrefs.SetInt("PIZZA_TOTAL_AMOUNT", PIZZA_TOTAL_AMOUNT); 
		EncryptedPlayerPrefs.SetInt("DDUCK_TOTAL_AMOUNT", DDUCK_TOTAL_AMOUNT); 
		EncryptedPlayerPrefs.SetInt("CHIKEN_TOTAL_AMOUNT", CHIKEN_TOTAL_AMOUNT); 
		EncryptedPlayerPrefs.SetInt("JJAJANG_TOTAL_AMOUNT", JJAJANG_TOTAL_AMOUNT); 
		EncryptedPlayerPrefs.SetInt("PIZZA_TOTAL_CARGO_AVILITY", PIZZA_TOTAL_CARGO_AVILITY); 
		EncryptedPlayerPrefs.SetInt("DDUCK_TOTAL_CARGO_AVILITY", DDUCK_TOTAL_CARGO_AVILITY); 
		EncryptedPlayerPrefs.SetInt("CHIKEN_TOTAL_CARGO_AVILITY", CHIKEN_TOTAL_CARGO_AVILITY); 
		EncryptedPlayerPrefs.SetInt("JJAJANG_TOTAL_CARGO_AVILITY", JJAJANG_TOTAL_CARGO_AVILITY); 
		EncryptedPlayerPrefs.SetInt("KIM_LEVEL", KIM_LEVEL); 
		EncryptedPlayerPrefs.SetInt("ALBA01_LEVEL", ALBA01_LEVEL); 
		EncryptedPlayerPrefs.SetInt("ALBA02_LEVEL", ALBA02_LEVEL); 
		EncryptedPlayerPrefs.SetInt("ALBA03_LEVEL", ALBA03_LEVEL); 
		EncryptedPlayerPrefs.SetInt("ALBA04_LEVEL", ALBA04_LEVEL); 
		EncryptedPlayerPrefs.SetInt("ALBA05_LEVEL", ALBA05_LEVEL); 
		EncryptedPlayerPrefs.SetInt("ALBA06_LEVEL", ALBA06_LEVEL); 
		EncryptedPlayerPrefs.SetInt("ALBA07_LEVEL", ALBA07_LEVEL); 
		EncryptedPlayerPrefs.SetInt("ALBA08_LEVEL", ALBA08_LEVEL); 
		EncryptedPlayerPrefs.SetInt("ALBA09_LEVEL", ALBA09_LEVEL); 
		EncryptedPlayerPrefs.SetInt("ALBA10_LEVEL", ALBA10_LEVEL); 
		EncryptedPlayerPrefs.SetInt("ALBA11_LEVEL", ALBA11_LEVEL); 
		EncryptedPlayerPrefs.SetInt("FACTORY_PIZZA_LEVEL", FACTORY_PIZZA_LEVEL); 
		EncryptedPlayerPrefs.SetInt("FACTORY_DDUCK_LEVEL", FACTORY_DDUCK_LEVEL); 
		EncryptedPlayerPrefs.SetInt("FACTORY_CHIKEN_LEVEL", FACTORY_CHIKEN_LEVEL); 
		EncryptedPlayerPrefs.SetInt("FACTORY_JJAJANG_LEVEL", FACTORY_JJAJANG_LEVEL); 
		EncryptedPlayerPrefs.SetInt("CARGO_PIZZA_LEVEL", CARGO_PIZZA_LEVEL); 
		EncryptedPlayerPrefs.SetInt("CARGO_DDUCK_LEVEL", CARGO_DDUCK_LEVEL); 
		EncryptedPlayerPrefs.SetInt("CARGO_CHIKEN_LEVEL", CARGO_CHIKEN_LEVEL); 
		EncryptedPlayerPrefs.SetInt("CARGO_JJAJANG_LEVEL", CARGO_JJAJANG_LEVEL); 
		EncryptedPlayerPrefs.SetInt("REMAIN_BUZI_PIZZA", REMAIN_BUZI_PIZZA); 
		EncryptedPlayerPrefs.SetInt("REMAIN_BUZI_DDUCK", REMAIN_BUZI_DDUCK); 
		EncryptedPlayerPrefs.SetInt("REMAIN_BUZI_CHIKEN", REMAIN_BUZI_CHIKEN); 
		EncryptedPlayerPrefs.SetInt("REMAIN_BUZI_JJAJANG", REMAIN_BUZI_JJAJANG); 
		EncryptedPlayerPrefs.SetInt("CURRENT_BUILD_NUM", CURRENT_BUILD_NUM); 
		EncryptedPlayerPrefs.SetInt("CURRENT_GLOBAL_BUILD_NUM", CURRENT_GLOBAL_BUILD_NUM); 
		EncryptedPlayerPrefs.SetInt("CURRENT_BUZI_NUM", CURRENT_BUZI_NUM);

		// The twenty BUIL site flags are written kind by kind, 00 to 04 within each kind.
		setBool("PIZZA00_BUIL", PIZZA00_BUIL); 
		setBool("PIZZA01_BUIL", PIZZA01_BUIL); 
		setBool("PIZZA02_BUIL", PIZZA02_BUIL); 
		setBool("PIZZA03_BUIL", PIZZA03_BUIL); 
		setBool("PIZZA04_BUIL", PIZZA04_BUIL); 
		setBool("DDUCK00_BUIL", DDUCK00_BUIL); 
		setBool("DDUCK01_BUIL", DDUCK01_BUIL); 
		setBool("DDUCK02_BUIL", DDUCK02_BUIL); 
		setBool("DDUCK03_BUIL", DDUCK03_BUIL); 
		setBool("DDUCK04_BUIL", DDUCK04_BUIL); 
		setBool("JJAJANG00_BUIL", JJAJANG00_BUIL); 
		setBool("JJAJANG01_BUIL", JJAJANG01_BUIL); 
		setBool("JJAJANG02_BUIL", JJAJANG02_BUIL); 
		setBool("JJAJANG03_BUIL", JJAJANG03_BUIL); 
		setBool("JJAJANG04_BUIL", JJAJANG04_BUIL); 
		setBool("CHIKEN00_BUIL", CHIKEN00_BUIL); 
		setBool("CHIKEN01_BUIL", CHIKEN01_BUIL); 
		setBool("CHIKEN02_BUIL", CHIKEN02_BUIL); 
		setBool("CHIKEN03_BUIL", CHIKEN03_BUIL); 

		setBool("CHIKEN04_BUIL", CHIKEN04_BUIL);
		// The BACK_FEE longs are stored as text, from 04 down to 00 per kind, then GLOBAL01 to 04.
		EncryptedPlayerPrefs.SetString("PIZZA04_BACK_FEE", string.Empty + PIZZA04_BACK_FEE); 
		EncryptedPlayerPrefs.SetString("PIZZA03_BACK_FEE", string.Empty + PIZZA03_BACK_FEE); 
		EncryptedPlayerPrefs.SetString("PIZZA02_BACK_FEE", string.Empty + PIZZA02_BACK_FEE); 
		EncryptedPlayerPrefs.SetString("PIZZA01_BACK_FEE", string.Empty + PIZZA01_BACK_FEE); 
		EncryptedPlayerPrefs.SetString("PIZZA00_BACK_FEE", string.Empty + PIZZA00_BACK_FEE); 
		
		EncryptedPlayerPrefs.SetString("DDUCK04_BACK_FEE", string.Empty + DDUCK04_BACK_FEE); 
		EncryptedPlayerPrefs.SetString("DDUCK03_BACK_FEE", string.Empty + DDUCK03_BACK_FEE); 
		EncryptedPlayerPrefs.SetString("DDUCK02_BACK_FEE", string.Empty + DDUCK02_BACK_FEE); 
		EncryptedPlayerPrefs.SetString("DDUCK01_BACK_FEE", string.Empty + DDUCK01_BACK_FEE); 
		EncryptedPlayerPrefs.SetString("DDUCK00_BACK_FEE", string.Empty + DDUCK00_BACK_FEE); 
		
		EncryptedPlayerPrefs.SetString("CHIKEN04_BACK_FEE", string.Empty + CHIKEN04_BACK_FEE); 
		EncryptedPlayerPrefs.SetString("CHIKEN03_BACK_FEE", string.Empty + CHIKEN03_BACK_FEE); 
		EncryptedPlayerPrefs.SetString("CHIKEN02_BACK_FEE", string.Empty + CHIKEN02_BACK_FEE); 
		EncryptedPlayerPrefs.SetString("CHIKEN01_BACK_FEE", string.Empty + CHIKEN01_BACK_FEE); 
		EncryptedPlayerPrefs.SetString("CHIKEN00_BACK_FEE", string.Empty + CHIKEN00_BACK_FEE); 
		
		EncryptedPlayerPrefs.SetString("JJAJANG04_BACK_FEE", string.Empty + JJAJANG04_BACK_FEE); 
		EncryptedPlayerPrefs.SetString("JJAJANG03_BACK_FEE", string.Empty + JJAJANG03_BACK_FEE); 
		EncryptedPlayerPrefs.SetString("JJAJANG02_BACK_FEE", string.Empty + JJAJANG02_BACK_FEE); 
		EncryptedPlayerPrefs.SetString("JJAJANG01_BACK_FEE", string.Empty + JJAJANG01_BACK_FEE); 
		EncryptedPlayerPrefs.SetString("JJAJANG00_BACK_FEE", string.Empty + JJAJANG00_BACK_FEE); 
		
		EncryptedPlayerPrefs.SetString("GLOBAL01_BACK_FEE", string.Empty + GLOBAL01_BACK_FEE); 
		EncryptedPlayerPrefs.SetString("GLOBAL02_BACK_FEE", string.Empty + GLOBAL02_BACK_FEE); 
		EncryptedPlayerPrefs.SetString("GLOBAL03_BACK_FEE", string.Empty + GLOBAL03_BACK_FEE); 
		EncryptedPlayerPrefs.SetString("GLOBAL04_BACK_FEE", string.Empty + GLOBAL04_BACK_FEE); 

		setBool("KOSDAQ", KOSDAQ); 
		setBool("GLOBAL01_BUILD", GLOBAL01_BUILD); 
		setBool("GLOBAL02_BUILD", GLOBAL02_BUILD); 
		setBool("GLOBAL03_BUILD", GLOBAL03_BUILD); 
		setBool("GLOBAL04_BUILD", GLOBAL04_BUILD); 
		setBool("TOP_BUILD", TOP_BUILD); 
		setBool("MODEM", MODEM); 
		setBool("JUNGSUGI", JUNGSUGI); 
		setBool("TILE", TILE); 
		setBool("DONGSANG", DONGSANG); 
		setBool("ROBOT", ROBOT); 
		setBool("SEDAN", SEDAN); 
		setBool("TREE", TREE);
		setBool("CHUNGSOBU", CHUNGSOBU);
		setBool("TROPY_1", TROPY_1); 
		setBool("TROPY_2", TROPY_2); 
		setBool("TROPY_3", TROPY_3); 
		setBool("TROPY_4", TROPY_4); 
		setBool("TROPY_5", TROPY_5); 
		setBool("TROPY_6", TROPY_6); 
		setBool("TROPY_7", TROPY_7); 
		setBool("TROPY_8", TROPY_8); 
		setBool("TROPY_9", TROPY_9); 
		setBool("TROPY_10", TROPY_10); 
		setBool("GIBU_1", GIBU_1); 
		setBool("GIBU_2", GIBU_2); 
		setBool("GIBU_3", GIBU_3); 
		setBool("GIBU_4", GIBU_4); 
		setBool("GIBU_5", GIBU_5); 
		setBool("GIBU_6", GIBU_6); 
		setBool("GIBU_7", GIBU_7); 
		setBool("GIBU_8", GIBU_8); 
		setBool("GIBU_9", GIBU_9); 
		setBool("GIBU_10", GIBU_10); 
		setBool("GIBU_11", GIBU_11); 
		setBool("GIBU_12", GIBU_12); 
		setBool("GIBU_13", GIBU_13); 
		setBool("GIBU_14", GIBU_14); 
		setBool("GIBU_15", GIBU_15); 
		setBool("GIBU_16", GIBU_16); 
		EncryptedPlayerPrefs.SetInt("TROPY_GRADE", TROPY_GRADE); 
		EncryptedPlayerPrefs.SetInt("GIBU_GRADE", GIBU_GRADE); 
		EncryptedPlayerPrefs.SetInt("FIGUER_GRADE", FIGUER_GRADE); 
		EncryptedPlayerPrefs.SetInt("MISSION01_CURRENT_PROCESS", MISSION01_CURRENT_PROCESS); 
		EncryptedPlayerPrefs.SetInt("MISSION02_CURRENT_PROCESS", MISSION02_CURRENT_PROCESS); 
		EncryptedPlayerPrefs.SetInt("MISSION03_CURRENT_PROCESS", MISSION03_CURRENT_PROCESS); 
		EncryptedPlayerPrefs.SetInt("MISSION04_CURRENT_PROCESS", MISSION04_CURRENT_PROCESS); 
		EncryptedPlayerPrefs.SetInt("MISSION05_CURRENT_PROCESS", MISSION05_CURRENT_PROCESS); 
		EncryptedPlayerPrefs.SetInt("MISSION06_CURRENT_PROCESS", MISSION06_CURRENT_PROCESS); 
		EncryptedPlayerPrefs.SetInt("MISSION07_CURRENT_PROCESS", MISSION07_CURRENT_PROCESS); 
		EncryptedPlayerPrefs.SetInt("MISSION08_CURRENT_PROCESS", MISSION08_CURRENT_PROCESS); 
		EncryptedPlayerPrefs.SetInt("MISSION09_CURRENT_PROCESS", MISSION09_CURRENT_PROCESS); 
		// FEVER_BESU is the only float written here, and Load reads it back with its 1.2f
		// initializer as the default.
		EncryptedPlayerPrefs.SetFloat("FEVER_BESU", FEVER_BESU);

		setBool("NO_ADS", NO_ADS);
		// GAME_CLEAR is declared near the end of the class but is saved here with the other flags.
		setBool("GAME_CLEAR", GAME_CLEAR);
	}

	public static void Load_Admob()
	{
		// This restores only NO_ADS, exactly as Load does, so the ads flag can be known without
		// loading the rest of the state.
		NO_ADS = getBool(EncryptedPlayerPrefs.GetInt("NO_ADS"));
	}

	public static void Load()
    {
		// Each long is read as text with its current value as the fallback, then parsed. A stored
		// string that is not a valid long makes long.Parse throw FormatException and stops Load
		// part-way, leaving the fields above it restored and those below unchanged.
		COIN = long.Parse(EncryptedPlayerPrefs.GetString("COIN", string.Empty + COIN));
		PAY_PRICE = long.Parse(EncryptedPlayerPrefs.GetString("PAY_PRICE", string.Empty + PAY_PRICE));
		// Int fields are read with the field's current value as the default, so a missing key
		// keeps the initializer, e.g. MANA stays 3.
		MANA = PlayerPrefs.GetInt("MANA", MANA);
		BBONG_MANA = PlayerPrefs.GetInt("BBONG_MANA", BBONG_MANA);
		CARD_CLOTH_LEVEL = PlayerPrefs.GetInt("CARD_CLOTH_LEVEL", CARD_CLOTH_LEVEL);
		// Bool fields are read without a default and pass through getBool, so a field becomes true
		// only when the stored int is exactly 1.
		PIZZA_DESK01_OPEN = getBool(EncryptedPlayerPrefs.GetInt("PIZZA_DESK01_OPEN"));
		PIZZA_DESK02_OPEN = getBool(EncryptedPlayerPrefs.GetInt("PIZZA_DESK02_OPEN"));
		PIZZA_DESK03_OPEN = getBool(EncryptedPlayerPrefs.GetInt("PIZZA_DESK03_OPEN"));
		DDUCK_DESK01_OPEN = getBool(EncryptedPlayerPrefs.GetInt("DDUCK_DESK01_OPEN"));
		DDUCK_DESK02_OPEN = getBool(EncryptedPlayerPrefs.GetInt("DDUCK_DESK02_OPEN"));
		DDUCK_DESK03_OPEN = getBool(EncryptedPlayerPrefs.GetInt("DDUCK_DESK03_OPEN"));
		CHIKEN_DESK01_OPEN = getBool(EncryptedPlayerPrefs.GetInt("CHIKEN_DESK01_OPEN"));
		CHIKEN_DESK02_OPEN = getBool(EncryptedPlayerPrefs.GetInt("CHIKEN_DESK02_OPEN"));
		CHIKEN_DESK03_OPEN = getBool(EncryptedPlayerPrefs.GetInt("CHIKEN_DESK03_OPEN"));
		JJAJANG_DESK01_OPEN = getBool(EncryptedPlayerPrefs.GetInt("JJAJANG_DESK01_OPEN"));
		JJAJANG_DESK02_OPEN = getBool(EncryptedPlayerPrefs.GetInt("JJAJANG_DESK02_OPEN"));
		JJAJANG_DESK03_OPEN = getBool(EncryptedPlayerPrefs.GetInt("JJAJANG_DESK03_OPEN"));
		GLOBAL01_DESK_OPEN = getBool(EncryptedPlayerPrefs.GetInt("GLOBAL01_DESK_OPEN"));
		GLOBAL02_DESK_OPEN = getBool(EncryptedPlayerPrefs.GetInt("GLOBAL02_DESK_OPEN"));
		GLOBAL03_DESK_OPEN = getBool(EncryptedPlayerPrefs.GetInt("GLOBAL03_DESK_OPEN"));
		GLOBAL04_DESK_OPEN = getBool(EncryptedPlayerPrefs.GetInt("GLOBAL04_DESK_OPEN"));
		PIZZA_FACTORY_OPEN = getBool(EncryptedPlayerPrefs.GetInt("PIZZA_FACTORY_OPEN"));
		DDUCK_FACTORY_OPEN = getBool(EncryptedPlayerPrefs.GetInt("DDUCK_FACTORY_OPEN"));
		CHIKEN_FACTORY_OPEN = getBool(EncryptedPlayerPrefs.GetInt("CHIKEN_FACTORY_OPEN"));
		JJAJANG_FACTORY_OPEN = getBool(EncryptedPlayerPrefs.GetInt("JJAJANG_FACTORY_OPEN"));
		PIZZA_CARGO_OPEN = getBool(EncryptedPlayerPrefs.GetInt("PIZZA_CARGO_OPEN"));
		DDUCK_CARGO_OPEN = getBool(EncryptedPlayerPrefs.GetInt("DDUCK_CARGO_OPEN"));
		CHIKEN_CARGO_OPEN = getBool(EncryptedPlayerPrefs.GetInt("CHIKEN_CARGO_OPEN"));
		JJAJANG_CARGO_OPEN = getBool(EncryptedPlayerPrefs.GetInt("JJAJANG_CARGO_OPEN"));
		PIZZA_AMOUNT_IN_PACK = PlayerPrefs.GetInt("PIZZA_AMOUNT_IN_PACK", PIZZA_AMOUNT_IN_PACK);
		DDUCK_AMOUNT_IN_PACK = PlayerPrefs.GetInt("DDUCK_AMOUNT_IN_PACK", DDUCK_AMOUNT_IN_PACK);
		CHIKEN_AMOUNT_IN_PACK = PlayerPrefs.GetInt("CHIKEN_AMOUNT_IN_PACK", CHIKEN_AMOUNT_IN_PACK);
		JJAJANG_AMOUNT_IN_PACK = PlayerPrefs.GetInt("JJAJANG_AMOUNT_IN_PACK", JJAJANG_AMOUNT_IN_PACK);
		PIZZA_TOTAL_AMOUNT = PlayerPrefs.GetInt("PIZZA_TOTAL_AMOUNT", PIZZA_TOTAL_AMOUNT);
		DDUCK_TOTAL_AMOUNT = PlayerPrefs.GetInt("DDUCK_TOTAL_AMOUNT", DDUCK_TOTAL_AMOUNT);
		CHIKEN_TOTAL_AMOUNT = PlayerPrefs.GetInt("CHIKEN_TOTAL_AMOUNT", CHIKEN_TOTAL_AMOUNT);
		JJAJANG_TOTAL_AMOUNT = PlayerPrefs.GetInt("JJAJANG_TOTAL_AMOUNT", JJAJANG_TOTAL_AMOUNT);
		PIZZA_TOTAL_CARGO_AVILITY = PlayerPrefs.GetInt("PIZZA_TOTAL_CARGO_AVILITY", PIZZA_TOTAL_CARGO_AVILITY);
		DDUCK_TOTAL_CARGO_AVILITY = PlayerPrefs.GetInt("DDUCK_TOTAL_CARGO_AVILITY", DDUCK_TOTAL_CARGO_AVILITY);
		CHIKEN_TOTAL_CARGO_AVILITY = PlayerPrefs.GetInt("CHIKEN_TOTAL_CARGO_AVILITY", CHIKEN_TOTAL_CARGO_AVILITY);
		JJAJANG_TOTAL_CARGO_AVILITY = PlayerPrefs.GetInt("JJAJANG_TOTAL_CARGO_AVILITY", JJAJANG_TOTAL_CARGO_AVILITY);
		KIM_LEVEL = PlayerPrefs.GetInt("KIM_LEVEL", KIM_LEVEL);
		ALBA01_LEVEL = PlayerPrefs.GetInt("ALBA01_LEVEL", ALBA01_LEVEL);
		ALBA02_LEVEL = PlayerPrefs.GetInt("ALBA02_LEVEL", ALBA02_LEVEL);
		ALBA03_LEVEL = PlayerPrefs.GetInt("ALBA03_LEVEL", ALBA03_LEVEL);
		ALBA04_LEVEL = PlayerPrefs.GetInt("ALBA04_LEVEL", ALBA04_LEVEL);
		ALBA05_LEVEL = PlayerPrefs.GetInt("ALBA05_LEVEL", ALBA05_LEVEL);
		ALBA06_LEVEL = PlayerPrefs.GetInt("ALBA06_LEVEL", ALBA06_LEVEL);
		ALBA07_LEVEL = PlayerPrefs.GetInt("ALBA07_LEVEL", ALBA07_LEVEL);
		ALBA08_LEVEL = PlayerPrefs.GetInt("ALBA08_LEVEL", ALBA08_LEVEL);
		ALBA09_LEVEL = PlayerPrefs.GetInt("ALBA09_LEVEL", ALBA09_LEVEL);
		ALBA10_LEVEL = PlayerPrefs.GetInt("ALBA10_LEVEL", ALBA10_LEVEL);
		ALBA11_LEVEL = PlayerPrefs.GetInt("ALBA11_LEVEL", ALBA11_LEVEL);
		FACTORY_PIZZA_LEVEL = PlayerPrefs.GetInt("FACTORY_PIZZA_LEVEL", FACTORY_PIZZA_LEVEL);
		FACTORY_DDUCK_LEVEL = PlayerPrefs.GetInt("FACTORY_DDUCK_LEVEL", FACTORY_DDUCK_LEVEL);
		FACTORY_CHIKEN_LEVEL = PlayerPrefs.GetInt("FACTORY_CHIKEN_LEVEL", FACTORY_CHIKEN_LEVEL);
		FACTORY_JJAJANG_LEVEL = PlayerPrefs.GetInt("FACTORY_JJAJANG_LEVEL", FACTORY_JJAJANG_LEVEL);
		CARGO_PIZZA_LEVEL = PlayerPrefs.GetInt("CARGO_PIZZA_LEVEL", CARGO_PIZZA_LEVEL);
		CARGO_DDUCK_LEVEL = PlayerPrefs.GetInt("CARGO_DDUCK_LEVEL", CARGO_DDUCK_LEVEL);
		CARGO_CHIKEN_LEVEL = PlayerPrefs.GetInt("CARGO_CHIKEN_LEVEL", CARGO_CHIKEN_LEVEL);
		CARGO_JJAJANG_LEVEL = PlayerPrefs.GetInt("CARGO_JJAJANG_LEVEL", CARGO_JJAJANG_LEVEL);
		REMAIN_BUZI_PIZZA = PlayerPrefs.GetInt("REMAIN_BUZI_PIZZA", REMAIN_BUZI_PIZZA);
		REMAIN_BUZI_DDUCK = PlayerPrefs.GetInt("REMAIN_BUZI_DDUCK", REMAIN_BUZI_DDUCK);
		REMAIN_BUZI_CHIKEN = PlayerPrefs.GetInt("REMAIN_BUZI_CHIKEN", REMAIN_BUZI_CHIKEN);
		REMAIN_BUZI_JJAJANG = PlayerPrefs.GetInt("REMAIN_BUZI_JJAJANG", REMAIN_BUZI_JJAJANG);
		CURRENT_BUILD_NUM = PlayerPrefs.GetInt("CURRENT_BUILD_NUM", CURRENT_BUILD_NUM);
		CURRENT_GLOBAL_BUILD_NUM = PlayerPrefs.GetInt("CURRENT_GLOBAL_BUILD_NUM", CURRENT_GLOBAL_BUILD_NUM);
		CURRENT_BUZI_NUM = PlayerPrefs.GetInt("CURRENT_BUZI_NUM", CURRENT_BUZI_NUM);

		// The BUIL flags are restored in the same kind order as Save writes them.
		PIZZA00_BUIL = getBool(EncryptedPlayerPrefs.GetInt("PIZZA00_BUIL"));
		PIZZA01_BUIL = getBool(EncryptedPlayerPrefs.GetInt("PIZZA01_BUIL"));
		PIZZA02_BUIL = getBool(EncryptedPlayerPrefs.GetInt("PIZZA02_BUIL"));
		PIZZA03_BUIL = getBool(EncryptedPlayerPrefs.GetInt("PIZZA03_BUIL"));
		PIZZA04_BUIL = getBool(EncryptedPlayerPrefs.GetInt("PIZZA04_BUIL"));
		DDUCK00_BUIL = getBool(EncryptedPlayerPrefs.GetInt("DDUCK00_BUIL"));
		DDUCK01_BUIL = getBool(EncryptedPlayerPrefs.GetInt("DDUCK01_BUIL"));
		DDUCK02_BUIL = getBool(EncryptedPlayerPrefs.GetInt("DDUCK02_BUIL"));
		DDUCK03_BUIL = getBool(EncryptedPlayerPrefs.GetInt("DDUCK03_BUIL"));
		DDUCK04_BUIL = getBool(EncryptedPlayerPrefs.GetInt("DDUCK04_BUIL"));
		JJAJANG00_BUIL = getBool(EncryptedPlayerPrefs.GetInt("JJAJANG00_BUIL"));
		JJAJANG01_BUIL = getBool(EncryptedPlayerPrefs.GetInt("JJAJANG01_BUIL"));
		JJAJANG02_BUIL = getBool(EncryptedPlayerPrefs.GetInt("JJAJANG02_BUIL"));
		JJAJANG03_BUIL = getBool(EncryptedPlayerPrefs.GetInt("JJAJANG03_BUIL"));
		JJAJANG04_BUIL = getBool(EncryptedPlayerPrefs.GetInt("JJAJANG04_BUIL"));
		CHIKEN00_BUIL = getBool(EncryptedPlayerPrefs.GetInt("CHIKEN00_BUIL"));
		CHIKEN01_BUIL = getBool(EncryptedPlayerPrefs.GetInt("CHIKEN01_BUIL"));
		CHIKEN02_BUIL = getBool(EncryptedPlayerPrefs.GetInt("CHIKEN02_BUIL"));
		CHIKEN03_BUIL = getBool(EncryptedPlayerPrefs.GetInt("CHIKEN03_BUIL"));
		CHIKEN04_BUIL = getBool(EncryptedPlayerPrefs.GetInt("CHIKEN04_BUIL"));
		// The BACK_FEE fields are parsed the same way as COIN, so a malformed entry throws at this
		// point.
		PIZZA04_BACK_FEE = long.Parse(EncryptedPlayerPrefs.GetString("PIZZA04_BACK_FEE", string.Empty + PIZZA04_BACK_FEE));
		PIZZA03_BACK_FEE = long.Parse(EncryptedPlayerPrefs.GetString("PIZZA03_BACK_FEE", string.Empty + PIZZA03_BACK_FEE));
		PIZZA02_BACK_FEE = long.Parse(EncryptedPlayerPrefs.GetString("PIZZA02_BACK_FEE", string.Empty + PIZZA02_BACK_FEE));
		PIZZA01_BACK_FEE = long.Parse(EncryptedPlayerPrefs.GetString("PIZZA01_BACK_FEE", string.Empty + PIZZA01_BACK_FEE));
		PIZZA00_BACK_FEE = long.Parse(EncryptedPlayerPrefs.GetString("PIZZA00_BACK_FEE", string.Empty + PIZZA00_BACK_FEE));
		DDUCK04_BACK_FEE = long.Parse(EncryptedPlayerPrefs.GetString("DDUCK04_BACK_FEE", string.Empty + DDUCK04_BACK_FEE));
		DDUCK03_BACK_FEE = long.Parse(EncryptedPlayerPrefs.GetString("DDUCK03_BACK_FEE", string.Empty + DDUCK03_BACK_FEE));
		DDUCK02_BACK_FEE = long.Parse(EncryptedPlayerPrefs.GetString("DDUCK02_BACK_FEE", string.Empty + DDUCK02_BACK_FEE));
		DDUCK01_BACK_FEE = long.Parse(EncryptedPlayerPrefs.GetString("DDUCK01_BACK_FEE", string.Empty + DDUCK01_BACK_FEE));
		DDUCK00_BACK_FEE = long.Parse(EncryptedPlayerPrefs.GetString("DDUCK00_BACK_FEE", string.Empty + DDUCK00_BACK_FEE));
		CHIKEN04_BACK_FEE = long.Parse(EncryptedPlayerPrefs.GetString("CHIKEN04_BACK_FEE", string.Empty + CHIKEN04_BACK_FEE));
		CHIKEN03_BACK_FEE = long.Parse(EncryptedPlayerPrefs.GetString("CHIKEN03_BACK_FEE", string.Empty + CHIKEN03_BACK_FEE));
		CHIKEN02_BACK_FEE = long.Parse(EncryptedPlayerPrefs.GetString("CHIKEN02_BACK_FEE", string.Empty + CHIKEN02_BACK_FEE));
		CHIKEN01_BACK_FEE = long.Parse(EncryptedPlayerPrefs.GetString("CHIKEN01_BACK_FEE", string.Empty + CHIKEN01_BACK_FEE));
		CHIKEN00_BACK_FEE = long.Parse(EncryptedPlayerPrefs.GetString("CHIKEN00_BACK_FEE", string.Empty + CHIKEN00_BACK_FEE));
		JJAJANG04_BACK_FEE = long.Parse(EncryptedPlayerPrefs.GetString("JJAJANG04_BACK_FEE", string.Empty + JJAJANG04_BACK_FEE));
		JJAJANG03_BACK_FEE = long.Parse(EncryptedPlayerPrefs.GetString("JJAJANG03_BACK_FEE", string.Empty + JJAJANG03_BACK_FEE));
		JJAJANG02_BACK_FEE = long.Parse(EncryptedPlayerPrefs.GetString("JJAJANG02_BACK_FEE", string.Empty + JJAJANG02_BACK_FEE));
		JJAJANG01_BACK_FEE = long.Parse(EncryptedPlayerPrefs.GetString("JJAJANG01_BACK_FEE", string.Empty + JJAJANG01_BACK_FEE));
		JJAJANG00_BACK_FEE = long.Parse(EncryptedPlayerPrefs.GetString("JJAJANG00_BACK_FEE", string.Empty + JJAJANG00_BACK_FEE));
		GLOBAL01_BACK_FEE = long.Parse(EncryptedPlayerPrefs.GetString("GLOBAL01_BACK_FEE", string.Empty + GLOBAL01_BACK_FEE));
		GLOBAL02_BACK_FEE = long.Parse(EncryptedPlayerPrefs.GetString("GLOBAL02_BACK_FEE", string.Empty + GLOBAL02_BACK_FEE));
		GLOBAL03_BACK_FEE = long.Parse(EncryptedPlayerPrefs.GetString("GLOBAL03_BACK_FEE", string.Empty + GLOBAL03_BACK_FEE));
		GLOBAL04_BACK_FEE = long.Parse(EncryptedPlayerPrefs.GetString("GLOBAL04_BACK_FEE", string.Empty + GLOBAL04_BACK_FEE));
		KOSDAQ = getBool(EncryptedPlayerPrefs.GetInt("KOSDAQ"));
		GLOBAL01_BUILD = getBool(EncryptedPlayerPrefs.GetInt("GLOBAL01_BUILD"));
		GLOBAL02_BUILD = getBool(EncryptedPlayerPrefs.GetInt("GLOBAL02_BUILD"));
		GLOBAL03_BUILD = getBool(EncryptedPlayerPrefs.GetInt("GLOBAL03_BUILD"));
		GLOBAL04_BUILD = getBool(EncryptedPlayerPrefs.GetInt("GLOBAL04_BUILD"));
		TOP_BUILD = getBool(EncryptedPlayerPrefs.GetInt("TOP_BUILD"));
		MODEM = getBool(EncryptedPlayerPrefs.GetInt("MODEM"));
		JUNGSUGI = getBool(EncryptedPlayerPrefs.GetInt("JUNGSUGI"));
		TILE = getBool(EncryptedPlayerPrefs.GetInt("TILE"));
		DONGSANG = getBool(EncryptedPlayerPrefs.GetInt("DONGSANG"));
		ROBOT = getBool(EncryptedPlayerPrefs.GetInt("ROBOT"));
		SEDAN = getBool(EncryptedPlayerPrefs.GetInt("SEDAN"));
		TREE = getBool(EncryptedPlayerPrefs.GetInt("TREE"));
		CHUNGSOBU = getBool(EncryptedPlayerPrefs.GetInt("CHUNGSOBU"));
		TROPY_1 = getBool(EncryptedPlayerPrefs.GetInt("TROPY_1"));
		TROPY_2 = getBool(EncryptedPlayerPrefs.GetInt("TROPY_2"));
		TROPY_3 = getBool(EncryptedPlayerPrefs.GetInt("TROPY_3"));
		TROPY_4 = getBool(EncryptedPlayerPrefs.GetInt("TROPY_4"));
		TROPY_5 = getBool(EncryptedPlayerPrefs.GetInt("TROPY_5"));
		TROPY_6 = getBool(EncryptedPlayerPrefs.GetInt("TROPY_6"));
		TROPY_7 = getBool(EncryptedPlayerPrefs.GetInt("TROPY_7"));
		TROPY_8 = getBool(EncryptedPlayerPrefs.GetInt("TROPY_8"));
		TROPY_9 = getBool(EncryptedPlayerPrefs.GetInt("TROPY_9"));
		TROPY_10 = getBool(EncryptedPlayerPrefs.GetInt("TROPY_10"));
		GIBU_1 = getBool(EncryptedPlayerPrefs.GetInt("GIBU_1"));
		GIBU_2 = getBool(EncryptedPlayerPrefs.GetInt("GIBU_2"));
		GIBU_3 = getBool(EncryptedPlayerPrefs.GetInt("GIBU_3"));
		GIBU_4 = getBool(EncryptedPlayerPrefs.GetInt("GIBU_4"));
		GIBU_5 = getBool(EncryptedPlayerPrefs.GetInt("GIBU_5"));
		GIBU_6 = getBool(EncryptedPlayerPrefs.GetInt("GIBU_6"));
		GIBU_7 = getBool(EncryptedPlayerPrefs.GetInt("GIBU_7"));
		GIBU_8 = getBool(EncryptedPlayerPrefs.GetInt("GIBU_8"));
		GIBU_9 = getBool(EncryptedPlayerPrefs.GetInt("GIBU_9"));
		GIBU_10 = getBool(EncryptedPlayerPrefs.GetInt("GIBU_10"));
		GIBU_11 = getBool(EncryptedPlayerPrefs.GetInt("GIBU_11"));
		GIBU_12 = getBool(EncryptedPlayerPrefs.GetInt("GIBU_12"));
		GIBU_13 = getBool(EncryptedPlayerPrefs.GetInt("GIBU_13"));
		GIBU_14 = getBool(EncryptedPlayerPrefs.GetInt("GIBU_14"));
		GIBU_15 = getBool(EncryptedPlayerPrefs.GetInt("GIBU_15"));
		GIBU_16 = getBool(EncryptedPlayerPrefs.GetInt("GIBU_16"));
		// NO_ADS is restored here as well as in Load_Admob, so calling both gives the same value.
		NO_ADS = getBool(EncryptedPlayerPrefs.GetInt("NO_ADS"));
		TROPY_GRADE = PlayerPrefs.GetInt("TROPY_GRADE", TROPY_GRADE);
		GIBU_GRADE = PlayerPrefs.GetInt("GIBU_GRADE", GIBU_GRADE);
		FIGUER_GRADE = PlayerPrefs.GetInt("FIGUER_GRADE", FIGUER_GRADE);
		MISSION01_CURRENT_PROCESS = PlayerPrefs.GetInt("MISSION01_CURRENT_PROCESS", MISSION01_CURRENT_PROCESS);
		MISSION02_CURRENT_PROCESS = PlayerPrefs.GetInt("MISSION02_CURRENT_PROCESS", MISSION02_CURRENT_PROCESS);
		MISSION03_CURRENT_PROCESS = PlayerPrefs.GetInt("MISSION03_CURRENT_PROCESS", MISSION03_CURRENT_PROCESS);
		MISSION04_CURRENT_PROCESS = PlayerPrefs.GetInt("MISSION04_CURRENT_PROCESS", MISSION04_CURRENT_PROCESS);
		MISSION05_CURRENT_PROCESS = PlayerPrefs.GetInt("MISSION05_CURRENT_PROCESS", MISSION05_CURRENT_PROCESS);
		MISSION06_CURRENT_PROCESS = PlayerPrefs.GetInt("MISSION06_CURRENT_PROCESS", MISSION06_CURRENT_PROCESS);
		MISSION07_CURRENT_PROCESS = PlayerPrefs.GetInt("MISSION07_CURRENT_PROCESS", MISSION07_CURRENT_PROCESS);
		MISSION08_CURRENT_PROCESS = PlayerPrefs.GetInt("MISSION08_CURRENT_PROCESS", MISSION08_CURRENT_PROCESS);
		MISSION09_CURRENT_PROCESS = PlayerPrefs.GetInt("MISSION09_CURRENT_PROCESS", MISSION09_CURRENT_PROCESS);
		FEVER_BESU = PlayerPrefs.GetFloat("FEVER_BESU", FEVER_BESU);
		// GAME_CLEAR is restored last, with the same 0/1 decoding as the other flags.
		GAME_CLEAR = getBool(EncryptedPlayerPrefs.GetInt("GAME_CLEAR"));
	}

	static bool getBool(int value)
	{
		// Only 1 maps to true; 0 and every other int map to false, which matches setBool's 0/1
		// encoding.
		return (value == 1 ? true : false);
	}

	static void setBool(string key, bool value)
	{
		// Writes 1 for true and 0 for false under the given key through EncryptedPlayerPrefs.
		EncryptedPlayerPrefs.SetInt(key,(value == false ? 0:1));
	}

	/// <summary>
	/// Declared after the methods, it is still a static field initialized to false, and Save and
	/// Load persist it through setBool and getBool.
	/// </summary>
	public static bool GAME_CLEAR = false;
	/// <summary>
	/// These warning flags are not written by Save, so they start false and hold whatever other
	/// code assigns to them.
	/// </summary>
	public static bool FACTORY_WARNING_ING = false;
	public static bool CARGO_WARNING_ING = false;

	//시간
	public static bool MANA_TIME = false;
	/// <summary>
	/// These time flags are kept only in memory, and neither Save nor Load touches them.
	/// </summary>
	public static bool BBONG_MANA_TIME = false;
	public static bool ENERGY_FULL_TIME = false;

	
	/// <summary>
	/// This flag is not persisted and starts false.
	/// </summary>
	public static bool SOUND_COIN_OFF = false;
	public static void Nothing(){}

}
