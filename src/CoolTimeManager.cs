/*
 * Runs countdown timers keyed by callback delegate and also drives battle updates every frame and
 * camp-war updates once per second. Each frame, Update calls every pending callback with the
 * seconds left. When a callback's end time passes, it is called once with true and 0 and then
 * removed. Removals are queued in deleteList and applied after the loop, because a dictionary
 * cannot change while it is being enumerated.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CoolTimeManager : MonoBehaviour {
	public delegate void coolCallBack(bool isOver,float leftTime);	
	public static CoolTimeManager Instance;
    private Dictionary<coolCallBack, float> coolTimes = new Dictionary<coolCallBack, float>();
	private List<coolCallBack> addList;
	private List<coolCallBack> deleteList;
	private object lockThis = new object();
	private float lastTime;
    private bool isPause;

    public bool IsPause {
        get { return isPause; }
        set { isPause = value; }
    }

    public int timestamp;

    private BattleModel battleModel {
        get {
            return ModelManager.Instance.GetModel<BattleModel>();
        }
    }

    private CampWarModel campWarModel {
        get {
            return ModelManager.Instance.GetModel<CampWarModel>();
        }
    }
	
	/// <summary>
	/// Stores an absolute end time: adding 5 seconds at Time.time 10 stores 15. Adding a callback
	/// that is already present only cancels a pending delete and keeps its old end time.
	/// </summary>
	public void addsCoolTime(float second,coolCallBack callback) {
		if(!coolTimes.ContainsKey(callback)) {
			coolTimes.Add(callback,second+Time.time);
		} else if(deleteList.Contains(callback)){
			deleteList.Remove(callback);
		} 
	}
	
	public bool hasCoolTime(coolCallBack callback) {
		if(coolTimes.ContainsKey(callback)) {
			return true;
		} else {
			return false;
		}
	}
	
	public void resetCoolTime(coolCallBack callback,float newTime) {
		if(newTime > 0 && coolTimes.ContainsKey(callback)) {
		   coolTimes[callback] = newTime + Time.time;		
		}		
	}
	
	public void deleteCoolTime(coolCallBack callback) {
		if(coolTimes.ContainsKey(callback)) {
		 	deleteList.Add(callback);	
		}
	}
	
	// Use this for initialization
	void Start () {
		Instance = this;
		lastTime = Time.time;
		deleteList = new List<coolCallBack>();
        // Starts after one second and repeats every second, so UpdateTimer always receives 1.
        InvokeRepeating("SecTimer", 1, 1);
	}

    private void SecTimer()
    {
        if (campWarModel != null)
        {
            campWarModel.UpdateTimer(1);
        }
    }
	
	// Update is called once per frame
	void Update () {
        if (battleModel != null)
        {
            // Converts the frame time to whole milliseconds, rounding down: a 0.0167 s frame
            // passes 16.
            battleModel.UpdateBattleState(Mathf.FloorToInt(Time.deltaTime * 1000));
        }
		lock (lockThis)  {
			float nowTime = Time.time;
			// Frames where Time.time did not advance, such as while the timescale is 0, call no
			// callbacks.
			if(nowTime > lastTime) {
				foreach (KeyValuePair<coolCallBack, float> de in new List<KeyValuePair<coolCallBack, float>>(coolTimes)) {
					if(deleteList.IndexOf(de.Key) != -1) {
						continue ;
					}

					if(de.Value <= nowTime) {
						de.Key(true,0);
						deleteList.Add(de.Key);	
					} else {
						de.Key(false,de.Value - nowTime);
					}
				}
                
				foreach(coolCallBack item in deleteList) {
					coolTimes.Remove(item);
				}
				deleteList = new List<coolCallBack>();
			}
			lastTime = nowTime;
		}
	}

    void OnDestroy() {
        Instance = null;
    }
}
