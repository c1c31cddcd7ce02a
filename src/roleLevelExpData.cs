/*
 * Table row giving the experience value for one role level; getId reports level.
 */
using System;
using System.Collections.Generic;

public class roleLevelExpData : BaseData
    {
        public int level;
        public int exp;

        public override void initData(Dictionary<string, String> item){
            base.initData(item);
			level = ReadInt("level");
			exp = ReadInt("exp");
   		}

        public override int getId()
        {
            return level;
        }
    }
