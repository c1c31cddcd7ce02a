/*
 * Table row of a strength ratio for an id and type pair.
 */
using System.Collections.Generic;

public class equipStrengthRatioData : BaseData
{
    public int id;
    public int type;
    public float ratio;

    public override void initData(Dictionary<string, string> item)
    {
        base.initData(item);
        id = ReadInt("id");
        type = ReadInt("type");
        ratio = ReadFloat("ratio");
    }

    public override int getId()
    {
        // Combines id and type into one key through ProduId.
        return ProduId(id, type);
    }

    public int ProduId(int id,int type)
    {
        // Example: id 5, type 2 gives 5 + 2*100 = 205.
        return id + type*100;
    }
}
