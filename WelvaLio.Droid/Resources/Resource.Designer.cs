#pragma warning disable 1591

namespace WelvaLio.Droid {
	
	
	/// <summary>Aggregates resource identifiers for the application.</summary>
	public partial class Resource {
		/// <summary>Resource identifiers for the drawable resource type.</summary>
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int abc_ab_share_pack_mtrl_alpha = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int abc_btn_borderless_material = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int abc_btn_check_material = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int abc_btn_check_to_on_mtrl_000 = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int abc_btn_check_to_on_mtrl_015 = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int abc_btn_default_mtrl_shape = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int abc_btn_radio_material = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int abc_btn_radio_to_on_mtrl_000 = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int abc_btn_radio_to_on_mtrl_015 = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int abc_btn_rating_star_off_mtrl_alpha = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int abc_btn_rating_star_on_mtrl_alpha = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int abc_btn_switch_to_on_mtrl_00001 = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int abc_btn_switch_to_on_mtrl_00012 = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int abc_cab_background_internal_bg = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int abc_cab_background_top_material = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int abc_cab_background_top_mtrl_alpha = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int abc_dialog_material_background_dark = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int abc_dialog_material_background_light = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int abc_edit_text_material = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int abc_ic_ab_back_mtrl_am_alpha = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int abc_ic_clear_mtrl_alpha = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int abc_ic_commit_search_api_mtrl_alpha = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int abc_ic_go_search_api_mtrl_alpha = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int abc_ic_menu_copy_mtrl_am_alpha = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int abc_ic_menu_cut_mtrl_alpha = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int abc_ic_menu_moreoverflow_mtrl_alpha = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int abc_ic_menu_paste_mtrl_am_alpha = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int abc_ic_menu_selectall_mtrl_alpha = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int abc_ic_menu_share_mtrl_alpha = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int abc_ic_search_api_mtrl_alpha = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int abc_ic_voice_search_api_mtrl_alpha = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int abc_item_background_holo_dark = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int abc_item_background_holo_light = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int abc_list_divider_mtrl_alpha = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int abc_list_focused_holo = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int abc_list_longpressed_holo = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int abc_list_pressed_holo_dark = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int abc_list_pressed_holo_light = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int abc_list_selector_background_transition_holo_dark = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int abc_list_selector_background_transition_holo_light = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int abc_list_selector_disabled_holo_dark = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int abc_list_selector_disabled_holo_light = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int abc_list_selector_holo_dark = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int abc_list_selector_holo_light = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int abc_menu_hardkey_panel_mtrl_mult = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int abc_popup_background_mtrl_mult = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int abc_ratingbar_full_material = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int abc_spinner_mtrl_am_alpha = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int abc_spinner_textfield_background_material = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int abc_switch_thumb_material = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int abc_switch_track_mtrl_alpha = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int abc_tab_indicator_material = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int abc_tab_indicator_mtrl_alpha = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int abc_text_cursor_mtrl_alpha = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int abc_textfield_activated_mtrl_alpha = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int abc_textfield_default_mtrl_alpha = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int abc_textfield_search_activated_mtrl_alpha = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int abc_textfield_search_default_mtrl_alpha = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int abc_textfield_search_material = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int back = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int bk = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int bk_fti3 = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int bk_fti4 = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int bk_fti5 = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int bk_fzra = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int bk_mix = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int bk_ra = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int bk_ra1 = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int bk_rash = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int bk_sl = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int bk_sn = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int bk_snsh = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int cl = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int cl_fti3 = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int cl_fti4 = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int cl_fti5 = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int cl_fzra = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int cl_ra = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int cl_rash = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int cl_sl = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int cl_sn = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int data_form_invalid_background = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int data_form_invalid_icon = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int data_form_list_item_states = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int data_form_segment_checked = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int data_form_segment_item = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int data_form_segment_unchecked = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int data_form_valid_background = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int data_form_valid_icon = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int dataform_number_picker_background = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int empty = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int events_popup_bg = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int exclamation_warning = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int fw = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int fw_fti3 = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int fw_fti4 = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int fw_fti5 = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int fw_fzra = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int fw_mix = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int fw_ra = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int fw_ra1 = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int fw_rash = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int fw_sl = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int fw_sn = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int fw_snsh = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int gingerbread_background = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int hamburger = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int hmb = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int icon_buildings = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int icon_gps = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int icon_graph = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int icon_galrarix = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int icon_galrarix_green = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int icon_ellevex_green = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int icon_rain = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int icon_search = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int icon_star_empty = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int icon_star_full = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int icon_temperature = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int icon_visibility = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int icon_wind = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int info = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int logo_NG_trasparente = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int menu = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int n = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public const int nb = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int nebbia = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int nebbia_notte = 2130837631;
			
			// aapt resource value: 0x7f020080
			public const int neve = 2130837632;
			
			// aapt resource value: 0x7f020081
			public const int neve_notte = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int nf = 2130837634;
			
			// aapt resource value: 0x7f020083
			public const int nigh_bk = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int night_bk = 2130837636;
			
			// aapt resource value: 0x7f020085
			public const int night_bk_fti3 = 2130837637;
			
			// aapt resource value: 0x7f020086
			public const int night_bk_fti4 = 2130837638;
			
			// aapt resource value: 0x7f020087
			public const int night_bk_fti5 = 2130837639;
			
			// aapt resource value: 0x7f020088
			public const int night_bk_fzra = 2130837640;
			
			// aapt resource value: 0x7f020089
			public const int night_bk_mix = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public const int night_bk_ra = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public const int night_bk_ra1 = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public const int night_bk_rash = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public const int night_bk_sl = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public const int night_bk_sn = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public const int night_bk_snsh = 2130837647;
			
			// aapt resource value: 0x7f020090
			public const int night_cl = 2130837648;
			
			// aapt resource value: 0x7f020091
			public const int night_fw = 2130837649;
			
			// aapt resource value: 0x7f020092
			public const int night_fw_fti3 = 2130837650;
			
			// aapt resource value: 0x7f020093
			public const int night_fw_fti4 = 2130837651;
			
			// aapt resource value: 0x7f020094
			public const int night_fw_fti5 = 2130837652;
			
			// aapt resource value: 0x7f020095
			public const int night_fw_fzra = 2130837653;
			
			// aapt resource value: 0x7f020096
			public const int night_fw_mix = 2130837654;
			
			// aapt resource value: 0x7f020097
			public const int night_fw_ra = 2130837655;
			
			// aapt resource value: 0x7f020098
			public const int night_fw_ra1 = 2130837656;
			
			// aapt resource value: 0x7f020099
			public const int night_fw_rash = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public const int night_fw_sl = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public const int night_fw_sn = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public const int night_fw_snsh = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public const int night_mix = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public const int night_n = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public const int night_nb = 2130837663;
			
			// aapt resource value: 0x7f0200a0
			public const int night_nf = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public const int night_ov = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public const int night_ov_fti3 = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public const int night_ov_fti4 = 2130837667;
			
			// aapt resource value: 0x7f0200a4
			public const int night_ov_fti5 = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public const int night_ov_fzra = 2130837669;
			
			// aapt resource value: 0x7f0200a6
			public const int night_ov_mix = 2130837670;
			
			// aapt resource value: 0x7f0200a7
			public const int night_ov_ra = 2130837671;
			
			// aapt resource value: 0x7f0200a8
			public const int night_ov_rash = 2130837672;
			
			// aapt resource value: 0x7f0200a9
			public const int night_ov_sl = 2130837673;
			
			// aapt resource value: 0x7f0200aa
			public const int night_ov_sn = 2130837674;
			
			// aapt resource value: 0x7f0200ab
			public const int night_ov_snsh = 2130837675;
			
			// aapt resource value: 0x7f0200ac
			public const int night_sc = 2130837676;
			
			// aapt resource value: 0x7f0200ad
			public const int night_sc_fti3 = 2130837677;
			
			// aapt resource value: 0x7f0200ae
			public const int night_sc_fti4 = 2130837678;
			
			// aapt resource value: 0x7f0200af
			public const int night_sc_fti5 = 2130837679;
			
			// aapt resource value: 0x7f0200b0
			public const int night_sc_mix = 2130837680;
			
			// aapt resource value: 0x7f0200b1
			public const int night_sc_ra = 2130837681;
			
			// aapt resource value: 0x7f0200b2
			public const int night_sc_ra1 = 2130837682;
			
			// aapt resource value: 0x7f0200b3
			public const int night_sc_rash = 2130837683;
			
			// aapt resource value: 0x7f0200b4
			public const int night_sc_sn = 2130837684;
			
			// aapt resource value: 0x7f0200b5
			public const int night_sc_snsh = 2130837685;
			
			// aapt resource value: 0x7f0200ef
			public const int notification_template_icon_bg = 2130837743;
			
			// aapt resource value: 0x7f0200b6
			public const int nuvoloso = 2130837686;
			
			// aapt resource value: 0x7f0200b7
			public const int nuvoloso_notte = 2130837687;
			
			// aapt resource value: 0x7f0200b8
			public const int ov = 2130837688;
			
			// aapt resource value: 0x7f0200b9
			public const int ov_fti3 = 2130837689;
			
			// aapt resource value: 0x7f0200ba
			public const int ov_fti4 = 2130837690;
			
			// aapt resource value: 0x7f0200bb
			public const int ov_fti5 = 2130837691;
			
			// aapt resource value: 0x7f0200bc
			public const int ov_fzra = 2130837692;
			
			// aapt resource value: 0x7f0200bd
			public const int ov_mix = 2130837693;
			
			// aapt resource value: 0x7f0200be
			public const int ov_ra = 2130837694;
			
			// aapt resource value: 0x7f0200bf
			public const int ov_rash = 2130837695;
			
			// aapt resource value: 0x7f0200c0
			public const int ov_sl = 2130837696;
			
			// aapt resource value: 0x7f0200c1
			public const int ov_sn = 2130837697;
			
			// aapt resource value: 0x7f0200c2
			public const int ov_snsh = 2130837698;
			
			// aapt resource value: 0x7f0200c3
			public const int pioggia = 2130837699;
			
			// aapt resource value: 0x7f0200c4
			public const int pioggia_notte = 2130837700;
			
			// aapt resource value: 0x7f0200c5
			public const int pressable_item_background = 2130837701;
			
			// aapt resource value: 0x7f0200c6
			public const int galrarix_logo = 2130837702;
			
			// aapt resource value: 0x7f0200c7
			public const int galrarix_logo_verde = 2130837703;
			
			// aapt resource value: 0x7f0200c8
			public const int sc = 2130837704;
			
			// aapt resource value: 0x7f0200c9
			public const int sc_fti3 = 2130837705;
			
			// aapt resource value: 0x7f0200ca
			public const int sc_fti4 = 2130837706;
			
			// aapt resource value: 0x7f0200cb
			public const int sc_fti5 = 2130837707;
			
			// aapt resource value: 0x7f0200cc
			public const int sc_fzra = 2130837708;
			
			// aapt resource value: 0x7f0200cd
			public const int sc_mix = 2130837709;
			
			// aapt resource value: 0x7f0200ce
			public const int sc_ra = 2130837710;
			
			// aapt resource value: 0x7f0200cf
			public const int sc_ra1 = 2130837711;
			
			// aapt resource value: 0x7f0200d0
			public const int sc_rash = 2130837712;
			
			// aapt resource value: 0x7f0200d1
			public const int sc_sl = 2130837713;
			
			// aapt resource value: 0x7f0200d2
			public const int sc_sn = 2130837714;
			
			// aapt resource value: 0x7f0200d3
			public const int sc_snsh = 2130837715;
			
			// aapt resource value: 0x7f0200d4
			public const int selectable_item_background = 2130837716;
			
			// aapt resource value: 0x7f0200d5
			public const int sereno = 2130837717;
			
			// aapt resource value: 0x7f0200d6
			public const int sereno_notte = 2130837718;
			
			// aapt resource value: 0x7f0200d7
			public const int sfondo_about = 2130837719;
			
			// aapt resource value: 0x7f0200d8
			public const int shade_bottom = 2130837720;
			
			// aapt resource value: 0x7f0200d9
			public const int shade_corner = 2130837721;
			
			// aapt resource value: 0x7f0200da
			public const int shade_right = 2130837722;
			
			// aapt resource value: 0x7f0200db
			public const int splash_form = 2130837723;
			
			// aapt resource value: 0x7f0200dc
			public const int SplashScreen = 2130837724;
			
			// aapt resource value: 0x7f0200dd
			public const int temporale = 2130837725;
			
			// aapt resource value: 0x7f0200de
			public const int temporale_notte = 2130837726;
			
			// aapt resource value: 0x7f0200df
			public const int wind_e = 2130837727;
			
			// aapt resource value: 0x7f0200e0
			public const int wind_ene = 2130837728;
			
			// aapt resource value: 0x7f0200e1
			public const int wind_ese = 2130837729;
			
			// aapt resource value: 0x7f0200e2
			public const int wind_n = 2130837730;
			
			// aapt resource value: 0x7f0200e3
			public const int wind_ne = 2130837731;
			
			// aapt resource value: 0x7f0200e4
			public const int wind_nne = 2130837732;
			
			// aapt resource value: 0x7f0200e5
			public const int wind_nnw = 2130837733;
			
			// aapt resource value: 0x7f0200e6
			public const int wind_nw = 2130837734;
			
			// aapt resource value: 0x7f0200e7
			public const int wind_s = 2130837735;
			
			// aapt resource value: 0x7f0200e8
			public const int wind_se = 2130837736;
			
			// aapt resource value: 0x7f0200e9
			public const int wind_sse = 2130837737;
			
			// aapt resource value: 0x7f0200ea
			public const int wind_ssw = 2130837738;
			
			// aapt resource value: 0x7f0200eb
			public const int wind_sw = 2130837739;
			
			// aapt resource value: 0x7f0200ec
			public const int wind_w = 2130837740;
			
			// aapt resource value: 0x7f0200ed
			public const int wind_wnw = 2130837741;
			
			// aapt resource value: 0x7f0200ee
			public const int wind_wsw = 2130837742;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		/// <summary>Resource identifiers for the id resource type.</summary>
		public class Id {
			
			// aapt resource value: 0x7f07002c
			public const int Block = 2131099692;
			
			// aapt resource value: 0x7f07002d
			public const int Inline = 2131099693;
			
			// aapt resource value: 0x7f070029
			public const int Month = 2131099689;
			
			// aapt resource value: 0x7f070026
			public const int Multiple = 2131099686;
			
			// aapt resource value: 0x7f07002e
			public const int None = 2131099694;
			
			// aapt resource value: 0x7f070027
			public const int Range = 2131099687;
			
			// aapt resource value: 0x7f070028
			public const int Single = 2131099688;
			
			// aapt resource value: 0x7f07002a
			public const int Week = 2131099690;
			
			// aapt resource value: 0x7f07002b
			public const int Year = 2131099691;
			
			// aapt resource value: 0x7f07008b
			public const int action0 = 2131099787;
			
			// aapt resource value: 0x7f07004c
			public const int action_bar = 2131099724;
			
			// aapt resource value: 0x7f070001
			public const int action_bar_activity_content = 2131099649;
			
			// aapt resource value: 0x7f07004b
			public const int action_bar_container = 2131099723;
			
			// aapt resource value: 0x7f070047
			public const int action_bar_root = 2131099719;
			
			// aapt resource value: 0x7f070002
			public const int action_bar_spinner = 2131099650;
			
			// aapt resource value: 0x7f070030
			public const int action_bar_subtitle = 2131099696;
			
			// aapt resource value: 0x7f07002f
			public const int action_bar_title = 2131099695;
			
			// aapt resource value: 0x7f07004d
			public const int action_context_bar = 2131099725;
			
			// aapt resource value: 0x7f07008f
			public const int action_divider = 2131099791;
			
			// aapt resource value: 0x7f070003
			public const int action_menu_divider = 2131099651;
			
			// aapt resource value: 0x7f070004
			public const int action_menu_presenter = 2131099652;
			
			// aapt resource value: 0x7f070049
			public const int action_mode_bar = 2131099721;
			
			// aapt resource value: 0x7f070048
			public const int action_mode_bar_stub = 2131099720;
			
			// aapt resource value: 0x7f070031
			public const int action_mode_close_button = 2131099697;
			
			// aapt resource value: 0x7f070032
			public const int activity_chooser_view_content = 2131099698;
			
			// aapt resource value: 0x7f07003c
			public const int alertTitle = 2131099708;
			
			// aapt resource value: 0x7f070017
			public const int always = 2131099671;
			
			// aapt resource value: 0x7f070062
			public const int axisLayout = 2131099746;
			
			// aapt resource value: 0x7f070014
			public const int beginning = 2131099668;
			
			// aapt resource value: 0x7f070042
			public const int buttonPanel = 2131099714;
			
			// aapt resource value: 0x7f07008c
			public const int cancel_action = 2131099788;
			
			// aapt resource value: 0x7f07005d
			public const int chartAreaLayout = 2131099741;
			
			// aapt resource value: 0x7f07005c
			public const int chartTitle = 2131099740;
			
			// aapt resource value: 0x7f0700a0
			public const int chart_data_point_content_container = 2131099808;
			
			// aapt resource value: 0x7f070083
			public const int chart_tooltip_category = 2131099779;
			
			// aapt resource value: 0x7f07009f
			public const int chart_tooltip_pointer = 2131099807;
			
			// aapt resource value: 0x7f070084
			public const int chart_tooltip_value = 2131099780;
			
			// aapt resource value: 0x7f070044
			public const int checkbox = 2131099716;
			
			// aapt resource value: 0x7f070092
			public const int chronometer = 2131099794;
			
			// aapt resource value: 0x7f070018
			public const int collapseActionView = 2131099672;
			
			// aapt resource value: 0x7f07003d
			public const int contentPanel = 2131099709;
			
			// aapt resource value: 0x7f070041
			public const int custom = 2131099713;
			
			// aapt resource value: 0x7f070040
			public const int customPanel = 2131099712;
			
			// aapt resource value: 0x7f070061
			public const int dataMarkerLayout = 2131099745;
			
			// aapt resource value: 0x7f070069
			public const int data_form_autocomplete_editor = 2131099753;
			
			// aapt resource value: 0x7f07006a
			public const int data_form_checkbox_editor = 2131099754;
			
			// aapt resource value: 0x7f07006b
			public const int data_form_date_editor = 2131099755;
			
			// aapt resource value: 0x7f07006c
			public const int data_form_decimal_editor = 2131099756;
			
			// aapt resource value: 0x7f070071
			public const int data_form_editor_container = 2131099761;
			
			// aapt resource value: 0x7f07006e
			public const int data_form_editor_group_container = 2131099758;
			
			// aapt resource value: 0x7f070075
			public const int data_form_expandable_group_expand_button = 2131099765;
			
			// aapt resource value: 0x7f07006d
			public const int data_form_group_header = 2131099757;
			
			// aapt resource value: 0x7f070070
			public const int data_form_header_container = 2131099760;
			
			// aapt resource value: 0x7f070076
			public const int data_form_integer_editor = 2131099766;
			
			// aapt resource value: 0x7f070077
			public const int data_form_list_editor = 2131099767;
			
			// aapt resource value: 0x7f070078
			public const int data_form_number_picker_editor = 2131099768;
			
			// aapt resource value: 0x7f070079
			public const int data_form_radio_group = 2131099769;
			
			// aapt resource value: 0x7f07007a
			public const int data_form_root_layout = 2131099770;
			
			// aapt resource value: 0x7f07007b
			public const int data_form_seekbar_editor = 2131099771;
			
			// aapt resource value: 0x7f07007c
			public const int data_form_spinner_editor = 2131099772;
			
			// aapt resource value: 0x7f07007d
			public const int data_form_switch_editor = 2131099773;
			
			// aapt resource value: 0x7f07007e
			public const int data_form_text_editor = 2131099774;
			
			// aapt resource value: 0x7f07007f
			public const int data_form_text_viewer = 2131099775;
			
			// aapt resource value: 0x7f07006f
			public const int data_form_text_viewer_header = 2131099759;
			
			// aapt resource value: 0x7f070080
			public const int data_form_time_editor = 2131099776;
			
			// aapt resource value: 0x7f070081
			public const int data_form_toggle_editor = 2131099777;
			
			// aapt resource value: 0x7f070073
			public const int data_form_validation_container = 2131099763;
			
			// aapt resource value: 0x7f070072
			public const int data_form_validation_icon = 2131099762;
			
			// aapt resource value: 0x7f070074
			public const int data_form_validation_message_view = 2131099764;
			
			// aapt resource value: 0x7f07004a
			public const int decor_content_parent = 2131099722;
			
			// aapt resource value: 0x7f070035
			public const int default_activity_button = 2131099701;
			
			// aapt resource value: 0x7f07001c
			public const int dialog = 2131099676;
			
			// aapt resource value: 0x7f07000d
			public const int disableHome = 2131099661;
			
			// aapt resource value: 0x7f07001d
			public const int dropdown = 2131099677;
			
			// aapt resource value: 0x7f07004e
			public const int edit_query = 2131099726;
			
			// aapt resource value: 0x7f070015
			public const int end = 2131099669;
			
			// aapt resource value: 0x7f070097
			public const int end_padder = 2131099799;
			
			// aapt resource value: 0x7f070033
			public const int expand_activities_button = 2131099699;
			
			// aapt resource value: 0x7f070043
			public const int expanded_menu = 2131099715;
			
			// aapt resource value: 0x7f07005e
			public const int gridLineLayout = 2131099742;
			
			// aapt resource value: 0x7f07009d
			public const int groupHeaderText = 2131099805;
			
			// aapt resource value: 0x7f070005
			public const int home = 2131099653;
			
			// aapt resource value: 0x7f07000e
			public const int homeAsUp = 2131099662;
			
			// aapt resource value: 0x7f070024
			public const int horizontal = 2131099684;
			
			// aapt resource value: 0x7f070037
			public const int icon = 2131099703;
			
			// aapt resource value: 0x7f070067
			public const int iconView = 2131099751;
			
			// aapt resource value: 0x7f070019
			public const int ifRoom = 2131099673;
			
			// aapt resource value: 0x7f070034
			public const int image = 2131099700;
			
			// aapt resource value: 0x7f070085
			public const int imageView = 2131099781;
			
			// aapt resource value: 0x7f070096
			public const int info = 2131099798;
			
			// aapt resource value: 0x7f070087
			public const int inline_event_end = 2131099783;
			
			// aapt resource value: 0x7f070086
			public const int inline_event_start = 2131099782;
			
			// aapt resource value: 0x7f070088
			public const int inline_event_title = 2131099784;
			
			// aapt resource value: 0x7f070000
			public const int item_touch_helper_previous_elevation = 2131099648;
			
			// aapt resource value: 0x7f070068
			public const int label = 2131099752;
			
			// aapt resource value: 0x7f070064
			public const int legendHeader = 2131099748;
			
			// aapt resource value: 0x7f070066
			public const int legendItemsLayout = 2131099750;
			
			// aapt resource value: 0x7f070065
			public const int legendScrollView = 2131099749;
			
			// aapt resource value: 0x7f070063
			public const int legendViewGroup = 2131099747;
			
			// aapt resource value: 0x7f070090
			public const int line1 = 2131099792;
			
			// aapt resource value: 0x7f070094
			public const int line3 = 2131099796;
			
			// aapt resource value: 0x7f07000a
			public const int listMode = 2131099658;
			
			// aapt resource value: 0x7f070036
			public const int list_item = 2131099702;
			
			// aapt resource value: 0x7f07008e
			public const int media_actions = 2131099790;
			
			// aapt resource value: 0x7f070016
			public const int middle = 2131099670;
			
			// aapt resource value: 0x7f07001f
			public const int multiply = 2131099679;
			
			// aapt resource value: 0x7f070089
			public const int navItemsLayout = 2131099785;
			
			// aapt resource value: 0x7f07008a
			public const int navigationItemText = 2131099786;
			
			// aapt resource value: 0x7f07001a
			public const int never = 2131099674;
			
			// aapt resource value: 0x7f07000f
			public const int none = 2131099663;
			
			// aapt resource value: 0x7f07000b
			public const int normal = 2131099659;
			
			// aapt resource value: 0x7f070098
			public const int number_picker_minus = 2131099800;
			
			// aapt resource value: 0x7f07009a
			public const int number_picker_plus = 2131099802;
			
			// aapt resource value: 0x7f070099
			public const int number_picker_view = 2131099801;
			
			// aapt resource value: 0x7f070039
			public const int parentPanel = 2131099705;
			
			// aapt resource value: 0x7f07009b
			public const int popup_event_time = 2131099803;
			
			// aapt resource value: 0x7f07009c
			public const int popup_event_title = 2131099804;
			
			// aapt resource value: 0x7f070006
			public const int progress_circular = 2131099654;
			
			// aapt resource value: 0x7f070007
			public const int progress_horizontal = 2131099655;
			
			// aapt resource value: 0x7f070046
			public const int radio = 2131099718;
			
			// aapt resource value: 0x7f07005b
			public const int rootLayout = 2131099739;
			
			// aapt resource value: 0x7f070020
			public const int screen = 2131099680;
			
			// aapt resource value: 0x7f07003e
			public const int scrollView = 2131099710;
			
			// aapt resource value: 0x7f070050
			public const int search_badge = 2131099728;
			
			// aapt resource value: 0x7f07004f
			public const int search_bar = 2131099727;
			
			// aapt resource value: 0x7f070051
			public const int search_button = 2131099729;
			
			// aapt resource value: 0x7f070056
			public const int search_close_btn = 2131099734;
			
			// aapt resource value: 0x7f070052
			public const int search_edit_frame = 2131099730;
			
			// aapt resource value: 0x7f070058
			public const int search_go_btn = 2131099736;
			
			// aapt resource value: 0x7f070053
			public const int search_mag_icon = 2131099731;
			
			// aapt resource value: 0x7f070054
			public const int search_plate = 2131099732;
			
			// aapt resource value: 0x7f070055
			public const int search_src_text = 2131099733;
			
			// aapt resource value: 0x7f070059
			public const int search_voice_btn = 2131099737;
			
			// aapt resource value: 0x7f07005a
			public const int select_dialog_listview = 2131099738;
			
			// aapt resource value: 0x7f070060
			public const int seriesLayout = 2131099744;
			
			// aapt resource value: 0x7f070045
			public const int shortcut = 2131099717;
			
			// aapt resource value: 0x7f070010
			public const int showCustom = 2131099664;
			
			// aapt resource value: 0x7f070011
			public const int showHome = 2131099665;
			
			// aapt resource value: 0x7f070012
			public const int showTitle = 2131099666;
			
			// aapt resource value: 0x7f070008
			public const int split_action_bar = 2131099656;
			
			// aapt resource value: 0x7f070021
			public const int src_atop = 2131099681;
			
			// aapt resource value: 0x7f070022
			public const int src_in = 2131099682;
			
			// aapt resource value: 0x7f070023
			public const int src_over = 2131099683;
			
			// aapt resource value: 0x7f07008d
			public const int status_bar_latest_event_content = 2131099789;
			
			// aapt resource value: 0x7f07005f
			public const int stripLinesLayout = 2131099743;
			
			// aapt resource value: 0x7f070057
			public const int submit_area = 2131099735;
			
			// aapt resource value: 0x7f07000c
			public const int tabMode = 2131099660;
			
			// aapt resource value: 0x7f070095
			public const int text = 2131099797;
			
			// aapt resource value: 0x7f07009e
			public const int text1 = 2131099806;
			
			// aapt resource value: 0x7f070093
			public const int text2 = 2131099795;
			
			// aapt resource value: 0x7f07003f
			public const int textSpacerNoButtons = 2131099711;
			
			// aapt resource value: 0x7f070091
			public const int time = 2131099793;
			
			// aapt resource value: 0x7f070038
			public const int title = 2131099704;
			
			// aapt resource value: 0x7f07003b
			public const int title_template = 2131099707;
			
			// aapt resource value: 0x7f070082
			public const int tooltip_content_container = 2131099778;
			
			// aapt resource value: 0x7f07003a
			public const int topPanel = 2131099706;
			
			// aapt resource value: 0x7f070009
			public const int up = 2131099657;
			
			// aapt resource value: 0x7f070013
			public const int useLogo = 2131099667;
			
			// aapt resource value: 0x7f070025
			public const int vertical = 2131099685;
			
			// aapt resource value: 0x7f07001b
			public const int withText = 2131099675;
			
			// aapt resource value: 0x7f07001e
			public const int wrap_content = 2131099678;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		/// <summary>Resource identifiers for the integer resource type.</summary>
		public class Integer {
			
			// aapt resource value: 0x7f0a0001
			public const int abc_config_activityDefaultDur = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int abc_config_activityShortDur = 2131361794;
			
			// aapt resource value: 0x7f0a0000
			public const int abc_max_action_buttons = 2131361792;
			
			// aapt resource value: 0x7f0a0003
			public const int cancel_button_image_alpha = 2131361795;
			
			// aapt resource value: 0x7f0a0004
			public const int status_bar_notification_info_maxnum = 2131361796;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		/// <summary>Resource identifiers for the layout resource type.</summary>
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
			public const int abc_alert_dialog_material = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int abc_dialog_title_material = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int abc_expanded_menu_layout = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int abc_list_menu_item_checkbox = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int abc_list_menu_item_icon = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int abc_list_menu_item_layout = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int abc_list_menu_item_radio = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int abc_popup_menu_item_layout = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int abc_screen_content_include = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int abc_screen_simple = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int abc_screen_simple_overlay_action_mode = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int abc_screen_toolbar = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int abc_search_dropdown_item_icons_2line = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int abc_search_view = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int abc_select_dialog_material = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int abc_simple_dropdown_hint = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int chart_layout = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int chart_legend = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int chart_legend_item = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int data_form_autocomplete_editor = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int data_form_checkbox_editor = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int data_form_date_editor = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int data_form_decimal_editor = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int data_form_default_group_layout = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int data_form_editor_header_layout_1 = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int data_form_editor_layout_1 = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int data_form_editor_layout_2 = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int data_form_editor_validation_layout_1 = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int data_form_expandable_group_layout = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int data_form_group_layout = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int data_form_integer_editor = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int data_form_linear_layout = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int data_form_list_editor = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int data_form_list_editor_item = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int data_form_number_picker = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int data_form_radio_group_editor = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int data_form_root_layout = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int data_form_seek_bar_editor = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int data_form_segmented_editor = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int data_form_spinner_editor = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int data_form_switch_editor = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int data_form_text_editor = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int data_form_text_viewer = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int data_form_time_editor = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int data_form_toggle_button_editor = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int default_tooltip_content = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int drawer_blur_fade_layer = 2130903095;
			
			// aapt resource value: 0x7f030038
			public const int inline_event = 2130903096;
			
			// aapt resource value: 0x7f030039
			public const int navigation_drawer_content = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public const int navigation_item_view = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public const int notification_media_action = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public const int notification_media_cancel_action = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public const int notification_template_big_media = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public const int notification_template_big_media_narrow = 2130903102;
			
			// aapt resource value: 0x7f03003f
			public const int notification_template_lines = 2130903103;
			
			// aapt resource value: 0x7f030040
			public const int notification_template_media = 2130903104;
			
			// aapt resource value: 0x7f030041
			public const int notification_template_part_chronometer = 2130903105;
			
			// aapt resource value: 0x7f030042
			public const int notification_template_part_time = 2130903106;
			
			// aapt resource value: 0x7f030043
			public const int number_picker = 2130903107;
			
			// aapt resource value: 0x7f030044
			public const int on_demand_automatic = 2130903108;
			
			// aapt resource value: 0x7f030045
			public const int on_demand_manual = 2130903109;
			
			// aapt resource value: 0x7f030046
			public const int popup_event = 2130903110;
			
			// aapt resource value: 0x7f030047
			public const int select_dialog_item_material = 2130903111;
			
			// aapt resource value: 0x7f030048
			public const int select_dialog_multichoice_material = 2130903112;
			
			// aapt resource value: 0x7f030049
			public const int select_dialog_singlechoice_material = 2130903113;
			
			// aapt resource value: 0x7f03004a
			public const int sfbusyindicator_layout = 2130903114;
			
			// aapt resource value: 0x7f03004b
			public const int simple_empty_content = 2130903115;
			
			// aapt resource value: 0x7f03004c
			public const int simple_group_header_item = 2130903116;
			
			// aapt resource value: 0x7f03004d
			public const int simple_list_item = 2130903117;
			
			// aapt resource value: 0x7f03004e
			public const int support_simple_spinner_dropdown_item = 2130903118;
			
			// aapt resource value: 0x7f03004f
			public const int tooltip_container = 2130903119;
			
			// aapt resource value: 0x7f030050
			public const int trial_message = 2130903120;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		/// <summary>Resource identifiers for the string resource type.</summary>
		public class String {
			
			// aapt resource value: 0x7f040013
			public const int ApplicationName = 2131165203;
			
			// aapt resource value: 0x7f040012
			public const int Hello = 2131165202;
			
			// aapt resource value: 0x7f040000
			public const int abc_action_bar_home_description = 2131165184;
			
			// aapt resource value: 0x7f04000d
			public const int abc_action_bar_home_description_format = 2131165197;
			
			// aapt resource value: 0x7f04000e
			public const int abc_action_bar_home_subtitle_description_format = 2131165198;
			
			// aapt resource value: 0x7f040001
			public const int abc_action_bar_up_description = 2131165185;
			
			// aapt resource value: 0x7f040002
			public const int abc_action_menu_overflow_description = 2131165186;
			
			// aapt resource value: 0x7f040003
			public const int abc_action_mode_done = 2131165187;
			
			// aapt resource value: 0x7f040004
			public const int abc_activity_chooser_view_see_all = 2131165188;
			
			// aapt resource value: 0x7f040005
			public const int abc_activitychooserview_choose_application = 2131165189;
			
			// aapt resource value: 0x7f04000f
			public const int abc_search_hint = 2131165199;
			
			// aapt resource value: 0x7f040006
			public const int abc_searchview_description_clear = 2131165190;
			
			// aapt resource value: 0x7f040007
			public const int abc_searchview_description_query = 2131165191;
			
			// aapt resource value: 0x7f040008
			public const int abc_searchview_description_search = 2131165192;
			
			// aapt resource value: 0x7f040009
			public const int abc_searchview_description_submit = 2131165193;
			
			// aapt resource value: 0x7f04000a
			public const int abc_searchview_description_voice = 2131165194;
			
			// aapt resource value: 0x7f04000b
			public const int abc_shareactionprovider_share_with = 2131165195;
			
			// aapt resource value: 0x7f04000c
			public const int abc_shareactionprovider_share_with_application = 2131165196;
			
			// aapt resource value: 0x7f040010
			public const int abc_toolbar_collapse_description = 2131165200;
			
			// aapt resource value: 0x7f040016
			public const int list_view_default_empty_content = 2131165206;
			
			// aapt resource value: 0x7f040015
			public const int on_demand_manual_button_busy = 2131165205;
			
			// aapt resource value: 0x7f040014
			public const int on_demand_manual_button_idle = 2131165204;
			
			// aapt resource value: 0x7f040011
			public const int status_bar_notification_info_overflow = 2131165201;
			
			// aapt resource value: 0x7f040017
			public const int trial_message = 2131165207;
			
			// aapt resource value: 0x7f040018
			public const int trial_message_caption = 2131165208;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
