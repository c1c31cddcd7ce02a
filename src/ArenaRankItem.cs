/*
 * Renders one arena ranking row. SetData stores the entry through the base class, then styles the
 * row by rank and shows the player's signature. Ranks 1 to 3 get a highlighted background, a
 * visible medal and a per-rank tint; every other rank hides the medal. The view button asks to see
 * the listed player's info.
 */
using UnityEngine;
using PureMVC.Interfaces;

public class ArenaRankItem : AbstractArenaItem
{
	private UISprite itemBackground;
	private UILabel signLabel;
	private UISprite medalBorder;
	private UISprite medal;

	protected override void Awake()
	{
		base.Awake();

		Transform myTransform = transform;
		itemBackground = GetComponent<UISprite>();
		signLabel = myTransform.FindChild("Sign Label").GetComponent<UILabel>();
		medalBorder = myTransform.FindChild("Medal Border").GetComponent<UISprite>();
		medal = medalBorder.transform.FindChild("Medal").GetComponent<UISprite>();
	}

	public override void SetData(Arena.ArenaItemInfo itemInfo)
	{
		base.SetData(itemInfo);

		ShowMedal();
		ShowSign();
	}

	private void ShowMedal()
	{
		if (data != null)
		{
			// This default tint is kept for rank 3 and for every rank without a medal. Rank 1
			// replaces it with a reddish tint and rank 2 with white.
			Color color = new Color(195 /(float) 255, 215 /(float) 255, 255 /(float) 255);
			string spriteName = "img_236";
			if (data.rank == 1 || data.rank == 2 || data.rank == 3)
			{
				spriteName = "img_236a";
				medalBorder.gameObject.SetActive(true);
				
				string spriteMedal = "img_178";
				switch (data.rank)
				{
				case 1:
					spriteMedal = "img_178";
					color = new Color(255 /(float) 255, 146 /(float) 255, 146 /(float) 255);
					break;
				case 2:
					spriteMedal = "img_179";
					color = Color.white;
					break;
				case 3:
					spriteMedal = "img_180";
						break;
				}
				medal.spriteName = spriteMedal;
			}
			else
			{
				// Rows are reused across ranks, so the medal must be hidden explicitly once it has
				// been shown.
				medalBorder.gameObject.SetActive(false);
			}

			itemBackground.spriteName = spriteName;
			itemBackground.color = color;
		}
	}

	public void OnViewButtonClick(GameObject go)
	{
		Params param = new Params();
		// Expects SetData to have run first, since data is used here without a null check.
		param.Set("ID", data.playerId);
		SendNotification("SeeOtherPlayerInfo", param);
	}
	
	private void ShowSign()
	{
		if (data != null && ((signLabel as UILabel) != null))
		{
			signLabel.text = data.signature;
		}
	}
}
