#pragma warning disable 1591

namespace DalvaTo.XamarinForm.Droid {
	
	
	public partial class Resource {
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int AA1 = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int aa_gray = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int aa_red = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int abc_ab_share_pack_mtrl_alpha = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int abc_action_bar_item_background_material = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int abc_btn_borderless_material = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int abc_btn_check_material = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int abc_btn_check_to_on_mtrl_000 = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int abc_btn_check_to_on_mtrl_015 = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int abc_btn_colored_material = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int abc_btn_default_mtrl_shape = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int abc_btn_radio_material = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int abc_btn_radio_to_on_mtrl_000 = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int abc_btn_radio_to_on_mtrl_015 = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int abc_btn_rating_star_off_mtrl_alpha = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int abc_btn_rating_star_on_mtrl_alpha = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int abc_btn_switch_to_on_mtrl_00001 = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int abc_btn_switch_to_on_mtrl_00012 = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int abc_cab_background_internal_bg = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int abc_cab_background_top_material = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int abc_cab_background_top_mtrl_alpha = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int abc_control_background_material = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int abc_dialog_material_background_dark = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int abc_dialog_material_background_light = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int abc_edit_text_material = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int abc_ic_ab_back_mtrl_am_alpha = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int abc_ic_clear_mtrl_alpha = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int abc_ic_commit_search_api_mtrl_alpha = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int abc_ic_go_search_api_mtrl_alpha = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int abc_ic_menu_copy_mtrl_am_alpha = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int abc_ic_menu_cut_mtrl_alpha = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int abc_ic_menu_moreoverflow_mtrl_alpha = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int abc_ic_menu_paste_mtrl_am_alpha = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int abc_ic_menu_selectall_mtrl_alpha = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int abc_ic_menu_share_mtrl_alpha = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int abc_ic_search_api_mtrl_alpha = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int abc_ic_star_black_16dp = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int abc_ic_star_black_36dp = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int abc_ic_star_half_black_16dp = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int abc_ic_star_half_black_36dp = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int abc_ic_voice_search_api_mtrl_alpha = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int abc_item_background_holo_dark = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int abc_item_background_holo_light = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int abc_list_divider_mtrl_alpha = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int abc_list_focused_holo = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int abc_list_longpressed_holo = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int abc_list_pressed_holo_dark = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int abc_list_pressed_holo_light = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int abc_list_selector_background_transition_holo_dark = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int abc_list_selector_background_transition_holo_light = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int abc_list_selector_disabled_holo_dark = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int abc_list_selector_disabled_holo_light = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int abc_list_selector_holo_dark = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int abc_list_selector_holo_light = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int abc_menu_hardkey_panel_mtrl_mult = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int abc_popup_background_mtrl_mult = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int abc_ratingbar_full_material = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int abc_ratingbar_indicator_material = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int abc_ratingbar_small_material = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int abc_scrubber_control_off_mtrl_alpha = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int abc_scrubber_control_to_pressed_mtrl_000 = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int abc_scrubber_control_to_pressed_mtrl_005 = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int abc_scrubber_primary_mtrl_alpha = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int abc_scrubber_track_mtrl_alpha = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int abc_seekbar_thumb_material = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int abc_seekbar_track_material = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int abc_spinner_mtrl_am_alpha = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int abc_spinner_textfield_background_material = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int abc_switch_thumb_material = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int abc_switch_track_mtrl_alpha = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int abc_tab_indicator_material = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int abc_tab_indicator_mtrl_alpha = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int abc_text_cursor_material = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int abc_textfield_activated_mtrl_alpha = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int abc_textfield_default_mtrl_alpha = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int abc_textfield_search_activated_mtrl_alpha = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int abc_textfield_search_default_mtrl_alpha = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int abc_textfield_search_material = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int addnumber = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int agentbusinessinfo = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int back = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int back_gray = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int back_red = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int back_white = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int backgroundtest = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int backicon = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int bg = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int bg_gray = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int bg_grayt = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int bg_red = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int bgtesta = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int bgtestb = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int bgtestc = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int BottomLineEntry = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int btn = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int buessiness_gray = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int buessiness_red = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int buttonczgray = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int buttonczgreen = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int buttontxgray = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int buttontxgreen = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int call = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int cancel = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int chat = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int chataudio = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int ChatEditor = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int chattext = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int @checked = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int checkedlistview = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int cutcircle = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int delete = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int design_fab_background = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int design_snackbar_background = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int ding = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int dw = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int exit = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int eye = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int FF1 = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int financialrecord_in = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int financialrecord_out = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int financialrecord_time = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int free_gray = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int free_red = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int game = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int go = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public const int graystar = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int heartoff = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int hearton = 2130837631;
			
			// aapt resource value: 0x7f020080
			public const int hp = 2130837632;
			
			// aapt resource value: 0x7f020081
			public const int ht = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int hyp = 2130837634;
			
			// aapt resource value: 0x7f020083
			public const int ic_audiotrack = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int ic_audiotrack_light = 2130837636;
			
			// aapt resource value: 0x7f020085
			public const int ic_bluetooth_grey = 2130837637;
			
			// aapt resource value: 0x7f020086
			public const int ic_bluetooth_white = 2130837638;
			
			// aapt resource value: 0x7f020087
			public const int ic_cast_dark = 2130837639;
			
			// aapt resource value: 0x7f020088
			public const int ic_cast_disabled_light = 2130837640;
			
			// aapt resource value: 0x7f020089
			public const int ic_cast_grey = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public const int ic_cast_light = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public const int ic_cast_off_light = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public const int ic_cast_on_0_light = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public const int ic_cast_on_1_light = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public const int ic_cast_on_2_light = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public const int ic_cast_on_light = 2130837647;
			
			// aapt resource value: 0x7f020090
			public const int ic_cast_white = 2130837648;
			
			// aapt resource value: 0x7f020091
			public const int ic_close_dark = 2130837649;
			
			// aapt resource value: 0x7f020092
			public const int ic_close_light = 2130837650;
			
			// aapt resource value: 0x7f020093
			public const int ic_collapse = 2130837651;
			
			// aapt resource value: 0x7f020094
			public const int ic_collapse_00000 = 2130837652;
			
			// aapt resource value: 0x7f020095
			public const int ic_collapse_00001 = 2130837653;
			
			// aapt resource value: 0x7f020096
			public const int ic_collapse_00002 = 2130837654;
			
			// aapt resource value: 0x7f020097
			public const int ic_collapse_00003 = 2130837655;
			
			// aapt resource value: 0x7f020098
			public const int ic_collapse_00004 = 2130837656;
			
			// aapt resource value: 0x7f020099
			public const int ic_collapse_00005 = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public const int ic_collapse_00006 = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public const int ic_collapse_00007 = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public const int ic_collapse_00008 = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public const int ic_collapse_00009 = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public const int ic_collapse_00010 = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public const int ic_collapse_00011 = 2130837663;
			
			// aapt resource value: 0x7f0200a0
			public const int ic_collapse_00012 = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public const int ic_collapse_00013 = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public const int ic_collapse_00014 = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public const int ic_collapse_00015 = 2130837667;
			
			// aapt resource value: 0x7f0200a4
			public const int ic_errorstatus = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public const int ic_expand = 2130837669;
			
			// aapt resource value: 0x7f0200a6
			public const int ic_expand_00000 = 2130837670;
			
			// aapt resource value: 0x7f0200a7
			public const int ic_expand_00001 = 2130837671;
			
			// aapt resource value: 0x7f0200a8
			public const int ic_expand_00002 = 2130837672;
			
			// aapt resource value: 0x7f0200a9
			public const int ic_expand_00003 = 2130837673;
			
			// aapt resource value: 0x7f0200aa
			public const int ic_expand_00004 = 2130837674;
			
			// aapt resource value: 0x7f0200ab
			public const int ic_expand_00005 = 2130837675;
			
			// aapt resource value: 0x7f0200ac
			public const int ic_expand_00006 = 2130837676;
			
			// aapt resource value: 0x7f0200ad
			public const int ic_expand_00007 = 2130837677;
			
			// aapt resource value: 0x7f0200ae
			public const int ic_expand_00008 = 2130837678;
			
			// aapt resource value: 0x7f0200af
			public const int ic_expand_00009 = 2130837679;
			
			// aapt resource value: 0x7f0200b0
			public const int ic_expand_00010 = 2130837680;
			
			// aapt resource value: 0x7f0200b1
			public const int ic_expand_00011 = 2130837681;
			
			// aapt resource value: 0x7f0200b2
			public const int ic_expand_00012 = 2130837682;
			
			// aapt resource value: 0x7f0200b3
			public const int ic_expand_00013 = 2130837683;
			
			// aapt resource value: 0x7f0200b4
			public const int ic_expand_00014 = 2130837684;
			
			// aapt resource value: 0x7f0200b5
			public const int ic_expand_00015 = 2130837685;
			
			// aapt resource value: 0x7f0200b6
			public const int ic_media_pause = 2130837686;
			
			// aapt resource value: 0x7f0200b7
			public const int ic_media_play = 2130837687;
			
			// aapt resource value: 0x7f0200b8
			public const int ic_media_route_disabled_mono_dark = 2130837688;
			
			// aapt resource value: 0x7f0200b9
			public const int ic_media_route_off_mono_dark = 2130837689;
			
			// aapt resource value: 0x7f0200ba
			public const int ic_media_route_on_0_mono_dark = 2130837690;
			
			// aapt resource value: 0x7f0200bb
			public const int ic_media_route_on_1_mono_dark = 2130837691;
			
			// aapt resource value: 0x7f0200bc
			public const int ic_media_route_on_2_mono_dark = 2130837692;
			
			// aapt resource value: 0x7f0200bd
			public const int ic_media_route_on_mono_dark = 2130837693;
			
			// aapt resource value: 0x7f0200be
			public const int ic_pause_dark = 2130837694;
			
			// aapt resource value: 0x7f0200bf
			public const int ic_pause_light = 2130837695;
			
			// aapt resource value: 0x7f0200c0
			public const int ic_play_dark = 2130837696;
			
			// aapt resource value: 0x7f0200c1
			public const int ic_play_light = 2130837697;
			
			// aapt resource value: 0x7f0200c2
			public const int ic_speaker_dark = 2130837698;
			
			// aapt resource value: 0x7f0200c3
			public const int ic_speaker_group_dark = 2130837699;
			
			// aapt resource value: 0x7f0200c4
			public const int ic_speaker_group_light = 2130837700;
			
			// aapt resource value: 0x7f0200c5
			public const int ic_speaker_light = 2130837701;
			
			// aapt resource value: 0x7f0200c6
			public const int ic_successstatus = 2130837702;
			
			// aapt resource value: 0x7f0200c7
			public const int ic_tv_dark = 2130837703;
			
			// aapt resource value: 0x7f0200c8
			public const int ic_tv_light = 2130837704;
			
			// aapt resource value: 0x7f0200c9
			public const int icon = 2130837705;
			
			// aapt resource value: 0x7f0200ca
			public const int identitycertificationimgoff = 2130837706;
			
			// aapt resource value: 0x7f0200cb
			public const int identitycertificationimgon = 2130837707;
			
			// aapt resource value: 0x7f0200cc
			public const int imageborder = 2130837708;
			
			// aapt resource value: 0x7f0200cd
			public const int jz = 2130837709;
			
			// aapt resource value: 0x7f0200ce
			public const int loadbg = 2130837710;
			
			// aapt resource value: 0x7f0200cf
			public const int logcz = 2130837711;
			
			// aapt resource value: 0x7f0200d0
			public const int login = 2130837712;
			
			// aapt resource value: 0x7f0200d1
			public const int loginbutton = 2130837713;
			
			// aapt resource value: 0x7f0200d2
			public const int logo = 2130837714;
			
			// aapt resource value: 0x7f0200d3
			public const int logszjl = 2130837715;
			
			// aapt resource value: 0x7f0200d4
			public const int logtx = 2130837716;
			
			// aapt resource value: 0x7f0200d5
			public const int logzfb = 2130837717;
			
			// aapt resource value: 0x7f0200d6
			public const int maplocation = 2130837718;
			
			// aapt resource value: 0x7f0200d7
			public const int maptolist = 2130837719;
			
			// aapt resource value: 0x7f0200d8
			public const int maptomap = 2130837720;
			
			// aapt resource value: 0x7f0200d9
			public const int maptoUnsettledPersonnellist = 2130837721;
			
			// aapt resource value: 0x7f0200da
			public const int messagebtn = 2130837722;
			
			// aapt resource value: 0x7f0200db
			public const int messageoldbtn = 2130837723;
			
			// aapt resource value: 0x7f0200dc
			public const int MF1 = 2130837724;
			
			// aapt resource value: 0x7f0200dd
			public const int mianffr = 2130837725;
			
			// aapt resource value: 0x7f0200de
			public const int mianffw = 2130837726;
			
			// aapt resource value: 0x7f0200df
			public const int miangsr = 2130837727;
			
			// aapt resource value: 0x7f0200e0
			public const int miangsw = 2130837728;
			
			// aapt resource value: 0x7f0200e1
			public const int miansjr = 2130837729;
			
			// aapt resource value: 0x7f0200e2
			public const int miansjw = 2130837730;
			
			// aapt resource value: 0x7f0200e3
			public const int mianyqr = 2130837731;
			
			// aapt resource value: 0x7f0200e4
			public const int mianyqw = 2130837732;
			
			// aapt resource value: 0x7f0200e5
			public const int microphone = 2130837733;
			
			// aapt resource value: 0x7f0200e6
			public const int money = 2130837734;
			
			// aapt resource value: 0x7f0200e7
			public const int MonoMonkey = 2130837735;
			
			// aapt resource value: 0x7f0200e8
			public const int mr_dialog_material_background_dark = 2130837736;
			
			// aapt resource value: 0x7f0200e9
			public const int mr_dialog_material_background_light = 2130837737;
			
			// aapt resource value: 0x7f0200ea
			public const int mr_ic_audiotrack_light = 2130837738;
			
			// aapt resource value: 0x7f0200eb
			public const int mr_ic_cast_dark = 2130837739;
			
			// aapt resource value: 0x7f0200ec
			public const int mr_ic_cast_light = 2130837740;
			
			// aapt resource value: 0x7f0200ed
			public const int mr_ic_close_dark = 2130837741;
			
			// aapt resource value: 0x7f0200ee
			public const int mr_ic_close_light = 2130837742;
			
			// aapt resource value: 0x7f0200ef
			public const int mr_ic_media_route_connecting_mono_dark = 2130837743;
			
			// aapt resource value: 0x7f0200f0
			public const int mr_ic_media_route_connecting_mono_light = 2130837744;
			
			// aapt resource value: 0x7f0200f1
			public const int mr_ic_media_route_mono_dark = 2130837745;
			
			// aapt resource value: 0x7f0200f2
			public const int mr_ic_media_route_mono_light = 2130837746;
			
			// aapt resource value: 0x7f0200f3
			public const int mr_ic_pause_dark = 2130837747;
			
			// aapt resource value: 0x7f0200f4
			public const int mr_ic_pause_light = 2130837748;
			
			// aapt resource value: 0x7f0200f5
			public const int mr_ic_play_dark = 2130837749;
			
			// aapt resource value: 0x7f0200f6
			public const int mr_ic_play_light = 2130837750;
			
			// aapt resource value: 0x7f0200f7
			public const int msgcount = 2130837751;
			
			// aapt resource value: 0x7f0200f8
			public const int myhome = 2130837752;
			
			// aapt resource value: 0x7f0200f9
			public const int myphoto = 2130837753;
			
			// aapt resource value: 0x7f0200fa
			public const int nanhead = 2130837754;
			
			// aapt resource value: 0x7f0200fb
			public const int NoBorderEntry = 2130837755;
			
			// aapt resource value: 0x7f0200fc
			public const int notice = 2130837756;
			
			// aapt resource value: 0x7f02013e
			public const int notification_template_icon_bg = 2130837822;
			
			// aapt resource value: 0x7f0200fd
			public const int nvhead = 2130837757;
			
			// aapt resource value: 0x7f0200fe
			public const int ochecked = 2130837758;
			
			// aapt resource value: 0x7f0200ff
			public const int ounchecked = 2130837759;
			
			// aapt resource value: 0x7f020100
			public const int passwordlog = 2130837760;
			
			// aapt resource value: 0x7f020101
			public const int pay_gray = 2130837761;
			
			// aapt resource value: 0x7f020102
			public const int pay_red = 2130837762;
			
			// aapt resource value: 0x7f020103
			public const int phonelog = 2130837763;
			
			// aapt resource value: 0x7f020104
			public const int photocancel = 2130837764;
			
			// aapt resource value: 0x7f020105
			public const int photodelete = 2130837765;
			
			// aapt resource value: 0x7f020106
			public const int photopick = 2130837766;
			
			// aapt resource value: 0x7f020107
			public const int phototake = 2130837767;
			
			// aapt resource value: 0x7f020108
			public const int photoupdate = 2130837768;
			
			// aapt resource value: 0x7f020109
			public const int photoupload = 2130837769;
			
			// aapt resource value: 0x7f02010a
			public const int pictureadd = 2130837770;
			
			// aapt resource value: 0x7f02010b
			public const int pj = 2130837771;
			
			// aapt resource value: 0x7f02010c
			public const int pttj = 2130837772;
			
			// aapt resource value: 0x7f02010d
			public const int qipao = 2130837773;
			
			// aapt resource value: 0x7f02010e
			public const int qrzf = 2130837774;
			
			// aapt resource value: 0x7f02010f
			public const int RadiusButton = 2130837775;
			
			// aapt resource value: 0x7f020110
			public const int registered_ = 2130837776;
			
			// aapt resource value: 0x7f020111
			public const int registeredbutton = 2130837777;
			
			// aapt resource value: 0x7f020112
			public const int registeredbutton_red = 2130837778;
			
			// aapt resource value: 0x7f020113
			public const int removenumber = 2130837779;
			
			// aapt resource value: 0x7f020114
			public const int richman = 2130837780;
			
			// aapt resource value: 0x7f020115
			public const int rmb = 2130837781;
			
			// aapt resource value: 0x7f020116
			public const int roundedbg = 2130837782;
			
			// aapt resource value: 0x7f020117
			public const int roundedbgdark = 2130837783;
			
			// aapt resource value: 0x7f020118
			public const int RoundedEntry = 2130837784;
			
			// aapt resource value: 0x7f020119
			public const int rz = 2130837785;
			
			// aapt resource value: 0x7f02011a
			public const int rztb = 2130837786;
			
			// aapt resource value: 0x7f02011b
			public const int singerinfo = 2130837787;
			
			// aapt resource value: 0x7f02011c
			public const int SJ1 = 2130837788;
			
			// aapt resource value: 0x7f02011d
			public const int sjtp = 2130837789;
			
			// aapt resource value: 0x7f02011e
			public const int splashscreen = 2130837790;
			
			// aapt resource value: 0x7f02011f
			public const int ssj = 2130837791;
			
			// aapt resource value: 0x7f020120
			public const int sstb = 2130837792;
			
			// aapt resource value: 0x7f020121
			public const int test = 2130837793;
			
			// aapt resource value: 0x7f020122
			public const int toux = 2130837794;
			
			// aapt resource value: 0x7f020123
			public const int touxiang = 2130837795;
			
			// aapt resource value: 0x7f020124
			public const int tp = 2130837796;
			
			// aapt resource value: 0x7f020125
			public const int @unchecked = 2130837797;
			
			// aapt resource value: 0x7f020126
			public const int userheadgirl = 2130837798;
			
			// aapt resource value: 0x7f020127
			public const int userheadman = 2130837799;
			
			// aapt resource value: 0x7f020128
			public const int userheadunknown = 2130837800;
			
			// aapt resource value: 0x7f020129
			public const int userinfocenteraccount = 2130837801;
			
			// aapt resource value: 0x7f02012a
			public const int userinfocenterinfo = 2130837802;
			
			// aapt resource value: 0x7f02012b
			public const int userinfocenterorder = 2130837803;
			
			// aapt resource value: 0x7f02012c
			public const int userinfocentersetting = 2130837804;
			
			// aapt resource value: 0x7f02012d
			public const int verificationbutton_ = 2130837805;
			
			// aapt resource value: 0x7f02012e
			public const int videocertificationoff = 2130837806;
			
			// aapt resource value: 0x7f02012f
			public const int videotake = 2130837807;
			
			// aapt resource value: 0x7f020130
			public const int videoupdate = 2130837808;
			
			// aapt resource value: 0x7f020131
			public const int warning = 2130837809;
			
			// aapt resource value: 0x7f020132
			public const int weizhihead = 2130837810;
			
			// aapt resource value: 0x7f020133
			public const int wyfy = 2130837811;
			
			// aapt resource value: 0x7f020134
			public const int wyxt = 2130837812;
			
			// aapt resource value: 0x7f020135
			public const int wyyc = 2130837813;
			
			// aapt resource value: 0x7f020136
			public const int wyyt = 2130837814;
			
			// aapt resource value: 0x7f020137
			public const int xsj = 2130837815;
			
			// aapt resource value: 0x7f020138
			public const int yellowstar = 2130837816;
			
			// aapt resource value: 0x7f020139
			public const int ying = 2130837817;
			
			// aapt resource value: 0x7f02013a
			public const int yueblue = 2130837818;
			
			// aapt resource value: 0x7f02013b
			public const int yuered = 2130837819;
			
			// aapt resource value: 0x7f02013c
			public const int zhifubao = 2130837820;
			
			// aapt resource value: 0x7f02013d
			public const int zp = 2130837821;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f09008f
			public const int action0 = 2131296399;
			
			// aapt resource value: 0x7f09005a
			public const int action_bar = 2131296346;
			
			// aapt resource value: 0x7f090001
			public const int action_bar_activity_content = 2131296257;
			
			// aapt resource value: 0x7f090059
			public const int action_bar_container = 2131296345;
			
			// aapt resource value: 0x7f090055
			public const int action_bar_root = 2131296341;
			
			// aapt resource value: 0x7f090002
			public const int action_bar_spinner = 2131296258;
			
			// aapt resource value: 0x7f09003b
			public const int action_bar_subtitle = 2131296315;
			
			// aapt resource value: 0x7f09003a
			public const int action_bar_title = 2131296314;
			
			// aapt resource value: 0x7f09005b
			public const int action_context_bar = 2131296347;
			
			// aapt resource value: 0x7f090093
			public const int action_divider = 2131296403;
			
			// aapt resource value: 0x7f090003
			public const int action_menu_divider = 2131296259;
			
			// aapt resource value: 0x7f090004
			public const int action_menu_presenter = 2131296260;
			
			// aapt resource value: 0x7f090057
			public const int action_mode_bar = 2131296343;
			
			// aapt resource value: 0x7f090056
			public const int action_mode_bar_stub = 2131296342;
			
			// aapt resource value: 0x7f09003c
			public const int action_mode_close_button = 2131296316;
			
			// aapt resource value: 0x7f09003d
			public const int activity_chooser_view_content = 2131296317;
			
			// aapt resource value: 0x7f090049
			public const int alertTitle = 2131296329;
			
			// aapt resource value: 0x7f09001e
			public const int always = 2131296286;
			
			// aapt resource value: 0x7f09001b
			public const int beginning = 2131296283;
			
			// aapt resource value: 0x7f09002a
			public const int bottom = 2131296298;
			
			// aapt resource value: 0x7f0900a2
			public const int btnPlayRo = 2131296418;
			
			// aapt resource value: 0x7f0900a1
			public const int btnPlayVideo = 2131296417;
			
			// aapt resource value: 0x7f0900a0
			public const int btnStartStop = 2131296416;
			
			// aapt resource value: 0x7f090044
			public const int buttonPanel = 2131296324;
			
			// aapt resource value: 0x7f090090
			public const int cancel_action = 2131296400;
			
			// aapt resource value: 0x7f09002b
			public const int center = 2131296299;
			
			// aapt resource value: 0x7f09002c
			public const int center_horizontal = 2131296300;
			
			// aapt resource value: 0x7f09002d
			public const int center_vertical = 2131296301;
			
			// aapt resource value: 0x7f090052
			public const int checkbox = 2131296338;
			
			// aapt resource value: 0x7f090096
			public const int chronometer = 2131296406;
			
			// aapt resource value: 0x7f090033
			public const int clip_horizontal = 2131296307;
			
			// aapt resource value: 0x7f090034
			public const int clip_vertical = 2131296308;
			
			// aapt resource value: 0x7f09001f
			public const int collapseActionView = 2131296287;
			
			// aapt resource value: 0x7f09004a
			public const int contentPanel = 2131296330;
			
			// aapt resource value: 0x7f090050
			public const int custom = 2131296336;
			
			// aapt resource value: 0x7f09004f
			public const int customPanel = 2131296335;
			
			// aapt resource value: 0x7f090058
			public const int decor_content_parent = 2131296344;
			
			// aapt resource value: 0x7f090040
			public const int default_activity_button = 2131296320;
			
			// aapt resource value: 0x7f09006a
			public const int design_bottom_sheet = 2131296362;
			
			// aapt resource value: 0x7f090071
			public const int design_menu_item_action_area = 2131296369;
			
			// aapt resource value: 0x7f090070
			public const int design_menu_item_action_area_stub = 2131296368;
			
			// aapt resource value: 0x7f09006f
			public const int design_menu_item_text = 2131296367;
			
			// aapt resource value: 0x7f09006e
			public const int design_navigation_view = 2131296366;
			
			// aapt resource value: 0x7f09000e
			public const int disableHome = 2131296270;
			
			// aapt resource value: 0x7f09005c
			public const int edit_query = 2131296348;
			
			// aapt resource value: 0x7f09001c
			public const int end = 2131296284;
			
			// aapt resource value: 0x7f09009b
			public const int end_padder = 2131296411;
			
			// aapt resource value: 0x7f090023
			public const int enterAlways = 2131296291;
			
			// aapt resource value: 0x7f090024
			public const int enterAlwaysCollapsed = 2131296292;
			
			// aapt resource value: 0x7f090025
			public const int exitUntilCollapsed = 2131296293;
			
			// aapt resource value: 0x7f09003e
			public const int expand_activities_button = 2131296318;
			
			// aapt resource value: 0x7f090051
			public const int expanded_menu = 2131296337;
			
			// aapt resource value: 0x7f090035
			public const int fill = 2131296309;
			
			// aapt resource value: 0x7f090036
			public const int fill_horizontal = 2131296310;
			
			// aapt resource value: 0x7f09002e
			public const int fill_vertical = 2131296302;
			
			// aapt resource value: 0x7f090038
			public const int @fixed = 2131296312;
			
			// aapt resource value: 0x7f090005
			public const int home = 2131296261;
			
			// aapt resource value: 0x7f09000f
			public const int homeAsUp = 2131296271;
			
			// aapt resource value: 0x7f090042
			public const int icon = 2131296322;
			
			// aapt resource value: 0x7f090020
			public const int ifRoom = 2131296288;
			
			// aapt resource value: 0x7f09003f
			public const int image = 2131296319;
			
			// aapt resource value: 0x7f09009f
			public const int imageview = 2131296415;
			
			// aapt resource value: 0x7f09009a
			public const int info = 2131296410;
			
			// aapt resource value: 0x7f090000
			public const int item_touch_helper_previous_elevation = 2131296256;
			
			// aapt resource value: 0x7f09002f
			public const int left = 2131296303;
			
			// aapt resource value: 0x7f090094
			public const int line1 = 2131296404;
			
			// aapt resource value: 0x7f090098
			public const int line3 = 2131296408;
			
			// aapt resource value: 0x7f09000b
			public const int listMode = 2131296267;
			
			// aapt resource value: 0x7f090041
			public const int list_item = 2131296321;
			
			// aapt resource value: 0x7f090074
			public const int loadingImage = 2131296372;
			
			// aapt resource value: 0x7f090072
			public const int loadingProgressBar = 2131296370;
			
			// aapt resource value: 0x7f090075
			public const int loadingProgressWheel = 2131296373;
			
			// aapt resource value: 0x7f090092
			public const int media_actions = 2131296402;
			
			// aapt resource value: 0x7f09001d
			public const int middle = 2131296285;
			
			// aapt resource value: 0x7f090037
			public const int mini = 2131296311;
			
			// aapt resource value: 0x7f090081
			public const int mr_art = 2131296385;
			
			// aapt resource value: 0x7f090076
			public const int mr_chooser_list = 2131296374;
			
			// aapt resource value: 0x7f090079
			public const int mr_chooser_route_desc = 2131296377;
			
			// aapt resource value: 0x7f090077
			public const int mr_chooser_route_icon = 2131296375;
			
			// aapt resource value: 0x7f090078
			public const int mr_chooser_route_name = 2131296376;
			
			// aapt resource value: 0x7f09007e
			public const int mr_close = 2131296382;
			
			// aapt resource value: 0x7f090084
			public const int mr_control_divider = 2131296388;
			
			// aapt resource value: 0x7f09008a
			public const int mr_control_play_pause = 2131296394;
			
			// aapt resource value: 0x7f09008d
			public const int mr_control_subtitle = 2131296397;
			
			// aapt resource value: 0x7f09008c
			public const int mr_control_title = 2131296396;
			
			// aapt resource value: 0x7f09008b
			public const int mr_control_title_container = 2131296395;
			
			// aapt resource value: 0x7f09007f
			public const int mr_custom_control = 2131296383;
			
			// aapt resource value: 0x7f090080
			public const int mr_default_control = 2131296384;
			
			// aapt resource value: 0x7f09007b
			public const int mr_dialog_area = 2131296379;
			
			// aapt resource value: 0x7f09007a
			public const int mr_expandable_area = 2131296378;
			
			// aapt resource value: 0x7f09008e
			public const int mr_group_expand_collapse = 2131296398;
			
			// aapt resource value: 0x7f090082
			public const int mr_media_main_control = 2131296386;
			
			// aapt resource value: 0x7f09007d
			public const int mr_name = 2131296381;
			
			// aapt resource value: 0x7f090083
			public const int mr_playback_control = 2131296387;
			
			// aapt resource value: 0x7f09007c
			public const int mr_title_bar = 2131296380;
			
			// aapt resource value: 0x7f090085
			public const int mr_volume_control = 2131296389;
			
			// aapt resource value: 0x7f090086
			public const int mr_volume_group_list = 2131296390;
			
			// aapt resource value: 0x7f090088
			public const int mr_volume_item_icon = 2131296392;
			
			// aapt resource value: 0x7f090089
			public const int mr_volume_slider = 2131296393;
			
			// aapt resource value: 0x7f090016
			public const int multiply = 2131296278;
			
			// aapt resource value: 0x7f09006d
			public const int navigation_header_container = 2131296365;
			
			// aapt resource value: 0x7f090021
			public const int never = 2131296289;
			
			// aapt resource value: 0x7f090010
			public const int none = 2131296272;
			
			// aapt resource value: 0x7f09000c
			public const int normal = 2131296268;
			
			// aapt resource value: 0x7f090028
			public const int parallax = 2131296296;
			
			// aapt resource value: 0x7f090046
			public const int parentPanel = 2131296326;
			
			// aapt resource value: 0x7f090029
			public const int pin = 2131296297;
			
			// aapt resource value: 0x7f090006
			public const int progress_circular = 2131296262;
			
			// aapt resource value: 0x7f090007
			public const int progress_horizontal = 2131296263;
			
			// aapt resource value: 0x7f090054
			public const int radio = 2131296340;
			
			// aapt resource value: 0x7f090030
			public const int right = 2131296304;
			
			// aapt resource value: 0x7f090017
			public const int screen = 2131296279;
			
			// aapt resource value: 0x7f090026
			public const int scroll = 2131296294;
			
			// aapt resource value: 0x7f09004e
			public const int scrollIndicatorDown = 2131296334;
			
			// aapt resource value: 0x7f09004b
			public const int scrollIndicatorUp = 2131296331;
			
			// aapt resource value: 0x7f09004c
			public const int scrollView = 2131296332;
			
			// aapt resource value: 0x7f090039
			public const int scrollable = 2131296313;
			
			// aapt resource value: 0x7f09005e
			public const int search_badge = 2131296350;
			
			// aapt resource value: 0x7f09005d
			public const int search_bar = 2131296349;
			
			// aapt resource value: 0x7f09005f
			public const int search_button = 2131296351;
			
			// aapt resource value: 0x7f090064
			public const int search_close_btn = 2131296356;
			
			// aapt resource value: 0x7f090060
			public const int search_edit_frame = 2131296352;
			
			// aapt resource value: 0x7f090066
			public const int search_go_btn = 2131296358;
			
			// aapt resource value: 0x7f090061
			public const int search_mag_icon = 2131296353;
			
			// aapt resource value: 0x7f090062
			public const int search_plate = 2131296354;
			
			// aapt resource value: 0x7f090063
			public const int search_src_text = 2131296355;
			
			// aapt resource value: 0x7f090067
			public const int search_voice_btn = 2131296359;
			
			// aapt resource value: 0x7f090068
			public const int select_dialog_listview = 2131296360;
			
			// aapt resource value: 0x7f090053
			public const int shortcut = 2131296339;
			
			// aapt resource value: 0x7f090011
			public const int showCustom = 2131296273;
			
			// aapt resource value: 0x7f090012
			public const int showHome = 2131296274;
			
			// aapt resource value: 0x7f090013
			public const int showTitle = 2131296275;
			
			// aapt resource value: 0x7f09009c
			public const int sliding_tabs = 2131296412;
			
			// aapt resource value: 0x7f09006c
			public const int snackbar_action = 2131296364;
			
			// aapt resource value: 0x7f09006b
			public const int snackbar_text = 2131296363;
			
			// aapt resource value: 0x7f090027
			public const int snap = 2131296295;
			
			// aapt resource value: 0x7f090045
			public const int spacer = 2131296325;
			
			// aapt resource value: 0x7f090008
			public const int split_action_bar = 2131296264;
			
			// aapt resource value: 0x7f090018
			public const int src_atop = 2131296280;
			
			// aapt resource value: 0x7f090019
			public const int src_in = 2131296281;
			
			// aapt resource value: 0x7f09001a
			public const int src_over = 2131296282;
			
			// aapt resource value: 0x7f090031
			public const int start = 2131296305;
			
			// aapt resource value: 0x7f090091
			public const int status_bar_latest_event_content = 2131296401;
			
			// aapt resource value: 0x7f090065
			public const int submit_area = 2131296357;
			
			// aapt resource value: 0x7f09009e
			public const int surfaceview = 2131296414;
			
			// aapt resource value: 0x7f09000d
			public const int tabMode = 2131296269;
			
			// aapt resource value: 0x7f090099
			public const int text = 2131296409;
			
			// aapt resource value: 0x7f090097
			public const int text2 = 2131296407;
			
			// aapt resource value: 0x7f09004d
			public const int textSpacerNoButtons = 2131296333;
			
			// aapt resource value: 0x7f090073
			public const int textViewStatus = 2131296371;
			
			// aapt resource value: 0x7f090095
			public const int time = 2131296405;
			
			// aapt resource value: 0x7f090043
			public const int title = 2131296323;
			
			// aapt resource value: 0x7f090048
			public const int title_template = 2131296328;
			
			// aapt resource value: 0x7f09009d
			public const int toolbar = 2131296413;
			
			// aapt resource value: 0x7f090032
			public const int top = 2131296306;
			
			// aapt resource value: 0x7f090047
			public const int topPanel = 2131296327;
			
			// aapt resource value: 0x7f090069
			public const int touch_outside = 2131296361;
			
			// aapt resource value: 0x7f090009
			public const int up = 2131296265;
			
			// aapt resource value: 0x7f090014
			public const int useLogo = 2131296276;
			
			// aapt resource value: 0x7f09000a
			public const int view_offset_helper = 2131296266;
			
			// aapt resource value: 0x7f090087
			public const int volume_item_container = 2131296391;
			
			// aapt resource value: 0x7f090022
			public const int withText = 2131296290;
			
			// aapt resource value: 0x7f090015
			public const int wrap_content = 2131296277;
			
			// aapt resource value: 0x7f0900a3
			public const int btn_startstop = 2131296419;
			
			// aapt resource value: 0x7f0900a4
			public const int imageView = 2131296420;
			
			// aapt resource value: 0x7f0900a5
			public const int playrecorded = 2131296421;
			
			// aapt resource value: 0x7f0900a6
			public const int textView1 = 2131296422;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			// aapt resource value: 0x7f0b0004
			public const int abc_config_activityDefaultDur = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public const int abc_config_activityShortDur = 2131427333;
			
			// aapt resource value: 0x7f0b0003
			public const int abc_max_action_buttons = 2131427331;
			
			// aapt resource value: 0x7f0b0009
			public const int bottom_sheet_slide_duration = 2131427337;
			
			// aapt resource value: 0x7f0b0006
			public const int cancel_button_image_alpha = 2131427334;
			
			// aapt resource value: 0x7f0b0008
			public const int design_snackbar_text_max_lines = 2131427336;
			
			// aapt resource value: 0x7f0b0000
			public const int mr_controller_volume_group_list_animation_duration_ms = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int mr_controller_volume_group_list_fade_in_duration_ms = 2131427329;
			
			// aapt resource value: 0x7f0b0002
			public const int mr_controller_volume_group_list_fade_out_duration_ms = 2131427330;
			
			// aapt resource value: 0x7f0b0007
			public const int status_bar_notification_info_maxnum = 2131427335;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}

		public class Interpolator
        {
            // aapt resource value: 0x7F050000
            public const int mr_fast_out_slow_in = 2131034112;
            // aapt resource value: 0x7F050001
            public const int mr_linear_out_slow_in = 2131034113;
            
            static Interpolator()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Interpolator()
            {
            }
        }
        
        public class Layout {
			
			// aapt resource value: 0x7f030000
			public const int abc_action_bar_title_item = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int abc_action_bar_up_container = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int abc_action_bar_view_list_nav_layout = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int abc_action_menu_item_layout = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int abc_action_menu_layout = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int abc_action_mode_bar = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int abc_action_mode_close_item_material = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int abc_activity_chooser_view = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int abc_activity_chooser_view_list_item = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int abc_alert_dialog_button_bar_material = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int abc_alert_dialog_material = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int abc_dialog_title_material = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int abc_expanded_menu_layout = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int abc_list_menu_item_checkbox = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int abc_list_menu_item_icon = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int abc_list_menu_item_layout = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int abc_list_menu_item_radio = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int abc_popup_menu_item_layout = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int abc_screen_content_include = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int abc_screen_simple = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int abc_screen_simple_overlay_action_mode = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int abc_screen_toolbar = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int abc_search_dropdown_item_icons_2line = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int abc_search_view = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int abc_select_dialog_material = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int design_bottom_sheet_dialog = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int design_layout_snackbar = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int design_layout_snackbar_include = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int design_layout_tab_icon = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int design_layout_tab_text = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int design_menu_item_action_area = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int design_navigation_item = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int design_navigation_item_header = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int design_navigation_item_separator = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int design_navigation_item_subheader = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int design_navigation_menu = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int design_navigation_menu_item = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int loading = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int loadingimage = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int loadingprogress = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int mr_chooser_dialog = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int mr_chooser_list_item = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int mr_controller_material_dialog_b = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int mr_controller_volume_item = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int mr_playback_control = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int mr_volume_control = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int notification_media_action = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int notification_media_cancel_action = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int notification_template_big_media = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int notification_template_big_media_narrow = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int notification_template_lines = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int notification_template_media = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int notification_template_part_chronometer = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int notification_template_part_time = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int select_dialog_item_material = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int select_dialog_multichoice_material = 2130903095;
			
			// aapt resource value: 0x7f030038
			public const int select_dialog_singlechoice_material = 2130903096;
			
			// aapt resource value: 0x7f030039
			public const int support_simple_spinner_dropdown_item = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public const int Tabbar = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public const int Toolbar = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public const int Video_Main = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public const int CameraTest_main = 2130903101;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Raw {
			
			// aapt resource value: 0x7f070000
			public const int ding_persevy = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int ffmpeg = 2131165185;
			
			// aapt resource value: 0x7f070002
			public const int fly = 2131165186;
			
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f0a0027
			public const int ApplicationName = 2131361831;
			
			// aapt resource value: 0x7f0a0026
			public const int Hello = 2131361830;
			
			// aapt resource value: 0x7f0a000f
			public const int abc_action_bar_home_description = 2131361807;
			
			// aapt resource value: 0x7f0a0010
			public const int abc_action_bar_home_description_format = 2131361808;
			
			// aapt resource value: 0x7f0a0011
			public const int abc_action_bar_home_subtitle_description_format = 2131361809;
			
			// aapt resource value: 0x7f0a0012
			public const int abc_action_bar_up_description = 2131361810;
			
			// aapt resource value: 0x7f0a0013
			public const int abc_action_menu_overflow_description = 2131361811;
			
			// aapt resource value: 0x7f0a0014
			public const int abc_action_mode_done = 2131361812;
			
			// aapt resource value: 0x7f0a0015
			public const int abc_activity_chooser_view_see_all = 2131361813;
			
			// aapt resource value: 0x7f0a0016
			public const int abc_activitychooserview_choose_application = 2131361814;
			
			// aapt resource value: 0x7f0a0017
			public const int abc_capital_off = 2131361815;
			
			// aapt resource value: 0x7f0a0018
			public const int abc_capital_on = 2131361816;
			
			// aapt resource value: 0x7f0a0019
			public const int abc_search_hint = 2131361817;
			
			// aapt resource value: 0x7f0a001a
			public const int abc_searchview_description_clear = 2131361818;
			
			// aapt resource value: 0x7f0a001b
			public const int abc_searchview_description_query = 2131361819;
			
			// aapt resource value: 0x7f0a001c
			public const int abc_searchview_description_search = 2131361820;
			
			// aapt resource value: 0x7f0a001d
			public const int abc_searchview_description_submit = 2131361821;
			
			// aapt resource value: 0x7f0a001e
			public const int abc_searchview_description_voice = 2131361822;
			
			// aapt resource value: 0x7f0a001f
			public const int abc_shareactionprovider_share_with = 2131361823;
			
			// aapt resource value: 0x7f0a0020
			public const int abc_shareactionprovider_share_with_application = 2131361824;
			
			// aapt resource value: 0x7f0a0021
			public const int abc_toolbar_collapse_description = 2131361825;
			
			// aapt resource value: 0x7f0a0023
			public const int appbar_scrolling_view_behavior = 2131361827;
			
			// aapt resource value: 0x7f0a0024
			public const int bottom_sheet_behavior = 2131361828;
			
			// aapt resource value: 0x7f0a0025
			public const int character_counter_pattern = 2131361829;
			
			// aapt resource value: 0x7f0a0028
			public const int library_name = 2131361832;
			
			// aapt resource value: 0x7f0a0000
			public const int mr_button_content_description = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int mr_chooser_searching = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int mr_chooser_title = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int mr_controller_casting_screen = 2131361795;
			
			// aapt resource value: 0x7f0a0004
			public const int mr_controller_close_description = 2131361796;
			
			// aapt resource value: 0x7f0a0005
			public const int mr_controller_collapse_group = 2131361797;
			
			// aapt resource value: 0x7f0a0006
			public const int mr_controller_disconnect = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int mr_controller_expand_group = 2131361799;
			
			// aapt resource value: 0x7f0a0008
			public const int mr_controller_no_info_available = 2131361800;
			
			// aapt resource value: 0x7f0a0009
			public const int mr_controller_no_media_selected = 2131361801;
			
			// aapt resource value: 0x7f0a000a
			public const int mr_controller_pause = 2131361802;
			
			// aapt resource value: 0x7f0a000b
			public const int mr_controller_play = 2131361803;
			
			// aapt resource value: 0x7f0a000c
			public const int mr_controller_stop = 2131361804;
			
			// aapt resource value: 0x7f0a000d
			public const int mr_system_route_name = 2131361805;
			
			// aapt resource value: 0x7f0a000e
			public const int mr_user_route_category_name = 2131361806;
			
			// aapt resource value: 0x7f0a0022
			public const int status_bar_notification_info_overflow = 2131361826;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
