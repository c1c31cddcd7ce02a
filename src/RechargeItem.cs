/// <summary>
/// Shows one recharge product in the shop grid and starts a purchase through SDKUtility when its
/// icon is clicked. initData must run before any click: it fills the name, icon, first-charge badge
/// and price from a ShopItem, and stores the product id and amount that on_RechargeClick sends.
/// Product type 0 is shown as a gold amount, and any other type as a month card.
/// </summary>
public class RechargeItem : KUIContent
{
    private UILabel Name;
    private UILabel Price;
    private UISprite FirstCharge;
    private UISprite Icon;
    private UIButton IconB;
    private int amount = 0;
    private string productId;

    public RechargeItem()
    {
    }


    private void Awake()
    {
        base.Awake();
        Name = transform.Find("Name").GetComponent<UILabel>();
        Price = transform.Find("Price").GetComponent<UILabel>();
        FirstCharge = transform.Find("ShouChong").GetComponent<UISprite>();
        Icon = transform.Find("Icon").GetComponent<UISprite>();
        IconB = transform.Find("Icon").GetComponent<UIButton>();
    }

    public void initData(Recharge.ShopItem itemInfo)
    {
        if (itemInfo.productType == 0)
        {
            Name.text = itemInfo.gold.ToString();
            Icon.spriteName = "icon_23";
            IconB.normalSprite = "icon_23";
            int ratio = itemInfo.ratio;
            // Ratio 3 and ratio 2 pick different badge sprites; any other ratio clears the badge.
            if (ratio == 3)
            {
                FirstCharge.spriteName = "img_175";
            }
            else if (ratio == 2)
            {
                FirstCharge.spriteName = "img_175a";
            }
            else
            {
                FirstCharge.spriteName = string.Empty;
            }       

        }
        else
        {
            Name.text = DataManager.Instance.parseLanSymbol("@MonthCard");
            FirstCharge.spriteName = string.Empty;
            Icon.spriteName = "icon_01a"; 
            IconB.normalSprite = "icon_01a";
            
        }
        amount = 1;
        // Only the text before the first '.' is kept, so "a.b.c" becomes "a"; with no '.' the
        // whole id is used.
        string[] _productId = itemInfo.productId.Split(new char[] {'.'});
        productId = _productId[0];
        Price.text = DataManager.Instance.parseLanSymbol("@RMB") + itemInfo.productPrice.ToString();
    }

    public void on_RechargeClick()
    {
        SDKUtility.Instance.orderForm(amount, productId);
    }
}
