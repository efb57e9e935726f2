namespace ACCESS_TEST
{
    /// <summary>
    /// Frame constants shared by the message classes: every frame starts with the marker
    /// 55 55 CC CC, then the message id and a length byte, six header bytes in all.
    /// </summary>
    public class Definitions
    {
        public const int HEADER_SIZE = 6;
        public const byte PREAMBULE_0 = 0x55;
        public const byte PREAMBULE_1 = 0x55;
        public const byte PREAMBULE_2 = 0xCC;
        public const byte PREAMBULE_3 = 0xCC;
    }
}
