using System.Collections.Generic;
using UnityEngine;
using PureMVC.Interfaces;

/// <summary>
/// 排行榜试图
/// </summary>
public class ArenaRankView : AbstractArenaTabView
{
	public const string ITEM_PATH = "UI/Arena/Rank List Item";

	private UILabel infoLabel;
	private UIScrollView rankScrollView;
	private UIGrid rankGrid;
	
	private void Start()
	{
		Transform myTransform = transform;
		infoLabel = myTransform.FindChild("Info Label").GetComponent<UILabel>();
		rankScrollView = myTransform.FindChild("Background/Scroll View").GetComponent<UIScrollView>();
		rankGrid = myTransform.FindChild("Background/Scroll View/Grid").GetComponent<UIGrid>();

		mediator = new ArenaRankViewMediator(this);
		RegisterMediator(mediator, true);

		SetInfo(GetLangValue("@ArenaRankingPromptTex"));
	}

	/// <summary>
	/// Each time the tab is shown, the cached rank list is redrawn if the model has one.
	/// </summary>
	private void OnEnable()
	{
		SendNotification("UpdateRankListFromCache");
	}

	public void SetInfo(string text)
	{
		infoLabel.text = text;
	}

	/// <summary>
	/// All rows are destroyed and rebuilt from scratch on every update, unlike the exchange view
	/// which reuses its rows.
	/// </summary>
	public void UpdateRankList(List<Arena.ArenaItemInfo> list)
	{
		Clear();
		
		foreach(Arena.ArenaItemInfo item in list)
		{
			GameObject go = AssetManager.GetInstances().GetGameObject(ITEM_PATH, false);
			go.transform.parent = rankGrid.transform;
			go.transform.localScale = new Vector3(1f, 1f, 1f);
			ArenaRankItem rankItem = go.GetComponent<ArenaRankItem>();
			rankItem.SetData(item);
		}
		
		rankGrid.Reposition();

		// Delayed so the scroll view resets against the repositioned grid.
		Invoke("ResetScrollPosition", 0.1f);
	}

	void ResetScrollPosition()
	{
		rankScrollView.ResetPosition();
	}

	/// <summary>
	/// Destroy takes effect at the end of the frame, so the old children are detached from the grid
	/// first and do not take part in the layout of the new rows.
	/// </summary>
	public void Clear()
	{
		foreach(Transform child in rankGrid.transform)
		{
			child.gameObject.SetActive(false);
			Destroy(child.gameObject);
		}
		rankGrid.transform.DetachChildren();
	}
}
