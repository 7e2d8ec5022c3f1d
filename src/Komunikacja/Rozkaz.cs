/*
 * Lists the command codes 1 to 5 for starting and ending a transmission and for version, data read
 * and data write requests.
 */
namespace TALLEREL.Komunikacja
{
    class Rozkaz
    {
        public enum ROZKAZY
        { 
            COM_START_TRANSMISSION = 0x1, //0x0001
            COM_END_TRANSMISSION = 0x2, //0x0002 
            COM_GET_VERSION = 0x3, //0x0003 
            COM_GET_DATA = 0x4, //0x0004
            COM_SET_DATA = 0x5, // 0x0005
        }
    }
}
