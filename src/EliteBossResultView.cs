/*
 * Base popup for an elite boss fight result: it finds the close and OK buttons and the title
 * label, makes both buttons close the popup, and on show sets the title from the main role's
 * profession.
 */
using UnityEngine;
using PureMVC.Interfaces;

public class EliteBossResultView : KUIContent
{
  protected UIButton closeButton;
  protected UIButton okButton;
	protected UILabel titleLabel;

  protected virtual void Awake()
  {
    base.Awake();

    Transform k = transform;
    okButton = k.FindChild("bt2").GetComponent<UIButton>();
    closeButton = k.FindChild("Btn_close").GetComponent<UIButton>();
		titleLabel = k.FindChild("middle_contant/Up_content/TitleLabel").GetComponent<UILabel>();

    UIEventListener.Get(okButton.gameObject).onClick = OnOKButtonClick;
    UIEventListener.Get(closeButton.gameObject).onClick = OnCloseButtonClick;
  }

	public override void show(Params param){
		base.show(param);

		RoleModel roleModel = ModelManager.Instance.GetModel<RoleModel>();
		// The key is the prefix plus the profession number, so profession 2 gives
		// "@EliteBossProfTitle2".
		string title = GetLangValue("@EliteBossProfTitle" + roleModel.GetMainRoleProf());
		titleLabel.text = title;
	}

  private void OnOKButtonClick(GameObject go)
  {
    ClosePop();
  }

  private void OnCloseButtonClick(GameObject go)
  {
    ClosePop();
  }
}
