/*
 * Table row describing an equipment piece: name, slot, quality, level, profession, smelting and
 * washing costs, attribute and punch cost strings, icon and star. getId reports id.
 */
using System;
using System.Collections.Generic;

public class equipData : BaseData
    {
        public int id;
        public int isOpen;
        public string name;
        public string partName;
        public int part;
        /// <summary>
        /// Cast to Const.equipQuality by GameItem and LabelFormatUtil to choose the name color.
        /// </summary>
        public int quality;
        public int level;
        public string profession;
        public int smeltGain;
        public int forgeSmeltNeed;
        public int washCoinCost;
        public string equipAttr;
        /// <summary>
        /// GameItem.getItemIcon keeps the segment after the first '/' without its extension, so the
        /// path needs a '/'.
        /// </summary>
        public string icon;
        public string punchCost;
        public int star;

        public override void initData(Dictionary<string, String> item){
            base.initData(item);
			id = ReadInt("id");
			isOpen = ReadInt("isOpen");
			name = ReadString("name");
			partName = ReadString("partName");
			part = ReadInt("part");
			quality = ReadInt("quality");
			level = ReadInt("level");
			profession = ReadString("profession");
			smeltGain = ReadInt("smeltGain");
			forgeSmeltNeed = ReadInt("forgeSmeltNeed");
			washCoinCost = ReadInt("washCoinCost");
			equipAttr = ReadString("equipAttr");
			icon = ReadString("icon");
			punchCost = ReadString("punchCost");
			star = ReadInt("star");
   		}

        public override int getId()
        {
            return id;
        }
    }
