/*
 * Table row of star-level experience and stat values (hit, dodge, critical, toughness, defenses,
 * HP, damage, MP) for a mercenary.
 */
using System;
using System.Collections.Generic;

public class starLevelExpData : BaseData
    {
        public int id;
        public int MercnaryId;
        public int startLevel;
        public int exp;
        public int hit;
        public int dod;
        public int cirt;
        public int tou;
        public int phy;
        public int mag;
        public int hp;
        public int damage;
        public int mp;

        public override void initData(Dictionary<string, String> item){
            base.initData(item);
			id = ReadInt("id");
			// Keys use the field spellings, such as "MercnaryId" and "startLevel".
			MercnaryId = ReadInt("MercnaryId");
			startLevel = ReadInt("startLevel");
			exp = ReadInt("exp");
			hit = ReadInt("hit");
			dod = ReadInt("dod");
			cirt = ReadInt("cirt");
			tou = ReadInt("tou");
			phy = ReadInt("phy");
			mag = ReadInt("mag");
			hp = ReadInt("hp");
			damage = ReadInt("damage");
			mp = ReadInt("mp");
   		}

        public override int getId()
        {
            return id;
        }
    }
