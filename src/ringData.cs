/*
 * Table row for a ring tied to a mercenary id, with star level, coin cost, name, description, icon
 * and a raw condition string, keyed by id.
 */
using System;
using System.Collections.Generic;

public class ringData : BaseData
    {
        public int id;
        public int mercenaryId;
        public int starLevel;
        public int coinCost;
        public string name;
        public string desc;
        public string icon;
        public string condition;
   

        public override void initData(Dictionary<string, String> item){
            base.initData(item);
			id = ReadInt("id");
			mercenaryId = ReadInt("mercenaryId");
			starLevel = ReadInt("starLevel");
			coinCost = ReadInt("coinCost");
			name = ReadString("name");
			desc = ReadString("desc");
			icon = ReadString("icon");
			condition = ReadString("condition");
   		}

        public override int getId()
        {
            return id;
        }
    }
