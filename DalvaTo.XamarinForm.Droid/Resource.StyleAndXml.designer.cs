#pragma warning disable 1591

namespace DalvaTo.XamarinForm.Droid {
	public partial class Resource {
		
		public class Style {
			
			// aapt resource value: 0x7F0C00A1
			public const int AlertDialog_AppCompat = 2131493025;
			
			// aapt resource value: 0x7F0C00A2
			public const int AlertDialog_AppCompat_Light = 2131493026;
			
			// aapt resource value: 0x7F0C00A3
			public const int Animation_AppCompat_Dialog = 2131493027;
			
			// aapt resource value: 0x7F0C00A4
			public const int Animation_AppCompat_DropDownUp = 2131493028;
			
			// aapt resource value: 0x7F0C015A
			public const int Animation_Design_BottomSheetDialog = 2131493210;
			
			// aapt resource value: 0x7F0C0175
			public const int AppCompatDialogStyle = 2131493237;
			
			// aapt resource value: 0x7F0C00A5
			public const int Base_AlertDialog_AppCompat = 2131493029;
			
			// aapt resource value: 0x7F0C00A6
			public const int Base_AlertDialog_AppCompat_Light = 2131493030;
			
			// aapt resource value: 0x7F0C00A7
			public const int Base_Animation_AppCompat_Dialog = 2131493031;
			
			// aapt resource value: 0x7F0C00A8
			public const int Base_Animation_AppCompat_DropDownUp = 2131493032;
			
			// aapt resource value: 0x7F0C0018
			public const int Base_CardView = 2131492888;
			
			// aapt resource value: 0x7F0C00A9
			public const int Base_DialogWindowTitle_AppCompat = 2131493033;
			
			// aapt resource value: 0x7F0C00AA
			public const int Base_DialogWindowTitleBackground_AppCompat = 2131493034;
			
			// aapt resource value: 0x7F0C0051
			public const int Base_TextAppearance_AppCompat = 2131492945;
			
			// aapt resource value: 0x7F0C0052
			public const int Base_TextAppearance_AppCompat_Body1 = 2131492946;
			
			// aapt resource value: 0x7F0C0053
			public const int Base_TextAppearance_AppCompat_Body2 = 2131492947;
			
			// aapt resource value: 0x7F0C003B
			public const int Base_TextAppearance_AppCompat_Button = 2131492923;
			
			// aapt resource value: 0x7F0C0054
			public const int Base_TextAppearance_AppCompat_Caption = 2131492948;
			
			// aapt resource value: 0x7F0C0055
			public const int Base_TextAppearance_AppCompat_Display1 = 2131492949;
			
			// aapt resource value: 0x7F0C0056
			public const int Base_TextAppearance_AppCompat_Display2 = 2131492950;
			
			// aapt resource value: 0x7F0C0057
			public const int Base_TextAppearance_AppCompat_Display3 = 2131492951;
			
			// aapt resource value: 0x7F0C0058
			public const int Base_TextAppearance_AppCompat_Display4 = 2131492952;
			
			// aapt resource value: 0x7F0C0059
			public const int Base_TextAppearance_AppCompat_Headline = 2131492953;
			
			// aapt resource value: 0x7F0C0026
			public const int Base_TextAppearance_AppCompat_Inverse = 2131492902;
			
			// aapt resource value: 0x7F0C005A
			public const int Base_TextAppearance_AppCompat_Large = 2131492954;
			
			// aapt resource value: 0x7F0C0027
			public const int Base_TextAppearance_AppCompat_Large_Inverse = 2131492903;
			
			// aapt resource value: 0x7F0C005B
			public const int Base_TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131492955;
			
			// aapt resource value: 0x7F0C005C
			public const int Base_TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131492956;
			
			// aapt resource value: 0x7F0C005D
			public const int Base_TextAppearance_AppCompat_Medium = 2131492957;
			
			// aapt resource value: 0x7F0C0028
			public const int Base_TextAppearance_AppCompat_Medium_Inverse = 2131492904;
			
			// aapt resource value: 0x7F0C005E
			public const int Base_TextAppearance_AppCompat_Menu = 2131492958;
			
			// aapt resource value: 0x7F0C00AB
			public const int Base_TextAppearance_AppCompat_SearchResult = 2131493035;
			
			// aapt resource value: 0x7F0C005F
			public const int Base_TextAppearance_AppCompat_SearchResult_Subtitle = 2131492959;
			
			// aapt resource value: 0x7F0C0060
			public const int Base_TextAppearance_AppCompat_SearchResult_Title = 2131492960;
			
			// aapt resource value: 0x7F0C0061
			public const int Base_TextAppearance_AppCompat_Small = 2131492961;
			
			// aapt resource value: 0x7F0C0029
			public const int Base_TextAppearance_AppCompat_Small_Inverse = 2131492905;
			
			// aapt resource value: 0x7F0C0062
			public const int Base_TextAppearance_AppCompat_Subhead = 2131492962;
			
			// aapt resource value: 0x7F0C002A
			public const int Base_TextAppearance_AppCompat_Subhead_Inverse = 2131492906;
			
			// aapt resource value: 0x7F0C0063
			public const int Base_TextAppearance_AppCompat_Title = 2131492963;
			
			// aapt resource value: 0x7F0C002B
			public const int Base_TextAppearance_AppCompat_Title_Inverse = 2131492907;
			
			// aapt resource value: 0x7F0C009A
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131493018;
			
			// aapt resource value: 0x7F0C0064
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131492964;
			
			// aapt resource value: 0x7F0C0065
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131492965;
			
			// aapt resource value: 0x7F0C0066
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Title = 2131492966;
			
			// aapt resource value: 0x7F0C0067
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131492967;
			
			// aapt resource value: 0x7F0C0068
			public const int Base_TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131492968;
			
			// aapt resource value: 0x7F0C0069
			public const int Base_TextAppearance_AppCompat_Widget_ActionMode_Title = 2131492969;
			
			// aapt resource value: 0x7F0C006A
			public const int Base_TextAppearance_AppCompat_Widget_Button = 2131492970;
			
			// aapt resource value: 0x7F0C009B
			public const int Base_TextAppearance_AppCompat_Widget_Button_Inverse = 2131493019;
			
			// aapt resource value: 0x7F0C00AC
			public const int Base_TextAppearance_AppCompat_Widget_DropDownItem = 2131493036;
			
			// aapt resource value: 0x7F0C006B
			public const int Base_TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131492971;
			
			// aapt resource value: 0x7F0C006C
			public const int Base_TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131492972;
			
			// aapt resource value: 0x7F0C006D
			public const int Base_TextAppearance_AppCompat_Widget_Switch = 2131492973;
			
			// aapt resource value: 0x7F0C006E
			public const int Base_TextAppearance_AppCompat_Widget_TextView_SpinnerItem = 2131492974;
			
			// aapt resource value: 0x7F0C00AD
			public const int Base_TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131493037;
			
			// aapt resource value: 0x7F0C006F
			public const int Base_TextAppearance_Widget_AppCompat_Toolbar_Subtitle = 2131492975;
			
			// aapt resource value: 0x7F0C0070
			public const int Base_TextAppearance_Widget_AppCompat_Toolbar_Title = 2131492976;
			
			// aapt resource value: 0x7F0C0071
			public const int Base_Theme_AppCompat = 2131492977;
			
			// aapt resource value: 0x7F0C00AE
			public const int Base_Theme_AppCompat_CompactMenu = 2131493038;
			
			// aapt resource value: 0x7F0C002C
			public const int Base_Theme_AppCompat_Dialog = 2131492908;
			
			// aapt resource value: 0x7F0C00AF
			public const int Base_Theme_AppCompat_Dialog_Alert = 2131493039;
			
			// aapt resource value: 0x7F0C00B0
			public const int Base_Theme_AppCompat_Dialog_FixedSize = 2131493040;
			
			// aapt resource value: 0x7F0C00B1
			public const int Base_Theme_AppCompat_Dialog_MinWidth = 2131493041;
			
			// aapt resource value: 0x7F0C001C
			public const int Base_Theme_AppCompat_DialogWhenLarge = 2131492892;
			
			// aapt resource value: 0x7F0C0072
			public const int Base_Theme_AppCompat_Light = 2131492978;
			
			// aapt resource value: 0x7F0C00B2
			public const int Base_Theme_AppCompat_Light_DarkActionBar = 2131493042;
			
			// aapt resource value: 0x7F0C002D
			public const int Base_Theme_AppCompat_Light_Dialog = 2131492909;
			
			// aapt resource value: 0x7F0C00B3
			public const int Base_Theme_AppCompat_Light_Dialog_Alert = 2131493043;
			
			// aapt resource value: 0x7F0C00B4
			public const int Base_Theme_AppCompat_Light_Dialog_FixedSize = 2131493044;
			
			// aapt resource value: 0x7F0C00B5
			public const int Base_Theme_AppCompat_Light_Dialog_MinWidth = 2131493045;
			
			// aapt resource value: 0x7F0C001D
			public const int Base_Theme_AppCompat_Light_DialogWhenLarge = 2131492893;
			
			// aapt resource value: 0x7F0C00B6
			public const int Base_ThemeOverlay_AppCompat = 2131493046;
			
			// aapt resource value: 0x7F0C00B7
			public const int Base_ThemeOverlay_AppCompat_ActionBar = 2131493047;
			
			// aapt resource value: 0x7F0C00B8
			public const int Base_ThemeOverlay_AppCompat_Dark = 2131493048;
			
			// aapt resource value: 0x7F0C00B9
			public const int Base_ThemeOverlay_AppCompat_Dark_ActionBar = 2131493049;
			
			// aapt resource value: 0x7F0C00BA
			public const int Base_ThemeOverlay_AppCompat_Light = 2131493050;
			
			// aapt resource value: 0x7F0C002E
			public const int Base_V11_Theme_AppCompat_Dialog = 2131492910;
			
			// aapt resource value: 0x7F0C002F
			public const int Base_V11_Theme_AppCompat_Light_Dialog = 2131492911;
			
			// aapt resource value: 0x7F0C0037
			public const int Base_V12_Widget_AppCompat_AutoCompleteTextView = 2131492919;
			
			// aapt resource value: 0x7F0C0038
			public const int Base_V12_Widget_AppCompat_EditText = 2131492920;
			
			// aapt resource value: 0x7F0C0073
			public const int Base_V21_Theme_AppCompat = 2131492979;
			
			// aapt resource value: 0x7F0C0074
			public const int Base_V21_Theme_AppCompat_Dialog = 2131492980;
			
			// aapt resource value: 0x7F0C0075
			public const int Base_V21_Theme_AppCompat_Light = 2131492981;
			
			// aapt resource value: 0x7F0C0076
			public const int Base_V21_Theme_AppCompat_Light_Dialog = 2131492982;
			
			// aapt resource value: 0x7F0C0098
			public const int Base_V22_Theme_AppCompat = 2131493016;
			
			// aapt resource value: 0x7F0C0099
			public const int Base_V22_Theme_AppCompat_Light = 2131493017;
			
			// aapt resource value: 0x7F0C009C
			public const int Base_V23_Theme_AppCompat = 2131493020;
			
			// aapt resource value: 0x7F0C009D
			public const int Base_V23_Theme_AppCompat_Light = 2131493021;
			
			// aapt resource value: 0x7F0C00BB
			public const int Base_V7_Theme_AppCompat = 2131493051;
			
			// aapt resource value: 0x7F0C00BC
			public const int Base_V7_Theme_AppCompat_Dialog = 2131493052;
			
			// aapt resource value: 0x7F0C00BD
			public const int Base_V7_Theme_AppCompat_Light = 2131493053;
			
			// aapt resource value: 0x7F0C00BE
			public const int Base_V7_Theme_AppCompat_Light_Dialog = 2131493054;
			
			// aapt resource value: 0x7F0C00BF
			public const int Base_V7_Widget_AppCompat_AutoCompleteTextView = 2131493055;
			
			// aapt resource value: 0x7F0C00C0
			public const int Base_V7_Widget_AppCompat_EditText = 2131493056;
			
			// aapt resource value: 0x7F0C00C1
			public const int Base_Widget_AppCompat_ActionBar = 2131493057;
			
			// aapt resource value: 0x7F0C00C2
			public const int Base_Widget_AppCompat_ActionBar_Solid = 2131493058;
			
			// aapt resource value: 0x7F0C00C3
			public const int Base_Widget_AppCompat_ActionBar_TabBar = 2131493059;
			
			// aapt resource value: 0x7F0C0077
			public const int Base_Widget_AppCompat_ActionBar_TabText = 2131492983;
			
			// aapt resource value: 0x7F0C0078
			public const int Base_Widget_AppCompat_ActionBar_TabView = 2131492984;
			
			// aapt resource value: 0x7F0C0079
			public const int Base_Widget_AppCompat_ActionButton = 2131492985;
			
			// aapt resource value: 0x7F0C007A
			public const int Base_Widget_AppCompat_ActionButton_CloseMode = 2131492986;
			
			// aapt resource value: 0x7F0C007B
			public const int Base_Widget_AppCompat_ActionButton_Overflow = 2131492987;
			
			// aapt resource value: 0x7F0C00C4
			public const int Base_Widget_AppCompat_ActionMode = 2131493060;
			
			// aapt resource value: 0x7F0C00C5
			public const int Base_Widget_AppCompat_ActivityChooserView = 2131493061;
			
			// aapt resource value: 0x7F0C0039
			public const int Base_Widget_AppCompat_AutoCompleteTextView = 2131492921;
			
			// aapt resource value: 0x7F0C007C
			public const int Base_Widget_AppCompat_Button = 2131492988;
			
			// aapt resource value: 0x7F0C007D
			public const int Base_Widget_AppCompat_Button_Borderless = 2131492989;
			
			// aapt resource value: 0x7F0C007E
			public const int Base_Widget_AppCompat_Button_Borderless_Colored = 2131492990;
			
			// aapt resource value: 0x7F0C00C6
			public const int Base_Widget_AppCompat_Button_ButtonBar_AlertDialog = 2131493062;
			
			// aapt resource value: 0x7F0C009E
			public const int Base_Widget_AppCompat_Button_Colored = 2131493022;
			
			// aapt resource value: 0x7F0C007F
			public const int Base_Widget_AppCompat_Button_Small = 2131492991;
			
			// aapt resource value: 0x7F0C0080
			public const int Base_Widget_AppCompat_ButtonBar = 2131492992;
			
			// aapt resource value: 0x7F0C00C7
			public const int Base_Widget_AppCompat_ButtonBar_AlertDialog = 2131493063;
			
			// aapt resource value: 0x7F0C0081
			public const int Base_Widget_AppCompat_CompoundButton_CheckBox = 2131492993;
			
			// aapt resource value: 0x7F0C0082
			public const int Base_Widget_AppCompat_CompoundButton_RadioButton = 2131492994;
			
			// aapt resource value: 0x7F0C00C8
			public const int Base_Widget_AppCompat_CompoundButton_Switch = 2131493064;
			
			// aapt resource value: 0x7F0C001B
			public const int Base_Widget_AppCompat_DrawerArrowToggle = 2131492891;
			
			// aapt resource value: 0x7F0C00C9
			public const int Base_Widget_AppCompat_DrawerArrowToggle_Common = 2131493065;
			
			// aapt resource value: 0x7F0C0083
			public const int Base_Widget_AppCompat_DropDownItem_Spinner = 2131492995;
			
			// aapt resource value: 0x7F0C003A
			public const int Base_Widget_AppCompat_EditText = 2131492922;
			
			// aapt resource value: 0x7F0C0084
			public const int Base_Widget_AppCompat_ImageButton = 2131492996;
			
			// aapt resource value: 0x7F0C00CA
			public const int Base_Widget_AppCompat_Light_ActionBar = 2131493066;
			
			// aapt resource value: 0x7F0C00CB
			public const int Base_Widget_AppCompat_Light_ActionBar_Solid = 2131493067;
			
			// aapt resource value: 0x7F0C00CC
			public const int Base_Widget_AppCompat_Light_ActionBar_TabBar = 2131493068;
			
			// aapt resource value: 0x7F0C0085
			public const int Base_Widget_AppCompat_Light_ActionBar_TabText = 2131492997;
			
			// aapt resource value: 0x7F0C0086
			public const int Base_Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131492998;
			
			// aapt resource value: 0x7F0C0087
			public const int Base_Widget_AppCompat_Light_ActionBar_TabView = 2131492999;
			
			// aapt resource value: 0x7F0C0088
			public const int Base_Widget_AppCompat_Light_PopupMenu = 2131493000;
			
			// aapt resource value: 0x7F0C0089
			public const int Base_Widget_AppCompat_Light_PopupMenu_Overflow = 2131493001;
			
			// aapt resource value: 0x7F0C008A
			public const int Base_Widget_AppCompat_ListPopupWindow = 2131493002;
			
			// aapt resource value: 0x7F0C008B
			public const int Base_Widget_AppCompat_ListView = 2131493003;
			
			// aapt resource value: 0x7F0C008C
			public const int Base_Widget_AppCompat_ListView_DropDown = 2131493004;
			
			// aapt resource value: 0x7F0C008D
			public const int Base_Widget_AppCompat_ListView_Menu = 2131493005;
			
			// aapt resource value: 0x7F0C008E
			public const int Base_Widget_AppCompat_PopupMenu = 2131493006;
			
			// aapt resource value: 0x7F0C008F
			public const int Base_Widget_AppCompat_PopupMenu_Overflow = 2131493007;
			
			// aapt resource value: 0x7F0C00CD
			public const int Base_Widget_AppCompat_PopupWindow = 2131493069;
			
			// aapt resource value: 0x7F0C0030
			public const int Base_Widget_AppCompat_ProgressBar = 2131492912;
			
			// aapt resource value: 0x7F0C0031
			public const int Base_Widget_AppCompat_ProgressBar_Horizontal = 2131492913;
			
			// aapt resource value: 0x7F0C0090
			public const int Base_Widget_AppCompat_RatingBar = 2131493008;
			
			// aapt resource value: 0x7F0C009F
			public const int Base_Widget_AppCompat_RatingBar_Indicator = 2131493023;
			
			// aapt resource value: 0x7F0C00A0
			public const int Base_Widget_AppCompat_RatingBar_Small = 2131493024;
			
			// aapt resource value: 0x7F0C00CE
			public const int Base_Widget_AppCompat_SearchView = 2131493070;
			
			// aapt resource value: 0x7F0C00CF
			public const int Base_Widget_AppCompat_SearchView_ActionBar = 2131493071;
			
			// aapt resource value: 0x7F0C0091
			public const int Base_Widget_AppCompat_SeekBar = 2131493009;
			
			// aapt resource value: 0x7F0C0092
			public const int Base_Widget_AppCompat_Spinner = 2131493010;
			
			// aapt resource value: 0x7F0C001E
			public const int Base_Widget_AppCompat_Spinner_Underlined = 2131492894;
			
			// aapt resource value: 0x7F0C0093
			public const int Base_Widget_AppCompat_TextView_SpinnerItem = 2131493011;
			
			// aapt resource value: 0x7F0C00D0
			public const int Base_Widget_AppCompat_Toolbar = 2131493072;
			
			// aapt resource value: 0x7F0C0094
			public const int Base_Widget_AppCompat_Toolbar_Button_Navigation = 2131493012;
			
			// aapt resource value: 0x7F0C015B
			public const int Base_Widget_Design_TabLayout = 2131493211;
			
			// aapt resource value: 0x7F0C0017
			public const int CardView = 2131492887;
			
			// aapt resource value: 0x7F0C0019
			public const int CardView_Dark = 2131492889;
			
			// aapt resource value: 0x7F0C001A
			public const int CardView_Light = 2131492890;
			
			// aapt resource value: 0x7F0C0173
			public const int MainTheme = 2131493235;
			
			// aapt resource value: 0x7F0C0174
			public const int MainTheme_Base = 2131493236;
			
			// aapt resource value: 0x7F0C0032
			public const int Platform_AppCompat = 2131492914;
			
			// aapt resource value: 0x7F0C0033
			public const int Platform_AppCompat_Light = 2131492915;
			
			// aapt resource value: 0x7F0C0095
			public const int Platform_ThemeOverlay_AppCompat = 2131493013;
			
			// aapt resource value: 0x7F0C0096
			public const int Platform_ThemeOverlay_AppCompat_Dark = 2131493014;
			
			// aapt resource value: 0x7F0C0097
			public const int Platform_ThemeOverlay_AppCompat_Light = 2131493015;
			
			// aapt resource value: 0x7F0C0034
			public const int Platform_V11_AppCompat = 2131492916;
			
			// aapt resource value: 0x7F0C0035
			public const int Platform_V11_AppCompat_Light = 2131492917;
			
			// aapt resource value: 0x7F0C003C
			public const int Platform_V14_AppCompat = 2131492924;
			
			// aapt resource value: 0x7F0C003D
			public const int Platform_V14_AppCompat_Light = 2131492925;
			
			// aapt resource value: 0x7F0C0036
			public const int Platform_Widget_AppCompat_Spinner = 2131492918;
			
			// aapt resource value: 0x7F0C0043
			public const int RtlOverlay_DialogWindowTitle_AppCompat = 2131492931;
			
			// aapt resource value: 0x7F0C0044
			public const int RtlOverlay_Widget_AppCompat_ActionBar_TitleItem = 2131492932;
			
			// aapt resource value: 0x7F0C0045
			public const int RtlOverlay_Widget_AppCompat_DialogTitle_Icon = 2131492933;
			
			// aapt resource value: 0x7F0C0046
			public const int RtlOverlay_Widget_AppCompat_PopupMenuItem = 2131492934;
			
			// aapt resource value: 0x7F0C0047
			public const int RtlOverlay_Widget_AppCompat_PopupMenuItem_InternalGroup = 2131492935;
			
			// aapt resource value: 0x7F0C0048
			public const int RtlOverlay_Widget_AppCompat_PopupMenuItem_Text = 2131492936;
			
			// aapt resource value: 0x7F0C0049
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown = 2131492937;
			
			// aapt resource value: 0x7F0C004A
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Icon1 = 2131492938;
			
			// aapt resource value: 0x7F0C004B
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Icon2 = 2131492939;
			
			// aapt resource value: 0x7F0C004C
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Query = 2131492940;
			
			// aapt resource value: 0x7F0C004D
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Text = 2131492941;
			
			// aapt resource value: 0x7F0C004E
			public const int RtlOverlay_Widget_AppCompat_SearchView_MagIcon = 2131492942;
			
			// aapt resource value: 0x7F0C004F
			public const int RtlUnderlay_Widget_AppCompat_ActionButton = 2131492943;
			
			// aapt resource value: 0x7F0C0050
			public const int RtlUnderlay_Widget_AppCompat_ActionButton_Overflow = 2131492944;
			
			// aapt resource value: 0x7F0C0176
			public const int StatuMainTheme = 2131493238;
			
			// aapt resource value: 0x7F0C00D1
			public const int TextAppearance_AppCompat = 2131493073;
			
			// aapt resource value: 0x7F0C00D2
			public const int TextAppearance_AppCompat_Body1 = 2131493074;
			
			// aapt resource value: 0x7F0C00D3
			public const int TextAppearance_AppCompat_Body2 = 2131493075;
			
			// aapt resource value: 0x7F0C00D4
			public const int TextAppearance_AppCompat_Button = 2131493076;
			
			// aapt resource value: 0x7F0C00D5
			public const int TextAppearance_AppCompat_Caption = 2131493077;
			
			// aapt resource value: 0x7F0C00D6
			public const int TextAppearance_AppCompat_Display1 = 2131493078;
			
			// aapt resource value: 0x7F0C00D7
			public const int TextAppearance_AppCompat_Display2 = 2131493079;
			
			// aapt resource value: 0x7F0C00D8
			public const int TextAppearance_AppCompat_Display3 = 2131493080;
			
			// aapt resource value: 0x7F0C00D9
			public const int TextAppearance_AppCompat_Display4 = 2131493081;
			
			// aapt resource value: 0x7F0C00DA
			public const int TextAppearance_AppCompat_Headline = 2131493082;
			
			// aapt resource value: 0x7F0C00DB
			public const int TextAppearance_AppCompat_Inverse = 2131493083;
			
			// aapt resource value: 0x7F0C00DC
			public const int TextAppearance_AppCompat_Large = 2131493084;
			
			// aapt resource value: 0x7F0C00DD
			public const int TextAppearance_AppCompat_Large_Inverse = 2131493085;
			
			// aapt resource value: 0x7F0C00DE
			public const int TextAppearance_AppCompat_Light_SearchResult_Subtitle = 2131493086;
			
			// aapt resource value: 0x7F0C00DF
			public const int TextAppearance_AppCompat_Light_SearchResult_Title = 2131493087;
			
			// aapt resource value: 0x7F0C00E0
			public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131493088;
			
			// aapt resource value: 0x7F0C00E1
			public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131493089;
			
			// aapt resource value: 0x7F0C00E2
			public const int TextAppearance_AppCompat_Medium = 2131493090;
			
			// aapt resource value: 0x7F0C00E3
			public const int TextAppearance_AppCompat_Medium_Inverse = 2131493091;
			
			// aapt resource value: 0x7F0C00E4
			public const int TextAppearance_AppCompat_Menu = 2131493092;
			
			// aapt resource value: 0x7F0C00E5
			public const int TextAppearance_AppCompat_SearchResult_Subtitle = 2131493093;
			
			// aapt resource value: 0x7F0C00E6
			public const int TextAppearance_AppCompat_SearchResult_Title = 2131493094;
			
			// aapt resource value: 0x7F0C00E7
			public const int TextAppearance_AppCompat_Small = 2131493095;
			
			// aapt resource value: 0x7F0C00E8
			public const int TextAppearance_AppCompat_Small_Inverse = 2131493096;
			
			// aapt resource value: 0x7F0C00E9
			public const int TextAppearance_AppCompat_Subhead = 2131493097;
			
			// aapt resource value: 0x7F0C00EA
			public const int TextAppearance_AppCompat_Subhead_Inverse = 2131493098;
			
			// aapt resource value: 0x7F0C00EB
			public const int TextAppearance_AppCompat_Title = 2131493099;
			
			// aapt resource value: 0x7F0C00EC
			public const int TextAppearance_AppCompat_Title_Inverse = 2131493100;
			
			// aapt resource value: 0x7F0C00ED
			public const int TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131493101;
			
			// aapt resource value: 0x7F0C00EE
			public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131493102;
			
			// aapt resource value: 0x7F0C00EF
			public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131493103;
			
			// aapt resource value: 0x7F0C00F0
			public const int TextAppearance_AppCompat_Widget_ActionBar_Title = 2131493104;
			
			// aapt resource value: 0x7F0C00F1
			public const int TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131493105;
			
			// aapt resource value: 0x7F0C00F2
			public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131493106;
			
			// aapt resource value: 0x7F0C00F3
			public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle_Inverse = 2131493107;
			
			// aapt resource value: 0x7F0C00F4
			public const int TextAppearance_AppCompat_Widget_ActionMode_Title = 2131493108;
			
			// aapt resource value: 0x7F0C00F5
			public const int TextAppearance_AppCompat_Widget_ActionMode_Title_Inverse = 2131493109;
			
			// aapt resource value: 0x7F0C00F6
			public const int TextAppearance_AppCompat_Widget_Button = 2131493110;
			
			// aapt resource value: 0x7F0C00F7
			public const int TextAppearance_AppCompat_Widget_Button_Inverse = 2131493111;
			
			// aapt resource value: 0x7F0C00F8
			public const int TextAppearance_AppCompat_Widget_DropDownItem = 2131493112;
			
			// aapt resource value: 0x7F0C00F9
			public const int TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131493113;
			
			// aapt resource value: 0x7F0C00FA
			public const int TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131493114;
			
			// aapt resource value: 0x7F0C00FB
			public const int TextAppearance_AppCompat_Widget_Switch = 2131493115;
			
			// aapt resource value: 0x7F0C00FC
			public const int TextAppearance_AppCompat_Widget_TextView_SpinnerItem = 2131493116;
			
			// aapt resource value: 0x7F0C015C
			public const int TextAppearance_Design_CollapsingToolbar_Expanded = 2131493212;
			
			// aapt resource value: 0x7F0C015D
			public const int TextAppearance_Design_Counter = 2131493213;
			
			// aapt resource value: 0x7F0C015E
			public const int TextAppearance_Design_Counter_Overflow = 2131493214;
			
			// aapt resource value: 0x7F0C015F
			public const int TextAppearance_Design_Error = 2131493215;
			
			// aapt resource value: 0x7F0C0160
			public const int TextAppearance_Design_Hint = 2131493216;
			
			// aapt resource value: 0x7F0C0161
			public const int TextAppearance_Design_Snackbar_Message = 2131493217;
			
			// aapt resource value: 0x7F0C0162
			public const int TextAppearance_Design_Tab = 2131493218;
			
			// aapt resource value: 0x7F0C003E
			public const int TextAppearance_StatusBar_EventContent = 2131492926;
			
			// aapt resource value: 0x7F0C003F
			public const int TextAppearance_StatusBar_EventContent_Info = 2131492927;
			
			// aapt resource value: 0x7F0C0040
			public const int TextAppearance_StatusBar_EventContent_Line2 = 2131492928;
			
			// aapt resource value: 0x7F0C0041
			public const int TextAppearance_StatusBar_EventContent_Time = 2131492929;
			
			// aapt resource value: 0x7F0C0042
			public const int TextAppearance_StatusBar_EventContent_Title = 2131492930;
			
			// aapt resource value: 0x7F0C00FD
			public const int TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131493117;
			
			// aapt resource value: 0x7F0C00FE
			public const int TextAppearance_Widget_AppCompat_Toolbar_Subtitle = 2131493118;
			
			// aapt resource value: 0x7F0C00FF
			public const int TextAppearance_Widget_AppCompat_Toolbar_Title = 2131493119;
			
			// aapt resource value: 0x7F0C0100
			public const int Theme_AppCompat = 2131493120;
			
			// aapt resource value: 0x7F0C0101
			public const int Theme_AppCompat_CompactMenu = 2131493121;
			
			// aapt resource value: 0x7F0C001F
			public const int Theme_AppCompat_DayNight = 2131492895;
			
			// aapt resource value: 0x7F0C0020
			public const int Theme_AppCompat_DayNight_DarkActionBar = 2131492896;
			
			// aapt resource value: 0x7F0C0021
			public const int Theme_AppCompat_DayNight_Dialog = 2131492897;
			
			// aapt resource value: 0x7F0C0022
			public const int Theme_AppCompat_DayNight_Dialog_Alert = 2131492898;
			
			// aapt resource value: 0x7F0C0023
			public const int Theme_AppCompat_DayNight_Dialog_MinWidth = 2131492899;
			
			// aapt resource value: 0x7F0C0024
			public const int Theme_AppCompat_DayNight_DialogWhenLarge = 2131492900;
			
			// aapt resource value: 0x7F0C0025
			public const int Theme_AppCompat_DayNight_NoActionBar = 2131492901;
			
			// aapt resource value: 0x7F0C0102
			public const int Theme_AppCompat_Dialog = 2131493122;
			
			// aapt resource value: 0x7F0C0103
			public const int Theme_AppCompat_Dialog_Alert = 2131493123;
			
			// aapt resource value: 0x7F0C0104
			public const int Theme_AppCompat_Dialog_MinWidth = 2131493124;
			
			// aapt resource value: 0x7F0C0105
			public const int Theme_AppCompat_DialogWhenLarge = 2131493125;
			
			// aapt resource value: 0x7F0C0106
			public const int Theme_AppCompat_Light = 2131493126;
			
			// aapt resource value: 0x7F0C0107
			public const int Theme_AppCompat_Light_DarkActionBar = 2131493127;
			
			// aapt resource value: 0x7F0C0108
			public const int Theme_AppCompat_Light_Dialog = 2131493128;
			
			// aapt resource value: 0x7F0C0109
			public const int Theme_AppCompat_Light_Dialog_Alert = 2131493129;
			
			// aapt resource value: 0x7F0C010A
			public const int Theme_AppCompat_Light_Dialog_MinWidth = 2131493130;
			
			// aapt resource value: 0x7F0C010B
			public const int Theme_AppCompat_Light_DialogWhenLarge = 2131493131;
			
			// aapt resource value: 0x7F0C010C
			public const int Theme_AppCompat_Light_NoActionBar = 2131493132;
			
			// aapt resource value: 0x7F0C010D
			public const int Theme_AppCompat_NoActionBar = 2131493133;
			
			// aapt resource value: 0x7F0C0163
			public const int Theme_Design = 2131493219;
			
			// aapt resource value: 0x7F0C0164
			public const int Theme_Design_BottomSheetDialog = 2131493220;
			
			// aapt resource value: 0x7F0C0165
			public const int Theme_Design_Light = 2131493221;
			
			// aapt resource value: 0x7F0C0166
			public const int Theme_Design_Light_BottomSheetDialog = 2131493222;
			
			// aapt resource value: 0x7F0C0167
			public const int Theme_Design_Light_NoActionBar = 2131493223;
			
			// aapt resource value: 0x7F0C0168
			public const int Theme_Design_NoActionBar = 2131493224;
			
			// aapt resource value: 0x7F0C0000
			public const int Theme_MediaRouter = 2131492864;
			
			// aapt resource value: 0x7F0C0001
			public const int Theme_MediaRouter_Light = 2131492865;
			
			// aapt resource value: 0x7F0C0002
			public const int Theme_MediaRouter_Light_DarkControlPanel = 2131492866;
			
			// aapt resource value: 0x7F0C0003
			public const int Theme_MediaRouter_LightControlPanel = 2131492867;
			
			// aapt resource value: 0x7F0C0172
			public const int Theme_Splash = 2131493234;
			
			// aapt resource value: 0x7F0C010E
			public const int ThemeOverlay_AppCompat = 2131493134;
			
			// aapt resource value: 0x7F0C010F
			public const int ThemeOverlay_AppCompat_ActionBar = 2131493135;
			
			// aapt resource value: 0x7F0C0110
			public const int ThemeOverlay_AppCompat_Dark = 2131493136;
			
			// aapt resource value: 0x7F0C0111
			public const int ThemeOverlay_AppCompat_Dark_ActionBar = 2131493137;
			
			// aapt resource value: 0x7F0C0112
			public const int ThemeOverlay_AppCompat_Light = 2131493138;
			
			// aapt resource value: 0x7F0C0113
			public const int Widget_AppCompat_ActionBar = 2131493139;
			
			// aapt resource value: 0x7F0C0114
			public const int Widget_AppCompat_ActionBar_Solid = 2131493140;
			
			// aapt resource value: 0x7F0C0115
			public const int Widget_AppCompat_ActionBar_TabBar = 2131493141;
			
			// aapt resource value: 0x7F0C0116
			public const int Widget_AppCompat_ActionBar_TabText = 2131493142;
			
			// aapt resource value: 0x7F0C0117
			public const int Widget_AppCompat_ActionBar_TabView = 2131493143;
			
			// aapt resource value: 0x7F0C0118
			public const int Widget_AppCompat_ActionButton = 2131493144;
			
			// aapt resource value: 0x7F0C0119
			public const int Widget_AppCompat_ActionButton_CloseMode = 2131493145;
			
			// aapt resource value: 0x7F0C011A
			public const int Widget_AppCompat_ActionButton_Overflow = 2131493146;
			
			// aapt resource value: 0x7F0C011B
			public const int Widget_AppCompat_ActionMode = 2131493147;
			
			// aapt resource value: 0x7F0C011C
			public const int Widget_AppCompat_ActivityChooserView = 2131493148;
			
			// aapt resource value: 0x7F0C011D
			public const int Widget_AppCompat_AutoCompleteTextView = 2131493149;
			
			// aapt resource value: 0x7F0C011E
			public const int Widget_AppCompat_Button = 2131493150;
			
			// aapt resource value: 0x7F0C011F
			public const int Widget_AppCompat_Button_Borderless = 2131493151;
			
			// aapt resource value: 0x7F0C0120
			public const int Widget_AppCompat_Button_Borderless_Colored = 2131493152;
			
			// aapt resource value: 0x7F0C0121
			public const int Widget_AppCompat_Button_ButtonBar_AlertDialog = 2131493153;
			
			// aapt resource value: 0x7F0C0122
			public const int Widget_AppCompat_Button_Colored = 2131493154;
			
			// aapt resource value: 0x7F0C0123
			public const int Widget_AppCompat_Button_Small = 2131493155;
			
			// aapt resource value: 0x7F0C0124
			public const int Widget_AppCompat_ButtonBar = 2131493156;
			
			// aapt resource value: 0x7F0C0125
			public const int Widget_AppCompat_ButtonBar_AlertDialog = 2131493157;
			
			// aapt resource value: 0x7F0C0126
			public const int Widget_AppCompat_CompoundButton_CheckBox = 2131493158;
			
			// aapt resource value: 0x7F0C0127
			public const int Widget_AppCompat_CompoundButton_RadioButton = 2131493159;
			
			// aapt resource value: 0x7F0C0128
			public const int Widget_AppCompat_CompoundButton_Switch = 2131493160;
			
			// aapt resource value: 0x7F0C0129
			public const int Widget_AppCompat_DrawerArrowToggle = 2131493161;
			
			// aapt resource value: 0x7F0C012A
			public const int Widget_AppCompat_DropDownItem_Spinner = 2131493162;
			
			// aapt resource value: 0x7F0C012B
			public const int Widget_AppCompat_EditText = 2131493163;
			
			// aapt resource value: 0x7F0C012C
			public const int Widget_AppCompat_ImageButton = 2131493164;
			
			// aapt resource value: 0x7F0C012D
			public const int Widget_AppCompat_Light_ActionBar = 2131493165;
			
			// aapt resource value: 0x7F0C012E
			public const int Widget_AppCompat_Light_ActionBar_Solid = 2131493166;
			
			// aapt resource value: 0x7F0C012F
			public const int Widget_AppCompat_Light_ActionBar_Solid_Inverse = 2131493167;
			
			// aapt resource value: 0x7F0C0130
			public const int Widget_AppCompat_Light_ActionBar_TabBar = 2131493168;
			
			// aapt resource value: 0x7F0C0131
			public const int Widget_AppCompat_Light_ActionBar_TabBar_Inverse = 2131493169;
			
			// aapt resource value: 0x7F0C0132
			public const int Widget_AppCompat_Light_ActionBar_TabText = 2131493170;
			
			// aapt resource value: 0x7F0C0133
			public const int Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131493171;
			
			// aapt resource value: 0x7F0C0134
			public const int Widget_AppCompat_Light_ActionBar_TabView = 2131493172;
			
			// aapt resource value: 0x7F0C0135
			public const int Widget_AppCompat_Light_ActionBar_TabView_Inverse = 2131493173;
			
			// aapt resource value: 0x7F0C0136
			public const int Widget_AppCompat_Light_ActionButton = 2131493174;
			
			// aapt resource value: 0x7F0C0137
			public const int Widget_AppCompat_Light_ActionButton_CloseMode = 2131493175;
			
			// aapt resource value: 0x7F0C0138
			public const int Widget_AppCompat_Light_ActionButton_Overflow = 2131493176;
			
			// aapt resource value: 0x7F0C0139
			public const int Widget_AppCompat_Light_ActionMode_Inverse = 2131493177;
			
			// aapt resource value: 0x7F0C013A
			public const int Widget_AppCompat_Light_ActivityChooserView = 2131493178;
			
			// aapt resource value: 0x7F0C013B
			public const int Widget_AppCompat_Light_AutoCompleteTextView = 2131493179;
			
			// aapt resource value: 0x7F0C013C
			public const int Widget_AppCompat_Light_DropDownItem_Spinner = 2131493180;
			
			// aapt resource value: 0x7F0C013D
			public const int Widget_AppCompat_Light_ListPopupWindow = 2131493181;
			
			// aapt resource value: 0x7F0C013E
			public const int Widget_AppCompat_Light_ListView_DropDown = 2131493182;
			
			// aapt resource value: 0x7F0C013F
			public const int Widget_AppCompat_Light_PopupMenu = 2131493183;
			
			// aapt resource value: 0x7F0C0140
			public const int Widget_AppCompat_Light_PopupMenu_Overflow = 2131493184;
			
			// aapt resource value: 0x7F0C0141
			public const int Widget_AppCompat_Light_SearchView = 2131493185;
			
			// aapt resource value: 0x7F0C0142
			public const int Widget_AppCompat_Light_Spinner_DropDown_ActionBar = 2131493186;
			
			// aapt resource value: 0x7F0C0143
			public const int Widget_AppCompat_ListPopupWindow = 2131493187;
			
			// aapt resource value: 0x7F0C0144
			public const int Widget_AppCompat_ListView = 2131493188;
			
			// aapt resource value: 0x7F0C0145
			public const int Widget_AppCompat_ListView_DropDown = 2131493189;
			
			// aapt resource value: 0x7F0C0146
			public const int Widget_AppCompat_ListView_Menu = 2131493190;
			
			// aapt resource value: 0x7F0C0147
			public const int Widget_AppCompat_PopupMenu = 2131493191;
			
			// aapt resource value: 0x7F0C0148
			public const int Widget_AppCompat_PopupMenu_Overflow = 2131493192;
			
			// aapt resource value: 0x7F0C0149
			public const int Widget_AppCompat_PopupWindow = 2131493193;
			
			// aapt resource value: 0x7F0C014A
			public const int Widget_AppCompat_ProgressBar = 2131493194;
			
			// aapt resource value: 0x7F0C014B
			public const int Widget_AppCompat_ProgressBar_Horizontal = 2131493195;
			
			// aapt resource value: 0x7F0C014C
			public const int Widget_AppCompat_RatingBar = 2131493196;
			
			// aapt resource value: 0x7F0C014D
			public const int Widget_AppCompat_RatingBar_Indicator = 2131493197;
			
			// aapt resource value: 0x7F0C014E
			public const int Widget_AppCompat_RatingBar_Small = 2131493198;
			
			// aapt resource value: 0x7F0C014F
			public const int Widget_AppCompat_SearchView = 2131493199;
			
			// aapt resource value: 0x7F0C0150
			public const int Widget_AppCompat_SearchView_ActionBar = 2131493200;
			
			// aapt resource value: 0x7F0C0151
			public const int Widget_AppCompat_SeekBar = 2131493201;
			
			// aapt resource value: 0x7F0C0152
			public const int Widget_AppCompat_Spinner = 2131493202;
			
			// aapt resource value: 0x7F0C0153
			public const int Widget_AppCompat_Spinner_DropDown = 2131493203;
			
			// aapt resource value: 0x7F0C0154
			public const int Widget_AppCompat_Spinner_DropDown_ActionBar = 2131493204;
			
			// aapt resource value: 0x7F0C0155
			public const int Widget_AppCompat_Spinner_Underlined = 2131493205;
			
			// aapt resource value: 0x7F0C0156
			public const int Widget_AppCompat_TextView_SpinnerItem = 2131493206;
			
			// aapt resource value: 0x7F0C0157
			public const int Widget_AppCompat_Toolbar = 2131493207;
			
			// aapt resource value: 0x7F0C0158
			public const int Widget_AppCompat_Toolbar_Button_Navigation = 2131493208;
			
			// aapt resource value: 0x7F0C0169
			public const int Widget_Design_AppBarLayout = 2131493225;
			
			// aapt resource value: 0x7F0C016A
			public const int Widget_Design_BottomSheet_Modal = 2131493226;
			
			// aapt resource value: 0x7F0C016B
			public const int Widget_Design_CollapsingToolbar = 2131493227;
			
			// aapt resource value: 0x7F0C016C
			public const int Widget_Design_CoordinatorLayout = 2131493228;
			
			// aapt resource value: 0x7F0C016D
			public const int Widget_Design_FloatingActionButton = 2131493229;
			
			// aapt resource value: 0x7F0C016E
			public const int Widget_Design_NavigationView = 2131493230;
			
			// aapt resource value: 0x7F0C016F
			public const int Widget_Design_ScrimInsetsFrameLayout = 2131493231;
			
			// aapt resource value: 0x7F0C0170
			public const int Widget_Design_Snackbar = 2131493232;
			
			// aapt resource value: 0x7F0C0159
			public const int Widget_Design_TabLayout = 2131493209;
			
			// aapt resource value: 0x7F0C0171
			public const int Widget_Design_TextInputLayout = 2131493233;
			
			// aapt resource value: 0x7F0C0004
			public const int Widget_MediaRouter_ChooserText = 2131492868;
			
			// aapt resource value: 0x7F0C0005
			public const int Widget_MediaRouter_ChooserText_Primary = 2131492869;
			
			// aapt resource value: 0x7F0C0006
			public const int Widget_MediaRouter_ChooserText_Primary_Dark = 2131492870;
			
			// aapt resource value: 0x7F0C0007
			public const int Widget_MediaRouter_ChooserText_Primary_Light = 2131492871;
			
			// aapt resource value: 0x7F0C0008
			public const int Widget_MediaRouter_ChooserText_Secondary = 2131492872;
			
			// aapt resource value: 0x7F0C0009
			public const int Widget_MediaRouter_ChooserText_Secondary_Dark = 2131492873;
			
			// aapt resource value: 0x7F0C000A
			public const int Widget_MediaRouter_ChooserText_Secondary_Light = 2131492874;
			
			// aapt resource value: 0x7F0C000B
			public const int Widget_MediaRouter_ControllerText = 2131492875;
			
			// aapt resource value: 0x7F0C000C
			public const int Widget_MediaRouter_ControllerText_Primary = 2131492876;
			
			// aapt resource value: 0x7F0C000D
			public const int Widget_MediaRouter_ControllerText_Primary_Dark = 2131492877;
			
			// aapt resource value: 0x7F0C000E
			public const int Widget_MediaRouter_ControllerText_Primary_Light = 2131492878;
			
			// aapt resource value: 0x7F0C000F
			public const int Widget_MediaRouter_ControllerText_Secondary = 2131492879;
			
			// aapt resource value: 0x7F0C0010
			public const int Widget_MediaRouter_ControllerText_Secondary_Dark = 2131492880;
			
			// aapt resource value: 0x7F0C0011
			public const int Widget_MediaRouter_ControllerText_Secondary_Light = 2131492881;
			
			// aapt resource value: 0x7F0C0012
			public const int Widget_MediaRouter_ControllerText_Title = 2131492882;
			
			// aapt resource value: 0x7F0C0013
			public const int Widget_MediaRouter_ControllerText_Title_Dark = 2131492883;
			
			// aapt resource value: 0x7F0C0014
			public const int Widget_MediaRouter_ControllerText_Title_Light = 2131492884;
			
			// aapt resource value: 0x7F0C0015
			public const int Widget_MediaRouter_Light_MediaRouteButton = 2131492885;
			
			// aapt resource value: 0x7F0C0016
			public const int Widget_MediaRouter_MediaRouteButton = 2131492886;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public class Xml {
			
			// aapt resource value: 0x7F060000
			public const int file_paths = 2131099648;
			
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
	}
}
#pragma warning restore 1591
