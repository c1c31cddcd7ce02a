/*
 * Table row of two gem palace costs, equalcost and noequalcost, for one level; getId reports
 * level.
 */
using System;
using System.Collections.Generic;

public class gemPalaceCostCfgData : BaseData
    {
        public int level;
        public int equalcost;
        public int noequalcost;

        public override void initData(Dictionary<string, String> item){
            base.initData(item);
			level = ReadInt("level");
			equalcost = ReadInt("equalcost");
			noequalcost = ReadInt("noequalcost");
   		}

        public override int getId()
        {
            return level;
        }
    }
