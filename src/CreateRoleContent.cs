/*
 * Drives the role-creation screen. Six toggles under Container pick a role id, which sets the job
 * description and drives a random three-part name. Start caches the toggles and labels, decodes
 * four name lists from nameLibData entries 1–4, and pops a first-game notice. ChangeDescribe and
 * RandomName both read the current toggle through GetRoleItem. OnCreateRole sends whatever text
 * sits in the NameLabel label that RandomName writes, so that text becomes the role name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MiniJSON;

public class CreateRoleContent : KUIContent
{

    private List<Transform> roleGroup;
    private GameObject nameLabel;
    private UILabel DesLabel;
    private UILabel WordLabel;
    private ArrayList first_name_arr;
    private ArrayList middle_name_arr;
    private ArrayList second_name_arr1;
    private ArrayList second_name_arr2;
    void Start()
    {

        roleGroup = new List<Transform>();
        // Children must be named "1" to "6"; GetRoleItem parses these names back into role ids, so
        // renaming them breaks selection.
        for (int i = 1; i <= 6; ++i)
        {
            roleGroup.Add(transform.Find("Container/" + i));
        }
        nameLabel = transform.Find("NameLabel").gameObject;
        DesLabel = transform.Find("Container/DesLabel/Describe").GetComponent<UILabel>();
        WordLabel = transform.Find("Container/DesLabel/Word").GetComponent<UILabel>();

        // Each nameLibData value must decode to a JSON array; the cast throws if the decoded value
        // is anything else.
        first_name_arr = (ArrayList)MiniJSON.MiniJSON.jsonDecode(DataManager.Instance.GetData<nameLibData>(1).value.ToString());
        middle_name_arr = (ArrayList)MiniJSON.MiniJSON.jsonDecode(DataManager.Instance.GetData<nameLibData>(2).value.ToString());
        second_name_arr1 = (ArrayList)MiniJSON.MiniJSON.jsonDecode(DataManager.Instance.GetData<nameLibData>(3).value.ToString());
        second_name_arr2 = (ArrayList)MiniJSON.MiniJSON.jsonDecode(DataManager.Instance.GetData<nameLibData>(4).value.ToString());

        GameObject PopNotice = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.PublicNotice]);
        Params para = new Params();
        para.Set("text", GetLangValue("@FirstGameNotice"));
        para.Set("title", GetLangValue("@HintTitle"));
        para.Set("TYPE", "1");
        UIManager.Instance.PopUI(PopNotice, para);

    }

    public void RandomName()
    {

        int id = GetRoleItem();
        if (id == 0)
        {
            GetComponentInChildrenByName<UILabel>(nameLabel, "Label").text = "请选择职业";
            return;
        }
        string name = string.Empty;

        int count = first_name_arr.Count;

        // Random.Range with int bounds excludes the upper bound, so any index 0..Count-1 can be
        // drawn, and an empty list throws on indexing. Parts are joined with '.', giving a name
        // shaped like A.B.C.
        name += first_name_arr[UnityEngine.Random.Range(0, count)]+".";
        count = middle_name_arr.Count;

        name += middle_name_arr[UnityEngine.Random.Range(0, count)] + ".";

        // Role ids 1–3 draw the last part from the third name list, and ids 4–6 draw it from the
        // fourth.
        if (id == 1 || id == 2 || id == 3)
        {
            count = second_name_arr1.Count;
            name += second_name_arr1[UnityEngine.Random.Range(0, count)];
        }
        else
        {
            count = second_name_arr2.Count;
            name += second_name_arr2[UnityEngine.Random.Range(0, count)];
        }
        GetComponentInChildrenByName<UILabel>(nameLabel, "Label").text = name;
    }

    public void OnCreateRole()
    {
        Player.HPRoleCreate hp = new Player.HPRoleCreate();
        int id = 0;
        id = GetRoleItem();
        // The name is whatever the label currently shows, including text set by RandomName.
        string roleName = GetComponentInChildrenByName<UILabel>(nameLabel, "Label").text;

        if (id == 0)
        {
            UnityEngine.Debug.LogError("请选择职业");
            return;
        }
        if (string.IsNullOrEmpty(roleName))
        {
            UnityEngine.Debug.LogError("姓名不能为空");
            return;
        }
        hp.roleItemId = id;
        hp.roleName = roleName;
        PacketManager.getInstance().sendProto((int)Protocol.CommandRole.HP_CODE_ROLE_CREATE_REQ, hp);
    }

    private int GetRoleItem()
    {
        int id = 0;
        // If several toggles are on, the last one in order wins; with none on, 0 is returned and
        // every caller treats that as no selection.
        for (int i = 0; i < 6; i++)
        {
            Transform trans = roleGroup[i];
            UIToggle t = trans.GetComponent<UIToggle>();
            if (t.value)
            {
                id = int.Parse(trans.name);
            }
        }
        return id;
    }

	/** 职业选择改变，更改介绍以及随机姓名 */
	public void ChangeDescribe()
	{
		int id = GetRoleItem();
		if (id == 0)
		{
			return;
		}
        // The role's prof, not its id, builds the language keys: a prof of 1001 reads
        // @DescriptionJob1001 and @JobKey1001.
        int itemId = DataManager.Instance.GetData<roleData>(id).prof;
        DesLabel.text = DataManager.Instance.parseLanSymbol("@DescriptionJob" + itemId);
        WordLabel.text = DataManager.Instance.parseLanSymbol("@JobKey" + itemId);
		RandomName();
	}
}
