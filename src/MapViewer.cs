/*
 * Holds a map screen's scroll view, item table, labels, and buy, gift-bag and boss sweep controls
 * as public fields set in the Unity Inspector; it has no behaviour of its own.
 */
using UnityEngine;
public class MapViewer : MonoBehaviour {

    public UIScrollView mapScrollView;
    public UITable mapItemsTable;
	public UILabel mapTipLabel;
	public UILabel timesLabel;
	public UIButton buyButton;
	
	//BOSS add
	public GameObject BossTips;
	public UIButton GotoGiftbagBtn;
	public UIButton BuyFightTimesBtn;
	public UIButton BuyFightTimesHideBtn;
	public UIButton SweepBossBtn;
	public GameObject SweepBossHook;
	public GameObject SweepBossHookOptions;
}
