/*
 * Login view holder that registers itself as TGameSDK.TGameLoginInc in Start. It shows or hides
 * its parent by moving the parent to x 0 or x 10000, keeping y and z. on_release reinitializes the
 * SDK only while no platform login is recorded.
 */
using UnityEngine;

public class TGameLogin : MonoBehaviour
{
    public void Start() {
        TGameSDK.TGameLoginInc = this;
    }
    public void on_release() {
        if (!TGameSDK.IsPlatformLogined) { //如果是未登录状态
            TGameSDK.initTGameSDK();
        }
    }
    public void re_show()
    {
         transform.parent.transform.position = new Vector3(0, transform.parent.transform.position.y, transform.parent.transform.position.z);
    }
    public void hide()
    {
         transform.parent.transform.position = new Vector3(10000, transform.parent.transform.position.y, transform.parent.transform.position.z);
    }
}
