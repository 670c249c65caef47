using System;

namespace TORNEREL
{
    /// <summary>
    /// Type of item on an order
    /// </summary>
    public enum itemType
    {
        /// <summary>
        /// Empty has value 0 and is what an item with no type reads as.
        /// </summary>
        Empty = 0,
        /// <summary>
        /// Parent item
        /// </summary>
        Main = 1,
        /// <summary>
        /// Combo item
        /// </summary>
        Combo = 2,
        /// <summary>
        /// Modifier of main, combined or bump bar item
        /// </summary>
        Modifier = 3,
        /// <summary>
        /// Key pressed on bump bar
        /// </summary>
        Bump = 4
    }

    /// <summary>
    /// Sign of an item
    /// </summary>
    public enum itemSign
    {
        /// <summary>
        /// Empty has value 0 and means no sign has been set. Keep Negative at its value so stored
        /// data still reads correctly.
        /// </summary>
        Empty = 0,
        /// <summary>
        /// Standard positive item
        /// </summary>
        Positive = 1,
        /// <summary>
        /// Negative (generic depricated, see void, refund and return)
        /// </summary>
        Negative = 2,
        /// <summary>
        /// Marked void from POS
        /// </summary>
        Void = 3,
        /// <summary>
        /// Marked refund from POS
        /// </summary>
        Refund = 4,
        /// <summary>
        /// Marked return from POS
        /// </summary>
        Return = 5
    }

    /// <summary>
    /// Cooked status of an item
    /// </summary>
    public enum itemCookStatus
    {
        /// <summary>
        /// Item statuses go in the same order as order statuses, with Empty at 0, NotFired at 1 and
        /// Fired at 2. Bumped at 3 sits where Ready is for an order.
        /// </summary>
        Empty = 0,
        /// <summary>
        /// Not sent to expo yet
        /// </summary>
        NotFired = 1,
        /// <summary>
        /// Sent to expo, need completion notice
        /// </summary>
        Fired = 2,
        /// <summary>
        /// Completed by expo, needs bumping
        /// </summary>
        Bumped = 3
    }
}
