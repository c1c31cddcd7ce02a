/*
 * Stores per-role guide progress in PlayerPrefs under keys made of roleId + "step" + step number.
 * Instance creates a GameObject carrying this component on first access. HasStep reports a step's
 * stored value only when the lower steps are stored too. EndStep never lowers a stored value, and
 * ClearStep deletes one key.
 */
using UnityEngine;

public class GuideManager : MonoBehaviour {


	private static GuideManager instance; 

	private GameObject handObject;
	private BaseUIContent handBtn;

	public static GuideManager Instance
	{
		get
		{
			if(instance == null)
			{
				instance = new GameObject("GuideManager").AddComponent<GuideManager>();
				instance.Init();
			}
			return instance;
		}
	}
	
	public void Init()
	{
	}
	

	public int HasStep(int step)
	{
		RoleModel roleModel = ModelManager.Instance.GetModel<RoleModel>();
		if (!PlayerPrefs.HasKey(roleModel.mainRole.roleId + "step" + step))
		{
			return -1;
		}
		// Walks from step down to 2 (none + 2), so steps 2 through step all need keys. Step 1 is
		// checked only by the test above. For example, HasStep(3) needs keys for 3 and 2.
		for (int i = step; i > (int)GuideStep.none + 1; --i)
		{
			if (!PlayerPrefs.HasKey(roleModel.mainRole.roleId + "step" + i))
			{
				return -1;
			}
		}
		int value = PlayerPrefs.GetInt(roleModel.mainRole.roleId + "step" + step);
		return value;
	}

	public void EndStep(int step, int value)
	{
		RoleModel roleModel = ModelManager.Instance.GetModel<RoleModel>();
		// A smaller value never overwrites a larger stored one; an equal value is written again.
		if (PlayerPrefs.HasKey(roleModel.mainRole.roleId+"step" + step) && PlayerPrefs.GetInt(roleModel.mainRole.roleId+"step" + step) > value)
		{
			return;
		}
		PlayerPrefs.SetInt(roleModel.mainRole.roleId+"step" + step, value);
	}

	public static void ClearStep(int step)
	{
		RoleModel roleModel = ModelManager.Instance.GetModel<RoleModel>();
		if (PlayerPrefs.HasKey(ModelManager.Instance.GetModel<RoleModel>().mainRole.roleId+"step" + step))
		{
			PlayerPrefs.DeleteKey(ModelManager.Instance.GetModel<RoleModel>().mainRole.roleId+"step" + step);
		}
	}

	public enum GuideStep
	{
		none,
		step1,
		step2,
		step3,
		step4,
		step5
	}

	public const string STEP_END = "GuideManager.STEP_END";
}
