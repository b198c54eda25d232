#pragma warning disable 1591

namespace DalvaTo.XamarinForm.Droid
{
	public partial class Resource
	{
		
		public partial class Styleable
		{
			
			/// <summary>
			/// Holds 27 values, so valid indices are 0 to 26, and the 27 ActionBar_ constants below
			/// use each of those indices exactly once. The values rise by one from 2130771971 to
			/// 2130771997, so an entry's index is its value minus 2130771971. For example,
			/// ActionBar_title = 1 reads 2130771972.
			/// </summary>
			public static int[] ActionBar = new int[] {
			2130771971,
			2130771972,
			2130771973,
			2130771974,
			2130771975,
			2130771976,
			2130771977,
			2130771978,
			2130771979,
			2130771980,
			2130771981,
			2130771982,
			2130771983,
			2130771984,
			2130771985,
			2130771986,
			2130771987,
			2130771988,
			2130771989,
			2130771990,
			2130771991,
			2130771992,
			2130771993,
			2130771994,
			2130771995,
			2130771996,
			2130771997};
			
			/// <summary>
			/// These constants follow name order, not index order. background is 10, while the next
			/// two, backgroundSplit and backgroundStacked, are 12 and 11. Changing a number here
			/// without the matching array slot would make a lookup read the neighbouring
			/// attribute's value.
			/// </summary>
			public const int ActionBar_background = 10;
			
			public const int ActionBar_backgroundSplit = 12;
			
			public const int ActionBar_backgroundStacked = 11;
			
			public const int ActionBar_contentInsetEnd = 21;
			
			public const int ActionBar_contentInsetLeft = 22;
			
			public const int ActionBar_contentInsetRight = 23;
			
			public const int ActionBar_contentInsetStart = 20;
			
			public const int ActionBar_customNavigationLayout = 13;
			
			public const int ActionBar_displayOptions = 3;
			
			public const int ActionBar_divider = 9;
			
			public const int ActionBar_elevation = 24;
			
			/// <summary>
			/// Index 0 is the first slot and holds 2130771971. ActionMode_height is also 0, and
			/// ActionMode[0] holds the same value.
			/// </summary>
			public const int ActionBar_height = 0;
			
			public const int ActionBar_hideOnContentScroll = 19;
			
			/// <summary>
			/// 26 is the highest ActionBar index and reads the last element, 2130771997. Any index
			/// past it would throw IndexOutOfRangeException.
			/// </summary>
			public const int ActionBar_homeAsUpIndicator = 26;
			
			public const int ActionBar_homeLayout = 14;
			
			public const int ActionBar_icon = 7;
			
			public const int ActionBar_indeterminateProgressStyle = 16;
			
			public const int ActionBar_itemPadding = 18;
			
			public const int ActionBar_logo = 8;
			
			public const int ActionBar_navigationMode = 2;
			
			public const int ActionBar_popupTheme = 25;
			
			public const int ActionBar_progressBarPadding = 17;
			
			public const int ActionBar_progressBarStyle = 15;
			
			public const int ActionBar_subtitle = 4;
			
			public const int ActionBar_subtitleTextStyle = 6;
			
			public const int ActionBar_title = 1;
			
			public const int ActionBar_titleTextStyle = 5;
			
			/// <summary>
			/// Holds a single element, so the only valid index is the constant below, 0.
			/// </summary>
			public static int[] ActionBarLayout = new int[] {
			16842931};
			
			public const int ActionBarLayout_android_layout_gravity = 0;
			
			/// <summary>
			/// Its one value, 16843071, also sits at index 0 of CardView and of MediaRouteButton. A
			/// single attribute value can appear in several groups, and its index is fixed
			/// separately in each one.
			/// </summary>
			public static int[] ActionMenuItemView = new int[] {
			16843071};
			
			public const int ActionMenuItemView_android_minWidth = 0;
			
			/// <summary>
			/// This is a zero-length array with no index constants, so it has no valid index and
			/// reading any element throws IndexOutOfRangeException. As an attribute set it asks for
			/// nothing.
			/// </summary>
			public static int[] ActionMenuView = new int[0];
			
			/// <summary>
			/// Holds six values in ascending order, the first three of which also appear in
			/// ActionBar. Positions are set per array: 2130771977 is index 1 here but index 6 in
			/// ActionBar.
			/// </summary>
			public static int[] ActionMode = new int[] {
			2130771971,
			2130771977,
			2130771982,
			2130772037,
			2130772038,
			2130772039};
			
			/// <summary>
			/// A shared suffix does not mean a shared index. background is 3 here but 10 in
			/// ActionBar, so each constant may only be used with the array of its own group.
			/// </summary>
			public const int ActionMode_background = 3;
			
			public const int ActionMode_backgroundSplit = 4;
			
			public const int ActionMode_closeItemLayout = 5;
			
			/// <summary>
			/// height is 0 in both ActionMode and ActionBar, and both slots hold 2130771971. This
			/// is one of the few suffixes whose index happens to agree across the two groups.
			/// </summary>
			public const int ActionMode_height = 0;
			
			public const int ActionMode_subtitleTextStyle = 2;
			
			public const int ActionMode_titleTextStyle = 1;
			
			/// <summary>
			/// Two values. initialActivityCount = 0 reads 2130771985, and
			/// expandActivityOverflowButtonDrawable = 1 reads 2130772040.
			/// </summary>
			public static int[] ActivityChooserView = new int[] {
			2130771985,
			2130772040};
			
			public const int ActivityChooserView_expandActivityOverflowButtonDrawable = 1;
			
			public const int ActivityChooserView_initialActivityCount = 0;
			
			/// <summary>
			/// Seven values. The smallest, 16842994, comes first, which is why
			/// AlertDialog_android_layout is index 0 and the other constants fall between 1 and 5.
			/// Index 6, holding 2130772003, has no named constant in this group.
			/// </summary>
			public static int[] AlertDialog = new int[] {
			16842994,
			2130771998,
			2130771999,
			2130772000,
			2130772001,
			2130772002,
			2130772003};
			
			public const int AlertDialog_android_layout = 0;
			
			public const int AlertDialog_buttonPanelSideLayout = 1;
			
			/// <summary>
			/// listItemLayout is 5 and listLayout is 2, the reverse of their name order, because
			/// position follows the array's value order.
			/// </summary>
			public const int AlertDialog_listItemLayout = 5;
			
			public const int AlertDialog_listLayout = 2;
			
			public const int AlertDialog_multiChoiceItemLayout = 3;
			
			public const int AlertDialog_singleChoiceItemLayout = 4;
			
			/// <summary>
			/// Three values. The android_ entry, 16842964, is the smallest, so it takes index 0,
			/// and elevation and expanded follow at 1 and 2.
			/// </summary>
			public static int[] AppBarLayout = new int[] {
			16842964,
			2130772075,
			2130772076};
			
			public const int AppBarLayout_android_background = 0;
			
			public const int AppBarLayout_elevation = 1;
			
			public const int AppBarLayout_expanded = 2;
			
			/// <summary>
			/// Attributes set on children of an AppBarLayout live in their own array, separate from
			/// AppBarLayout itself. The indices 0 and 1 below refer only to this array.
			/// </summary>
			public static int[] AppBarLayout_LayoutParams = new int[] {
			2130772077,
			2130772078};
			
			public const int AppBarLayout_LayoutParams_layout_scrollFlags = 0;
			
			public const int AppBarLayout_LayoutParams_layout_scrollInterpolator = 1;
			
			/// <summary>
			/// Two values. android_src = 0 reads 16843033, and srcCompat = 1 reads 2130772052.
			/// </summary>
			public static int[] AppCompatImageView = new int[] {
			16843033,
			2130772052};
			
			public const int AppCompatImageView_android_src = 0;
			
			public const int AppCompatImageView_srcCompat = 1;
			
			/// <summary>
			/// Two values. android_textAppearance = 0 reads 16842804, and textAllCaps = 1 reads
			/// 2130772053.
			/// </summary>
			public static int[] AppCompatTextView = new int[] {
			16842804,
			2130772053};
			
			public const int AppCompatTextView_android_textAppearance = 0;
			
			public const int AppCompatTextView_textAllCaps = 1;
			
			/// <summary>
			/// The largest group here. Its first two values, 16842839 and 16842926, are the only
			/// ones below 2130771968, so the two android_ constants take indices 0 and 1. Every
			/// other constant in this group is 2 or more. From index 2 onward the values rise by
			/// one from 2130771968, so index i holds 2130771966 + i. For example, windowNoTitle = 3
			/// reads 2130771969.
			/// </summary>
			public static int[] AppCompatTheme = new int[] {
			16842839,
			16842926,
			2130771968,
			2130771969,
			2130771970,
			2130771971,
			2130771972,
			2130771973,
			2130771974,
			2130771975,
			2130771976,
			2130771977,
			2130771978,
			2130771979,
			2130771980,
			2130771981,
			2130771982,
			2130771983,
			2130771984,
			2130771985,
			2130771986,
			2130771987,
			2130771988,
			2130771989,
			2130771990,
			2130771991,
			2130771992,
			2130771993,
			2130771994,
			2130771995,
			2130771996,
			2130771997,
			2130771998,
			2130771999,
			2130772000,
			2130772001,
			2130772002,
			2130772003,
			2130772004,
			2130772005,
			2130772006,
			2130772007,
			2130772008,
			2130772009,
			2130772010,
			2130772011,
			2130772012,
			2130772013,
			2130772014,
			2130772015,
			2130772016,
			2130772017,
			2130772018,
			2130772019,
			2130772020,
			2130772021,
			2130772022,
			2130772023,
			2130772024,
			2130772025,
			2130772026,
			2130772027,
			2130772028,
			2130772029,
			2130772030,
			2130772031,
			2130772032,
			2130772033,
			2130772034,
			2130772035,
			2130772036,
			2130772037,
			2130772038,
			2130772039,
			2130772040,
			2130772041,
			2130772042,
			2130772043,
			2130772044,
			2130772045,
			2130772046,
			2130772047,
			2130772048,
			2130772049,
			2130772050,
			2130772051};
			
			/// <summary>
			/// Because this group is listed alphabetically, neighbouring constants can be far apart
			/// in the array. actionBarDivider is 23, yet actionButtonStyle, a few lines down, is
			/// 49.
			/// </summary>
			public const int AppCompatTheme_actionBarDivider = 23;
			
			public const int AppCompatTheme_actionBarItemBackground = 24;
			
			public const int AppCompatTheme_actionBarPopupTheme = 17;
			
			public const int AppCompatTheme_actionBarSize = 22;
			
			public const int AppCompatTheme_actionBarSplitStyle = 19;
			
			public const int AppCompatTheme_actionBarStyle = 18;
			
			public const int AppCompatTheme_actionBarTabBarStyle = 13;
			
			public const int AppCompatTheme_actionBarTabStyle = 12;
			
			public const int AppCompatTheme_actionBarTabTextStyle = 14;
			
			public const int AppCompatTheme_actionBarTheme = 20;
			
			public const int AppCompatTheme_actionBarWidgetTheme = 21;
			
			public const int AppCompatTheme_actionButtonStyle = 49;
			
			public const int AppCompatTheme_actionDropDownStyle = 45;
			
			public const int AppCompatTheme_actionMenuTextAppearance = 25;
			
			public const int AppCompatTheme_actionMenuTextColor = 26;
			
			public const int AppCompatTheme_actionModeBackground = 29;
			
			public const int AppCompatTheme_actionModeCloseButtonStyle = 28;
			
			public const int AppCompatTheme_actionModeCloseDrawable = 31;
			
			public const int AppCompatTheme_actionModeCopyDrawable = 33;
			
			public const int AppCompatTheme_actionModeCutDrawable = 32;
			
			public const int AppCompatTheme_actionModeFindDrawable = 37;
			
			public const int AppCompatTheme_actionModePasteDrawable = 34;
			
			public const int AppCompatTheme_actionModePopupWindowStyle = 39;
			
			public const int AppCompatTheme_actionModeSelectAllDrawable = 35;
			
			public const int AppCompatTheme_actionModeShareDrawable = 36;
			
			public const int AppCompatTheme_actionModeSplitBackground = 30;
			
			public const int AppCompatTheme_actionModeStyle = 27;
			
			public const int AppCompatTheme_actionModeWebSearchDrawable = 38;
			
			public const int AppCompatTheme_actionOverflowButtonStyle = 15;
			
			public const int AppCompatTheme_actionOverflowMenuStyle = 16;
			
			public const int AppCompatTheme_activityChooserViewStyle = 57;
			
			public const int AppCompatTheme_alertDialogButtonGroupStyle = 92;
			
			public const int AppCompatTheme_alertDialogCenterButtons = 93;
			
			public const int AppCompatTheme_alertDialogStyle = 91;
			
			public const int AppCompatTheme_alertDialogTheme = 94;
			
			/// <summary>
			/// windowAnimationStyle (1) is declared before windowIsFloating (0) because the list is
			/// sorted by name. Index follows the values, and 16842839 comes before 16842926.
			/// </summary>
			public const int AppCompatTheme_android_windowAnimationStyle = 1;
			
			public const int AppCompatTheme_android_windowIsFloating = 0;
			
			public const int AppCompatTheme_autoCompleteTextViewStyle = 99;
			
			public const int AppCompatTheme_borderlessButtonStyle = 54;
			
			public const int AppCompatTheme_buttonBarButtonStyle = 51;
			
			public const int AppCompatTheme_buttonBarNegativeButtonStyle = 97;
			
			public const int AppCompatTheme_buttonBarNeutralButtonStyle = 98;
			
			public const int AppCompatTheme_buttonBarPositiveButtonStyle = 96;
			
			public const int AppCompatTheme_buttonBarStyle = 50;
			
			public const int AppCompatTheme_buttonStyle = 100;
			
			public const int AppCompatTheme_buttonStyleSmall = 101;
			
			public const int AppCompatTheme_checkboxStyle = 102;
			
			public const int AppCompatTheme_checkedTextViewStyle = 103;
			
			public const int AppCompatTheme_colorAccent = 84;
			
			public const int AppCompatTheme_colorButtonNormal = 88;
			
			public const int AppCompatTheme_colorControlActivated = 86;
			
			public const int AppCompatTheme_colorControlHighlight = 87;
			
			public const int AppCompatTheme_colorControlNormal = 85;
			
			public const int AppCompatTheme_colorPrimary = 82;
			
			public const int AppCompatTheme_colorPrimaryDark = 83;
			
			public const int AppCompatTheme_colorSwitchThumbNormal = 89;
			
			public const int AppCompatTheme_controlBackground = 90;
			
			public const int AppCompatTheme_dialogPreferredPadding = 43;
			
			public const int AppCompatTheme_dialogTheme = 42;
			
			public const int AppCompatTheme_dividerHorizontal = 56;
			
			public const int AppCompatTheme_dividerVertical = 55;
			
			public const int AppCompatTheme_dropDownListViewStyle = 74;
			
			public const int AppCompatTheme_dropdownListPreferredItemHeight = 46;
			
			public const int AppCompatTheme_editTextBackground = 63;
			
			public const int AppCompatTheme_editTextColor = 62;
			
			public const int AppCompatTheme_editTextStyle = 104;
			
			public const int AppCompatTheme_homeAsUpIndicator = 48;
			
			public const int AppCompatTheme_imageButtonStyle = 64;
			
			public const int AppCompatTheme_listChoiceBackgroundIndicator = 81;
			
			public const int AppCompatTheme_listDividerAlertDialog = 44;
			
			public const int AppCompatTheme_listPopupWindowStyle = 75;
			
			public const int AppCompatTheme_listPreferredItemHeight = 69;
			
			public const int AppCompatTheme_listPreferredItemHeightLarge = 71;
			
			public const int AppCompatTheme_listPreferredItemHeightSmall = 70;
			
			public const int AppCompatTheme_listPreferredItemPaddingLeft = 72;
			
			public const int AppCompatTheme_listPreferredItemPaddingRight = 73;
			
			public const int AppCompatTheme_panelBackground = 78;
			
			public const int AppCompatTheme_panelMenuListTheme = 80;
			
			public const int AppCompatTheme_panelMenuListWidth = 79;
			
			public const int AppCompatTheme_popupMenuStyle = 60;
			
			public const int AppCompatTheme_popupWindowStyle = 61;
			
			public const int AppCompatTheme_radioButtonStyle = 105;
			
			public const int AppCompatTheme_ratingBarStyle = 106;
			
			public const int AppCompatTheme_ratingBarStyleIndicator = 107;
			
			public const int AppCompatTheme_ratingBarStyleSmall = 108;
			
			public const int AppCompatTheme_searchViewStyle = 68;
			
			public const int AppCompatTheme_seekBarStyle = 109;
			
			public const int AppCompatTheme_selectableItemBackground = 52;
			
			public const int AppCompatTheme_selectableItemBackgroundBorderless = 53;
			
			public const int AppCompatTheme_spinnerDropDownItemStyle = 47;
			
			public const int AppCompatTheme_spinnerStyle = 110;
			
			public const int AppCompatTheme_switchStyle = 111;
			
			public const int AppCompatTheme_textAppearanceLargePopupMenu = 40;
			
			public const int AppCompatTheme_textAppearanceListItem = 76;
			
			public const int AppCompatTheme_textAppearanceListItemSmall = 77;
			
			public const int AppCompatTheme_textAppearanceSearchResultSubtitle = 66;
			
			public const int AppCompatTheme_textAppearanceSearchResultTitle = 65;
			
			public const int AppCompatTheme_textAppearanceSmallPopupMenu = 41;
			
			public const int AppCompatTheme_textColorAlertDialogListItem = 95;
			
			public const int AppCompatTheme_textColorSearchUrl = 67;
			
			public const int AppCompatTheme_toolbarNavigationButtonStyle = 59;
			
			public const int AppCompatTheme_toolbarStyle = 58;
			
			/// <summary>
			/// windowActionBar = 2 is the first index after the two android_ entries, and it reads
			/// 2130771968.
			/// </summary>
			public const int AppCompatTheme_windowActionBar = 2;
			
			public const int AppCompatTheme_windowActionBarOverlay = 4;
			
			public const int AppCompatTheme_windowActionModeOverlay = 5;
			
			public const int AppCompatTheme_windowFixedHeightMajor = 9;
			
			public const int AppCompatTheme_windowFixedHeightMinor = 7;
			
			public const int AppCompatTheme_windowFixedWidthMajor = 6;
			
			public const int AppCompatTheme_windowFixedWidthMinor = 8;
			
			public const int AppCompatTheme_windowMinWidthMajor = 10;
			
			public const int AppCompatTheme_windowMinWidthMinor = 11;
			
			public const int AppCompatTheme_windowNoTitle = 3;
			
			/// <summary>
			/// The parameter set for a bottom-sheet behavior. peekHeight = 0 reads 2130772071, and
			/// hideable = 1 reads 2130772086.
			/// </summary>
			public static int[] BottomSheetBehavior_Params = new int[] {
			2130772071,
			2130772086};
			
			public const int BottomSheetBehavior_Params_behavior_hideable = 1;
			
			public const int BottomSheetBehavior_Params_behavior_peekHeight = 0;
			
			/// <summary>
			/// A one-element set. allowStacking is its only index, 0, reading 2130772085.
			/// </summary>
			public static int[] ButtonBarLayout = new int[] {
			2130772085};
			
			public const int ButtonBarLayout_allowStacking = 0;
			
			/// <summary>
			/// Thirteen values, so indices run 0 to 12. The two android_ values, 16843071 and
			/// 16843072, are the smallest and come first. The eleven values after them rise by one
			/// from 2130772087, so cardCornerRadius = 3 reads 2130772088.
			/// </summary>
			public static int[] CardView = new int[] {
			16843071,
			16843072,
			2130772087,
			2130772088,
			2130772089,
			2130772090,
			2130772091,
			2130772092,
			2130772093,
			2130772094,
			2130772095,
			2130772096,
			2130772097};
			
			/// <summary>
			/// minHeight is 1 and minWidth is 0 because 16843071 comes before 16843072, even though
			/// minHeight is declared first.
			/// </summary>
			public const int CardView_android_minHeight = 1;
			
			public const int CardView_android_minWidth = 0;
			
			public const int CardView_cardBackgroundColor = 2;
			
			public const int CardView_cardCornerRadius = 3;
			
			public const int CardView_cardElevation = 4;
			
			public const int CardView_cardMaxElevation = 5;
			
			public const int CardView_cardPreventCornerOverlap = 7;
			
			/// <summary>
			/// cardUseCompatPadding (6) sits before cardPreventCornerOverlap (7) in the array,
			/// though it follows it by name.
			/// </summary>
			public const int CardView_cardUseCompatPadding = 6;
			
			/// <summary>
			/// contentPadding (8) and the four side-specific paddings (9 to 12) are separate
			/// entries. Each one is read at its own index.
			/// </summary>
			public const int CardView_contentPadding = 8;
			
			public const int CardView_contentPaddingBottom = 12;
			
			public const int CardView_contentPaddingLeft = 9;
			
			public const int CardView_contentPaddingRight = 10;
			
			public const int CardView_contentPaddingTop = 11;
			
			/// <summary>
			/// Two values for children of a collapsing layout. collapseMode = 0 reads 2130772098,
			/// and collapseParallaxMultiplier = 1 reads 2130772099.
			/// </summary>
			public static int[] CollapsingAppBarLayout_LayoutParams = new int[] {
			2130772098,
			2130772099};
			
			public const int CollapsingAppBarLayout_LayoutParams_layout_collapseMode = 0;
			
			public const int CollapsingAppBarLayout_LayoutParams_layout_collapseParallaxMultiplier = 1;
			
			/// <summary>
			/// Fourteen values that rise by one from 2130772100, so index i holds 2130772100 + i.
			/// title = 0 reads 2130772100, and titleEnabled = 13 reads 2130772113.
			/// </summary>
			public static int[] CollapsingToolbarLayout = new int[] {
			2130772100,
			2130772101,
			2130772102,
			2130772103,
			2130772104,
			2130772105,
			2130772106,
			2130772107,
			2130772108,
			2130772109,
			2130772110,
			2130772111,
			2130772112,
			2130772113};
			
			public const int CollapsingToolbarLayout_collapsedTitleGravity = 11;
			
			public const int CollapsingToolbarLayout_collapsedTitleTextAppearance = 7;
			
			public const int CollapsingToolbarLayout_contentScrim = 8;
			
			public const int CollapsingToolbarLayout_expandedTitleGravity = 12;
			
			/// <summary>
			/// expandedTitleMargin (1) is one entry, and the four side margins at 2 to 5 are
			/// separate entries read at their own indices.
			/// </summary>
			public const int CollapsingToolbarLayout_expandedTitleMargin = 1;
			
			public const int CollapsingToolbarLayout_expandedTitleMarginBottom = 5;
			
			public const int CollapsingToolbarLayout_expandedTitleMarginEnd = 4;
			
			public const int CollapsingToolbarLayout_expandedTitleMarginStart = 2;
			
			public const int CollapsingToolbarLayout_expandedTitleMarginTop = 3;
			
			public const int CollapsingToolbarLayout_expandedTitleTextAppearance = 6;
			
			public const int CollapsingToolbarLayout_statusBarScrim = 9;
			
			public const int CollapsingToolbarLayout_title = 0;
			
			public const int CollapsingToolbarLayout_titleEnabled = 13;
			
			public const int CollapsingToolbarLayout_toolbarId = 10;
			
			/// <summary>
			/// Three values. The android_button value, 16843015, is smallest and takes index 0.
			/// buttonTint and buttonTintMode follow at 1 and 2.
			/// </summary>
			public static int[] CompoundButton = new int[] {
			16843015,
			2130772114,
			2130772115};
			
			public const int CompoundButton_android_button = 0;
			
			public const int CompoundButton_buttonTint = 1;
			
			public const int CompoundButton_buttonTintMode = 2;
			
			/// <summary>
			/// Two values. keylines = 0 reads 2130772116, and statusBarBackground = 1 reads
			/// 2130772117.
			/// </summary>
			public static int[] CoordinatorLayout = new int[] {
			2130772116,
			2130772117};
			
			public const int CoordinatorLayout_keylines = 0;
			
			public const int CoordinatorLayout_statusBarBackground = 1;
			
			/// <summary>
			/// 16842931 sits at index 0 here, and it is also the first entry of ActionBarLayout and
			/// LinearLayoutCompat_Layout. Each of those groups has its own constant for that slot.
			/// </summary>
			public static int[] CoordinatorLayout_LayoutParams = new int[] {
			16842931,
			2130772118,
			2130772119,
			2130772120,
			2130772121};
			
			public const int CoordinatorLayout_LayoutParams_android_layout_gravity = 0;
			
			public const int CoordinatorLayout_LayoutParams_layout_anchor = 2;
			
			public const int CoordinatorLayout_LayoutParams_layout_anchorGravity = 4;
			
			/// <summary>
			/// behavior is 1, anchor 2, keyline 3 and anchorGravity 4, matching the array's value
			/// order rather than the order of the names.
			/// </summary>
			public const int CoordinatorLayout_LayoutParams_layout_behavior = 1;
			
			public const int CoordinatorLayout_LayoutParams_layout_keyline = 3;
			
			/// <summary>
			/// Three values that rise by one from 2130772122, so bottomSheetDialogTheme = 0 reads
			/// 2130772122 and textColorError = 2 reads 2130772124.
			/// </summary>
			public static int[] DesignTheme = new int[] {
			2130772122,
			2130772123,
			2130772124};
			
			public const int DesignTheme_bottomSheetDialogTheme = 0;
			
			public const int DesignTheme_bottomSheetStyle = 1;
			
			public const int DesignTheme_textColorError = 2;
			
			/// <summary>
			/// Eight values that rise by one from 2130772125. color = 0 and thickness = 7 are the
			/// two ends of the range.
			/// </summary>
			public static int[] DrawerArrowToggle = new int[] {
			2130772125,
			2130772126,
			2130772127,
			2130772128,
			2130772129,
			2130772130,
			2130772131,
			2130772132};
			
			public const int DrawerArrowToggle_arrowHeadLength = 4;
			
			public const int DrawerArrowToggle_arrowShaftLength = 5;
			
			public const int DrawerArrowToggle_barLength = 6;
			
			public const int DrawerArrowToggle_color = 0;
			
			public const int DrawerArrowToggle_drawableSize = 2;
			
			public const int DrawerArrowToggle_gapBetweenBars = 3;
			
			public const int DrawerArrowToggle_spinBars = 1;
			
			public const int DrawerArrowToggle_thickness = 7;
			
			/// <summary>
			/// Eight values. FloatingActionButton_elevation is 0, the slot holding 16843073, which
			/// is the only value here below 2130772133. The other seven constants take 1 to 7 in
			/// value order.
			/// </summary>
			public static int[] FloatingActionButton = new int[] {
			16843073,
			2130772133,
			2130772134,
			2130772135,
			2130772136,
			2130772137,
			2130772138,
			2130772139};
			
			public const int FloatingActionButton_backgroundTint = 1;
			
			public const int FloatingActionButton_backgroundTintMode = 2;
			
			public const int FloatingActionButton_borderWidth = 6;
			
			public const int FloatingActionButton_elevation = 0;
			
			public const int FloatingActionButton_fabSize = 4;
			
			public const int FloatingActionButton_pressedTranslationZ = 5;
			
			public const int FloatingActionButton_rippleColor = 3;
			
			public const int FloatingActionButton_useCompatPadding = 7;
			
			/// <summary>
			/// Three values. The two android_ values come first in ascending order, so foreground =
			/// 0 and foregroundGravity = 1, and foregroundInsidePadding = 2 reads 2130772140.
			/// </summary>
			public static int[] ForegroundLinearLayout = new int[] {
			16843017,
			16843264,
			2130772140};
			
			public const int ForegroundLinearLayout_android_foreground = 0;
			
			public const int ForegroundLinearLayout_android_foregroundGravity = 1;
			
			public const int ForegroundLinearLayout_foregroundInsidePadding = 2;
			
			/// <summary>
			/// Nine values: five below 2130772073 at indices 0 to 4, then four more at 5 to 8. The
			/// android_ constants use 0 to 4 in value order, so gravity (0) precedes orientation
			/// (1) even though baselineAligned is declared first.
			/// </summary>
			public static int[] LinearLayoutCompat = new int[] {
			16842927,
			16842948,
			16843046,
			16843047,
			16843048,
			2130772073,
			2130772074,
			2130772141,
			2130772142};
			
			public const int LinearLayoutCompat_android_baselineAligned = 2;
			
			public const int LinearLayoutCompat_android_baselineAlignedChildIndex = 3;
			
			public const int LinearLayoutCompat_android_gravity = 0;
			
			public const int LinearLayoutCompat_android_orientation = 1;
			
			public const int LinearLayoutCompat_android_weightSum = 4;
			
			public const int LinearLayoutCompat_divider = 5;
			
			public const int LinearLayoutCompat_dividerPadding = 8;
			
			public const int LinearLayoutCompat_measureWithLargestChild = 6;
			
			public const int LinearLayoutCompat_showDividers = 7;
			
			/// <summary>
			/// Child layout attributes, kept apart from LinearLayoutCompat itself. width = 1 and
			/// height = 2 follow the value order 16842996 then 16842997, and weight = 3 reads
			/// 16843137.
			/// </summary>
			public static int[] LinearLayoutCompat_Layout = new int[] {
			16842931,
			16842996,
			16842997,
			16843137};
			
			public const int LinearLayoutCompat_Layout_android_layout_gravity = 0;
			
			public const int LinearLayoutCompat_Layout_android_layout_height = 2;
			
			public const int LinearLayoutCompat_Layout_android_layout_weight = 3;
			
			public const int LinearLayoutCompat_Layout_android_layout_width = 1;
			
			/// <summary>
			/// Two values. The horizontal offset, 16843436, is index 0, and the vertical offset,
			/// 16843437, is index 1.
			/// </summary>
			public static int[] ListPopupWindow = new int[] {
			16843436,
			16843437};
			
			public const int ListPopupWindow_android_dropDownHorizontalOffset = 0;
			
			public const int ListPopupWindow_android_dropDownVerticalOffset = 1;
			
			/// <summary>
			/// The first two values match CardView's first two, and the constants use the same
			/// positions: minWidth 0, minHeight 1. externalRouteEnabledDrawable = 2 reads
			/// 2130772143.
			/// </summary>
			public static int[] MediaRouteButton = new int[] {
			16843071,
			16843072,
			2130772143};
			
			public const int MediaRouteButton_android_minHeight = 1;
			
			public const int MediaRouteButton_android_minWidth = 0;
			
			public const int MediaRouteButton_externalRouteEnabledDrawable = 2;
			
			/// <summary>
			/// Six values with only android_ constants. Their indices follow value order, so
			/// enabled (16842766) is 0 and checkableBehavior (16843237) is 5.
			/// </summary>
			public static int[] MenuGroup = new int[] {
			16842766,
			16842960,
			16842961,
			16842962,
			16842963,
			16843237};
			
			public const int MenuGroup_android_checkableBehavior = 5;
			
			public const int MenuGroup_android_enabled = 0;
			
			public const int MenuGroup_android_id = 1;
			
			public const int MenuGroup_android_menuCategory = 3;
			
			public const int MenuGroup_android_orderInCategory = 4;
			
			public const int MenuGroup_android_visible = 2;
			
			/// <summary>
			/// Seventeen values: thirteen from 16842754 to 16843375 at indices 0 to 12, then four
			/// at 13 to 16. Every android_ constant in this group is 12 or less, and the four
			/// unprefixed ones are 13 or more.
			/// </summary>
			public static int[] MenuItem = new int[] {
			16842754,
			16842766,
			16842960,
			16842961,
			16843014,
			16843137,
			16843231,
			16843233,
			16843234,
			16843235,
			16843236,
			16843237,
			16843375,
			2130772144,
			2130772145,
			2130772146,
			2130772147};
			
			/// <summary>
			/// actionLayout, actionViewClass and actionProviderClass are 14, 15 and 16 in value
			/// order, which is not their alphabetical order.
			/// </summary>
			public const int MenuItem_actionLayout = 14;
			
			public const int MenuItem_actionProviderClass = 16;
			
			public const int MenuItem_actionViewClass = 15;
			
			public const int MenuItem_android_alphabeticShortcut = 9;
			
			public const int MenuItem_android_checkable = 11;
			
			public const int MenuItem_android_checked = 3;
			
			public const int MenuItem_android_enabled = 1;
			
			/// <summary>
			/// android_icon = 0 reads 16842754, the smallest value in the MenuItem array.
			/// </summary>
			public const int MenuItem_android_icon = 0;
			
			public const int MenuItem_android_id = 2;
			
			public const int MenuItem_android_menuCategory = 5;
			
			public const int MenuItem_android_numericShortcut = 10;
			
			public const int MenuItem_android_onClick = 12;
			
			public const int MenuItem_android_orderInCategory = 6;
			
			public const int MenuItem_android_title = 7;
			
			public const int MenuItem_android_titleCondensed = 8;
			
			public const int MenuItem_android_visible = 4;
			
			public const int MenuItem_showAsAction = 13;
			
			/// <summary>
			/// Eight values. Seven are android_ entries at 0 to 6, and preserveIconSpacing = 7
			/// reads the last one, 2130772148.
			/// </summary>
			public static int[] MenuView = new int[] {
			16842926,
			16843052,
			16843053,
			16843054,
			16843055,
			16843056,
			16843057,
			2130772148};
			
			public const int MenuView_android_headerBackground = 4;
			
			public const int MenuView_android_horizontalDivider = 2;
			
			public const int MenuView_android_itemBackground = 5;
			
			public const int MenuView_android_itemIconDisabledAlpha = 6;
			
			public const int MenuView_android_itemTextAppearance = 1;
			
			public const int MenuView_android_verticalDivider = 3;
			
			public const int MenuView_android_windowAnimationStyle = 0;
			
			public const int MenuView_preserveIconSpacing = 7;
			
			/// <summary>
			/// Ten values. The three android_ entries take 0 to 2, and the remaining seven
			/// constants take 3 to 9 in value order. For example, menu = 4 reads 2130772149.
			/// </summary>
			public static int[] NavigationView = new int[] {
			16842964,
			16842973,
			16843039,
			2130772073,
			2130772149,
			2130772150,
			2130772151,
			2130772152,
			2130772153,
			2130772154};
			
			public const int NavigationView_android_background = 0;
			
			public const int NavigationView_android_fitsSystemWindows = 1;
			
			public const int NavigationView_android_maxWidth = 2;
			
			public const int NavigationView_elevation = 3;
			
			public const int NavigationView_headerLayout = 9;
			
			public const int NavigationView_itemBackground = 7;
			
			public const int NavigationView_itemIconTint = 5;
			
			public const int NavigationView_itemTextAppearance = 8;
			
			public const int NavigationView_itemTextColor = 6;
			
			public const int NavigationView_menu = 4;
			
			/// <summary>
			/// Two values. android_popupBackground = 0 reads 16843126, and overlapAnchor = 1 reads
			/// 16843465.
			/// </summary>
			public static int[] PopupWindow = new int[] {
			16843126,
			16843465};
			
			public const int PopupWindow_android_popupBackground = 0;
			
			public const int PopupWindow_overlapAnchor = 1;
			
			/// <summary>
			/// A one-element state set. state_above_anchor is index 0, reading 2130772155.
			/// </summary>
			public static int[] PopupWindowBackgroundState = new int[] {
			2130772155};
			
			public const int PopupWindowBackgroundState_state_above_anchor = 0;
			
			/// <summary>
			/// Twelve values that rise by one from 2130772156, so index i holds 2130772156 + i.
			/// ahText = 0 reads 2130772156, and ahBarLength = 11 reads 2130772167.
			/// </summary>
			public static int[] ProgressWheel = new int[] {
			2130772156,
			2130772157,
			2130772158,
			2130772159,
			2130772160,
			2130772161,
			2130772162,
			2130772163,
			2130772164,
			2130772165,
			2130772166,
			2130772167};
			
			public const int ProgressWheel_ahBarColor = 3;
			
			public const int ProgressWheel_ahBarLength = 11;
			
			public const int ProgressWheel_ahBarWidth = 10;
			
			public const int ProgressWheel_ahCircleColor = 8;
			
			public const int ProgressWheel_ahDelayMillis = 7;
			
			public const int ProgressWheel_ahRadius = 9;
			
			public const int ProgressWheel_ahRimColor = 4;
			
			public const int ProgressWheel_ahRimWidth = 5;
			
			public const int ProgressWheel_ahSpinSpeed = 6;
			
			public const int ProgressWheel_ahText = 0;
			
			public const int ProgressWheel_ahTextColor = 1;
			
			public const int ProgressWheel_ahTextSize = 2;
			
			/// <summary>
			/// Five values. android_orientation, 16842948, is index 0. layoutManager, spanCount,
			/// reverseLayout and stackFromEnd take 1 to 4.
			/// </summary>
			public static int[] RecyclerView = new int[] {
			16842948,
			2130772168,
			2130772169,
			2130772170,
			2130772171};
			
			public const int RecyclerView_android_orientation = 0;
			
			public const int RecyclerView_layoutManager = 1;
			
			public const int RecyclerView_reverseLayout = 3;
			
			public const int RecyclerView_spanCount = 2;
			
			public const int RecyclerView_stackFromEnd = 4;
			
			/// <summary>
			/// A one-element set. insetForeground is index 0, reading 2130772172.
			/// </summary>
			public static int[] ScrimInsetsFrameLayout = new int[] {
			2130772172};
			
			public const int ScrimInsetsFrameLayout_insetForeground = 0;
			
			/// <summary>
			/// A one-element set. behavior_overlapTop is index 0, reading 2130772081.
			/// </summary>
			public static int[] ScrollingViewBehavior_Params = new int[] {
			2130772081};
			
			public const int ScrollingViewBehavior_Params_behavior_overlapTop = 0;
			
			/// <summary>
			/// Seventeen values, so indices run 0 to 16. The four android_ entries take 0 to 3,
			/// layout = 4 reads 2130772041, and the rest rise by one from 2130772173 at index 5.
			/// </summary>
			public static int[] SearchView = new int[] {
			16842970,
			16843039,
			16843296,
			16843364,
			2130772041,
			2130772173,
			2130772174,
			2130772175,
			2130772176,
			2130772177,
			2130772178,
			2130772179,
			2130772180,
			2130772181,
			2130772182,
			2130772183,
			2130772184};
			
			public const int SearchView_android_focusable = 0;
			
			public const int SearchView_android_imeOptions = 3;
			
			public const int SearchView_android_inputType = 2;
			
			public const int SearchView_android_maxWidth = 1;
			
			public const int SearchView_closeIcon = 8;
			
			public const int SearchView_commitIcon = 13;
			
			public const int SearchView_defaultQueryHint = 7;
			
			public const int SearchView_goIcon = 9;
			
			public const int SearchView_iconifiedByDefault = 5;
			
			public const int SearchView_layout = 4;
			
			public const int SearchView_queryBackground = 15;
			
			public const int SearchView_queryHint = 6;
			
			public const int SearchView_searchHintIcon = 11;
			
			public const int SearchView_searchIcon = 10;
			
			public const int SearchView_submitBackground = 16;
			
			public const int SearchView_suggestionRowLayout = 14;
			
			public const int SearchView_voiceIcon = 12;
			
			/// <summary>
			/// Three values. android_maxWidth = 0 reads 16843039, elevation = 1 reads 2130772074,
			/// and maxActionInlineWidth = 2 reads 2130772185.
			/// </summary>
			public static int[] SnackbarLayout = new int[] {
			16843039,
			2130772074,
			2130772185};
			
			public const int SnackbarLayout_android_maxWidth = 0;
			
			public const int SnackbarLayout_elevation = 1;
			
			public const int SnackbarLayout_maxActionInlineWidth = 2;
			
			/// <summary>
			/// Five values. The four android_ entries take 0 to 3 in value order, so entries
			/// (16842930) is 0 and dropDownWidth (16843362) is 3. popupTheme = 4 is last.
			/// </summary>
			public static int[] Spinner = new int[] {
			16842930,
			16843126,
			16843131,
			16843362,
			2130772186};
			
			public const int Spinner_android_dropDownWidth = 3;
			
			public const int Spinner_android_entries = 0;
			
			public const int Spinner_android_popupBackground = 1;
			
			public const int Spinner_android_prompt = 2;
			
			public const int Spinner_popupTheme = 4;
			
			/// <summary>
			/// Ten values. textOn = 0 and textOff = 1 follow value order even though textOff is
			/// declared first. The seven unprefixed constants take 3 to 9.
			/// </summary>
			public static int[] SwitchCompat = new int[] {
			16843044,
			16843045,
			16843074,
			2130772187,
			2130772188,
			2130772189,
			2130772190,
			2130772191,
			2130772192,
			2130772193};
			
			public const int SwitchCompat_android_textOff = 1;
			
			public const int SwitchCompat_android_textOn = 0;
			
			public const int SwitchCompat_android_thumb = 2;
			
			public const int SwitchCompat_showText = 9;
			
			public const int SwitchCompat_splitTrack = 8;
			
			public const int SwitchCompat_switchMinWidth = 6;
			
			public const int SwitchCompat_switchPadding = 7;
			
			public const int SwitchCompat_switchTextAppearance = 5;
			
			public const int SwitchCompat_thumbTextPadding = 4;
			
			public const int SwitchCompat_track = 3;
			
			/// <summary>
			/// Three android_ values. icon 0, layout 1 and text 2 match ascending order: 16842754,
			/// 16842994, 16843087.
			/// </summary>
			public static int[] TabItem = new int[] {
			16842754,
			16842994,
			16843087};
			
			public const int TabItem_android_icon = 0;
			
			public const int TabItem_android_layout = 1;
			
			public const int TabItem_android_text = 2;
			
			/// <summary>
			/// Sixteen values that rise by one from 2130772194, so index i holds 2130772194 + i.
			/// tabIndicatorColor = 0 reads 2130772194, and tabPadding = 15 reads 2130772209.
			/// </summary>
			public static int[] TabLayout = new int[] {
			2130772194,
			2130772195,
			2130772196,
			2130772197,
			2130772198,
			2130772199,
			2130772200,
			2130772201,
			2130772202,
			2130772203,
			2130772204,
			2130772205,
			2130772206,
			2130772207,
			2130772208,
			2130772209};
			
			public const int TabLayout_tabBackground = 3;
			
			public const int TabLayout_tabContentStart = 2;
			
			public const int TabLayout_tabGravity = 5;
			
			public const int TabLayout_tabIndicatorColor = 0;
			
			public const int TabLayout_tabIndicatorHeight = 1;
			
			public const int TabLayout_tabMaxWidth = 7;
			
			public const int TabLayout_tabMinWidth = 6;
			
			public const int TabLayout_tabMode = 4;
			
			public const int TabLayout_tabPadding = 15;
			
			public const int TabLayout_tabPaddingBottom = 14;
			
			public const int TabLayout_tabPaddingEnd = 13;
			
			public const int TabLayout_tabPaddingStart = 11;
			
			public const int TabLayout_tabPaddingTop = 12;
			
			public const int TabLayout_tabSelectedTextColor = 10;
			
			public const int TabLayout_tabTextAppearance = 8;
			
			public const int TabLayout_tabTextColor = 9;
			
			/// <summary>
			/// Nine values. textSize = 0 reads 16842901, shadowRadius = 7 reads 16843105, and
			/// textAllCaps = 8 is the only value above 2130000000 here.
			/// </summary>
			public static int[] TextAppearance = new int[] {
			16842901,
			16842902,
			16842903,
			16842904,
			16842906,
			16842907,
			16842908,
			16843105,
			2130772210};
			
			public const int TextAppearance_android_shadowColor = 4;
			
			public const int TextAppearance_android_shadowDx = 5;
			
			public const int TextAppearance_android_shadowDy = 6;
			
			public const int TextAppearance_android_shadowRadius = 7;
			
			public const int TextAppearance_android_textColor = 3;
			
			public const int TextAppearance_android_textSize = 0;
			
			public const int TextAppearance_android_textStyle = 2;
			
			public const int TextAppearance_android_typeface = 1;
			
			public const int TextAppearance_textAllCaps = 8;
			
			/// <summary>
			/// Eleven values, so indices run 0 to 10. The two android_ entries take 0 and 1, and
			/// the nine others rise by one from 2130772211. For example, hintTextAppearance = 2
			/// reads 2130772211.
			/// </summary>
			public static int[] TextInputLayout = new int[] {
			16842906,
			16843088,
			2130772211,
			2130772212,
			2130772213,
			2130772214,
			2130772215,
			2130772216,
			2130772217,
			2130772218,
			2130772219};
			
			public const int TextInputLayout_android_hint = 1;
			
			public const int TextInputLayout_android_textColorHint = 0;
			
			public const int TextInputLayout_counterEnabled = 6;
			
			public const int TextInputLayout_counterMaxLength = 7;
			
			public const int TextInputLayout_counterOverflowTextAppearance = 9;
			
			public const int TextInputLayout_counterTextAppearance = 8;
			
			public const int TextInputLayout_errorEnabled = 4;
			
			public const int TextInputLayout_errorTextAppearance = 5;
			
			public const int TextInputLayout_hintAnimationEnabled = 10;
			
			public const int TextInputLayout_hintEnabled = 3;
			
			public const int TextInputLayout_hintTextAppearance = 2;
			
			/// <summary>
			/// 25 values, so indices run 0 to 24. There are two android_ entries, then eleven
			/// values from 2130772041 to 2130772051 at 2 to 12, then twelve from 2130772220 to
			/// 2130772231 at 13 to 24. titleMarginStart = 13 is where the second run starts.
			/// </summary>
			public static int[] Toolbar = new int[] {
			16842927,
			16843072,
			2130772041,
			2130772042,
			2130772043,
			2130772044,
			2130772045,
			2130772046,
			2130772047,
			2130772048,
			2130772049,
			2130772050,
			2130772051,
			2130772220,
			2130772221,
			2130772222,
			2130772223,
			2130772224,
			2130772225,
			2130772226,
			2130772227,
			2130772228,
			2130772229,
			2130772230,
			2130772231};
			
			public const int Toolbar_android_gravity = 0;
			
			public const int Toolbar_android_minHeight = 1;
			
			public const int Toolbar_collapseContentDescription = 19;
			
			public const int Toolbar_collapseIcon = 18;
			
			public const int Toolbar_contentInsetEnd = 6;
			
			public const int Toolbar_contentInsetLeft = 7;
			
			public const int Toolbar_contentInsetRight = 8;
			
			public const int Toolbar_contentInsetStart = 5;
			
			public const int Toolbar_logo = 4;
			
			public const int Toolbar_logoDescription = 22;
			
			public const int Toolbar_maxButtonHeight = 17;
			
			public const int Toolbar_navigationContentDescription = 21;
			
			public const int Toolbar_navigationIcon = 20;
			
			public const int Toolbar_popupTheme = 9;
			
			public const int Toolbar_subtitle = 3;
			
			public const int Toolbar_subtitleTextAppearance = 11;
			
			/// <summary>
			/// subtitleTextColor = 24 is the last slot, holding 2130772231.
			/// </summary>
			public const int Toolbar_subtitleTextColor = 24;
			
			public const int Toolbar_title = 2;
			
			public const int Toolbar_titleMarginBottom = 16;
			
			public const int Toolbar_titleMarginEnd = 14;
			
			public const int Toolbar_titleMarginStart = 13;
			
			public const int Toolbar_titleMarginTop = 15;
			
			public const int Toolbar_titleMargins = 12;
			
			public const int Toolbar_titleTextAppearance = 10;
			
			public const int Toolbar_titleTextColor = 23;
			
			/// <summary>
			/// Five values. View_android_theme = 0 and View_theme = 4 are separate entries with
			/// different values, so they are read at different indices.
			/// </summary>
			public static int[] View = new int[] {
			16842752,
			16842970,
			2130772232,
			2130772233,
			2130772234};
			
			public const int View_android_focusable = 1;
			
			public const int View_android_theme = 0;
			
			public const int View_paddingEnd = 3;
			
			public const int View_paddingStart = 2;
			
			public const int View_theme = 4;
			
			/// <summary>
			/// Three values. android_background = 0 reads 16842964, and backgroundTint and
			/// backgroundTintMode take 1 and 2.
			/// </summary>
			public static int[] ViewBackgroundHelper = new int[] {
			16842964,
			2130772235,
			2130772236};
			
			public const int ViewBackgroundHelper_android_background = 0;
			
			public const int ViewBackgroundHelper_backgroundTint = 1;
			
			public const int ViewBackgroundHelper_backgroundTintMode = 2;
			
			public static int[] ViewStubCompat = new int[] {
			16842960,
			16842994,
			16842995};
			
			public const int ViewStubCompat_android_id = 0;
			
			public const int ViewStubCompat_android_inflatedId = 2;
			
			/// <summary>
			/// layout = 1 and inflatedId = 2 follow the value order 16842994 then 16842995, which
			/// is the reverse of their name order.
			/// </summary>
			public const int ViewStubCompat_android_layout = 1;
		}
	}
}
#pragma warning restore 1591
