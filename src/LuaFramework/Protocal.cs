/*
 * Integer codes 100 to 105 that name connection outcomes (fail, connect, exception, disconnect)
 * and message kinds.
 */
namespace LuaFramework
{

    public class Protocal
    {
        public const int ConnectFail = 100;
        public const int Connect = 101;
        public const int Exception = 102;
        public const int Disconnect = 103;
        public const int Message = 104;
        public const int MessagePreByte = 105;
    }
}
