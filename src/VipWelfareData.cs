/*
 * Table row holding a raw reward string for an id; getId is not overridden here.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class VipWelfareData : BaseData
{
    public int id;
    public string reward;
    
    public override void initData(Dictionary<string, String> item)
    {
        base.initData(item);
        id = ReadInt("id");
        reward = ReadString("reward");
    }
}
