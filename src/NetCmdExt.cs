/*
 * Opcode names some screens use; passed straight to PacketManager.sendProto(int, object). The
 * values are IXVEVO.code's.
 */
public static class NetCmdExt
{
    public static class NetCmd
    {
        public const int HP_MISSIONBONUSC = 12003;
        public const int HP_CONTINUERECHARGEC = 80301;
        public const int HP_EXPEDITIONARMORYRANKINGC = 81403;
        public const int HP_EXPEDITIONARMORYITEMUSEC = 81405;
        public const int HP_CRAZY_TURN_INFO = 82001;
        public const int HP_CRAZY_TURN_DO = 82003;
        public const int HP_CRAZY_TURN_EXCHANGE = 82005;
    }
}
