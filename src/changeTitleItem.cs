/*
 * One row in the title list. initItemData fills the row from a PlayerTitleData and shows either
 * the select area or the locked marker. A click toggles this row's id as the current selection and
 * reports it to the ChangeTitleUIContent three parents up. refreshState takes the shared selection
 * back, so only the row whose id matches shows its check.
 */
using System;
using UnityEngine;


public class changeTitleItem : KUIContent
{
	public UILabel title;	
	public UILabel condition;
    public Transform select;
    public Transform selectBtn;
	public Transform noOpen;
	
	public PlayerTitleData _data;
	private int itemId ;
	public int  currentSelect = 0;
	private ChangeTitleUIContent titleContent ;
	public bool isComplete = true;


	void Awake() {
		base.Awake();
		title = transform.Find("bg/title").GetComponent<UILabel>();
		condition = transform.Find("Condition").GetComponent<UILabel>();
		select = transform.Find("select");
		selectBtn = transform.Find("select/Sprite");
		noOpen = transform.Find("isGet");
	}

	public PlayerTitleData GetData(){
		return _data;
	}

	public bool  IsComplete(){
		return isComplete;
	}

	public void initItemData(PlayerTitleData _data ,bool _isComplete){
		// Looked up again on each init; the row must sit three levels below a
		// ChangeTitleUIContent, or titleContent is null and onSelectClick fails.
		titleContent = transform.parent.parent.parent.GetComponent<ChangeTitleUIContent>();
		this._data = _data;
		itemId = _data.id;
		if(_isComplete){
			select.gameObject.SetActive(true);
			noOpen.gameObject.SetActive(false);
			isComplete = true;
		}else{
			select.gameObject.SetActive(false);
			noOpen.gameObject.SetActive(true);
			isComplete = false;
		}
		title.text = _data.name;
		condition.text = _data.desc;
	}


	public void onSelectClick(){
		// Clicking the selected row clears the selection to 0, so 0 means nothing is selected.
		if(currentSelect == itemId){
			selectBtn.gameObject.SetActive(false);
			currentSelect = 0;
		}else{
			selectBtn.gameObject.SetActive(true);
			currentSelect = itemId;
		}		
		titleContent.refreshItemState(currentSelect);
	}

	public void refreshState(int  _currentSelect){
		currentSelect = _currentSelect;
		if(_currentSelect == itemId){
			selectBtn.gameObject.SetActive(true);
		}else{
			selectBtn.gameObject.SetActive(false);
		}
	}

	public void destroyItem(){
		// Destroyed after a 0.1 second delay rather than at once.
		UnityEngine.Object.Destroy(this.gameObject,0.1f);
	}
}
