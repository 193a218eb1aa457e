#pragma warning disable 1591

namespace HouseProject.Droid {
	
	
	/// <summary>
	///  Resource class
	/// </summary>
	public partial class Resource {
		
		/// <summary>
		/// Class containing all resource ids for layouts
		/// </summary>
		public class Layout {
			
			public const int abc_action_bar_title_item = 2130968576;
			
			public const int abc_action_bar_up_container = 2130968577;
			
			public const int abc_action_menu_item_layout = 2130968578;
			
			public const int abc_action_menu_layout = 2130968579;
			
			public const int abc_action_mode_bar = 2130968580;
			
			public const int abc_action_mode_close_item_material = 2130968581;
			
			public const int abc_activity_chooser_view = 2130968582;
			
			public const int abc_activity_chooser_view_list_item = 2130968583;
			
			public const int abc_alert_dialog_button_bar_material = 2130968584;
			
			public const int abc_alert_dialog_material = 2130968585;
			
			public const int abc_alert_dialog_title_material = 2130968586;
			
			public const int abc_dialog_title_material = 2130968587;
			
			public const int abc_expanded_menu_layout = 2130968588;
			
			public const int abc_list_menu_item_checkbox = 2130968589;
			
			public const int abc_list_menu_item_icon = 2130968590;
			
			public const int abc_list_menu_item_layout = 2130968591;
			
			public const int abc_list_menu_item_radio = 2130968592;
			
			public const int abc_popup_menu_header_item_layout = 2130968593;
			
			public const int abc_popup_menu_item_layout = 2130968594;
			
			public const int abc_screen_content_include = 2130968595;
			
			public const int abc_screen_simple = 2130968596;
			
			public const int abc_screen_simple_overlay_action_mode = 2130968597;
			
			public const int abc_screen_toolbar = 2130968598;
			
			public const int abc_search_dropdown_item_icons_2line = 2130968599;
			
			public const int abc_search_view = 2130968600;
			
			public const int abc_select_dialog_material = 2130968601;

            public const int activity_agenda = 2130968602;
            public const int activity_base = 2130968603;
            public const int activity_chat = 2130968604;
            public const int activity_document = 2130968605;
            public const int activity_document_detail = 2130968606;
            public const int activity_emergency_registration = 2130968607;
            public const int activity_emergency_request = 2130968608;
            public const int activity_emergency_request_pk = 2130968609;
            public const int activity_home = 2130968610;
            public const int activity_home_appliance_detail = 2130968611;
            public const int activity_load_more = 2130968612;
            public const int activity_login = 2130968613;
            public const int activity_menu_chat = 2130968614;
            public const int activity_my_request_detail = 2130968615;
            public const int activity_notifications = 2130968616;
            public const int activity_offer_details = 2130968617;
            public const int activity_payment = 2130968618;
            public const int activity_pdf = 2130968619;
            public const int activity_professional = 2130968620;
            public const int activity_recycler = 2130968621;
            public const int activity_register = 2130968622;
            public const int activity_reset_password = 2130968623;
            public const int activity_search_list = 2130968624;
            public const int activity_service_request = 2130968625;
            public const int activity_service_request_pk = 2130968626;
            public const int activity_service_request_result = 2130968627;
            public const int activity_technicians = 2130968628;
            public const int activity_user = 2130968629;
            public const int activity_video_chat = 2130968630;
            public const int com_facebook_activity_layout = 2130968631;
            public const int com_facebook_device_auth_dialog_fragment = 2130968632;
            public const int com_facebook_login_fragment = 2130968633;
            public const int com_facebook_smart_device_dialog_fragment = 2130968634;
            public const int com_facebook_tooltip_bubble = 2130968635;
            public const int design_bottom_navigation_item = 2130968636;
            public const int design_bottom_sheet_dialog = 2130968637;
            public const int design_layout_snackbar = 2130968638;
            public const int design_layout_snackbar_include = 2130968639;
            public const int design_layout_tab_icon = 2130968640;
            public const int design_layout_tab_text = 2130968641;
            public const int design_menu_item_action_area = 2130968642;
            public const int design_navigation_item = 2130968643;
            public const int design_navigation_item_header = 2130968644;
            public const int design_navigation_item_separator = 2130968645;
            public const int design_navigation_item_subheader = 2130968646;
            public const int design_navigation_menu = 2130968647;
            public const int design_navigation_menu_item = 2130968648;
            public const int design_text_input_password_icon = 2130968649;
            public const int dialog_address = 2130968650;
            public const int dialog_complain = 2130968651;
            public const int dialog_default = 2130968652;
            public const int dialog_image = 2130968653;
            public const int dropdown_item_layout = 2130968654;
            public const int dropdown_layout = 2130968655;
            public const int fragment_home_appliance = 2130968656;
            public const int fragment_media_bottom = 2130968657;
            public const int header_rating = 2130968658;
            public const int item_add_gallery = 2130968659;
            public const int item_agenda = 2130968660;
            public const int item_comments = 2130968661;
            public const int item_dot_pager = 2130968662;
            public const int item_gallery = 2130968663;
            public const int item_home_appliance = 2130968664;
            public const int item_imgs = 2130968665;
            public const int item_loading = 2130968666;
            public const int item_menu_chat = 2130968667;
            public const int item_menu_child = 2130968668;
            public const int item_notifications = 2130968669;
            public const int item_offers = 2130968670;
            public const int item_pager_image = 2130968671;
            public const int item_payment = 2130968672;
            public const int item_professionals = 2130968673;
            public const int item_search_list = 2130968674;
            public const int item_spinner_dropdown_view = 2130968675;
            public const int item_spinner_view = 2130968676;
            public const int item_technicians = 2130968677;
            public const int item_vote = 2130968678;
            public const int loading = 2130968679;
            public const int loadingimage = 2130968680;
            public const int loadingprogress = 2130968681;
            public const int messenger_button_send_blue_large = 2130968682;
            public const int messenger_button_send_blue_round = 2130968683;
            public const int messenger_button_send_blue_small = 2130968684;
            public const int messenger_button_send_white_large = 2130968685;
            public const int messenger_button_send_white_round = 2130968686;
            public const int messenger_button_send_white_small = 2130968687;
            public const int notification_action = 2130968688;
            public const int notification_action_tombstone = 2130968689;
            public const int notification_media_action = 2130968690;
            public const int notification_media_cancel_action = 2130968691;
            public const int notification_template_big_media = 2130968692;
            public const int notification_template_big_media_custom = 2130968693;
            public const int notification_template_big_media_narrow = 2130968694;
            public const int notification_template_big_media_narrow_custom = 2130968695;
            public const int notification_template_custom_big = 2130968696;
            public const int notification_template_icon_group = 2130968697;
            public const int notification_template_lines_media = 2130968698;
            public const int notification_template_media = 2130968699;
            public const int notification_template_media_custom = 2130968700;
            public const int notification_template_part_chronometer = 2130968701;
            public const int notification_template_part_time = 2130968702;
            public const int onesignal_bgimage_notif_layout = 2130968703;
            public const int select_dialog_item_material = 2130968704;
            public const int select_dialog_multichoice_material = 2130968705;
            public const int select_dialog_singlechoice_material = 2130968706;
            public const int slider_menu = 2130968707;
            public const int support_simple_spinner_dropdown_item = 2130968708;
            public const int themed_circles = 2130968709;
            public const int themed_titles = 2130968710;
            public const int tooltip = 2130968711;
            public const int view_address = 2130968712;
            public const int view_autocomplete = 2130968713;
            public const int view_checkbox = 2130968714;
            public const int view_custom_dropdown = 2130968715;
            public const int view_custom_edittext = 2130968716;
            public const int view_custom_picklist = 2130968717;
            public const int view_estimate = 2130968718;
            public const int view_estimate_agreement = 2130968719;
            public const int view_estimate_choose_date = 2130968720;
            public const int view_estimate_date = 2130968721;
            public const int view_estimate_dialog_reject = 2130968722;
            public const int view_estimate_dialog_vote = 2130968723;
            public const int view_estimate_dialog_vote_item = 2130968724;
            public const int view_estimate_img = 2130968725;
            public const int view_estimate_info = 2130968726;
            public const int view_estimate_paymant = 2130968727;
            public const int view_image_description = 2130968728;
            public const int view_menu_expendable_item = 2130968729;
            public const int view_menu_item = 2130968730;
            public const int view_pager_images_custom = 2130968731;
            public const int view_percent = 2130968732;
            public const int view_picker_date = 2130968733;
            public const int view_popup_dropdown = 2130968734;
            public const int view_popup_dropdown_item = 2130968735;
            public const int view_rating_bar = 2130968736;
            public const int view_seach_list = 2130968737;
            public const int view_text_bold = 2130968738;
            public const int view_texts_arrow = 2130968739;
            public const int view_texts_info = 2130968740;
            public const int vpi__tab = 2130968741;
            public const int Activity_Register = 2130968742;
            public const int Activity_ResetPassword = 2130968743;
            public const int Activity_ServiceRequest = 2130968744;
            public const int Activity_User = 2130968745;
            public const int CommentsList = 2130968746;
            public const int CustomViewRegisterEmergency = 2130968747;
            public const int DatePopupWindowLayout = 2130968748;
            public const int ImageDescriptionLayout = 2130968749;
            public const int InfoTextsLayout = 2130968750;
            public const int MenuItemExpendableLayout = 2130968751;
            public const int MenuItemLayout = 2130968752;
            public const int MyRequestDetailLayout = 2130968753;
            public const int SearchHomeLayout = 2130968754;
            public const int ServiceRequestPicklists = 2130968755;
            public const int ServiceRequestResult = 2130968756;
            public const int TextViewMedium = 2130968757;
            public const int activity_chat_menu = 2130968758;
            public const int activity_documents = 2130968759;
            public const int activity_emergency_picklist = 2130968760;
            public const int activity_rtc = 2130968761;
            public const int cell_seletable_address = 2130968762;
            public const int chat_menu_view_holder = 2130968763;
            public const int co_auto_complete_edittext = 2130968764;
            public const int co_checkboxview = 2130968765;
            public const int co_edittext = 2130968766;
            public const int co_picklist = 2130968767;
            public const int co_viewpagerimages = 2130968768;
            public const int common_webview = 2130968769;
            public const int dialog_default_pic = 2130968770;
            public const int drop_down_list = 2130968771;
            public const int emergency_request = 2130968772;
            public const int estimate_dialog_vote_view = 2130968773;
            public const int estimate_img_view = 2130968774;
            public const int estimate_info_view = 2130968775;
            public const int estimate_paymant_item = 2130968776;
            public const int estimate_view = 2130968777;
            public const int item_lightbox = 2130968778;
            public const int listview_dropdown = 2130968779;
            public const int menu_child_item = 2130968780;
            public const int notification_item = 2130968781;
            public const int notifications = 2130968782;
            public const int offer_details = 2130968783;
            public const int offers_item = 2130968784;
            public const int professional_detail = 2130968785;
            public const int professional_item = 2130968786;
            public const int professional_service_item = 2130968787;
            public const int professionals = 2130968788;
            public const int progress_item = 2130968789;
            public const int rating_item = 2130968790;
            public const int rv_img = 2130968791;
            public const int technicians = 2130968792;
            public const int text_bold_view = 2130968793;
            public const int user_item = 2130968794;
            public const int view_menu = 2130968795;
            public const int view_percentage = 2130968796;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		/// <summary>
		/// Class containing all resource ids for mimaps
		/// </summary>
		public class Mipmap {
			
			public const int ic_launcher = 2130903040;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}
		
		/// <summary>
		/// Class containing all resource ids for raws
		/// </summary>
		public class Raw {
			
			public const int consumer_onesignal_keep = 2131230720;
			
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
		
		/// <summary>
		/// Class containing all resource ids for strings
		/// </summary>
		public class String {
			
			public const int abc_action_bar_home_description = 2131296306;
			
			public const int abc_action_bar_up_description = 2131296307;
			
			public const int abc_action_menu_overflow_description = 2131296308;
			
			public const int abc_action_mode_done = 2131296309;
			
			public const int abc_activity_chooser_view_see_all = 2131296310;
			
			public const int abc_activitychooserview_choose_application = 2131296311;
			
			public const int abc_capital_off = 2131296312;
			
			public const int abc_capital_on = 2131296313;
			
			public const int abc_font_family_body_1_material = 2131296324;
			
			public const int abc_font_family_body_2_material = 2131296325;
			
			public const int abc_font_family_button_material = 2131296326;
			
			public const int abc_font_family_caption_material = 2131296327;
			
			public const int abc_font_family_display_1_material = 2131296328;
			
			public const int abc_font_family_display_2_material = 2131296329;
			
			public const int abc_font_family_display_3_material = 2131296330;
			
			public const int abc_font_family_display_4_material = 2131296331;
			
			public const int abc_font_family_headline_material = 2131296332;
			
			public const int abc_font_family_menu_material = 2131296333;
			
			public const int abc_font_family_subhead_material = 2131296334;
			
			public const int abc_font_family_title_material = 2131296335;
			
			public const int abc_search_hint = 2131296314;
			
			public const int abc_searchview_description_clear = 2131296315;
			
			public const int abc_searchview_description_query = 2131296316;
			
			public const int abc_searchview_description_search = 2131296317;
			
			public const int abc_searchview_description_submit = 2131296318;
			
			public const int abc_searchview_description_voice = 2131296319;
			
			public const int abc_shareactionprovider_share_with = 2131296320;
			
			public const int abc_shareactionprovider_share_with_application = 2131296321;
			
			public const int abc_toolbar_collapse_description = 2131296322;
			
			public const int action_settings = 2131296350;
			
			public const int app_name = 2131296263;
			
			public const int appbar_scrolling_view_behavior = 2131296336;
			
			public const int bottom_sheet_behavior = 2131296337;
			
			public const int character_counter_pattern = 2131296338;
			
			public const int com_facebook_device_auth_instructions = 2131296283;
			
			public const int com_facebook_image_download_unknown_error = 2131296284;
			
			public const int com_facebook_internet_permission_error_message = 2131296285;
			
			public const int com_facebook_internet_permission_error_title = 2131296286;
			
			public const int com_facebook_like_button_liked = 2131296287;
			
			public const int com_facebook_like_button_not_liked = 2131296288;
			
			public const int com_facebook_loading = 2131296289;
			
			public const int com_facebook_loginview_cancel_action = 2131296290;
			
			public const int com_facebook_loginview_log_in_button = 2131296291;
			
			public const int com_facebook_loginview_log_in_button_continue = 2131296292;
			
			public const int com_facebook_loginview_log_in_button_long = 2131296293;
			
			public const int com_facebook_loginview_log_out_action = 2131296294;
			
			public const int com_facebook_loginview_log_out_button = 2131296295;
			
			public const int com_facebook_loginview_logged_in_as = 2131296296;
			
			public const int com_facebook_loginview_logged_in_using_facebook = 2131296297;
			
			public const int com_facebook_send_button_text = 2131296298;
			
			public const int com_facebook_share_button_text = 2131296299;
			
			public const int com_facebook_smart_device_instructions = 2131296300;
			
			public const int com_facebook_smart_device_instructions_or = 2131296301;
			
			public const int com_facebook_smart_login_confirmation_cancel = 2131296302;
			
			public const int com_facebook_smart_login_confirmation_continue_as = 2131296303;
			
			public const int com_facebook_smart_login_confirmation_title = 2131296304;
			
			public const int com_facebook_tooltip_default = 2131296305;
			
			public const int common_google_play_services_enable_button = 2131296266;
			
			public const int common_google_play_services_enable_text = 2131296267;
			
			public const int common_google_play_services_enable_title = 2131296268;
			
			public const int common_google_play_services_install_button = 2131296269;
			
			public const int common_google_play_services_install_text = 2131296270;
			
			public const int common_google_play_services_install_title = 2131296271;
			
			public const int common_google_play_services_notification_ticker = 2131296272;
			
			public const int common_google_play_services_unknown_issue = 2131296265;
			
			public const int common_google_play_services_unsupported_text = 2131296273;
			
			public const int common_google_play_services_update_button = 2131296274;
			
			public const int common_google_play_services_update_text = 2131296275;
			
			public const int common_google_play_services_update_title = 2131296276;
			
			public const int common_google_play_services_updating_text = 2131296277;
			
			public const int common_google_play_services_wear_update_text = 2131296278;
			
			public const int common_open_on_phone = 2131296279;
			
			public const int common_signin_button_text = 2131296280;
			
			public const int common_signin_button_text_long = 2131296281;
			
			public const int default_web_client_id = 2131296258;
			
			public const int facebook_app_id = 2131296352;
			
			public const int fb_login_protocol_scheme = 2131296353;
			
			public const int firebase_database_url = 2131296259;
			
			public const int gcm_defaultSenderId = 2131296256;
			
			public const int gcm_fallback_notification_channel_label = 2131296264;
			
			public const int google_api_key = 2131296260;
			
			public const int google_app_id = 2131296257;
			
			public const int google_crash_reporting_api_key = 2131296261;
			
			public const int google_storage_bucket = 2131296262;
			
			public const int library_name = 2131296345;
			
			public const int messenger_send_button_text = 2131296282;
			
			public const int name_of_the_app = 2131296346;
			
			public const int navigation_drawer_close = 2131296349;
			
			public const int navigation_drawer_open = 2131296348;
			
			public const int password_toggle_content_description = 2131296339;
			
			public const int path_password_eye = 2131296340;
			
			public const int path_password_eye_mask_strike_through = 2131296341;
			
			public const int path_password_eye_mask_visible = 2131296342;
			
			public const int path_password_strike_through = 2131296343;
			
			public const int search_menu_title = 2131296323;
			
			public const int status_bar_notification_info_overflow = 2131296344;
			
			public const int title_activity_main = 2131296351;
			
			public const int title_activity_main2 = 2131296347;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
