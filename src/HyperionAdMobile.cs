/*
 * Declares enums for ad placement on both axes, ad size, month, gender, orientation and mockup
 * style; each member's value is its zero-based position in its declaration.
 */
using UnityEngine;

public enum	AdVerticalPosition	{
	CENTER_VERTICAL, 
	TOP,
	BOTTOM
}

public enum	AdHorizontalPosition {
	CENTER_HORIZONTAL,
	LEFT,
	RIGHT
}

public enum AdSize {
	BANNER,
	IAB_MRECT,
	IAB_BANNER,
	IAB_LEADERBOARD,
	SMART_BANNER
}

public enum AdMonth {
	JANUARY,  
	FEBRUARY,
	MARCH,
	APRIL,
	MAY,
	JUNE,
	JULY,
	AUGUST,
	SEPTEMBER,
	OCTOBER,
	NOVEMBER,
	DECEMBER
}

public enum AdGender {
	UNKNOWN,
	MALE,
	FEMALE
}

public enum AdOrientation {
	HORIZONTAL,
	VERTICAL
}

public enum AdMockupStyle {
	DARK,
	LIGHT
}
