/*
 * Shows the elite boss screen as a pager with one page per level. ShowPages runs on each enable:
 * it builds a page per level from the elite model and stores the levels in pageLevelList, then a
 * delayed Reposition lays out the grid and jumps to the last page. The page-move handler shows or
 * hides the prev and next buttons for the current page and sets the level title from
 * pageLevelList. Awake registers the view's mediator and wires the controls.
 */
using UnityEngine;
using System.Collections.Generic;


public class EliteView : KUIContent
{
  private const string PAGE_VIEW_ITEM = "UI/Battle/Elite Boss Page View Item";
	private EliteModel eliteModel{
		get {return ModelManager.Instance.GetModel<EliteModel>(); }
	}
  private UILabel titleLabel;
	private UILabel levelTitleLabel;
  private UIPageView bossPageView;
  private UIGrid bossPageViewGrid;
  private UIButton prevButton;
  private UIButton nextButton;

  /// <summary>
  /// Holds the level of each page in build order, so 1-based page N reads index N-1.
  /// </summary>
  private List<int> pageLevelList;

  private void Awake()
  {
    base.Awake();
    pageLevelList = new List<int>();

    Transform t = transform;
    titleLabel = t.FindChild("Content/top_content/Label").GetComponent<UILabel>();
		levelTitleLabel = t.FindChild("Content/mid_content/Label").GetComponent<UILabel>();
    bossPageView = t.FindChild("Content/down_content/Page View").GetComponent<UIPageView>();
    bossPageViewGrid = bossPageView.transform.FindChild("Grid").GetComponent<UIGrid>();

    prevButton = t.FindChild("Content/down_content/Prev Button").GetComponent<UIButton>();
    nextButton = t.FindChild("Content/down_content/Next Button").GetComponent<UIButton>();

		ci = new EliteViewMediator(this);
		RegisterMediator((BaseMediator)ci,true);

    bossPageView.onPageMoveBegin = OnPageViewPageMoveBegin;

    UIEventListener.Get(prevButton.gameObject).onClick = OnPrevButtonClick;
    UIEventListener.Get(nextButton.gameObject).onClick = OnNextButtonClick;

    // Runs once at start to set the buttons. The list is still empty here, and the Count check
    // below allows for that.
    OnPageViewPageMoveBegin();
  }

  private void OnPageViewPageMoveBegin()
  {
    if (bossPageView.totalPages == 1)
    {
      prevButton.gameObject.SetActive(false);
      nextButton.gameObject.SetActive(false);
      return;
    }
    else
    {
      // Pages are 1-based: with 3 pages, page 1 hides prev, page 3 hides next, and page 2 shows
      // both.
      if (bossPageView.currentPage == 1)
      {
        prevButton.gameObject.SetActive(false);
        nextButton.gameObject.SetActive(true);
      }
      else if (bossPageView.currentPage == bossPageView.totalPages)
      {
        prevButton.gameObject.SetActive(true);
        nextButton.gameObject.SetActive(false);
      }
      else
      {
        prevButton.gameObject.SetActive(true);
        nextButton.gameObject.SetActive(true);
      }
    }

		// This is reached only with two or more pages, because the single-page branch returns
		// first.
		if (pageLevelList.Count > 0){
			int level = pageLevelList[bossPageView.currentPage - 1];
			levelTitleLabel.text = GetLangValueByParams("@EliteLevelTitle", new string[]{level.ToString()});
		}
  }

  private void OnPrevButtonClick(GameObject go)
  {
    bossPageView.GotoPage(bossPageView.currentPage - 1, true);
  }

  private void OnNextButtonClick(GameObject go)
  {
    bossPageView.GotoPage(bossPageView.currentPage + 1, true);
  }

  private void OnEnable()
  {
    ShowTitle();
    ShowPages();
  }

  public void ShowTitle()
  {
    RoleModel roleModel = ModelManager.Instance.GetModel<RoleModel>();
    // A profession of 0 leaves the title text as it was.
    if(roleModel.GetMainRoleProf() != 0) {
      string key = "@EliteBossProfTitle" + roleModel.GetMainRoleProf();
      titleLabel.text = GetLangValue(key);
    }
  }

  public void ShowPages()
  {
    Clear();
		Dictionary<int, Dictionary<int, EliteBossVO>> list = eliteModel.GetUserEliteBossList();

		if (list == null){
			return;
		}

    foreach (KeyValuePair<int, Dictionary<int, EliteBossVO>> kv in list)
    {
    pageLevelList.Add(kv.Key);

      GameObject pageViewItem = AssetManager.GetInstances().GetGameObject(PAGE_VIEW_ITEM, false);
			pageViewItem.transform.parent = bossPageViewGrid.transform;
			pageViewItem.transform.localScale = new Vector3(1, 1, 1);

			EliteBossPageViewItem cc = pageViewItem.GetComponent<EliteBossPageViewItem>();
			cc.SetData(kv.Value, kv.Key);
		}
 
		// The layout is delayed so that the destroyed old pages, which go only at frame end, are
		// gone before the grid is arranged.
		Invoke("Reposition", 0.1f);
  }

	private void Reposition()
	{
		bossPageViewGrid.Reposition();
		// Ends on the last page, which holds the last level the model listed.
		bossPageView.GotoPage(bossPageView.totalPages, false);
	}

  public void Clear()
  {
    pageLevelList.Clear();

    foreach (Transform child in bossPageViewGrid.transform){
      Destroy(child.gameObject);
    }
  }
}
