/*
 * Gives each MDCVM element kind a fixed integer code starting at 1000, so that code can refer to
 * an element by name instead of by number.
 */
using System.IO.Ports;
using System.Timers;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Linq.Expressions;

namespace TORNEREL
{
    /// <summary>
    /// MDCVM element definitions
    /// </summary>
    public enum MDCVM_ELEMENT_ID
    {
        /// <summary>
        /// Codes rise by one per member from 1000, so up to 1043 a member's code is 1000 plus its
        /// position; for example MDCVM_ELEMENT_DATE is 1005.
        /// </summary>
        MDCVM_ELEMENT_PROTOCOL_VERSION = 1000,
        MDCVM_ELEMENT_WORKSTATION = 1001,
        MDCVM_ELEMENT_TABLE_NUMBER = 1002,
        MDCVM_ELEMENT_ORDER_NUMBER = 1003,
        MDCVM_ELEMENT_SPEED_ID = 1004,
        MDCVM_ELEMENT_DATE = 1005,
        MDCVM_ELEMENT_TIME = 1006,
        MDCVM_ELEMENT_REVENUE_CENTER = 1007,
        MDCVM_ELEMENT_KEY_OPTIONS = 1008,
        MDCVM_ELEMENT_CHANNEL = 1009,
        MDCVM_ELEMENT_PACKET_INFO = 1010,
        MDCVM_ELEMENT_ITEM_TYPE = 1011,
        MDCVM_ELEMENT_PALLETTE = 1012,
        MDCVM_ELEMENT_QUANTITY = 1013,
        MDCVM_ELEMENT_LONG_DESCRIPTION = 1014,
        MDCVM_ELEMENT_SHORT_DESCRIPTION = 1015,
        MDCVM_ELEMENT_PRICE = 1016,
        MDCVM_ELEMENT_RUNNING_TAXES = 1017,
        MDCVM_ELEMENT_RUNNING_COUPON = 1018,
        MDCVM_ELEMENT_RUNNING_DISCOUNT = 1019,
        MDCVM_ELEMENT_RUNNING_TOTAL = 1020,
        MDCVM_ELEMENT_ORDER_SEQUENCE = 1021,
        MDCVM_ELEMENT_REVENUE_CENTER_DESCRIPTION = 1022,
        MDCVM_ELEMENT_MODE_DESCRIPTION = 1023,
        MDCVM_ELEMENT_TRANSACTION_ID = 1024,
        MDCVM_ELEMENT_ITEM_ID = 1025,
        MDCVM_ELEMENT_ALTERNATED_ITEM_ID = 1026,
        MDCVM_ELEMENT_DEPARTMENT_ID = 1027,
        MDCVM_ELEMENT_CATEGORY_ID = 1028,
        MDCVM_ELEMENT_LINE_ID = 1029,
        MDCVM_ELEMENT_WAITER_NAME = 1030,
        MDCVM_ELEMENT_WAITER_NUMBER = 1031,
        MDCVM_ELEMENT_COURSE = 1032,
        MDCVM_ELEMENT_PARENT_ITEM = 1033,
        MDCVM_ELEMENT_NEW_SEQUENCE = 1034,
        MDCVM_ELEMENT_CUSTOMER = 1035,
        MDCVM_ELEMENT_CUSTOMER_NAME = 1036,
        MDCVM_ELEMENT_CUSTOMER_SEAT = 1037,
        MDCVM_ELEMENT_CUSTOMER_PHONE = 1038,
        MDCVM_ELEMENT_CUSTOMER_ADDRESS = 1039,
        MDCVM_ELEMENT_CUSTOMER_CITY = 1040,
        MDCVM_ELEMENT_CUSTOMER_STATE = 1041,
        MDCVM_ELEMENT_CUSTOMER_DELIVERY_DATE = 1042,
        MDCVM_ELEMENT_CUSTOMER_DELIVERY_TIME = 1043,
        /// <summary>
        /// The codes jump here from 1043 to 1050, leaving 1044 through 1049 unnamed; casting one of
        /// those integers to this enum still compiles but matches no member.
        /// </summary>
        MDCVM_ELEMENT_OPERATION_ITEM = 1050,
        MDCVM_ELEMENT_ITEM_PRIORITY = 1051,
        MDCVM_ELEMENT_ALTERNATED_DESCRIPTION = 1052,
        MDCVM_ELEMENT_RECIPE_ID = 1053,
        MDCVM_ELEMENT_PRIORITY_PRINTFIRST = 1054,
        MDCVM_ELEMENT_PREPERATION_TIME = 1055,
        /// <summary>
        /// At 1056 this member sits one above the highest element code, 1055, so a check from 1000
        /// up to below this value takes in every named element along with the unnamed gap.
        /// </summary>
        MDCVM_ELEMENT_MAX_VALUE = 1056
    }
}
