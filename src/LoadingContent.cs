/*
 * Loading panel view. It registers a LoadingMediator on show and removes it on hide, so
 * LOADING_UPDATE text reaches UpdateInfo only while the panel is shown.
 */
using UnityEngine;

public class LoadingContent : KUIContent {
	public UISlider slider;
	public UILabel loadingInfo;
	private float GoHome;

	private LoadingMediator mediator;
	int time;
	public override void Awake()
	{
		base.Awake();

	}
	public override void show()
	{
		base.show();
		GoHome = Time.time + 2;
		mediator = new LoadingMediator(this);
		RegisterMediator(mediator);

	}
	
	public override void hide()
	{
		base.hide();
		RemoveMediator(mediator);
	}

	void Update () {
		// Adds 0.1 on every fifth frame while the value is below 1.
		if (time++ % 5 == 0 && slider.value < 1)
			slider.value += 0.1f;
	}

	public void UpdateInfo(string info)
	{
		loadingInfo.text = info;
	}
}
