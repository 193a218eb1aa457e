#pragma warning disable 1591

namespace HouseProject.Droid
{
	    
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
	    
	    
		public class Id
		{
			
			// aapt resource value: 2131624010
			public const int ALT = 2131624010;
			
			// aapt resource value: 2131624011
			public const int CTRL = 2131624011;
			
			// aapt resource value: 2131624012
			public const int FUNCTION = 2131624012;
			
			// aapt resource value: 2131624013
			public const int META = 2131624013;
			
			// aapt resource value: 2131624118
			public const int RelativeLayout = 2131624118;
			
			// aapt resource value: 2131624014
			public const int SHIFT = 2131624014;
			
			// aapt resource value: 2131624015
			public const int SYM = 2131624015;
			
			// aapt resource value: 2131624402
			public const int action0 = 2131624402;
			
			// aapt resource value: 2131624090
			public const int action_bar = 2131624090;
			
			// aapt resource value: 2131623937
			public const int action_bar_activity_content = 2131623937;
			
			// aapt resource value: 2131624089
			public const int action_bar_container = 2131624089;
			
			// aapt resource value: 2131624085
			public const int action_bar_root = 2131624085;
			
			// aapt resource value: 2131623938
			public const int action_bar_spinner = 2131623938;
			
			// aapt resource value: 2131624057
			public const int action_bar_subtitle = 2131624057;
			
			// aapt resource value: 2131624056
			public const int action_bar_title = 2131624056;
			
			// aapt resource value: 2131624399
			public const int action_container = 2131624399;
			
			// aapt resource value: 2131624091
			public const int action_context_bar = 2131624091;
			
			// aapt resource value: 2131624406
			public const int action_divider = 2131624406;
			
			// aapt resource value: 2131624400
			public const int action_image = 2131624400;
			
			// aapt resource value: 2131623939
			public const int action_menu_divider = 2131623939;
			
			// aapt resource value: 2131623940
			public const int action_menu_presenter = 2131623940;
			
			// aapt resource value: 2131624087
			public const int action_mode_bar = 2131624087;
			
			// aapt resource value: 2131624086
			public const int action_mode_bar_stub = 2131624086;
			
			// aapt resource value: 2131624058
			public const int action_mode_close_button = 2131624058;
			
			// aapt resource value: 2131624401
			public const int action_text = 2131624401;
			
			// aapt resource value: 2131624415
			public const int actions = 2131624415;
			
			// aapt resource value: 2131624059
			public const int activity_chooser_view_content = 2131624059;
			
			// aapt resource value: 2131623999
			public const int add = 2131623999;
			
			// aapt resource value: 2131623965
			public const int adjust_height = 2131623965;
			
			// aapt resource value: 2131623966
			public const int adjust_width = 2131623966;
			
			// aapt resource value: 2131624078
			public const int alertTitle = 2131624078;
			
			// aapt resource value: 2131624036
			public const int all = 2131624036;
			
			// aapt resource value: 2131624016
			public const int always = 2131624016;
			
			// aapt resource value: 2131624112
			public const int appBarLayout = 2131624112;
			
			// aapt resource value: 2131624384
			public const int arrow_details = 2131624384;
			
			// aapt resource value: 2131624040
			public const int async = 2131624040;
			
			// aapt resource value: 2131623971
			public const int auto = 2131623971;
			
			// aapt resource value: 2131623974
			public const int automatic = 2131623974;
			
			// aapt resource value: 2131624482
			public const int background = 2131624482;
			
			// aapt resource value: 2131624007
			public const int beginning = 2131624007;
			
			// aapt resource value: 2131624041
			public const int blocking = 2131624041;
			
			// aapt resource value: 2131624147
			public const int body = 2131624147;
			
			// aapt resource value: 2131623985
			public const int bottom = 2131623985;
			
			// aapt resource value: 2131623983
			public const int box_count = 2131623983;
			
			// aapt resource value: 2131624139
			public const int btnSend = 2131624139;
			
			// aapt resource value: 2131624351
			public const int btn_add = 2131624351;
			
			// aapt resource value: 2131624297
			public const int btn_address = 2131624297;
			
			// aapt resource value: 2131624218
			public const int btn_cancel = 2131624218;
			
			// aapt resource value: 2131624294
			public const int btn_close = 2131624294;
			
			// aapt resource value: 2131624220
			public const int btn_complain = 2131624220;
			
			// aapt resource value: 2131624219
			public const int btn_confirm = 2131624219;
			
			// aapt resource value: 2131624191
			public const int btn_deadlines = 2131624191;
			
			// aapt resource value: 2131624188
			public const int btn_emergency = 2131624188;
			
			// aapt resource value: 2131624206
			public const int btn_forgot_pass = 2131624206;
			
			// aapt resource value: 2131624182
			public const int btn_foto = 2131624182;
			
			// aapt resource value: 2131624447
			public const int btn_info = 2131624447;
			
			// aapt resource value: 2131624369
			public const int btn_inspection_new_remove = 2131624369;
			
			// aapt resource value: 2131624343
			public const int btn_left = 2131624343;
			
			// aapt resource value: 2131624203
			public const int btn_login = 2131624203;
			
			// aapt resource value: 2131624204
			public const int btn_login_fb = 2131624204;
			
			// aapt resource value: 2131624183
			public const int btn_next = 2131624183;
			
			// aapt resource value: 2131624485
			public const int btn_ok = 2131624485;
			
			// aapt resource value: 2131624221
			public const int btn_pay = 2131624221;
			
			// aapt resource value: 2131624190
			public const int btn_promotions = 2131624190;
			
			// aapt resource value: 2131624189
			public const int btn_quotation_request = 2131624189;
			
			// aapt resource value: 2131624146
			public const int btn_register = 2131624146;
			
			// aapt resource value: 2131624423
			public const int btn_request = 2131624423;
			
			// aapt resource value: 2131624276
			public const int btn_reset = 2131624276;
			
			// aapt resource value: 2131624300
			public const int btn_reset_password = 2131624300;
			
			// aapt resource value: 2131624344
			public const int btn_right = 2131624344;
			
			// aapt resource value: 2131624301
			public const int btn_save = 2131624301;
			
			// aapt resource value: 2131624198
			public const int btn_send = 2131624198;
			
			// aapt resource value: 2131624472
			public const int btn_vote = 2131624472;
			
			// aapt resource value: 2131624108
			public const int butAdd = 2131624108;
			
			// aapt resource value: 2131624253
			public const int butChat = 2131624253;
			
			// aapt resource value: 2131624250
			public const int butComments = 2131624250;
			
			// aapt resource value: 2131624382
			public const int butDetails = 2131624382;
			
			// aapt resource value: 2131624230
			public const int butTechniques = 2131624230;
			
			// aapt resource value: 2131624239
			public const int butVote = 2131624239;
			
			// aapt resource value: 2131623984
			public const int button = 2131623984;
			
			// aapt resource value: 2131624065
			public const int buttonPanel = 2131624065;
			
			// aapt resource value: 2131624249
			public const int buttons = 2131624249;
			
			// aapt resource value: 2131624403
			public const int cancel_action = 2131624403;
			
			// aapt resource value: 2131624310
			public const int cancel_button = 2131624310;
			
			// aapt resource value: 2131624451
			public const int cb_agreement = 2131624451;
			
			// aapt resource value: 2131623988
			public const int center = 2131623988;
			
			// aapt resource value: 2131624048
			public const int centerCrop = 2131624048;
			
			// aapt resource value: 2131624049
			public const int centerInside = 2131624049;
			
			// aapt resource value: 2131624026
			public const int center_horizontal = 2131624026;
			
			// aapt resource value: 2131624027
			public const int center_vertical = 2131624027;
			
			// aapt resource value: 2131624081
			public const int checkbox = 2131624081;
			
			// aapt resource value: 2131624267
			public const int checkbox_min_age = 2131624267;
			
			// aapt resource value: 2131624268
			public const int checkbox_news = 2131624268;
			
			// aapt resource value: 2131624266
			public const int checkbox_privacy = 2131624266;
			
			// aapt resource value: 2131624269
			public const int checkbox_promo = 2131624269;
			
			// aapt resource value: 2131624265
			public const int checkbox_term = 2131624265;
			
			// aapt resource value: 2131624411
			public const int chronometer = 2131624411;
			
			// aapt resource value: 2131624032
			public const int clip_horizontal = 2131624032;
			
			// aapt resource value: 2131624033
			public const int clip_vertical = 2131624033;
			
			// aapt resource value: 2131624017
			public const int collapseActionView = 2131624017;
			
			// aapt resource value: 2131624314
			public const int com_facebook_body_frame = 2131624314;
			
			// aapt resource value: 2131624316
			public const int com_facebook_button_xout = 2131624316;
			
			// aapt resource value: 2131624309
			public const int com_facebook_device_auth_instructions = 2131624309;
			
			// aapt resource value: 2131624307
			public const int com_facebook_fragment_container = 2131624307;
			
			// aapt resource value: 2131624311
			public const int com_facebook_login_fragment_progress_bar = 2131624311;
			
			// aapt resource value: 2131624312
			public const int com_facebook_smart_instructions_0 = 2131624312;
			
			// aapt resource value: 2131624313
			public const int com_facebook_smart_instructions_or = 2131624313;
			
			// aapt resource value: 2131624318
			public const int com_facebook_tooltip_bubble_view_bottom_pointer = 2131624318;
			
			// aapt resource value: 2131624317
			public const int com_facebook_tooltip_bubble_view_text_body = 2131624317;
			
			// aapt resource value: 2131624315
			public const int com_facebook_tooltip_bubble_view_top_pointer = 2131624315;
			
			// aapt resource value: 2131624308
			public const int confirmation_code = 2131624308;
			
			// aapt resource value: 2131624321
			public const int container = 2131624321;
			
			// aapt resource value: 2131624177
			public const int content = 2131624177;
			
			// aapt resource value: 2131624068
			public const int contentPanel = 2131624068;
			
			// aapt resource value: 2131624116
			public const int content_frame = 2131624116;
			
			// aapt resource value: 2131624339
			public const int content_view_root = 2131624339;
			
			// aapt resource value: 2131624322
			public const int coordinator = 2131624322;
			
			// aapt resource value: 2131624075
			public const int custom = 2131624075;
			
			// aapt resource value: 2131624074
			public const int customPanel = 2131624074;
			
			// aapt resource value: 2131624150
			public const int custom_img_s1_c1 = 2131624150;
			
			// aapt resource value: 2131624153
			public const int custom_img_s1_c2 = 2131624153;
			
			// aapt resource value: 2131624156
			public const int custom_img_s1_c3 = 2131624156;
			
			// aapt resource value: 2131624159
			public const int custom_img_s1_c4 = 2131624159;
			
			// aapt resource value: 2131624166
			public const int custom_img_s2_c1 = 2131624166;
			
			// aapt resource value: 2131624169
			public const int custom_img_s2_c2 = 2131624169;
			
			// aapt resource value: 2131624172
			public const int custom_img_s2_c3 = 2131624172;
			
			// aapt resource value: 2131624175
			public const int custom_img_s2_c4 = 2131624175;
			
			// aapt resource value: 2131623972
			public const int dark = 2131623972;
			
			// aapt resource value: 2131624483
			public const int date_picker = 2131624483;
			
			// aapt resource value: 2131624088
			public const int decor_content_parent = 2131624088;
			
			// aapt resource value: 2131624062
			public const int default_activity_button = 2131624062;
			
			// aapt resource value: 2131624371
			public const int delete = 2131624371;
			
			// aapt resource value: 2131624324
			public const int design_bottom_sheet = 2131624324;
			
			// aapt resource value: 2131624331
			public const int design_menu_item_action_area = 2131624331;
			
			// aapt resource value: 2131624330
			public const int design_menu_item_action_area_stub = 2131624330;
			
			// aapt resource value: 2131624329
			public const int design_menu_item_text = 2131624329;
			
			// aapt resource value: 2131624328
			public const int design_navigation_view = 2131624328;
			
			// aapt resource value: 2131623993
			public const int disableHome = 2131623993;
			
			// aapt resource value: 2131623975
			public const int display_always = 2131623975;
			
			// aapt resource value: 2131624109
			public const int divider = 2131624109;
			
			// aapt resource value: 2131624450
			public const int dividerBelow = 2131624450;
			
			// aapt resource value: 2131624440
			public const int divider_above = 2131624440;
			
			// aapt resource value: 2131624444
			public const int divider_below = 2131624444;
			
			// aapt resource value: 2131624441
			public const int dot = 2131624441;
			
			// aapt resource value: 2131624111
			public const int drawer_layout = 2131624111;
			
			// aapt resource value: 2131624348
			public const int dropDownListView = 2131624348;
			
			// aapt resource value: 2131624335
			public const int dv_complain_type = 2131624335;
			
			// aapt resource value: 2131624336
			public const int dv_reason = 2131624336;
			
			// aapt resource value: 2131624281
			public const int editFirstDate = 2131624281;
			
			// aapt resource value: 2131624107
			public const int editSearchText = 2131624107;
			
			// aapt resource value: 2131624285
			public const int editSecondDate = 2131624285;
			
			// aapt resource value: 2131624195
			public const int edit_acquired_date = 2131624195;
			
			// aapt resource value: 2131624142
			public const int edit_address = 2131624142;
			
			// aapt resource value: 2131624257
			public const int edit_birthday = 2131624257;
			
			// aapt resource value: 2131624144
			public const int edit_city = 2131624144;
			
			// aapt resource value: 2131624256
			public const int edit_confirm_password = 2131624256;
			
			// aapt resource value: 2131624129
			public const int edit_date_expiration = 2131624129;
			
			// aapt resource value: 2131624128
			public const int edit_date_issue = 2131624128;
			
			// aapt resource value: 2131624337
			public const int edit_desc = 2131624337;
			
			// aapt resource value: 2131624126
			public const int edit_description = 2131624126;
			
			// aapt resource value: 2131624132
			public const int edit_email = 2131624132;
			
			// aapt resource value: 2131624135
			public const int edit_first_reminder = 2131624135;
			
			// aapt resource value: 2131624264
			public const int edit_fix_phone = 2131624264;
			
			// aapt resource value: 2131624145
			public const int edit_mobile = 2131624145;
			
			// aapt resource value: 2131624194
			public const int edit_model = 2131624194;
			
			// aapt resource value: 2131624141
			public const int edit_name = 2131624141;
			
			// aapt resource value: 2131624274
			public const int edit_new_password = 2131624274;
			
			// aapt resource value: 2131624133
			public const int edit_notification = 2131624133;
			
			// aapt resource value: 2131624273
			public const int edit_old_password = 2131624273;
			
			// aapt resource value: 2131624461
			public const int edit_other = 2131624461;
			
			// aapt resource value: 2131624202
			public const int edit_password = 2131624202;
			
			// aapt resource value: 2131624143
			public const int edit_postal_code = 2131624143;
			
			// aapt resource value: 2131624263
			public const int edit_province = 2131624263;
			
			// aapt resource value: 2131624092
			public const int edit_query = 2131624092;
			
			// aapt resource value: 2131624131
			public const int edit_reminder = 2131624131;
			
			// aapt resource value: 2131624262
			public const int edit_search = 2131624262;
			
			// aapt resource value: 2131624136
			public const int edit_second_reminder = 2131624136;
			
			// aapt resource value: 2131624435
			public const int edit_text = 2131624435;
			
			// aapt resource value: 2131624334
			public const int edit_type = 2131624334;
			
			// aapt resource value: 2131624201
			public const int edit_user = 2131624201;
			
			// aapt resource value: 2131624295
			public const int edit_vat = 2131624295;
			
			// aapt resource value: 2131624008
			public const int end = 2131624008;
			
			// aapt resource value: 2131624417
			public const int end_padder = 2131624417;
			
			// aapt resource value: 2131624021
			public const int enterAlways = 2131624021;
			
			// aapt resource value: 2131624022
			public const int enterAlwaysCollapsed = 2131624022;
			
			// aapt resource value: 2131624443
			public const int estimation_dots_margin = 2131624443;
			
			// aapt resource value: 2131624463
			public const int et_vote_comment = 2131624463;
			
			// aapt resource value: 2131624023
			public const int exitUntilCollapsed = 2131624023;
			
			// aapt resource value: 2131624060
			public const int expand_activities_button = 2131624060;
			
			// aapt resource value: 2131624080
			public const int expanded_menu = 2131624080;
			
			// aapt resource value: 2131624034
			public const int fill = 2131624034;
			
			// aapt resource value: 2131624035
			public const int fill_horizontal = 2131624035;
			
			// aapt resource value: 2131624028
			public const int fill_vertical = 2131624028;
			
			// aapt resource value: 2131624050
			public const int fitBottomStart = 2131624050;
			
			// aapt resource value: 2131624051
			public const int fitCenter = 2131624051;
			
			// aapt resource value: 2131624052
			public const int fitEnd = 2131624052;
			
			// aapt resource value: 2131624053
			public const int fitStart = 2131624053;
			
			// aapt resource value: 2131624054
			public const int fitXY = 2131624054;
			
			// aapt resource value: 2131624038
			public const int @fixed = 2131624038;
			
			// aapt resource value: 2131624055
			public const int focusCrop = 2131624055;
			
			// aapt resource value: 2131624042
			public const int forever = 2131624042;
			
			// aapt resource value: 2131624355
			public const int fragment_media_bottom = 2131624355;
			
			// aapt resource value: 2131624357
			public const int fragment_media_bottom_sheet_camera = 2131624357;
			
			// aapt resource value: 2131624359
			public const int fragment_media_bottom_sheet_gallery = 2131624359;
			
			// aapt resource value: 2131623946
			public const int ghost_view = 2131623946;
			
			// aapt resource value: 2131623941
			public const int home = 2131623941;
			
			// aapt resource value: 2131623994
			public const int homeAsUp = 2131623994;
			
			// aapt resource value: 2131624044
			public const int horizontal = 2131624044;
			
			// aapt resource value: 2131624064
			public const int icon = 2131624064;
			
			// aapt resource value: 2131624416
			public const int icon_group = 2131624416;
			
			// aapt resource value: 2131623968
			public const int icon_only = 2131623968;
			
			// aapt resource value: 2131624018
			public const int ifRoom = 2131624018;
			
			// aapt resource value: 2131624061
			public const int image = 2131624061;
			
			// aapt resource value: 2131624367
			public const int imageDot = 2131624367;
			
			// aapt resource value: 2131624347
			public const int imageView1 = 2131624347;
			
			// aapt resource value: 2131624223
			public const int images = 2131624223;
			
			// aapt resource value: 2131624477
			public const int imageview = 2131624477;
			
			// aapt resource value: 2131624370
			public const int img = 2131624370;
			
			// aapt resource value: 2131624232
			public const int imgArrow = 2131624232;
			
			// aapt resource value: 2131624496
			public const int imgArrowBottom = 2131624496;
			
			// aapt resource value: 2131624491
			public const int imgArrowTop = 2131624491;
			
			// aapt resource value: 2131624236
			public const int imgButtonTechniques = 2131624236;
			
			// aapt resource value: 2131624241
			public const int imgButtonVote = 2131624241;
			
			// aapt resource value: 2131624255
			public const int imgChat = 2131624255;
			
			// aapt resource value: 2131624364
			public const int imgComment = 2131624364;
			
			// aapt resource value: 2131624252
			public const int imgComments = 2131624252;
			
			// aapt resource value: 2131624376
			public const int imgIcon = 2131624376;
			
			// aapt resource value: 2131624229
			public const int imgProfessional = 2131624229;
			
			// aapt resource value: 2131624106
			public const int imgSearchText = 2131624106;
			
			// aapt resource value: 2131624282
			public const int imgSelect = 2131624282;
			
			// aapt resource value: 2131624391
			public const int imgTechnician = 2131624391;
			
			// aapt resource value: 2131624393
			public const int imgVote = 2131624393;
			
			// aapt resource value: 2131624433
			public const int img_arrow = 2131624433;
			
			// aapt resource value: 2131624184
			public const int img_background = 2131624184;
			
			// aapt resource value: 2131624368
			public const int img_inspection_new_foto = 2131624368;
			
			// aapt resource value: 2131624340
			public const int img_logo = 2131624340;
			
			// aapt resource value: 2131624372
			public const int img_user = 2131624372;
			
			// aapt resource value: 2131624304
			public const int imgbtn_audio = 2131624304;
			
			// aapt resource value: 2131624306
			public const int imgbtn_hangup = 2131624306;
			
			// aapt resource value: 2131624186
			public const int imgbtn_menu = 2131624186;
			
			// aapt resource value: 2131624305
			public const int imgbtn_video = 2131624305;
			
			// aapt resource value: 2131624431
			public const int indicator = 2131624431;
			
			// aapt resource value: 2131624412
			public const int info = 2131624412;
			
			// aapt resource value: 2131623986
			public const int inline = 2131623986;
			
			// aapt resource value: 2131624043
			public const int italic = 2131624043;
			
			// aapt resource value: 2131624389
			public const int item_search_view = 2131624389;
			
			// aapt resource value: 2131623936
			public const int item_touch_helper_previous_elevation = 2131623936;
			
			// aapt resource value: 2131624149
			public const int l_s1_c1 = 2131624149;
			
			// aapt resource value: 2131624152
			public const int l_s1_c2 = 2131624152;
			
			// aapt resource value: 2131624155
			public const int l_s1_c3 = 2131624155;
			
			// aapt resource value: 2131624158
			public const int l_s1_c4 = 2131624158;
			
			// aapt resource value: 2131624165
			public const int l_s2_c1 = 2131624165;
			
			// aapt resource value: 2131624168
			public const int l_s2_c2 = 2131624168;
			
			// aapt resource value: 2131624171
			public const int l_s2_c3 = 2131624171;
			
			// aapt resource value: 2131624174
			public const int l_s2_c4 = 2131624174;
			
			// aapt resource value: 2131623977
			public const int large = 2131623977;
			
			// aapt resource value: 2131624320
			public const int largeLabel = 2131624320;
			
			// aapt resource value: 2131623989
			public const int left = 2131623989;
			
			// aapt resource value: 2131624117
			public const int left_drawer = 2131624117;
			
			// aapt resource value: 2131624445
			public const int li = 2131624445;
			
			// aapt resource value: 2131623973
			public const int light = 2131623973;
			
			// aapt resource value: 2131623959
			public const int line1 = 2131623959;
			
			// aapt resource value: 2131623960
			public const int line3 = 2131623960;
			
			// aapt resource value: 2131624243
			public const int linear = 2131624243;
			
			// aapt resource value: 2131624124
			public const int linearLayout = 2131624124;
			
			// aapt resource value: 2131624185
			public const int linearLayout1 = 2131624185;
			
			// aapt resource value: 2131624205
			public const int linearLayout2 = 2131624205;
			
			// aapt resource value: 2131624200
			public const int linearLayout3 = 2131624200;
			
			// aapt resource value: 2131624234
			public const int linearPercent = 2131624234;
			
			// aapt resource value: 2131624187
			public const int linear_bottom = 2131624187;
			
			// aapt resource value: 2131624303
			public const int linear_button_container = 2131624303;
			
			// aapt resource value: 2131623991
			public const int listMode = 2131623991;
			
			// aapt resource value: 2131624486
			public const int listView = 2131624486;
			
			// aapt resource value: 2131624063
			public const int list_item = 2131624063;
			
			// aapt resource value: 2131624374
			public const int llContainer = 2131624374;
			
			// aapt resource value: 2131624379
			public const int llDevider = 2131624379;
			
			// aapt resource value: 2131624375
			public const int llTopSection = 2131624375;
			
			// aapt resource value: 2131624396
			public const int loadingImage = 2131624396;
			
			// aapt resource value: 2131624394
			public const int loadingProgressBar = 2131624394;
			
			// aapt resource value: 2131624397
			public const int loadingProgressWheel = 2131624397;
			
			// aapt resource value: 2131624494
			public const int lyBottom = 2131624494;
			
			// aapt resource value: 2131624138
			public const int lyBtn = 2131624138;
			
			// aapt resource value: 2131624217
			public const int lyButtons = 2131624217;
			
			// aapt resource value: 2131624127
			public const int lyDates = 2131624127;
			
			// aapt resource value: 2131624279
			public const int lyFirstDate = 2131624279;
			
			// aapt resource value: 2131624385
			public const int lyHeader = 2131624385;
			
			// aapt resource value: 2131624363
			public const int lyInfo = 2131624363;
			
			// aapt resource value: 2131624286
			public const int lyInfoItem = 2131624286;
			
			// aapt resource value: 2131624278
			public const int lySearchDate = 2131624278;
			
			// aapt resource value: 2131624105
			public const int lySearchText = 2131624105;
			
			// aapt resource value: 2131624283
			public const int lySecondDate = 2131624283;
			
			// aapt resource value: 2131624390
			public const int lyTechnician = 2131624390;
			
			// aapt resource value: 2131624489
			public const int lyTop = 2131624489;
			
			// aapt resource value: 2131624446
			public const int ly_name = 2131624446;
			
			// aapt resource value: 2131624460
			public const int ly_other = 2131624460;
			
			// aapt resource value: 2131624180
			public const int m_note_edit = 2131624180;
			
			// aapt resource value: 2131624178
			public const int m_when_pk = 2131624178;
			
			// aapt resource value: 2131624505
			public const int masked = 2131624505;
			
			// aapt resource value: 2131624405
			public const int media_actions = 2131624405;
			
			// aapt resource value: 2131624427
			public const int menu_item_agenda = 2131624427;
			
			// aapt resource value: 2131624424
			public const int menu_item_home = 2131624424;
			
			// aapt resource value: 2131624426
			public const int menu_item_myrequest = 2131624426;
			
			// aapt resource value: 2131624428
			public const int menu_item_offerts = 2131624428;
			
			// aapt resource value: 2131624425
			public const int menu_item_profile = 2131624425;
			
			// aapt resource value: 2131624429
			public const int menu_item_user = 2131624429;
			
			// aapt resource value: 2131624432
			public const int message = 2131624432;
			
			// aapt resource value: 2131624398
			public const int messenger_send_button = 2131624398;
			
			// aapt resource value: 2131624009
			public const int middle = 2131624009;
			
			// aapt resource value: 2131624037
			public const int mini = 2131624037;
			
			// aapt resource value: 2131624000
			public const int multiply = 2131624000;
			
			// aapt resource value: 2131624327
			public const int navigation_header_container = 2131624327;
			
			// aapt resource value: 2131624019
			public const int never = 2131624019;
			
			// aapt resource value: 2131623976
			public const int never_display = 2131623976;
			
			// aapt resource value: 2131623967
			public const int none = 2131623967;
			
			// aapt resource value: 2131623978
			public const int normal = 2131623978;
			
			// aapt resource value: 2131624414
			public const int notification_background = 2131624414;
			
			// aapt resource value: 2131624408
			public const int notification_main_column = 2131624408;
			
			// aapt resource value: 2131624407
			public const int notification_main_column_container = 2131624407;
			
			// aapt resource value: 2131623980
			public const int open_graph = 2131623980;
			
			// aapt resource value: 2131624419
			public const int os_bgimage_notif_bgimage = 2131624419;
			
			// aapt resource value: 2131624418
			public const int os_bgimage_notif_bgimage_align_layout = 2131624418;
			
			// aapt resource value: 2131624420
			public const int os_bgimage_notif_bgimage_right_aligned = 2131624420;
			
			// aapt resource value: 2131624422
			public const int os_bgimage_notif_body = 2131624422;
			
			// aapt resource value: 2131624421
			public const int os_bgimage_notif_title = 2131624421;
			
			// aapt resource value: 2131623981
			public const int page = 2131623981;
			
			// aapt resource value: 2131624481
			public const int pageIndicator = 2131624481;
			
			// aapt resource value: 2131624430
			public const int pager = 2131624430;
			
			// aapt resource value: 2131624030
			public const int parallax = 2131624030;
			
			// aapt resource value: 2131624067
			public const int parentPanel = 2131624067;
			
			// aapt resource value: 2131623947
			public const int parent_matrix = 2131623947;
			
			// aapt resource value: 2131624436
			public const int pb_loading_indicator = 2131624436;
			
			// aapt resource value: 2131624228
			public const int pdfview_contract = 2131624228;
			
			// aapt resource value: 2131624224
			public const int percentView = 2131624224;
			
			// aapt resource value: 2131624193
			public const int picklist_brand = 2131624193;
			
			// aapt resource value: 2131624192
			public const int picklist_type = 2131624192;
			
			// aapt resource value: 2131624031
			public const int pin = 2131624031;
			
			// aapt resource value: 2131624179
			public const int pl_address = 2131624179;
			
			// aapt resource value: 2131624226
			public const int progressBar = 2131624226;
			
			// aapt resource value: 2131624227
			public const int progress_bar = 2131624227;
			
			// aapt resource value: 2131623942
			public const int progress_circular = 2131623942;
			
			// aapt resource value: 2131623943
			public const int progress_horizontal = 2131623943;
			
			// aapt resource value: 2131624083
			public const int radio = 2131624083;
			
			// aapt resource value: 2131624259
			public const int radioGroup1 = 2131624259;
			
			// aapt resource value: 2131624121
			public const int radio_btn_document = 2131624121;
			
			// aapt resource value: 2131624122
			public const int radio_btn_home_appliances = 2131624122;
			
			// aapt resource value: 2131624260
			public const int radio_f = 2131624260;
			
			// aapt resource value: 2131624120
			public const int radio_grp_root = 2131624120;
			
			// aapt resource value: 2131624261
			public const int radio_m = 2131624261;
			
			// aapt resource value: 2131624298
			public const int radio_newsletter = 2131624298;
			
			// aapt resource value: 2131624299
			public const int radio_promo = 2131624299;
			
			// aapt resource value: 2131624465
			public const int rating = 2131624465;
			
			// aapt resource value: 2131624488
			public const int ratingBar = 2131624488;
			
			// aapt resource value: 2131624238
			public const int ratingBarView = 2131624238;
			
			// aapt resource value: 2131624199
			public const int recycleView = 2131624199;
			
			// aapt resource value: 2131624110
			public const int recyclerView = 2131624110;
			
			// aapt resource value: 2131624248
			public const int recyclerViewServices = 2131624248;
			
			// aapt resource value: 2131624181
			public const int recycler_view = 2131624181;
			
			// aapt resource value: 2131624222
			public const int relativeLayout = 2131624222;
			
			// aapt resource value: 2131624345
			public const int relativeLayout1 = 2131624345;
			
			// aapt resource value: 2131624233
			public const int relativeReating = 2131624233;
			
			// aapt resource value: 2131623990
			public const int right = 2131623990;
			
			// aapt resource value: 2131624413
			public const int right_icon = 2131624413;
			
			// aapt resource value: 2131624409
			public const int right_side = 2131624409;
			
			// aapt resource value: 2131624439
			public const int rlPickList = 2131624439;
			
			// aapt resource value: 2131624161
			public const int rl_sos = 2131624161;
			
			// aapt resource value: 2131624130
			public const int row1 = 2131624130;
			
			// aapt resource value: 2131624134
			public const int row2 = 2131624134;
			
			// aapt resource value: 2131624338
			public const int rv_foto_gallery = 2131624338;
			
			// aapt resource value: 2131623948
			public const int save_image_matrix = 2131623948;
			
			// aapt resource value: 2131623949
			public const int save_non_transition_alpha = 2131623949;
			
			// aapt resource value: 2131623950
			public const int save_scale_type = 2131623950;
			
			// aapt resource value: 2131624001
			public const int screen = 2131624001;
			
			// aapt resource value: 2131624024
			public const int scroll = 2131624024;
			
			// aapt resource value: 2131624073
			public const int scrollIndicatorDown = 2131624073;
			
			// aapt resource value: 2131624069
			public const int scrollIndicatorUp = 2131624069;
			
			// aapt resource value: 2131624070
			public const int scrollView = 2131624070;
			
			// aapt resource value: 2131624039
			public const int scrollable = 2131624039;
			
			// aapt resource value: 2131624094
			public const int search_badge = 2131624094;
			
			// aapt resource value: 2131624093
			public const int search_bar = 2131624093;
			
			// aapt resource value: 2131624095
			public const int search_button = 2131624095;
			
			// aapt resource value: 2131624100
			public const int search_close_btn = 2131624100;
			
			// aapt resource value: 2131624096
			public const int search_edit_frame = 2131624096;
			
			// aapt resource value: 2131624102
			public const int search_go_btn = 2131624102;
			
			// aapt resource value: 2131624097
			public const int search_mag_icon = 2131624097;
			
			// aapt resource value: 2131624098
			public const int search_plate = 2131624098;
			
			// aapt resource value: 2131624099
			public const int search_src_text = 2131624099;
			
			// aapt resource value: 2131624103
			public const int search_voice_btn = 2131624103;
			
			// aapt resource value: 2131624104
			public const int select_dialog_listview = 2131624104;
			
			// aapt resource value: 2131624082
			public const int shortcut = 2131624082;
			
			// aapt resource value: 2131623995
			public const int showCustom = 2131623995;
			
			// aapt resource value: 2131623996
			public const int showHome = 2131623996;
			
			// aapt resource value: 2131623997
			public const int showTitle = 2131623997;
			
			// aapt resource value: 2131623979
			public const int small = 2131623979;
			
			// aapt resource value: 2131624319
			public const int smallLabel = 2131624319;
			
			// aapt resource value: 2131624326
			public const int snackbar_action = 2131624326;
			
			// aapt resource value: 2131624325
			public const int snackbar_text = 2131624325;
			
			// aapt resource value: 2131624025
			public const int snap = 2131624025;
			
			// aapt resource value: 2131624137
			public const int space = 2131624137;
			
			// aapt resource value: 2131624442
			public const int space_vertical = 2131624442;
			
			// aapt resource value: 2131624066
			public const int spacer = 2131624066;
			
			// aapt resource value: 2131624438
			public const int spinner = 2131624438;
			
			// aapt resource value: 2131623944
			public const int split_action_bar = 2131623944;
			
			// aapt resource value: 2131624002
			public const int src_atop = 2131624002;
			
			// aapt resource value: 2131624003
			public const int src_in = 2131624003;
			
			// aapt resource value: 2131624004
			public const int src_over = 2131624004;
			
			// aapt resource value: 2131623969
			public const int standard = 2131623969;
			
			// aapt resource value: 2131624029
			public const int start = 2131624029;
			
			// aapt resource value: 2131624404
			public const int status_bar_latest_event_content = 2131624404;
			
			// aapt resource value: 2131624084
			public const int submenuarrow = 2131624084;
			
			// aapt resource value: 2131624101
			public const int submit_area = 2131624101;
			
			// aapt resource value: 2131624302
			public const int surfaceview_remote_renderer = 2131624302;
			
			// aapt resource value: 2131623992
			public const int tabMode = 2131623992;
			
			// aapt resource value: 2131623961
			public const int tag_transition_group = 2131623961;
			
			// aapt resource value: 2131623962
			public const int text = 2131623962;
			
			// aapt resource value: 2131623963
			public const int text2 = 2131623963;
			
			// aapt resource value: 2131624495
			public const int textFirstBottom = 2131624495;
			
			// aapt resource value: 2131624490
			public const int textFirstTop = 2131624490;
			
			// aapt resource value: 2131624386
			public const int textName = 2131624386;
			
			// aapt resource value: 2131624497
			public const int textSecondBottom = 2131624497;
			
			// aapt resource value: 2131624492
			public const int textSecondTop = 2131624492;
			
			// aapt resource value: 2131624287
			public const int textSelect = 2131624287;
			
			// aapt resource value: 2131624072
			public const int textSpacerNoButtons = 2131624072;
			
			// aapt resource value: 2131624071
			public const int textSpacerNoTitle = 2131624071;
			
			// aapt resource value: 2131624498
			public const int textThirdBottom = 2131624498;
			
			// aapt resource value: 2131624493
			public const int textThirdTop = 2131624493;
			
			// aapt resource value: 2131624346
			public const int textView1 = 2131624346;
			
			// aapt resource value: 2131624395
			public const int textViewStatus = 2131624395;
			
			// aapt resource value: 2131624353
			public const int text_acquired_date = 2131624353;
			
			// aapt resource value: 2131624350
			public const int text_brand = 2131624350;
			
			// aapt resource value: 2131624383
			public const int text_but_details = 2131624383;
			
			// aapt resource value: 2131624289
			public const int text_data = 2131624289;
			
			// aapt resource value: 2131624290
			public const int text_data_value = 2131624290;
			
			// aapt resource value: 2131624361
			public const int text_date = 2131624361;
			
			// aapt resource value: 2131624225
			public const int text_details = 2131624225;
			
			// aapt resource value: 2131624293
			public const int text_footer = 2131624293;
			
			// aapt resource value: 2131624434
			public const int text_hint = 2131624434;
			
			// aapt resource value: 2131624362
			public const int text_hour = 2131624362;
			
			// aapt resource value: 2131624332
			public const int text_input_password_toggle = 2131624332;
			
			// aapt resource value: 2131624437
			public const int text_label = 2131624437;
			
			// aapt resource value: 2131624342
			public const int text_message = 2131624342;
			
			// aapt resource value: 2131624352
			public const int text_model = 2131624352;
			
			// aapt resource value: 2131624162
			public const int text_nr = 2131624162;
			
			// aapt resource value: 2131624288
			public const int text_nr_value = 2131624288;
			
			// aapt resource value: 2131624381
			public const int text_percent = 2131624381;
			
			// aapt resource value: 2131624479
			public const int text_right = 2131624479;
			
			// aapt resource value: 2131624148
			public const int text_s1 = 2131624148;
			
			// aapt resource value: 2131624151
			public const int text_s1_c1 = 2131624151;
			
			// aapt resource value: 2131624154
			public const int text_s1_c2 = 2131624154;
			
			// aapt resource value: 2131624157
			public const int text_s1_c3 = 2131624157;
			
			// aapt resource value: 2131624160
			public const int text_s1_c4 = 2131624160;
			
			// aapt resource value: 2131624164
			public const int text_s2 = 2131624164;
			
			// aapt resource value: 2131624167
			public const int text_s2_c1 = 2131624167;
			
			// aapt resource value: 2131624170
			public const int text_s2_c2 = 2131624170;
			
			// aapt resource value: 2131624173
			public const int text_s2_c3 = 2131624173;
			
			// aapt resource value: 2131624176
			public const int text_s2_c4 = 2131624176;
			
			// aapt resource value: 2131624291
			public const int text_service = 2131624291;
			
			// aapt resource value: 2131624292
			public const int text_service_value = 2131624292;
			
			// aapt resource value: 2131624163
			public const int text_sos = 2131624163;
			
			// aapt resource value: 2131624258
			public const int text_static_gender = 2131624258;
			
			// aapt resource value: 2131624275
			public const int text_static_pass_hint = 2131624275;
			
			// aapt resource value: 2131624140
			public const int text_subtitle = 2131624140;
			
			// aapt resource value: 2131624125
			public const int text_title = 2131624125;
			
			// aapt resource value: 2131624349
			public const int text_type = 2131624349;
			
			// aapt resource value: 2131624373
			public const int text_user = 2131624373;
			
			// aapt resource value: 2131624272
			public const int text_warning_hint = 2131624272;
			
			// aapt resource value: 2131623956
			public const int textinput_counter = 2131623956;
			
			// aapt resource value: 2131623957
			public const int textinput_error = 2131623957;
			
			// aapt resource value: 2131624410
			public const int time = 2131624410;
			
			// aapt resource value: 2131624484
			public const int time_picker = 2131624484;
			
			// aapt resource value: 2131623964
			public const int title = 2131623964;
			
			// aapt resource value: 2131624079
			public const int titleDividerNoCustom = 2131624079;
			
			// aapt resource value: 2131624077
			public const int title_template = 2131624077;
			
			// aapt resource value: 2131624113
			public const int toolbar = 2131624113;
			
			// aapt resource value: 2131624115
			public const int toolbar_logo = 2131624115;
			
			// aapt resource value: 2131624114
			public const int toolbar_title = 2131624114;
			
			// aapt resource value: 2131623987
			public const int top = 2131623987;
			
			// aapt resource value: 2131624076
			public const int topPanel = 2131624076;
			
			// aapt resource value: 2131624323
			public const int touch_outside = 2131624323;
			
			// aapt resource value: 2131623951
			public const int transition_current_scene = 2131623951;
			
			// aapt resource value: 2131623952
			public const int transition_layout_save = 2131623952;
			
			// aapt resource value: 2131623953
			public const int transition_position = 2131623953;
			
			// aapt resource value: 2131623954
			public const int transition_scene_layoutid_cache = 2131623954;
			
			// aapt resource value: 2131623955
			public const int transition_transform = 2131623955;
			
			// aapt resource value: 2131624046
			public const int triangle = 2131624046;
			
			// aapt resource value: 2131624358
			public const int tv_fragment_media_choose_camera = 2131624358;
			
			// aapt resource value: 2131624360
			public const int tv_fragment_media_choose_gallery = 2131624360;
			
			// aapt resource value: 2131624356
			public const int tv_fragment_media_choose_option = 2131624356;
			
			// aapt resource value: 2131624487
			public const int txt = 2131624487;
			
			// aapt resource value: 2131624254
			public const int txtBtnChat = 2131624254;
			
			// aapt resource value: 2131624251
			public const int txtBtnComments = 2131624251;
			
			// aapt resource value: 2131624231
			public const int txtButtonTechniques = 2131624231;
			
			// aapt resource value: 2131624240
			public const int txtButtonVote = 2131624240;
			
			// aapt resource value: 2131624277
			public const int txtDate = 2131624277;
			
			// aapt resource value: 2131624378
			public const int txtDescription = 2131624378;
			
			// aapt resource value: 2131624462
			public const int txtError = 2131624462;
			
			// aapt resource value: 2131624280
			public const int txtFirstDate = 2131624280;
			
			// aapt resource value: 2131624500
			public const int txtLabel = 2131624500;
			
			// aapt resource value: 2131624235
			public const int txtLabelPercent = 2131624235;
			
			// aapt resource value: 2131624502
			public const int txtLabelProfessionals = 2131624502;
			
			// aapt resource value: 2131624366
			public const int txtMessage = 2131624366;
			
			// aapt resource value: 2131624365
			public const int txtName = 2131624365;
			
			// aapt resource value: 2131624284
			public const int txtSecondDate = 2131624284;
			
			// aapt resource value: 2131624501
			public const int txtText = 2131624501;
			
			// aapt resource value: 2131624503
			public const int txtTextProfessionals = 2131624503;
			
			// aapt resource value: 2131624377
			public const int txtTitle = 2131624377;
			
			// aapt resource value: 2131624237
			public const int txtValuePercent = 2131624237;
			
			// aapt resource value: 2131624499
			public const int txt_Text = 2131624499;
			
			// aapt resource value: 2131624452
			public const int txt_date = 2131624452;
			
			// aapt resource value: 2131624380
			public const int txt_name = 2131624380;
			
			// aapt resource value: 2131624270
			public const int txt_privacy = 2131624270;
			
			// aapt resource value: 2131624207
			public const int txt_subtitle = 2131624207;
			
			// aapt resource value: 2131624271
			public const int txt_terms = 2131624271;
			
			// aapt resource value: 2131624333
			public const int txt_text = 2131624333;
			
			// aapt resource value: 2131624047
			public const int underline = 2131624047;
			
			// aapt resource value: 2131624005
			public const int uniform = 2131624005;
			
			// aapt resource value: 2131623982
			public const int unknown = 2131623982;
			
			// aapt resource value: 2131623945
			public const int up = 2131623945;
			
			// aapt resource value: 2131623998
			public const int useLogo = 2131623998;
			
			// aapt resource value: 2131624045
			public const int vertical = 2131624045;
			
			// aapt resource value: 2131624354
			public const int view = 2131624354;
			
			// aapt resource value: 2131624341
			public const int view1 = 2131624341;
			
			// aapt resource value: 2131624242
			public const int viewAddress = 2131624242;
			
			// aapt resource value: 2131624212
			public const int viewAgreement = 2131624212;
			
			// aapt resource value: 2131624245
			public const int viewCell = 2131624245;
			
			// aapt resource value: 2131624213
			public const int viewChooseDate = 2131624213;
			
			// aapt resource value: 2131624388
			public const int viewCity = 2131624388;
			
			// aapt resource value: 2131624211
			public const int viewDate = 2131624211;
			
			// aapt resource value: 2131624392
			public const int viewDescription = 2131624392;
			
			// aapt resource value: 2131624214
			public const int viewDocument = 2131624214;
			
			// aapt resource value: 2131624246
			public const int viewEmail = 2131624246;
			
			// aapt resource value: 2131624208
			public const int viewInfo = 2131624208;
			
			// aapt resource value: 2131624216
			public const int viewNote = 2131624216;
			
			// aapt resource value: 2131624480
			public const int viewPager = 2131624480;
			
			// aapt resource value: 2131624215
			public const int viewPaymant = 2131624215;
			
			// aapt resource value: 2131624244
			public const int viewPhone = 2131624244;
			
			// aapt resource value: 2131624387
			public const int viewPostalCode = 2131624387;
			
			// aapt resource value: 2131624209
			public const int viewPrice = 2131624209;
			
			// aapt resource value: 2131624210
			public const int viewTime = 2131624210;
			
			// aapt resource value: 2131624247
			public const int viewTimetable = 2131624247;
			
			// aapt resource value: 2131624296
			public const int view_address = 2131624296;
			
			// aapt resource value: 2131624458
			public const int view_awarded = 2131624458;
			
			// aapt resource value: 2131624448
			public const int view_bottom = 2131624448;
			
			// aapt resource value: 2131624473
			public const int view_cash = 2131624473;
			
			// aapt resource value: 2131624123
			public const int view_container = 2131624123;
			
			// aapt resource value: 2131624475
			public const int view_credit = 2131624475;
			
			// aapt resource value: 2131624469
			public const int view_date = 2131624469;
			
			// aapt resource value: 2131624474
			public const int view_debit = 2131624474;
			
			// aapt resource value: 2131624464
			public const int view_first = 2131624464;
			
			// aapt resource value: 2131624454
			public const int view_high = 2131624454;
			
			// aapt resource value: 2131624455
			public const int view_late = 2131624455;
			
			// aapt resource value: 2131624466
			public const int view_left = 2131624466;
			
			// aapt resource value: 2131624478
			public const int view_line = 2131624478;
			
			// aapt resource value: 2131624467
			public const int view_no_value = 2131624467;
			
			// aapt resource value: 2131624470
			public const int view_number = 2131624470;
			
			// aapt resource value: 2131623958
			public const int view_offset_helper = 2131623958;
			
			// aapt resource value: 2131624459
			public const int view_other = 2131624459;
			
			// aapt resource value: 2131624476
			public const int view_paypal = 2131624476;
			
			// aapt resource value: 2131624196
			public const int view_photo_discover = 2131624196;
			
			// aapt resource value: 2131624197
			public const int view_photo_label = 2131624197;
			
			// aapt resource value: 2131624456
			public const int view_quote = 2131624456;
			
			// aapt resource value: 2131624449
			public const int view_right = 2131624449;
			
			// aapt resource value: 2131624457
			public const int view_rude = 2131624457;
			
			// aapt resource value: 2131624471
			public const int view_state = 2131624471;
			
			// aapt resource value: 2131624468
			public const int view_technician = 2131624468;
			
			// aapt resource value: 2131624453
			public const int view_time = 2131624453;
			
			// aapt resource value: 2131624504
			public const int visible = 2131624504;
			
			// aapt resource value: 2131624119
			public const int webView = 2131624119;
			
			// aapt resource value: 2131623970
			public const int wide = 2131623970;
			
			// aapt resource value: 2131624020
			public const int withText = 2131624020;
			
			// aapt resource value: 2131624006
			public const int wrap_content = 2131624006;
			
			// aapt resource value: 2131624506
			public const int AcquiredDateEditText = 2131624506;
			
			// aapt resource value: 2131624507
			public const int Address = 2131624507;
			
			// aapt resource value: 2131624508
			public const int AutoCompleteTextView = 2131624508;
			
			// aapt resource value: 2131624509
			public const int BrandsPickList = 2131624509;
			
			// aapt resource value: 2131624510
			public const int CheckBoxObj = 2131624510;
			
			// aapt resource value: 2131624511
			public const int Close = 2131624511;
			
			// aapt resource value: 2131624512
			public const int Content = 2131624512;
			
			// aapt resource value: 2131624513
			public const int DateRequest = 2131624513;
			
			// aapt resource value: 2131624514
			public const int DateRequestValue = 2131624514;
			
			// aapt resource value: 2131624515
			public const int DescEditText = 2131624515;
			
			// aapt resource value: 2131624516
			public const int DiscoverPhotoView = 2131624516;
			
			// aapt resource value: 2131624517
			public const int EditText = 2131624517;
			
			// aapt resource value: 2131624518
			public const int Footer = 2131624518;
			
			// aapt resource value: 2131624519
			public const int Foto = 2131624519;
			
			// aapt resource value: 2131624520
			public const int HintText = 2131624520;
			
			// aapt resource value: 2131624521
			public const int ImgArrow = 2131624521;
			
			// aapt resource value: 2131624522
			public const int LabelPhotoView = 2131624522;
			
			// aapt resource value: 2131624523
			public const int MaintenanceNote = 2131624523;
			
			// aapt resource value: 2131624524
			public const int MaintenanceWhen = 2131624524;
			
			// aapt resource value: 2131624525
			public const int ModelEditText = 2131624525;
			
			// aapt resource value: 2131624526
			public const int Next = 2131624526;
			
			// aapt resource value: 2131624527
			public const int NrRequest = 2131624527;
			
			// aapt resource value: 2131624528
			public const int NrRequestValue = 2131624528;
			
			// aapt resource value: 2131624529
			public const int Picklist = 2131624529;
			
			// aapt resource value: 2131624530
			public const int ProgressBar = 2131624530;
			
			// aapt resource value: 2131624531
			public const int RecyclerView = 2131624531;
			
			// aapt resource value: 2131624532
			public const int S1 = 2131624532;
			
			// aapt resource value: 2131624533
			public const int S1C1 = 2131624533;
			
			// aapt resource value: 2131624534
			public const int S1C1_L = 2131624534;
			
			// aapt resource value: 2131624535
			public const int S1C1_img = 2131624535;
			
			// aapt resource value: 2131624536
			public const int S1C2 = 2131624536;
			
			// aapt resource value: 2131624537
			public const int S1C2_L = 2131624537;
			
			// aapt resource value: 2131624538
			public const int S1C2_img = 2131624538;
			
			// aapt resource value: 2131624539
			public const int S1C3 = 2131624539;
			
			// aapt resource value: 2131624540
			public const int S1C3_L = 2131624540;
			
			// aapt resource value: 2131624541
			public const int S1C3_img = 2131624541;
			
			// aapt resource value: 2131624542
			public const int S1C4 = 2131624542;
			
			// aapt resource value: 2131624543
			public const int S1C4_L = 2131624543;
			
			// aapt resource value: 2131624544
			public const int S1C4_img = 2131624544;
			
			// aapt resource value: 2131624545
			public const int S2 = 2131624545;
			
			// aapt resource value: 2131624546
			public const int S2C1 = 2131624546;
			
			// aapt resource value: 2131624547
			public const int S2C1_L = 2131624547;
			
			// aapt resource value: 2131624548
			public const int S2C1_img = 2131624548;
			
			// aapt resource value: 2131624549
			public const int S2C2 = 2131624549;
			
			// aapt resource value: 2131624550
			public const int S2C2_L = 2131624550;
			
			// aapt resource value: 2131624551
			public const int S2C2_img = 2131624551;
			
			// aapt resource value: 2131624552
			public const int S2C3 = 2131624552;
			
			// aapt resource value: 2131624553
			public const int S2C3_L = 2131624553;
			
			// aapt resource value: 2131624554
			public const int S2C3_img = 2131624554;
			
			// aapt resource value: 2131624555
			public const int S2C4 = 2131624555;
			
			// aapt resource value: 2131624556
			public const int S2C4_L = 2131624556;
			
			// aapt resource value: 2131624557
			public const int S2C4_img = 2131624557;
			
			// aapt resource value: 2131624558
			public const int SOS = 2131624558;
			
			// aapt resource value: 2131624559
			public const int SendBtn = 2131624559;
			
			// aapt resource value: 2131624560
			public const int ServiceRequested = 2131624560;
			
			// aapt resource value: 2131624561
			public const int ServiceRequestedValue = 2131624561;
			
			// aapt resource value: 2131624562
			public const int SubTitle = 2131624562;
			
			// aapt resource value: 2131624563
			public const int Subtitle = 2131624563;
			
			// aapt resource value: 2131624564
			public const int SubtitleLbl = 2131624564;
			
			// aapt resource value: 2131624565
			public const int TextSOS = 2131624565;
			
			// aapt resource value: 2131624566
			public const int TextView = 2131624566;
			
			// aapt resource value: 2131624567
			public const int TxtText = 2131624567;
			
			// aapt resource value: 2131624568
			public const int TypePickList = 2131624568;
			
			// aapt resource value: 2131624569
			public const int ViewAgreement = 2131624569;
			
			// aapt resource value: 2131624570
			public const int ViewChooseDate = 2131624570;
			
			// aapt resource value: 2131624571
			public const int ViewDate = 2131624571;
			
			// aapt resource value: 2131624572
			public const int ViewDocument = 2131624572;
			
			// aapt resource value: 2131624573
			public const int ViewInfo = 2131624573;
			
			// aapt resource value: 2131624574
			public const int ViewNote = 2131624574;
			
			// aapt resource value: 2131624575
			public const int ViewPaymant = 2131624575;
			
			// aapt resource value: 2131624576
			public const int ViewPrice = 2131624576;
			
			// aapt resource value: 2131624577
			public const int ViewTime = 2131624577;
			
			// aapt resource value: 2131624578
			public const int WebView = 2131624578;
			
			// aapt resource value: 2131624579
			public const int acquire_data_lbl = 2131624579;
			
			// aapt resource value: 2131624580
			public const int addressBtn = 2131624580;
			
			// aapt resource value: 2131624581
			public const int addressView = 2131624581;
			
			// aapt resource value: 2131624582
			public const int agendaView = 2131624582;
			
			// aapt resource value: 2131624583
			public const int arrowImg = 2131624583;
			
			// aapt resource value: 2131624584
			public const int audio_toggle_button = 2131624584;
			
			// aapt resource value: 2131624585
			public const int autoCompleteTextView = 2131624585;
			
			// aapt resource value: 2131624586
			public const int autoCompleteTextView_Province = 2131624586;
			
			// aapt resource value: 2131624587
			public const int birthdayEdit = 2131624587;
			
			// aapt resource value: 2131624588
			public const int brand_lbl = 2131624588;
			
			// aapt resource value: 2131624589
			public const int bt_menu_image_view = 2131624589;
			
			// aapt resource value: 2131624590
			public const int bt_menu_text_view = 2131624590;
			
			// aapt resource value: 2131624591
			public const int btnOk = 2131624591;
			
			// aapt resource value: 2131624592
			public const int btn_delete = 2131624592;
			
			// aapt resource value: 2131624593
			public const int but_add = 2131624593;
			
			// aapt resource value: 2131624594
			public const int button_chat = 2131624594;
			
			// aapt resource value: 2131624595
			public const int button_comments = 2131624595;
			
			// aapt resource value: 2131624596
			public const int button_techniques = 2131624596;
			
			// aapt resource value: 2131624597
			public const int button_vote = 2131624597;
			
			// aapt resource value: 2131624598
			public const int cancelBtn = 2131624598;
			
			// aapt resource value: 2131624599
			public const int complainBtn = 2131624599;
			
			// aapt resource value: 2131624600
			public const int confirmBtn = 2131624600;
			
			// aapt resource value: 2131624601
			public const int confirmPasswordEdit = 2131624601;
			
			// aapt resource value: 2131624602
			public const int containerView = 2131624602;
			
			// aapt resource value: 2131624603
			public const int cpiImages = 2131624603;
			
			// aapt resource value: 2131624604
			public const int datePicker = 2131624604;
			
			// aapt resource value: 2131624605
			public const int descriptionEdt = 2131624605;
			
			// aapt resource value: 2131624606
			public const int documentRadioBtn = 2131624606;
			
			// aapt resource value: 2131624607
			public const int ed_comment = 2131624607;
			
			// aapt resource value: 2131624608
			public const int emailEdit = 2131624608;
			
			// aapt resource value: 2131624609
			public const int emailEdt = 2131624609;
			
			// aapt resource value: 2131624610
			public const int emergency_content = 2131624610;
			
			// aapt resource value: 2131624611
			public const int emergency_picklist_address = 2131624611;
			
			// aapt resource value: 2131624612
			public const int emergency_picklist_images = 2131624612;
			
			// aapt resource value: 2131624613
			public const int emergency_picklist_note = 2131624613;
			
			// aapt resource value: 2131624614
			public const int emergency_picklist_send_btn = 2131624614;
			
			// aapt resource value: 2131624615
			public const int emergency_picklist_user = 2131624615;
			
			// aapt resource value: 2131624616
			public const int emergency_picklist_when = 2131624616;
			
			// aapt resource value: 2131624617
			public const int emergency_send_foto_btn = 2131624617;
			
			// aapt resource value: 2131624618
			public const int estimate_cancel_awarded = 2131624618;
			
			// aapt resource value: 2131624619
			public const int estimate_cancel_high = 2131624619;
			
			// aapt resource value: 2131624620
			public const int estimate_cancel_late = 2131624620;
			
			// aapt resource value: 2131624621
			public const int estimate_cancel_other = 2131624621;
			
			// aapt resource value: 2131624622
			public const int estimate_cancel_other_edit = 2131624622;
			
			// aapt resource value: 2131624623
			public const int estimate_cancel_quote = 2131624623;
			
			// aapt resource value: 2131624624
			public const int estimate_cancel_rude = 2131624624;
			
			// aapt resource value: 2131624625
			public const int estimate_confirm_txt_date = 2131624625;
			
			// aapt resource value: 2131624626
			public const int estimate_confirm_view_time = 2131624626;
			
			// aapt resource value: 2131624627
			public const int estimate_dialog_reject_txt_title = 2131624627;
			
			// aapt resource value: 2131624628
			public const int et_address = 2131624628;
			
			// aapt resource value: 2131624629
			public const int et_city = 2131624629;
			
			// aapt resource value: 2131624630
			public const int et_first_date = 2131624630;
			
			// aapt resource value: 2131624631
			public const int et_name = 2131624631;
			
			// aapt resource value: 2131624632
			public const int et_postalCode = 2131624632;
			
			// aapt resource value: 2131624633
			public const int et_search_text = 2131624633;
			
			// aapt resource value: 2131624634
			public const int et_second_date = 2131624634;
			
			// aapt resource value: 2131624635
			public const int et_type = 2131624635;
			
			// aapt resource value: 2131624636
			public const int expirationDateEdt = 2131624636;
			
			// aapt resource value: 2131624637
			public const int facebookLoginBtn = 2131624637;
			
			// aapt resource value: 2131624638
			public const int femaleRadioBtn = 2131624638;
			
			// aapt resource value: 2131624639
			public const int firstReminderEdt = 2131624639;
			
			// aapt resource value: 2131624640
			public const int fl_container = 2131624640;
			
			// aapt resource value: 2131624641
			public const int forgotPassBtn = 2131624641;
			
			// aapt resource value: 2131624642
			public const int genderHint = 2131624642;
			
			// aapt resource value: 2131624643
			public const int genderHintText = 2131624643;
			
			// aapt resource value: 2131624644
			public const int hangup_button = 2131624644;
			
			// aapt resource value: 2131624645
			public const int homeEmergency = 2131624645;
			
			// aapt resource value: 2131624646
			public const int homeView = 2131624646;
			
			// aapt resource value: 2131624647
			public const int houseApplianceRadioBtn = 2131624647;
			
			// aapt resource value: 2131624648
			public const int image_professional = 2131624648;
			
			// aapt resource value: 2131624649
			public const int image_view = 2131624649;
			
			// aapt resource value: 2131624650
			public const int imgAddress = 2131624650;
			
			// aapt resource value: 2131624651
			public const int imgBackground = 2131624651;
			
			// aapt resource value: 2131624652
			public const int imgBackgroundImageDescription = 2131624652;
			
			// aapt resource value: 2131624653
			public const int imgIconImageDescription = 2131624653;
			
			// aapt resource value: 2131624654
			public const int imgLighbox = 2131624654;
			
			// aapt resource value: 2131624655
			public const int imgLogo = 2131624655;
			
			// aapt resource value: 2131624656
			public const int imgMenuArrow = 2131624656;
			
			// aapt resource value: 2131624657
			public const int img_icon = 2131624657;
			
			// aapt resource value: 2131624658
			public const int info_button = 2131624658;
			
			// aapt resource value: 2131624659
			public const int issueDateEdt = 2131624659;
			
			// aapt resource value: 2131624660
			public const int item_search = 2131624660;
			
			// aapt resource value: 2131624661
			public const int iv_container = 2131624661;
			
			// aapt resource value: 2131624662
			public const int iv_logo = 2131624662;
			
			// aapt resource value: 2131624663
			public const int label_percent = 2131624663;
			
			// aapt resource value: 2131624664
			public const int listDropDown = 2131624664;
			
			// aapt resource value: 2131624665
			public const int listview = 2131624665;
			
			// aapt resource value: 2131624666
			public const int ll_container = 2131624666;
			
			// aapt resource value: 2131624667
			public const int loginBtn = 2131624667;
			
			// aapt resource value: 2131624668
			public const int logo = 2131624668;
			
			// aapt resource value: 2131624669
			public const int maleRadioBtn = 2131624669;
			
			// aapt resource value: 2131624670
			public const int minAgeCheckBox = 2131624670;
			
			// aapt resource value: 2131624671
			public const int model_lbl = 2131624671;
			
			// aapt resource value: 2131624672
			public const int myRequestView = 2131624672;
			
			// aapt resource value: 2131624673
			public const int nameEdit = 2131624673;
			
			// aapt resource value: 2131624674
			public const int nameEdit2 = 2131624674;
			
			// aapt resource value: 2131624675
			public const int newPasswordEdit = 2131624675;
			
			// aapt resource value: 2131624676
			public const int newsCheckBox = 2131624676;
			
			// aapt resource value: 2131624677
			public const int newsRadioBtn = 2131624677;
			
			// aapt resource value: 2131624678
			public const int no_value_view = 2131624678;
			
			// aapt resource value: 2131624679
			public const int notificationEdt = 2131624679;
			
			// aapt resource value: 2131624680
			public const int nr = 2131624680;
			
			// aapt resource value: 2131624681
			public const int offersView = 2131624681;
			
			// aapt resource value: 2131624682
			public const int oldPasswordEdit = 2131624682;
			
			// aapt resource value: 2131624683
			public const int passEdit = 2131624683;
			
			// aapt resource value: 2131624684
			public const int passwordConfirmEdit = 2131624684;
			
			// aapt resource value: 2131624685
			public const int passwordEdit = 2131624685;
			
			// aapt resource value: 2131624686
			public const int payBtn = 2131624686;
			
			// aapt resource value: 2131624687
			public const int privacyCheckBox = 2131624687;
			
			// aapt resource value: 2131624688
			public const int profileView = 2131624688;
			
			// aapt resource value: 2131624689
			public const int progressBar1 = 2131624689;
			
			// aapt resource value: 2131624690
			public const int promoCheckBox = 2131624690;
			
			// aapt resource value: 2131624691
			public const int promoRadioBtn = 2131624691;
			
			// aapt resource value: 2131624692
			public const int radioFemale = 2131624692;
			
			// aapt resource value: 2131624693
			public const int radioMale = 2131624693;
			
			// aapt resource value: 2131624694
			public const int ratingBbar_custom = 2131624694;
			
			// aapt resource value: 2131624695
			public const int rating_bar_view = 2131624695;
			
			// aapt resource value: 2131624696
			public const int recyclerview = 2131624696;
			
			// aapt resource value: 2131624697
			public const int registerAddressEdit = 2131624697;
			
			// aapt resource value: 2131624698
			public const int registerBliEdit = 2131624698;
			
			// aapt resource value: 2131624699
			public const int registerBtn = 2131624699;
			
			// aapt resource value: 2131624700
			public const int registerBtn2 = 2131624700;
			
			// aapt resource value: 2131624701
			public const int registerCityEdit = 2131624701;
			
			// aapt resource value: 2131624702
			public const int registerMobileEdit = 2131624702;
			
			// aapt resource value: 2131624703
			public const int registerPhoneEdit = 2131624703;
			
			// aapt resource value: 2131624704
			public const int registerPostalEdit = 2131624704;
			
			// aapt resource value: 2131624705
			public const int registration_address = 2131624705;
			
			// aapt resource value: 2131624706
			public const int registration_city = 2131624706;
			
			// aapt resource value: 2131624707
			public const int registration_name = 2131624707;
			
			// aapt resource value: 2131624708
			public const int registration_phone = 2131624708;
			
			// aapt resource value: 2131624709
			public const int registration_postal_code = 2131624709;
			
			// aapt resource value: 2131624710
			public const int registration_register = 2131624710;
			
			// aapt resource value: 2131624711
			public const int reminderEdt = 2131624711;
			
			// aapt resource value: 2131624712
			public const int remote_video_view = 2131624712;
			
			// aapt resource value: 2131624713
			public const int requestBtn = 2131624713;
			
			// aapt resource value: 2131624714
			public const int resetBtn = 2131624714;
			
			// aapt resource value: 2131624715
			public const int resetPasswordBtn = 2131624715;
			
			// aapt resource value: 2131624716
			public const int rootRGrp = 2131624716;
			
			// aapt resource value: 2131624717
			public const int rvMenuChilds = 2131624717;
			
			// aapt resource value: 2131624718
			public const int rv_list = 2131624718;
			
			// aapt resource value: 2131624719
			public const int saveBtn = 2131624719;
			
			// aapt resource value: 2131624720
			public const int sc_root = 2131624720;
			
			// aapt resource value: 2131624721
			public const int searchEdit = 2131624721;
			
			// aapt resource value: 2131624722
			public const int secondReminderEdt = 2131624722;
			
			// aapt resource value: 2131624723
			public const int select = 2131624723;
			
			// aapt resource value: 2131624724
			public const int sendBtn = 2131624724;
			
			// aapt resource value: 2131624725
			public const int telefoneEdit = 2131624725;
			
			// aapt resource value: 2131624726
			public const int telemovelEdit = 2131624726;
			
			// aapt resource value: 2131624727
			public const int termCheckBox = 2131624727;
			
			// aapt resource value: 2131624728
			public const int textButDetails = 2131624728;
			
			// aapt resource value: 2131624729
			public const int textPercent = 2131624729;
			
			// aapt resource value: 2131624730
			public const int textViewConfirm = 2131624730;
			
			// aapt resource value: 2131624731
			public const int textViewTerms = 2131624731;
			
			// aapt resource value: 2131624732
			public const int text_button_chat = 2131624732;
			
			// aapt resource value: 2131624733
			public const int text_button_comments = 2131624733;
			
			// aapt resource value: 2131624734
			public const int text_button_techniques = 2131624734;
			
			// aapt resource value: 2131624735
			public const int text_button_vote = 2131624735;
			
			// aapt resource value: 2131624736
			public const int text_view = 2131624736;
			
			// aapt resource value: 2131624737
			public const int titleTxt = 2131624737;
			
			// aapt resource value: 2131624738
			public const int tv_date = 2131624738;
			
			// aapt resource value: 2131624739
			public const int tv_first_date = 2131624739;
			
			// aapt resource value: 2131624740
			public const int tv_message = 2131624740;
			
			// aapt resource value: 2131624741
			public const int tv_name = 2131624741;
			
			// aapt resource value: 2131624742
			public const int tv_second_date = 2131624742;
			
			// aapt resource value: 2131624743
			public const int tv_title = 2131624743;
			
			// aapt resource value: 2131624744
			public const int txtDateArticle = 2131624744;
			
			// aapt resource value: 2131624745
			public const int txtDateWarning = 2131624745;
			
			// aapt resource value: 2131624746
			public const int txtLblView = 2131624746;
			
			// aapt resource value: 2131624747
			public const int txtMenuRightText = 2131624747;
			
			// aapt resource value: 2131624748
			public const int txtMenuTitle = 2131624748;
			
			// aapt resource value: 2131624749
			public const int txtNameArticle = 2131624749;
			
			// aapt resource value: 2131624750
			public const int txtNameWarning = 2131624750;
			
			// aapt resource value: 2131624751
			public const int txtNrArticle = 2131624751;
			
			// aapt resource value: 2131624752
			public const int txtNrWarning = 2131624752;
			
			// aapt resource value: 2131624753
			public const int txtPasswordHint = 2131624753;
			
			// aapt resource value: 2131624754
			public const int txtPickerTime = 2131624754;
			
			// aapt resource value: 2131624755
			public const int txtTextView = 2131624755;
			
			// aapt resource value: 2131624756
			public const int txtTitleImageDescription = 2131624756;
			
			// aapt resource value: 2131624757
			public const int txtWarningPortal = 2131624757;
			
			// aapt resource value: 2131624758
			public const int txt_description = 2131624758;
			
			// aapt resource value: 2131624759
			public const int txt_error = 2131624759;
			
			// aapt resource value: 2131624760
			public const int txt_title = 2131624760;
			
			// aapt resource value: 2131624761
			public const int type_lbl = 2131624761;
			
			// aapt resource value: 2131624762
			public const int userEdit = 2131624762;
			
			// aapt resource value: 2131624763
			public const int userView = 2131624763;
			
			// aapt resource value: 2131624764
			public const int value_percent = 2131624764;
			
			// aapt resource value: 2131624765
			public const int vatEdit = 2131624765;
			
			// aapt resource value: 2131624766
			public const int video_toggle_button = 2131624766;
			
			// aapt resource value: 2131624767
			public const int viewLine = 2131624767;
			
			// aapt resource value: 2131624768
			public const int view_cell = 2131624768;
			
			// aapt resource value: 2131624769
			public const int view_email = 2131624769;
			
			// aapt resource value: 2131624770
			public const int view_percent = 2131624770;
			
			// aapt resource value: 2131624771
			public const int view_phone = 2131624771;
			
			// aapt resource value: 2131624772
			public const int view_timetable = 2131624772;
			
			// aapt resource value: 2131624773
			public const int vpImages = 2131624773;
			
			// aapt resource value: 2131624774
			public const int webview = 2131624774;
			
			// aapt resource value: 2131624800
			public const int menuBtn = 2131624800;
			
			// aapt resource value: 2131624801
			public const int txt_emergency = 2131624801;
			
			// aapt resource value: 2131624802
			public const int txt_quotation_request = 2131624802;
			
			// aapt resource value: 2131624803
			public const int txt_promotions = 2131624803;
			
			// aapt resource value: 2131624804
			public const int txt_deadlines = 2131624804;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public class Integer
		{
			
			// aapt resource value: 2131361793
			public const int abc_config_activityDefaultDur = 2131361793;
			
			// aapt resource value: 2131361794
			public const int abc_config_activityShortDur = 2131361794;
			
			// aapt resource value: 2131361798
			public const int app_bar_elevation_anim_duration = 2131361798;
			
			// aapt resource value: 2131361799
			public const int bottom_sheet_slide_duration = 2131361799;
			
			// aapt resource value: 2131361795
			public const int cancel_button_image_alpha = 2131361795;
			
			// aapt resource value: 2131361796
			public const int config_tooltipAnimTime = 2131361796;
			
			// aapt resource value: 2131361792
			public const int google_play_services_version = 2131361792;
			
			// aapt resource value: 2131361800
			public const int hide_password_duration = 2131361800;
			
			// aapt resource value: 2131361797
			public const int design_snackbar_text_max_lines = 2131361797;
			
			// aapt resource value: 2131361802
			public const int status_bar_notification_info_maxnum = 2131361802;
			
			// aapt resource value: 2131361801
			public const int show_password_duration = 2131361801;
			
			// aapt resource value: 2131361803
			public const int default_circle_indicator_orientation = 2131361803;
			
			// aapt resource value: 2131361804
			public const int default_title_indicator_footer_indicator_style = 2131361804;
			
			static Integer()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer()
			{
			}
		}
		
		public class Dimension
		{
			
			// aapt resource value: 2131427328
			public const int default_padding = 2131427328;
			
			// aapt resource value: 2131427329
			public const int estimate_img_size = 2131427329;
			
			// aapt resource value: 2131427330
			public const int font_size_sm = 2131427330;
			
			// aapt resource value: 2131427331
			public const int textSizeSmall = 2131427331;
			
			static Dimension()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension()
			{
			}
		}
		
		public class Drawable
		{
			
			// aapt resource value: 2130837504
			public const int apple_pay = 2130837504;
			
			// aapt resource value: 2130837505
			public const int bell_off = 2130837505;
			
			// aapt resource value: 2130837506
			public const int bell_on = 2130837506;
			
			// aapt resource value: 2130837507
			public const int bg_spinner_between = 2130837507;
			
			// aapt resource value: 2130837508
			public const int bg_spinner_bottom = 2130837508;
			
			// aapt resource value: 2130837509
			public const int bg_spinner_only_1_item = 2130837509;
			
			// aapt resource value: 2130837510
			public const int bg_spinner_top = 2130837510;
			
			// aapt resource value: 2130837511
			public const int calendar = 2130837511;
			
			// aapt resource value: 2130837512
			public const int checkbox_selector = 2130837512;
			
			// aapt resource value: 2130837513
			public const int contansts = 2130837513;
			
			// aapt resource value: 2130837514
			public const int ic_arrow_up = 2130837514;
			
			// aapt resource value: 2130837515
			public const int ic_menu_logo = 2130837515;
			
			// aapt resource value: 2130837516
			public const int ico_add = 2130837516;
			
			// aapt resource value: 2130837517
			public const int ico_phone = 2130837517;
			
			// aapt resource value: 2130837518
			public const int icon_video_call_microphone_off = 2130837518;
			
			// aapt resource value: 2130837519
			public const int icon_video_call_microphone_on = 2130837519;
			
			// aapt resource value: 2130837520
			public const int login_sing_normal_back = 2130837520;
			
			// aapt resource value: 2130837521
			public const int paymant_icon = 2130837521;
			
			// aapt resource value: 2130837522
			public const int paypal = 2130837522;
			
			// aapt resource value: 2130837523
			public const int pdf = 2130837523;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public partial class Styleable
		{
			
			public static int[] ActionBar;
			
			public static int[] ActionBarLayout;
			
			public static int[] ActionMenuItemView;
			
			public static int[] ActionMode;
			
			public static int[] ActivityChooserView;
			
			public static int[] AlertDialog;
			
			public static int[] AppBarLayout;
			
			public static int[] AppBarLayoutStates;
			
			public static int[] AppBarLayout_Layout;
			
			public static int[] AppCompatImageView;
			
			public static int[] AppCompatSeekBar;
			
			public static int[] AppCompatTextHelper;
			
			public static int[] AppCompatTextView;
			
			public static int[] AppCompatTheme;
			
			public static int[] BottomNavigationView;
			
			public static int[] BottomSheetBehavior_Layout;
			
			public static int[] ButtonBarLayout;
			
			public static int[] CardView;
			
			public static int[] CirclePageIndicator;
			
			public static int[] CollapsingToolbarLayout;
			
			public static int[] CollapsingToolbarLayout_Layout;
			
			public static int[] ColorStateListItem;
			
			public static int[] CompoundButton;
			
			public static int[] CoordinatorLayout;
			
			public static int[] CoordinatorLayout_Layout;
			
			public static int[] DesignTheme;
			
			public static int[] DrawerArrowToggle;
			
			public static int[] FloatingActionButton;
			
			public static int[] FloatingActionButton_Behavior_Layout;
			
			public static int[] FontFamily;
			
			public static int[] FontFamilyFont;
			
			public static int[] ForegroundLinearLayout;
			
			public static int[] GenericDraweeHierarchy;
			
			public static int[] LinearLayoutCompat;
			
			public static int[] LinearLayoutCompat_Layout;
			
			public static int[] ListPopupWindow;
			
			public static int[] LoadingImageView;
			
			public static int[] MenuGroup;
			
			public static int[] MenuItem;
			
			public static int[] MenuView;
			
			public static int[] NavigationView;
			
			public static int[] PopupWindow;
			
			public static int[] PopupWindowBackgroundState;
			
			public static int[] ProgressWheel;
			
			public static int[] RecycleListView;
			
			public static int[] RecyclerView;
			
			public static int[] ScrimInsetsFrameLayout;
			
			public static int[] ScrollBar;
			
			public static int[] ScrollingViewBehavior_Layout;
			
			public static int[] SearchView;
			
			public static int[] SignInButton;
			
			public static int[] SimpleDraweeView;
			
			public static int[] SnackbarLayout;
			
			public static int[] Spinner;
			
			public static int[] SwitchCompat;
			
			public static int[] TabItem;
			
			public static int[] TabLayout;
			
			public static int[] TextAppearance;
			
			public static int[] TextInputLayout;
			
			public static int[] TitlePageIndicator;
			
			public static int[] Toolbar;
			
			public static int[] View;
			
			public static int[] ViewBackgroundHelper;
			
			public static int[] ViewPagerIndicator;
			
			public static int[] ViewStubCompat;
			
			public static int[] com_facebook_like_view;
			
			public static int[] com_facebook_login_view;
			
			public static int[] com_facebook_profile_picture_view;
			
		}
		
	}
}
#pragma warning restore 1591
