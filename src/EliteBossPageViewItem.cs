/*
 * Builds one page of the elite boss pager: one item prefab per boss goes under the table and gets
 * the boss and the page's level, then the table is laid out again.
 */
using UnityEngine;
using System.Collections.Generic;

public class EliteBossPageViewItem : KUIContent
{
  public const string ITEM_PATH = "UI/Battle/Elite Boss Item";
  private UITable table;

  private void Awake()
  {
    Transform k = transform;
    table = k.FindChild("Table").GetComponent<UITable>();
  }

  public void SetData(Dictionary<int, EliteBossVO> list, int level){
    Clear();

    foreach (KeyValuePair<int, EliteBossVO> kv in list){
      GameObject item = AssetManager.GetInstances().GetGameObject(ITEM_PATH, false);
      item.transform.parent = table.transform;
      item.transform.localScale = new Vector3(1, 1, 1);
      
      EliteBossItem ebi = item.GetComponent<EliteBossItem>();
      ebi.SetData(kv.Value, level);
    }

    table.Reposition();
  }

  public void Clear(){
    foreach (Transform t in table.transform){
      Destroy(t.gameObject);
    }
    // Destroy only takes effect at frame end, so detaching now keeps the old items out of the
    // Reposition that SetData runs next.
    table.transform.DetachChildren();
  }
}
