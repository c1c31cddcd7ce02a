/*
 * Table row giving win and loss coin ratios and reputation for a win-streak entry, keyed by id.
 */
using System;
using System.Collections.Generic;

public class campWarWinStreakData : BaseData
    {
        public int id;
        public int winStreak;
        public int winCoinsRatio;
        public int winReputation;
        public int loseCoinsRatio;
        public int loseReputation;
        
        public override void initData(Dictionary<string, String> item){
            base.initData(item);
			id = ReadInt("id");
			winStreak = ReadInt("winStreak");
			winCoinsRatio = ReadInt("winCoinsRatio");
			winReputation = ReadInt("winReputation");
			loseCoinsRatio = ReadInt("loseCoinsRatio");
			loseReputation = ReadInt("loseReputation");
   		}

        public override int getId()
        {
            return id;
        }
    }
