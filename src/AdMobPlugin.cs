/*
 * Declares the ad option enumerations: gender, horizontal and vertical placement, mockup style,
 * month, orientation and banner size, with each value's ordinal following its declaration order.
 */
using UnityEngine;

public enum AdGender {
    UNKNOWN, MALE, FEMALE
}

public enum AdHorizontalPosition {
    CENTER_HORIZONTAL, LEFT, RIGHT
}

public enum AdMockupStyle {
    DARK, LIGHT
}

public enum AdMonth {
    JANUARY, FEBRUARY, MARCH, APRIL, MAY, JUNE, JULY, AUGUST, SEPTEMBER, OCTOBER, NOVEMBER, DECEMBER
}

public enum AdOrientation {
    HORIZONTAL, VERTICAL
}

public enum AdSize {
    BANNER, IAB_MRECT, IAB_BANNER, IAB_LEADERBOARD, SMART_BANNER
}

public enum AdVerticalPosition {
    CENTER_VERTICAL, TOP, BOTTOM
}
