/*
 * Runs a purchase screen driven by server replies. show sets panel depths, registers listeners for
 * NAME and DRAGON_BUY, starts loading and sends request 81801. DragonTreasureInit fills the labels
 * and splits the reward and treasure-box strings into comma-separated entries of the form
 * type_id_count. The preview buttons render these entries in rewardPanel, and the purchase buttons
 * send 81803, whose reply DragonTreasureBuyCallBack renders as treasure-box items scaled by a
 * count. OnClosed removes both listeners, hides this pop-up and opens the ActivityMain pop-up.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Activity;


    public class DragonTreasurePanel : KUIContent
    {
        /// <summary>
        /// Event name for the info reply and key of the loading indicator started in show.
        /// </summary>
        public const String NAME = "DragonTreasurePanel";
        /// <summary>
        /// Event name for the purchase reply.
        /// </summary>
        public const String DRAGON_BUY = "DRAGON_BUY";
        public UILabel lastTime;
        public UILabel goldValue;
        public UILabel oneTimeCost;
        public UILabel tenTimeCost;
        public UILabel freeTimes;
        public UILabel leftTreasureTimes;
        /// <summary>
        /// Entries of info.rewards; null until DragonTreasureInit runs, and OnPreViewButtonClick
        /// does nothing while it is null.
        /// </summary>
        public String[] rewardlist;
        /// <summary>
        /// Entries of info.treasureBox; used by both the treasure preview and the purchase reply.
        /// </summary>
        private String[] treasurebox;
        public UIButton oneTimeBtn;
        public UIButton tenTimeBtn;
        public UIButton preViewBtn;
        private List<GemPalaceSelectPanelItem> treasureBoxItemList;

        public Transform preItem;

        public UIGrid preGrid;

        public GameObject rewardPanel;

        public GameObject rewardPanelScrollViewObj;

        public UIButton rewardPanelConfirmBtn;

        public UIButton treasurePreViewBtn;

        public UILabel RewardsPanelDes;

        public GameObject treasureBox;
        public UIGrid treasureBoxGrid;
        public UIButton treasureBoxConfirmBtn;

        /// <summary>
        /// Every item built by showRewards or DragonTreasureBuyCallBack is added here, so
        /// clearPreViewItems can destroy it before the next build; show must create the list first.
        /// </summary>
        private List<GemPalaceSelectPanelItem> selectItemList;

        void Awake()
        {
            // Wires all six buttons once; the handlers stay attached across shows.
            UIEventListener.Get(oneTimeBtn.gameObject).onClick = OnOneTimeButtonClick;
            UIEventListener.Get(tenTimeBtn.gameObject).onClick = OnTenTimeButtonClick;
            UIEventListener.Get(preViewBtn.gameObject).onClick = OnPreViewButtonClick;

            UIEventListener.Get(rewardPanelConfirmBtn.gameObject).onClick = OnRewardPanelConfirmClick;
            UIEventListener.Get(treasurePreViewBtn.gameObject).onClick = OnTreasurePreViewConfirmClick;
            UIEventListener.Get(treasureBoxConfirmBtn.gameObject).onClick = OnTreasureBoxConfirmClick;

        }

        private void OnTreasureBoxConfirmClick(GameObject go)
        {
            treasureBox.SetActive(false);
        }

        /// <summary>
        /// Destroys items in both rewardPanel and treasureBox grids, since both builders add to
        /// this one list.
        /// </summary>
        private void clearPreViewItems()
        {
            foreach (GemPalaceSelectPanelItem item in selectItemList)
            {
                item.Destroy();
            }
            selectItemList.Clear();
        }

        private void OnTreasurePreViewConfirmClick(GameObject go)
        {
            if(treasurebox!=null)
            {
                // showRewards sets the preview description last, so this call must come before the
                // description override below.
                showRewards(treasurebox);
                RewardsPanelDes.text = DataManager.Instance.parseLanSymbol("@TreasureBoxDes");
            }
        }

        private void OnRewardPanelConfirmClick(GameObject go)
        {
            rewardPanel.SetActive(false);
        }

        private void OnPreViewButtonClick(GameObject go)
        {
            if(rewardlist!=null)
            {
                showRewards(rewardlist);
                RewardsPanelDes.text = DataManager.Instance.parseLanSymbol("@DragonTreasureRewardsPreViewDes");
            }
        }

        /// <summary>
        /// Turns each type_id_count entry into an item: "30000_501_3" shows itemData row 501 with
        /// count 3, and type 10000 reads UserPropertyData instead. Entries of any other type still
        /// create an object, but it is not initialised. Objects are named by their index.
        /// </summary>
        private void showRewards(String[] stringarray)
        {
            clearPreViewItems();

            DataManager dm = DataManager.Instance;
            

            rewardPanel.SetActive(true);

            int index = 0;

            foreach (String reward in stringarray)
            {
                String[] reInfo = reward.Split('_');
                
                GameObject obj = Instantiate(preItem.gameObject) as GameObject;

                obj.transform.parent = preGrid.transform;
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localScale = Vector3.one;

                obj.name = index.ToString();
                GemPalaceSelectPanelItem gpsp = obj.GetComponent <GemPalaceSelectPanelItem>();

                if (int.Parse(reInfo[0]) == 10000)
                {
                    UserPropertyData udata = dm.GetData<UserPropertyData>(int.Parse(reInfo[1]));

                    // The icon name is the second '/' segment without its extension, so
                    // "ui/gold.png" gives "gold"; an icon path without '/' throws here.
                    gpsp.initDragonTreasureData(udata.id, udata.icon.Split(new char[] { '/' })[1].Split(new char[] { '.' })[0], udata.name, int.Parse(reInfo[2]), udata.quality);

                 
                }
                else if (int.Parse(reInfo[0]) == 30000)
                {
                    itemData idata = dm.GetData<itemData>(int.Parse(reInfo[1]));
                    gpsp.initDragonTreasureData(idata.id, idata.icon.Split(new char[] { '/' })[1].Split(new char[] { '.' })[0], idata.name, int.Parse(reInfo[2]), idata.quality);
                }
                selectItemList.Add(gpsp);
                index++;

            }
            RewardsPanelDes.text =dm.parseLanSymbol("@DragonTreasureRewardsPreViewDes");
            // repositionNow lays out the grid on its next update rather than at once.
            preGrid.repositionNow = true;

        }

        private void OnTenTimeButtonClick(GameObject go)
        {
            //发出协议
            DragonTreasureBuy dtb = new DragonTreasureBuy();
            // The ten-time button sends buyTimes 2, and the one-time button sends 1.
            dtb.buyTimes = 2;
            PacketManager.getInstance().sendProto(81803, dtb);
        }

        private void OnOneTimeButtonClick(GameObject go)
        {
            //发出协议 
            DragonTreasureBuy dtb = new DragonTreasureBuy();
            dtb.buyTimes = 1;
            PacketManager.getInstance().sendProto(81803, dtb);
        }


        /// <summary>
        /// With a panel depth of 10, this sets rewardPanel to 11, its scroll view to 12 and
        /// treasureBox to 14, so each layer draws above the one below. Both lists are created anew
        /// on every show.
        /// </summary>
        public override void show(Params param)
        {
            base.show();
            IteraterUILabel(transform);
            selectItemList = new List<GemPalaceSelectPanelItem>();
            treasureBoxItemList = new List<GemPalaceSelectPanelItem>();
            rewardPanel.GetComponent<UIPanel>().depth = GetComponent<UIPanel>().depth + 1;
            rewardPanelScrollViewObj.GetComponent<UIPanel>().depth = rewardPanel.GetComponent<UIPanel>().depth + 1;

            treasureBox.GetComponent<UIPanel>().depth = rewardPanel.GetComponent<UIPanel>().depth + 3;
            rewardPanel.SetActive(false);
            ModelManager.Instance.kDispatcher.AddEventListener(NAME, DragonTreasureInit);
            ModelManager.Instance.kDispatcher.AddEventListener(DRAGON_BUY,DragonTreasureBuyCallBack);
            // The loading indicator is ended in DragonTreasureInit.
            LoadingMCManager.Instance.StartLoading(NAME);
            PacketManager.getInstance().sendProto(81801, null);
        }

        private void DragonTreasureBuyCallBack(KBaseEvent<string,KEventArgs> args)
        {
            DragonTreasureBuyRet info = (DragonTreasureBuyRet)args.data.Get("info");
            // Here treasureBox holds a count, not the entry list kept in the treasurebox field.
            int times = int.Parse(info.treasureBox);

            // A count of 0 or less shows no items, but the labels below still refresh.
            if (times > 0)
            {
                clearPreViewItems();
                DataManager dm = DataManager.Instance;
                treasureBox.SetActive(true);
                // This needs treasurebox from DragonTreasureInit; each entry's count is multiplied
                // by times, so "30000_501_3" with times 2 shows 6.
                foreach (String reward in treasurebox)
                {
                    String[] reInfo = reward.Split('_');

                    GameObject obj = Instantiate(preItem.gameObject) as GameObject;

                    obj.transform.parent = treasureBoxGrid.transform;
                    obj.transform.localPosition = Vector3.zero;
                    obj.transform.localScale = Vector3.one;

                    GemPalaceSelectPanelItem gpsp = obj.GetComponent<GemPalaceSelectPanelItem>();

                    if (int.Parse(reInfo[0]) == 10000)
                    {
                        UserPropertyData udata = dm.GetData<UserPropertyData>(int.Parse(reInfo[1]));

                        gpsp.initDragonTreasureData(udata.id, udata.icon.Split(new char[] { '/' })[1].Split(new char[] { '.' })[0], udata.name, int.Parse(reInfo[2]) * times, udata.quality);
                    }
                    else if (int.Parse(reInfo[0]) == 30000)
                    {
                        itemData idata = dm.GetData<itemData>(int.Parse(reInfo[1]));
                        gpsp.initDragonTreasureData(idata.id, idata.icon.Split(new char[] { '/' })[1].Split(new char[] { '.' })[0], idata.name, int.Parse(reInfo[2]) * times, idata.quality);
                    }
                    selectItemList.Add(gpsp);
                }
                treasureBoxGrid.repositionNow = true;
            }
            // Gold is re-read from the player model after a purchase.
            goldValue.text = ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getGold().ToString();
            freeTimes.text = string.Format("免费寻宝次数[31F211]{0}次", info.freenums);
            leftTreasureTimes.text = string.Format("剩余寻宝次数[31F211]{0}次", info.remainnums);
        }


        private void DragonTreasureInit(KBaseEvent<String, KEventArgs> args)
        {
            LoadingMCManager.Instance.EndLoading(NAME);
            DragonTreasureInfo info = (DragonTreasureInfo)args.data.Get("info");
            String allTimes = DateUtil.FormatDayHourAndMin(info.leftTime);
            // A leftTime that formats as all zeros is shown as a permanent label instead of a
            // time.
            if ("00:00:00" == allTimes)
            {
                lastTime.text = "永久";
            }
            else
            {
                lastTime.text = DateUtil.FormatDayHourAndMin(info.leftTime);
            }

            goldValue.text = ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getGold().ToString();
            // An empty string yields one empty entry, which int.Parse rejects when the preview is
            // built.
            rewardlist = info.rewards.Split(new char[] { ',' });
            treasurebox = info.treasureBox.Split(new char[] { ',' });

            oneTimeCost.text= string.Format("消耗{0}钻石", info.pushone);
            tenTimeCost.text= string.Format("消耗{0}钻石", info.pushten);
            freeTimes.text = string.Format("免费寻宝次数[31F211]{0}次",info.freenums);
            leftTreasureTimes.text=string.Format("剩余寻宝次数[31F211]{0}次",info.remainnums);
        }

        public void OnClosed()
        {
            ModelManager.Instance.kDispatcher.RemoveEventListener(NAME, DragonTreasureInit);
            ModelManager.Instance.kDispatcher.RemoveEventListener(DRAGON_BUY,DragonTreasureBuyCallBack);
            // Hides this pop-up first, then opens ActivityMain in its place.
            UIManager.Instance.HidePop(gameObject, true);
            GameObject mainUi = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.ActivityMain]);
            UIManager.Instance.PopUI(mainUi);
        }

    }
