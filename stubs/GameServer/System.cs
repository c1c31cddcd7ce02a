// Stand-in for the game's servers: what a player sets for the account — the signature (6011), the
// title shown with the name (206) and the system settings (201).
using Player;
using Status;

namespace GameServer
{
    sealed partial class Game
    {
        partial void SystemRequests(int opcode, byte[] body, ref bool handled)
        {
            switch (opcode)
            {
                case 6011: handled = true; if (Ready(opcode, true)) ChangeSignature(Read<HPChangeSignature>(body)); break;
                case 206: handled = true; if (Ready(opcode, true)) ChooseTitle(Read<PlayerTitle.ChooseTitleId>(body)); break;
                case 201: handled = true; if (Ready(opcode, true)) SysSetting(Read<HPSysSetting>(body)); break;
            }
        }

        // 6011: push 102 with the new signature, then 6012 (no body), which refreshes the account
        // screen from it.
        void ChangeSignature(HPChangeSignature req)
        {
            account.Player.signature = req.signature;
            Send(102, account.Player);
            Send(6012, null);
        }

        // 206: one of the account's titles, or 0 for none; push 121 with the titles and the choice.
        void ChooseTitle(PlayerTitle.ChooseTitleId req)
        {
            if (req.titleId != 0 && !account.Titles.Contains(req.titleId))
            {
                Error(206, error.PARAMS_INVALID);
                return;
            }
            account.SelectedTitle = req.titleId;
            PlayerTitle.HPTitleSync titles = new PlayerTitle.HPTitleSync { selectedTitle = account.SelectedTitle };
            titles.titleIds.AddRange(account.Titles);
            Send(121, titles);
        }

        // 201: the settings the message carries replace the account's, the fight counters stay;
        // push 107 with the state.
        void SysSetting(HPSysSetting req)
        {
            HPPlayerStateSync state = account.State;
            state.chatClose = req.chatClose;
            state.showArea = req.showArea;
            state.musicOn = req.musicOn;
            state.soundOn = req.soundOn;
            state.autoSellEquip = req.autoSellEquip;
            state.wipeBoss = req.wipeBoss;
            Send(107, state);
        }
    }

    static partial class Data
    {
        // The titles (PlayerTitle ids) a new role starts with.
        public static readonly int[] KitTitles = { 1, 2 };
    }
}
