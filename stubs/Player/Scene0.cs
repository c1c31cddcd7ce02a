// Stand-in for the Unity player: scene 0, only the objects that code finds by name and never
// creates. Register() makes Build the scene Application.LoadLevel(0) loads.
using System;
using UnityEngine;
using UnityEngine.Host;

public static class Scene0
{
    public static void Register()
    {
        Engine.RegisterScene(0, Build);
    }

    public static void Build()
    {
        TGameSDK.MainServerURL = Environment.GetEnvironmentVariable("MAIN_SERVER_URL") ?? "http://127.0.0.1:8080/api2/";

        GameObject uiRoot = new GameObject("UI Root");
        uiRoot.AddComponent<UIRoot>();
        GameObject manager = Child(uiRoot, "Manager");
        Child(manager, "LoadingMC").SetActive(false);

        GameObject sdkLogin = Child(uiRoot, "SDKLogin");
        GameObject button = Child(sdkLogin, "LoginButton");
        TGameLogin login = button.AddComponent<TGameLogin>();
        button.AddComponent<UIButton>().onClick.Add(new EventDelegate(login.on_release));

        new GameObject("Startup").AddComponent<Startup>();
        new GameObject("TGameSDKCallBack").AddComponent<TGameSDKCallBack>();

        GameObject roles = new GameObject("3Droles");
        for (int prof = RoleModel.PROF_WARRIOR; prof <= RoleModel.PROF_MAGIC; prof++)
            Child(roles, prof.ToString());
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent.transform;
        return go;
    }
}
