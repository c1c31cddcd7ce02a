/*
 * Shows one recharge tier button and, when it is clicked, starts a platform order for the product
 * id that initData stored.
 */
using UnityEngine;

public class LimitedrechargeItem : KUIContent {
	private int productId;
	private UILabel rechargeText;

	private void Awake ()
	{
		base.Awake();
		rechargeText = transform.Find("Label").GetComponent<UILabel>();
	}

	public void initData(int _productId, int _rechargeNum)
	{
		productId = _productId;
		rechargeText.text = "充值" + _rechargeNum;
	}

	public void OpenRechargeClick()
	{
		SDKUtility.Instance.orderForm(1, productId.ToString());
	}
}
