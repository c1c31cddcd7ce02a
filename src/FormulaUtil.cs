/*
 * Computes equipment costs from table data. Strengthen costs multiply four ratios from
 * equipStrengthRatioData. Compound, inherit and swallow gold scale with the square of (equipment
 * level + part ratio). The part ratio comes from a map that is parsed lazily from a fixed string
 * on first use.
 */
using UnityEngine;
using System.Collections.Generic;

public class FormulaUtil  {

    /// <summary>
    /// Built once from equipSwallowPartRatio on the first call to getEquipSwallowPartRatio and
    /// reused afterwards.
    /// </summary>
    private static Dictionary<int, int> equipSwallowPartMap;
	
	/// <summary>
	/// Comma-separated "part_ratio" pairs for parts 1 to 10, e.g. "6_3" gives part 6 a ratio of 3.
	/// </summary>
	private static string equipSwallowPartRatio = "1_2,2_2,3_0,4_1,5_1,6_3,7_4,8_4,9_2,10_3";

    //部位类型转换神装属性
    private static string[] equipPartGodlyAttr2 = {"2001", "2104", "2006", "2008", "2009", "2010", "2103", "2007", "2005", "2002"};
    /// <summary>
    /// Indexed by part - 1, so each table covers parts 1 to 10.
    /// </summary>
    private static string[] equipPartGodlyAttr1 = {"1009", "1001", "1004", "1005", "1008", "1007", "1006", "2007", "1002", "1003"};
	/**
	 * 强化使用了道具
	 */
	public static int getStrengthItemCount(Equip.EquipInfo equipInfo){
		equipData ed = DataManager.Instance.GetData<equipData>(equipInfo.equipId);
		int nextStrength = equipInfo.strength + 1;
		// The ratios are looked up by type: 1 for the next strength level, 2 for quality, 3 for
		// level and 4 for part. If any ratio is missing, getRatio returns 0 and the product
		// becomes 0; the cast to int truncates any fraction.
		float result = getRatio(1, nextStrength) * getRatio(2, ed.quality) * getRatio(3, ed.level) * getRatio(4, ed.part);
		return (int)result;
	}
	/**
	 * 获取强化比率
	 */
	public static float getRatio(int type, int value){
		// Scans every row linearly and returns the first ratio whose type and id both match, or 0
		// when none does.
		Dictionary<int, BaseData> dic = DataManager.Instance.GetAllData<equipStrengthRatioData>();
		if (dic!=null){
			foreach(KeyValuePair<int, BaseData> kv in dic){
				equipStrengthRatioData esr = kv.Value as equipStrengthRatioData;
				if (esr.type == type && esr.id == value){
					return esr.ratio;
				}
			}
		}
		return 0;
	}

    /**
  * 获取神装合成消耗金币
  */
    public static int GetCompoundCoin(Equip.EquipInfo fromEquip, Equip.EquipInfo toEquip)
    {
        int n = EquipModel.GetGodlyId(fromEquip);
        int result = 0;

        equipData fromEquipData = DataManager.Instance.GetData<equipData>(fromEquip.equipId);
        equipData toEquipData = DataManager.Instance.GetData<equipData>(toEquip.equipId);

        // Only godly ids 1 and 2 have a formula; any other id costs 0. With n = 2,
        // fromEquip.starExp2 = 4, toEquip level 20 and part 6 (ratio 3): 100 * 5 * 23² = 264500.
        if (n == 1)
        {

            result = (int)(100 * (toEquip.starExp2 + 1) * System.Math.Pow(fromEquipData.level + getEquipSwallowPartRatio(fromEquipData.part), 2));
        }
        else if (n == 2)
        {
            result = (int)(100 * (fromEquip.starExp2 + 1) * System.Math.Pow(toEquipData.level + getEquipSwallowPartRatio(toEquipData.part), 2));
        }
        return result;
    }

    /**
     * 神装继承消耗金币
     */
    public static int GetExtendsGlod(Equip.EquipInfo equipInfo,Equip.EquipInfo extendedEquipInfo)
    {
        double result = 0;
        equipData extendedEquipData = DataManager.Instance.GetData<equipData>(extendedEquipInfo.equipId);
        equipData equipData = DataManager.Instance.GetData<equipData>(equipInfo.equipId);

        // Each active godly slot costs 10000 plus 120 * (star exp + 1) * the growth in squared
        // (level + part ratio). Example: target level 30 part 1 gives 32² = 1024, own level 20
        // part 1 gives 22² = 484, starExp 0: 540 * 120 + 10000 = 74800. Max clamps a drop in level
        // to 0.
        if (equipInfo.godlyAttrId > 0)
        {
            result = Max(0, System.Math.Pow((extendedEquipData.level + getEquipSwallowPartRatio(extendedEquipData.part)), 2) - System.Math.Pow((equipData.level + getEquipSwallowPartRatio(equipData.part))
                , 2)) * 120 * (equipInfo.starExp + 1) + 10000;
        }

        if (equipInfo.godlyAttrId2 > 0)
        {
            result = result + Max(0, System.Math.Pow((extendedEquipData.level + getEquipSwallowPartRatio(extendedEquipData.part)), 2) - System.Math.Pow((equipData.level + getEquipSwallowPartRatio(equipData.part))
                    , 2)) * 120 * (equipInfo.starExp2 + 1) + 10000;
        }
        return (int)result;
    }

    /**
	 * 取吞噬部位比率
	 */
	private static int getEquipSwallowPartRatio(int part){
		if (equipSwallowPartMap == null){
			equipSwallowPartMap = new Dictionary<int, int>();
			string[] parts = equipSwallowPartRatio.Split(","[0]);
			foreach (string item in parts) {
					string[] ratios = item.Split("_"[0]);
					equipSwallowPartMap.Add(int.Parse(ratios[0]), int.Parse(ratios[1]));
			}
		}
		// Parts outside the keys in equipSwallowPartRatio throw KeyNotFoundException.
		return equipSwallowPartMap[part];
	}

    /**
    * 吞噬总金币
    * 
    */
    public static int GetSwallowGlod(Equip.EquipInfo equipInfo, List<Equip.EquipInfo> canSwallowedEquipList)
    {
        int st = 0;
        int st2 = 0;
        foreach (var item in canSwallowedEquipList)
        {
            var swallowed = item;

            // Each swallowed item adds its star exp plus 1 when that godly slot is active; the two
            // slots are counted separately.
            st = st + swallowed.starExp + (swallowed.godlyAttrId > 0 ? 1 : 0);

            st2 = st2 + swallowed.starExp2 + (swallowed.godlyAttrId2 > 0 ? 1 : 0);
        }

        equipData equipData = DataManager.Instance.GetData<equipData>(equipInfo.equipId);

        // Example: st = 3, level 10, part 4 (ratio 1): 100 * 3 * 11² = 36300.
        int result = (int)(100 * st * System.Math.Pow((equipData.level + getEquipSwallowPartRatio(equipData.part)), 2));
        int result2 = (int)(100 * st2 * System.Math.Pow((equipData.level + getEquipSwallowPartRatio(equipData.part)), 2));

        return result + result2;
    }

    /**
     * 获取神装属性 根据部位
     */
    public static int GetGodlyAttrIdByPart(int part, int id)
    {
        // An id of 2 selects the second table; any other id falls back to the first.
        if (id == 2)
        {
            return int.Parse(equipPartGodlyAttr2[part - 1]);
        }
        return int.Parse(equipPartGodlyAttr1[part - 1]);
    }

    /// <summary>
    /// Starts from 0, so the result is never negative and an empty argument list gives 0.
    /// </summary>
    public static double Max(params double[] value)
    {
        double result = 0;

        foreach (var item in value)
        {
            if (item > result)
            {
                result = item;
            }
        }
        return result;
    }

	/// <summary>
	/// Integer division drops the remainder: 123456 gives "12万" and 9999 stays "9999". Negative
	/// values always print in full because the quotient is not positive.
	/// </summary>
	public static string FormatNumber(int num){
		if (0 < num/10000){
			return string.Format("{0}万", num/10000);	
		}
		return string.Empty + num;
	}
	public static string FormatNumber(long num){
		if (0 < num/10000){
			return string.Format("{0}万", num/10000);	
		}
		return string.Empty + num;
	}
}
