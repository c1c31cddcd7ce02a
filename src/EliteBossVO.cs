/*
 * Groups the monsters of one elite map and derives map fields from the decimal digits of the first
 * boss's id, so every derived property needs a non-empty bossList. awards parses the map's reward
 * string on first access and caches the result.
 */
using System.Collections.Generic;
using UnityEngine;

public class EliteBossVO : BaseVO
{
    public List<monsterData> bossList;
    public bool locked = false;
    public bool passed = false;

    private List<EliteBossAwardVO> awardsList;

    public EliteBossVO()
    {
        bossList = new List<monsterData>();
    }

    public int bossCount
    {
        get { return bossList.Count; }
    }

    public int mapId
    {
        get
        {
            // The first six digits form the map id, so id 12030105 gives 120301. The same id gives
            // prof 1 from its first digit and order 1 from digits five and six ("01"). The id
            // needs at least six digits.
            int id = bossList[0].id;
            return int.Parse(id.ToString().Substring(0, 6));
        }
    }

    public int prof
    {
        get
        {
            int id = bossList[0].id;
            return int.Parse(id.ToString().Substring(0, 1));
        }
    }

    public int order
    {
        get
        {
            int id = bossList[0].id;
            return int.Parse(id.ToString().Substring(4, 2));
        }
    }
    
    public List<EliteBossAwardVO> awards
    {
        get
        {
            if (awardsList == null)
            {
                awardsList = new List<EliteBossAwardVO>();

                EliteMapCfgData data = DataManager.Instance.GetData<EliteMapCfgData>(mapId);
                // rewardItem is split on commas, and each entry is split on underscores into the
                // field array passed to EliteBossAwardVO.
                string[] rewards = data.rewardItem.Split(new char[] { ',' });
                foreach(string r in rewards)
                {
                    string[] rr = r.Split(new char[] { '_' });
                    EliteBossAwardVO vo = new EliteBossAwardVO(rr);
                    awardsList.Add(vo);
                }
            }

            return awardsList;
        }
    }
}
