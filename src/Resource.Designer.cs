#pragma warning disable 1591

[assembly: global::Android.Runtime.ResourceDesignerAttribute("halatkalemat.Resource", IsApplication=true)]

namespace halatkalemat {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.1.111")]
	public partial class Resource {
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f080000
			public const int sendsms = 2131230720;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f090000
			public const int accountlist = 2131296256;
			
			// aapt resource value: 0x7f090001
			public const int ad_view_container = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int btncancelrec = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int btnsavelist = 2131296259;
			
			// aapt resource value: 0x7f090004
			public const int buttonedit = 2131296260;
			
			// aapt resource value: 0x7f090005
			public const int buttonshare = 2131296261;
			
			// aapt resource value: 0x7f090006
			public const int buttonwhatsapp = 2131296262;
			
			// aapt resource value: 0x7f090007
			public const int fab = 2131296263;
			
			// aapt resource value: 0x7f090008
			public const int imgvber = 2131296264;
			
			// aapt resource value: 0x7f090009
			public const int labelHomeScreen = 2131296265;
			
			// aapt resource value: 0x7f09000a
			public const int labelid = 2131296266;
			
			// aapt resource value: 0x7f09000b
			public const int labelitem1 = 2131296267;
			
			// aapt resource value: 0x7f09000c
			public const int labelnew = 2131296268;
			
			// aapt resource value: 0x7f09000d
			public const int labeltype = 2131296269;
			
			// aapt resource value: 0x7f09000e
			public const int linearLayout3 = 2131296270;
			
			// aapt resource value: 0x7f09000f
			public const int mainlist = 2131296271;
			
			// aapt resource value: 0x7f090010
			public const int rbtasc = 2131296272;
			
			// aapt resource value: 0x7f090011
			public const int rbtdesc = 2131296273;
			
			// aapt resource value: 0x7f090012
			public const int settingid = 2131296274;
			
			// aapt resource value: 0x7f090013
			public const int spinner1 = 2131296275;
			
			// aapt resource value: 0x7f090014
			public const int txtaccountname = 2131296276;
			
			// aapt resource value: 0x7f090015
			public const int txtsersh = 2131296277;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f0c0000
			public const int Showhalat = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int SpinerFont = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int accounttoolbarlayout = 2131492866;
			
			// aapt resource value: 0x7f0c0003
			public const int activity_main = 2131492867;
			
			// aapt resource value: 0x7f0c0004
			public const int addrecdialog = 2131492868;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Raw {
			
			private Raw() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f140000
			public const int abc_action_bar_home_description = 2131755008;
			
			// aapt resource value: 0x7f140001
			public const int abc_action_bar_up_description = 2131755009;
			
			// aapt resource value: 0x7f140002
			public const int abc_action_menu_overflow_description = 2131755010;
			
			// aapt resource value: 0x7f140003
			public const int abc_action_mode_done = 2131755011;
			
			// aapt resource value: 0x7f140004
			public const int abc_activity_chooser_view_see_all = 2131755012;
			
			// aapt resource value: 0x7f140005
			public const int abc_activitychooserview_choose_application = 2131755013;
			
			// aapt resource value: 0x7f140006
			public const int abc_capital_off = 2131755014;
			
			// aapt resource value: 0x7f140007
			public const int abc_capital_on = 2131755015;
			
			// aapt resource value: 0x7f140008
			public const int abc_menu_alt_shortcut_label = 2131755016;
			
			// aapt resource value: 0x7f140009
			public const int abc_menu_ctrl_shortcut_label = 2131755017;
			
			// aapt resource value: 0x7f14000a
			public const int abc_menu_delete_shortcut_label = 2131755018;
			
			// aapt resource value: 0x7f14000b
			public const int abc_menu_enter_shortcut_label = 2131755019;
			
			// aapt resource value: 0x7f14000c
			public const int abc_menu_function_shortcut_label = 2131755020;
			
			// aapt resource value: 0x7f14000d
			public const int abc_menu_meta_shortcut_label = 2131755021;
			
			// aapt resource value: 0x7f14000e
			public const int abc_menu_shift_shortcut_label = 2131755022;
			
			// aapt resource value: 0x7f14000f
			public const int abc_menu_space_shortcut_label = 2131755023;
			
			// aapt resource value: 0x7f140010
			public const int abc_menu_sym_shortcut_label = 2131755024;
			
			// aapt resource value: 0x7f140011
			public const int abc_prepend_shortcut_label = 2131755025;
			
			// aapt resource value: 0x7f140012
			public const int abc_search_hint = 2131755026;
			
			// aapt resource value: 0x7f140013
			public const int abc_searchview_description_clear = 2131755027;
			
			// aapt resource value: 0x7f140014
			public const int abc_searchview_description_query = 2131755028;
			
			// aapt resource value: 0x7f140015
			public const int abc_searchview_description_search = 2131755029;
			
			// aapt resource value: 0x7f140016
			public const int abc_searchview_description_submit = 2131755030;
			
			// aapt resource value: 0x7f140017
			public const int abc_searchview_description_voice = 2131755031;
			
			// aapt resource value: 0x7f140018
			public const int abc_shareactionprovider_share_with = 2131755032;
			
			// aapt resource value: 0x7f140019
			public const int abc_shareactionprovider_share_with_application = 2131755033;
			
			// aapt resource value: 0x7f14001a
			public const int abc_toolbar_collapse_description = 2131755034;
			
			// aapt resource value: 0x7f14001b
			public const int action_settings = 2131755035;
			
			// aapt resource value: 0x7f14001c
			public const int add_new_acc = 2131755036;
			
			// aapt resource value: 0x7f14001d
			public const int adptive_BANNER = 2131755037;
			
			// aapt resource value: 0x7f140020
			public const int adsidfull_INTER = 2131755040;
			
			// aapt resource value: 0x7f14001e
			public const int adsid_BANNER = 2131755038;
			
			// aapt resource value: 0x7f14001f
			public const int adsid_BANNER_test = 2131755039;
			
			// aapt resource value: 0x7f140021
			public const int androidx_startup = 2131755041;
			
			// aapt resource value: 0x7f140022
			public const int app_ads_folder = 2131755042;
			
			// aapt resource value: 0x7f140023
			public const int app_name = 2131755043;
			
			// aapt resource value: 0x7f140024
			public const int app_name_folder = 2131755044;
			
			// aapt resource value: 0x7f140025
			public const int appbar_scrolling_view_behavior = 2131755045;
			
			// aapt resource value: 0x7f140026
			public const int asc = 2131755046;
			
			// aapt resource value: 0x7f140027
			public const int backup = 2131755047;
			
			// aapt resource value: 0x7f140028
			public const int bottom_sheet_behavior = 2131755048;
			
			// aapt resource value: 0x7f140029
			public const int boxmsg = 2131755049;
			
			// aapt resource value: 0x7f14002a
			public const int cancel = 2131755050;
			
			// aapt resource value: 0x7f14002b
			public const int character_counter_content_description = 2131755051;
			
			// aapt resource value: 0x7f14002c
			public const int character_counter_pattern = 2131755052;
			
			// aapt resource value: 0x7f14002d
			public const int close = 2131755053;
			
			// aapt resource value: 0x7f14002e
			public const int common_google_play_services_enable_button = 2131755054;
			
			// aapt resource value: 0x7f14002f
			public const int common_google_play_services_enable_text = 2131755055;
			
			// aapt resource value: 0x7f140030
			public const int common_google_play_services_enable_title = 2131755056;
			
			// aapt resource value: 0x7f140031
			public const int common_google_play_services_install_button = 2131755057;
			
			// aapt resource value: 0x7f140032
			public const int common_google_play_services_install_text = 2131755058;
			
			// aapt resource value: 0x7f140033
			public const int common_google_play_services_install_title = 2131755059;
			
			// aapt resource value: 0x7f140034
			public const int common_google_play_services_notification_channel_name = 2131755060;
			
			// aapt resource value: 0x7f140035
			public const int common_google_play_services_notification_ticker = 2131755061;
			
			// aapt resource value: 0x7f140036
			public const int common_google_play_services_unknown_issue = 2131755062;
			
			// aapt resource value: 0x7f140037
			public const int common_google_play_services_unsupported_text = 2131755063;
			
			// aapt resource value: 0x7f140038
			public const int common_google_play_services_update_button = 2131755064;
			
			// aapt resource value: 0x7f140039
			public const int common_google_play_services_update_text = 2131755065;
			
			// aapt resource value: 0x7f14003a
			public const int common_google_play_services_update_title = 2131755066;
			
			// aapt resource value: 0x7f14003b
			public const int common_google_play_services_updating_text = 2131755067;
			
			// aapt resource value: 0x7f14003c
			public const int common_google_play_services_wear_update_text = 2131755068;
			
			// aapt resource value: 0x7f14003d
			public const int common_open_on_phone = 2131755069;
			
			// aapt resource value: 0x7f14003e
			public const int common_signin_button_text = 2131755070;
			
			// aapt resource value: 0x7f14003f
			public const int common_signin_button_text_long = 2131755071;
			
			// aapt resource value: 0x7f140040
			public const int copy_toast_msg = 2131755072;
			
			// aapt resource value: 0x7f14007d
			public const int customerbtn = 2131755133;
			
			// aapt resource value: 0x7f140041
			public const int default_web_client_id = 2131755073;
			
			// aapt resource value: 0x7f140042
			public const int desc = 2131755074;
			
			// aapt resource value: 0x7f140043
			public const int detectmainaccount = 2131755075;
			
			// aapt resource value: 0x7f140044
			public const int enter_name = 2131755076;
			
			// aapt resource value: 0x7f140045
			public const int exit = 2131755077;
			
			// aapt resource value: 0x7f140046
			public const int fab_transformation_scrim_behavior = 2131755078;
			
			// aapt resource value: 0x7f140047
			public const int fab_transformation_sheet_behavior = 2131755079;
			
			// aapt resource value: 0x7f140048
			public const int fallback_menu_item_copy_link = 2131755080;
			
			// aapt resource value: 0x7f140049
			public const int fallback_menu_item_open_in_browser = 2131755081;
			
			// aapt resource value: 0x7f14004a
			public const int fallback_menu_item_share_link = 2131755082;
			
			// aapt resource value: 0x7f14004b
			public const int fcm_fallback_notification_channel_label = 2131755083;
			
			// aapt resource value: 0x7f14004c
			public const int firebase_database_url = 2131755084;
			
			// aapt resource value: 0x7f14004d
			public const int gcm_defaultSenderId = 2131755085;
			
			// aapt resource value: 0x7f14004e
			public const int google_api_key = 2131755086;
			
			// aapt resource value: 0x7f14004f
			public const int google_app_id = 2131755087;
			
			// aapt resource value: 0x7f140050
			public const int google_crash_reporting_api_key = 2131755088;
			
			// aapt resource value: 0x7f140051
			public const int google_storage_bucket = 2131755089;
			
			// aapt resource value: 0x7f140052
			public const int hide_bottom_view_on_scroll_behavior = 2131755090;
			
			// aapt resource value: 0x7f140053
			public const int isnew = 2131755091;
			
			// aapt resource value: 0x7f140054
			public const int moveoldviles = 2131755092;
			
			// aapt resource value: 0x7f140055
			public const int mtrl_chip_close_icon_content_description = 2131755093;
			
			// aapt resource value: 0x7f140056
			public const int name = 2131755094;
			
			// aapt resource value: 0x7f140057
			public const int navigation_drawer_close = 2131755095;
			
			// aapt resource value: 0x7f140058
			public const int navigation_drawer_open = 2131755096;
			
			// aapt resource value: 0x7f140059
			public const int new_box = 2131755097;
			
			// aapt resource value: 0x7f14005a
			public const int no = 2131755098;
			
			// aapt resource value: 0x7f14005b
			public const int offline_notification_text = 2131755099;
			
			// aapt resource value: 0x7f14005c
			public const int offline_notification_title = 2131755100;
			
			// aapt resource value: 0x7f14005d
			public const int offline_opt_in_confirm = 2131755101;
			
			// aapt resource value: 0x7f14005e
			public const int offline_opt_in_confirmation = 2131755102;
			
			// aapt resource value: 0x7f14005f
			public const int offline_opt_in_decline = 2131755103;
			
			// aapt resource value: 0x7f140060
			public const int offline_opt_in_message = 2131755104;
			
			// aapt resource value: 0x7f140061
			public const int offline_opt_in_title = 2131755105;
			
			// aapt resource value: 0x7f140062
			public const int order = 2131755106;
			
			// aapt resource value: 0x7f140063
			public const int our_app = 2131755107;
			
			// aapt resource value: 0x7f140064
			public const int pagetitle = 2131755108;
			
			// aapt resource value: 0x7f140065
			public const int password_toggle_content_description = 2131755109;
			
			// aapt resource value: 0x7f140066
			public const int path_password_eye = 2131755110;
			
			// aapt resource value: 0x7f140067
			public const int path_password_eye_mask_strike_through = 2131755111;
			
			// aapt resource value: 0x7f140068
			public const int path_password_eye_mask_visible = 2131755112;
			
			// aapt resource value: 0x7f140069
			public const int path_password_strike_through = 2131755113;
			
			// aapt resource value: 0x7f14006a
			public const int project_id = 2131755114;
			
			// aapt resource value: 0x7f14006b
			public const int restore = 2131755115;
			
			// aapt resource value: 0x7f14006c
			public const int s1 = 2131755116;
			
			// aapt resource value: 0x7f14006d
			public const int s2 = 2131755117;
			
			// aapt resource value: 0x7f14006e
			public const int s3 = 2131755118;
			
			// aapt resource value: 0x7f14006f
			public const int s4 = 2131755119;
			
			// aapt resource value: 0x7f140070
			public const int s5 = 2131755120;
			
			// aapt resource value: 0x7f140071
			public const int s6 = 2131755121;
			
			// aapt resource value: 0x7f140072
			public const int s7 = 2131755122;
			
			// aapt resource value: 0x7f140073
			public const int save = 2131755123;
			
			// aapt resource value: 0x7f140074
			public const int search_menu_title = 2131755124;
			
			// aapt resource value: 0x7f140075
			public const int searshdetails = 2131755125;
			
			// aapt resource value: 0x7f140076
			public const int share_app = 2131755126;
			
			// aapt resource value: 0x7f140077
			public const int status_bar_notification_info_overflow = 2131755127;
			
			// aapt resource value: 0x7f140078
			public const int stored = 2131755128;
			
			// aapt resource value: 0x7f140079
			public const int sum = 2131755129;
			
			// aapt resource value: 0x7f14007a
			public const int support = 2131755130;
			
			// aapt resource value: 0x7f14007b
			public const int update_account = 2131755131;
			
			// aapt resource value: 0x7f14007c
			public const int update_app = 2131755132;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public partial class Style {
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
