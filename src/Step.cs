/*
 * Guide step marker. EndStep acts only while the object is active: it stores 1 for the step, hides
 * the object and broadcasts STEP_END with the step id.
 */
using UnityEngine;

public class Step : BaseUIContent {

    public GuideManager.GuideStep step;

    public void EndStep()
    {
        if (gameObject.activeSelf)
        {
            GuideManager.Instance.EndStep((int)step, 1);
            GameUtil.UpdateActive2Object(gameObject, false);
            KEventArgs args = new KEventArgs();
            args.Set("ID", (int)step);
            MessegeCenter.instance.Dispach(GuideManager.STEP_END, args);
        }
    }
}
