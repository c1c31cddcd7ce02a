/*
 * Opcode names some screens use for IXVEVO.code's opcodes; passed straight to
 * PacketManager.sendProto(int, object).
 */
public static class NetCmdExt
{
    /// <summary>
    /// Casting an enum member to int is a constant expression, so these stay const and can serve as
    /// switch labels; each takes its value from IXVEVO.code at compile time.
    /// </summary>
    public static class NetCmd
    {
        public const int HP_MISSIONBONUSC = (int)IXVEVO.code.MISSION_BONUS_C;
        public const int HP_CONTINUERECHARGEC = (int)IXVEVO.code.CONTINUE_RECHARGE_INFO_C;
        public const int HP_EXPEDITIONARMORYRANKINGC = (int)IXVEVO.code.EXPEDITION_ARMORY_RANKING_C;
        public const int HP_EXPEDITIONARMORYITEMUSEC = (int)IXVEVO.code.EXPEDITION_ARMORY_USE_ITEM_C;
        public const int HP_CRAZY_TURN_INFO = (int)IXVEVO.code.CRAZY_TURN_INIT_C;
        public const int HP_CRAZY_TURN_DO = (int)IXVEVO.code.CRAZY_TURN_GET_C;
        public const int HP_CRAZY_TURN_EXCHANGE = (int)IXVEVO.code.CRAZY_TURN_EXCHANGE_C;
    }
}
