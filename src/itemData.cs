/*
 * Table row for an item: base stats, costs, icon and quality, plus values parsed from the
 * levelUpCost and maxConsumption strings. initData reads every column, then splits those two
 * strings into the private fields that the getter methods expose.
 */
using System;
using System.Collections.Generic;

public class itemData : BaseData
    {
        public int id;
        public string name;
        public int type;
        public int levelLimit;
        public int profLimit;
        public int price;
        public int needItem;
        public int containItem;
        public int smeltValue;
        public string levelUpCost;
        public int levelUpRate;
        public string maxConsumption;
        public int levelUpItem;
        public int strenght;
        public int agility;
        public int intellect;
        public int stamina;
        public string icon;
        public string desc;
        public int quality;
        public int page;
        #region 洗练
        /// <summary>
        /// All five default to 0 and are set only when the matching source string is non-empty and
        /// not "0".
        /// </summary>
        private int levelUpCostExpMax = 0;
        private int levelUpAddExp = 0;
        private int levelCostCoins = 0;
        private int levelCostItemId = 0;
        private int levelCostItemCount = 0;
        #endregion

        public override void initData(Dictionary<string, String> item)
        {
            base.initData(item);
            id = ReadInt("id");
            name = ReadString("name");
            type = ReadInt("type");
            levelLimit = ReadInt("levelLimit");
            profLimit = ReadInt("profLimit");
            price = ReadInt("price");
            needItem = ReadInt("needItem");
            containItem = ReadInt("containItem");
            smeltValue = ReadInt("smeltValue");
            levelUpCost = ReadString("levelUpCost");
            levelUpRate = ReadInt("levelUpRate");
            maxConsumption = ReadString("maxConsumption");
            levelUpItem = ReadInt("levelUpItem");
            strenght = ReadInt("strenght");
            agility = ReadInt("agility");
            intellect = ReadInt("intellect");
            stamina = ReadInt("stamina");
            icon = ReadString("icon");
            desc = ReadString("desc");
            quality = ReadInt("quality");
            page = ReadInt("page");

            #region 洗练
            // The trimmed string replaces the public field. It must hold at least two
            // comma-separated integers: "500,20" gives levelUpCostExpMax 500 and levelUpAddExp 20.
            maxConsumption = maxConsumption.Trim();
            if (maxConsumption.Length > 0 && !maxConsumption.Equals("0"))
            {
                string[] temp = maxConsumption.Split(',');
                levelUpCostExpMax = int.Parse(temp[0]);
                levelUpAddExp = int.Parse(temp[1]);
            }

            // Format coins_itemId_count with at least three parts: "1000_30001_2" gives 1000
            // coins, item 30001, count 2. Empty or "0" leaves all three at 0.
            levelUpCost = levelUpCost.Trim();
            if (levelUpCost.Length > 0 && !levelUpCost.Equals("0"))
            {
                string[] temp = levelUpCost.Split('_');
                levelCostCoins = int.Parse(temp[0]);
                levelCostItemId = int.Parse(temp[1]);
                levelCostItemCount = int.Parse(temp[2]);
            }
            #endregion
        }

        public override int getId()
        {
            return id;
        }

        #region 洗练

        /// <summary>
        /// Returns 0 when maxConsumption was empty or "0".
        /// </summary>
        public int getLevelUpCostExpMax()
        {
            return levelUpCostExpMax;
        }

        public int getLevelUpAddExp()
        {
            return levelUpAddExp;
        }

        /// <summary>
        /// Returns 0 when levelUpCost was empty or "0".
        /// </summary>
        public int getLevelUpCostCoins()
        {
            return levelCostCoins;
        }

        public int getLevelUpItemId()
        {
            return levelCostItemId;
        }

        public int getLevelUpItemCount()
        {
            return levelCostItemCount;
        }
        #endregion
    }
