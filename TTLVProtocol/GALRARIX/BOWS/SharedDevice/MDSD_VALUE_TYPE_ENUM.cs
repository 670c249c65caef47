/*
 * Lists the value type codes a TTlvMessage carries in its 16-bit type field; SetContent stores
 * them as shorts and LogRecursive casts them back.
 */
namespace GALRARIX.BOWS.SharedDevice
{
    #region ENUM
    public enum MDSD_VALUE_TYPE_ENUM
    {
        MDSD_VALUE_TYPE_UNKNOW = 0,
        MDSD_VALUE_TYPE_STRUCTURE,
        MDSD_VALUE_TYPE_BINARY,
        MDSD_VALUE_TYPE_BYTE,
        MDSD_VALUE_TYPE_SHORT,
        MDSD_VALUE_TYPE_STRING,
        MDSD_VALUE_TYPE_LONG,
        MDSD_VALUE_TYPE_BOOL,
        MDSD_VALUE_TYPE_ENUMERATOR,
        MDSD_VALUE_TYPE_MAX_VALUE
    }

    #endregion
}
