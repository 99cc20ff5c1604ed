#pragma warning disable 1591

namespace SELVADEX.APP {
    
    
    /// <summary>
    ///  Resource Designer
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
    public class Resource {
        
        static Resource() {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }
        
        public static void UpdateIdValues() {
            global::ZXing.Mobile.Resource.Id.contentFrame = global::SELVADEX.APP.Resource.Id.contentFrame;
            global::ZXing.Mobile.Resource.Layout.zxingscanneractivitylayout = global::SELVADEX.APP.Resource.Layout.zxingscanneractivitylayout;
            global::ZXing.Mobile.Resource.Layout.zxingscannerfragmentlayout = global::SELVADEX.APP.Resource.Layout.zxingscannerfragmentlayout;
        }
        
        /// <summary>
        ///  Resource Designer 
        /// </summary>
        public class Animation {
            
            // aapt resource value: 0x7f040000
            public const int ads_show_anim = 2130968576;
            
            // aapt resource value: 0x7f040001
            public const int fade_in = 2130968577;
            
            // aapt resource value: 0x7f040002
            public const int fade_out = 2130968578;
            
            // aapt resource value: 0x7f040003
            public const int finish_enter_anim = 2130968579;
            
            // aapt resource value: 0x7f040004
            public const int finish_exit_anim = 2130968580;
            
            // aapt resource value: 0x7f040005
            public const int progress_bar_rotate_anim = 2130968581;
            
            // aapt resource value: 0x7f040006
            public const int progress_bar_rotate_anim_gray = 2130968582;
            
            // aapt resource value: 0x7f040007
            public const int push_down_in = 2130968583;
            
            // aapt resource value: 0x7f040008
            public const int push_down_out = 2130968584;
            
            // aapt resource value: 0x7f040009
            public const int push_left_in = 2130968585;
            
            // aapt resource value: 0x7f04000a
            public const int push_left_out = 2130968586;
            
            // aapt resource value: 0x7f04000b
            public const int push_none = 2130968587;
            
            // aapt resource value: 0x7f04000c
            public const int push_right_in = 2130968588;
            
            // aapt resource value: 0x7f04000d
            public const int push_right_out = 2130968589;
            
            // aapt resource value: 0x7f04000e
            public const int push_up_in = 2130968590;
            
            // aapt resource value: 0x7f04000f
            public const int push_up_out = 2130968591;
            
            // aapt resource value: 0x7f040010
            public const int push_up_with_alpha_in = 2130968592;
            
            // aapt resource value: 0x7f040011
            public const int push_up_with_alpha_out = 2130968593;
            
            // aapt resource value: 0x7f040012
            public const int start_enter_anim = 2130968594;
            
            // aapt resource value: 0x7f040013
            public const int start_exit_anim = 2130968595;
            
            // aapt resource value: 0x7f040014
            public const int abc_slide_in_bottom = 2130968596;
            
            // aapt resource value: 0x7f040015
            public const int activity_close_enter = 2130968597;
            
            // aapt resource value: 0x7f040016
            public const int activity_close_exit = 2130968598;
            
            // aapt resource value: 0x7f040017
            public const int activity_open_enter = 2130968599;
            
            // aapt resource value: 0x7f040018
            public const int activity_open_exit = 2130968600;
            
            // aapt resource value: 0x7f040019
            public const int anim_hold = 2130968601;
            
            // aapt resource value: 0x7f04001a
            public const int anim_nothing = 2130968602;
            
            // aapt resource value: 0x7f04001b
            public const int anim_pull_in_bottom = 2130968603;
            
            // aapt resource value: 0x7f04001c
            public const int anim_right_in2 = 2130968604;
            
            // aapt resource value: 0x7f04001d
            public const int anim_right_out2 = 2130968605;
            
            // aapt resource value: 0x7f04001e
            public const int back_slide_right_in = 2130968606;
            
            // aapt resource value: 0x7f04001f
            public const int back_slide_right_out = 2130968607;
            
            // aapt resource value: 0x7f040020
            public const int base_anim_noanim = 2130968608;
            
            // aapt resource value: 0x7f040021
            public const int base_in_down = 2130968609;
            
            // aapt resource value: 0x7f040022
            public const int close_next = 2130968610;
            
            // aapt resource value: 0x7f040023
            public const int dy_search_in = 2130968611;
            
            // aapt resource value: 0x7f040024
            public const int dy_search_out = 2130968612;
            
            // aapt resource value: 0x7f040025
            public const int dy_silde_right_out = 2130968613;
            
            // aapt resource value: 0x7f040026
            public const int dy_slide_left_in = 2130968614;
            
            // aapt resource value: 0x7f040027
            public const int hold = 2130968615;
            
            // aapt resource value: 0x7f040028
            public const int HoldOn = 2130968616;
            
            // aapt resource value: 0x7f040029
            public const int I_Left_Out_Anim = 2130968617;
            
            // aapt resource value: 0x7f04002a
            public const int I_Right_Out_Anim = 2130968618;
            
            // aapt resource value: 0x7f04002b
            public const int in_form_left_anim = 2130968619;
            
            // aapt resource value: 0x7f04002c
            public const int left_from_middle_to_right_anim = 2130968620;
            
            // aapt resource value: 0x7f04002d
            public const int left_in = 2130968621;
            
            // aapt resource value: 0x7f04002e
            public const int left_out = 2130968622;
            
            // aapt resource value: 0x7f04002f
            public const int move_out_left_enter = 2130968623;
            
            // aapt resource value: 0x7f040030
            public const int move_out_left_exit = 2130968624;
            
            // aapt resource value: 0x7f040031
            public const int MoveIn = 2130968625;
            
            // aapt resource value: 0x7f040032
            public const int MoveOut = 2130968626;
            
            // aapt resource value: 0x7f040033
            public const int my_push_down_out = 2130968627;
            
            // aapt resource value: 0x7f040034
            public const int my_push_up_in = 2130968628;
            
            // aapt resource value: 0x7f040035
            public const int new_hold = 2130968629;
            
            // aapt resource value: 0x7f040036
            public const int new_slide_left_in = 2130968630;
            
            // aapt resource value: 0x7f040037
            public const int new_slide_left_out = 2130968631;
            
            // aapt resource value: 0x7f040038
            public const int new_slide_right_in = 2130968632;
            
            // aapt resource value: 0x7f040039
            public const int no_change = 2130968633;
            
            // aapt resource value: 0x7f04003a
            public const int open_enter = 2130968634;
            
            // aapt resource value: 0x7f04003b
            public const int open_exit = 2130968635;
            
            // aapt resource value: 0x7f04003c
            public const int open_main = 2130968636;
            
            // aapt resource value: 0x7f04003d
            public const int out_from_right_anim = 2130968637;
            
            // aapt resource value: 0x7f04003e
            public const int pm_push_left_in = 2130968638;
            
            // aapt resource value: 0x7f04003f
            public const int pm_push_right_out = 2130968639;
            
            // aapt resource value: 0x7f040040
            public const int right_from_left_to_middle_anim = 2130968640;
            
            // aapt resource value: 0x7f040041
            public const int right_in = 2130968641;
            
            // aapt resource value: 0x7f040042
            public const int right_in_fast = 2130968642;
            
            // aapt resource value: 0x7f040043
            public const int right_in_slow = 2130968643;
            
            // aapt resource value: 0x7f040044
            public const int right_out = 2130968644;
            
            // aapt resource value: 0x7f040045
            public const int right_out_slow = 2130968645;
            
            // aapt resource value: 0x7f040046
            public const int roll_down = 2130968646;
            
            // aapt resource value: 0x7f040047
            public const int roll_up_close_anim = 2130968647;
            
            // aapt resource value: 0x7f040048
            public const int roll_up_open_anim = 2130968648;
            
            // aapt resource value: 0x7f040049
            public const int slide_in_left = 2130968649;
            
            // aapt resource value: 0x7f04004a
            public const int slide_in_reverse = 2130968650;
            
            // aapt resource value: 0x7f04004b
            public const int slide_in_right = 2130968651;
            
            // aapt resource value: 0x7f04004c
            public const int slide_left_in = 2130968652;
            
            // aapt resource value: 0x7f04004d
            public const int slide_left_out = 2130968653;
            
            // aapt resource value: 0x7f04004e
            public const int slide_out_left = 2130968654;
            
            // aapt resource value: 0x7f04004f
            public const int slide_out_reverse = 2130968655;
            
            // aapt resource value: 0x7f040050
            public const int slide_out_right = 2130968656;
            
            // aapt resource value: 0x7f040051
            public const int SlideOutToBottom = 2130968657;
            
            // aapt resource value: 0x7f040052
            public const int uc_ux_push_down_out = 2130968658;
            
            // aapt resource value: 0x7f040053
            public const int wechat_exit_enter = 2130968659;
            
            // aapt resource value: 0x7f040054
            public const int wechat_exit_exit = 2130968660;
            
            // aapt resource value: 0x7f040055
            public const int zhuansanchu = 2130968661;
            
            // aapt resource value: 0x7f040056
            public const int zhuansanchu2 = 2130968662;
            
            // aapt resource value: 0x7f040057
            public const int zhuansanjin = 2130968663;
            
            static Animation() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Animation() {
            }
        }
        
        /// <summary>
        ///  Resource Designer 
        /// </summary>
        public class Array {
            
            // aapt resource value: 0x7f060001
            public const int discover_menu_icon = 2131099649;
            
            // aapt resource value: 0x7f060000
            public const int discover_menu_name = 2131099648;
            
            // aapt resource value: 0x7f060005
            public const int family_relationship_titles = 2131099653;
            
            // aapt resource value: 0x7f060002
            public const int info_detail_add_menu_string = 2131099650;
            
            // aapt resource value: 0x7f060004
            public const int photo_scan_pop_menu_names = 2131099652;
            
            // aapt resource value: 0x7f060003
            public const int pm_bottom_menuitem_names = 2131099651;
            
            // aapt resource value: 0x7f060006
            public const int FamilyRelationItems = 2131099654;
            
            // aapt resource value: 0x7f060007
            public const int PhoteScanActionMore = 2131099655;
            
            // aapt resource value: 0x7f060008
            public const int RelationshipArray = 2131099656;
            
            // aapt resource value: 0x7f060009
            public const int sys_discover_menu_names = 2131099657;
            
            static Array() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Array() {
            }
        }
        
        /// <summary>
        ///  Resource Designer 
        /// </summary>
        public class Attribute {
            
            // aapt resource value: 0x7f01000d
            public const int borderRadius = 2130771981;
            
            // aapt resource value: 0x7f010001
            public const int dropRefreshEnable = 2130771969;
            
            // aapt resource value: 0x7f01000c
            public const int iconVisibility = 2130771980;
            
            // aapt resource value: 0x7f010004
            public const int isAutoHideFooter = 2130771972;
            
            // aapt resource value: 0x7f010002
            public const int isAutoUpdateRefreshTime = 2130771970;
            
            // aapt resource value: 0x7f010003
            public const int isNetException = 2130771971;
            
            // aapt resource value: 0x7f01000a
            public const int newText = 2130771978;
            
            // aapt resource value: 0x7f010009
            public const int newTextColor = 2130771977;
            
            // aapt resource value: 0x7f010008
            public const int newTextSize = 2130771976;
            
            // aapt resource value: 0x7f01000b
            public const int newTextVisibility = 2130771979;
            
            // aapt resource value: 0x7f010000
            public const int pullLoadEnale = 2130771968;
            
            // aapt resource value: 0x7f010005
            public const int titleSize = 2130771973;
            
            // aapt resource value: 0x7f010007
            public const int titleText = 2130771975;
            
            // aapt resource value: 0x7f010006
            public const int titleTextColor = 2130771974;
            
            // aapt resource value: 0x7f01000e
            public const int type = 2130771982;
            
            // aapt resource value: 0x7f01000f
            public const int canBeEdited = 2130771983;
            
            static Attribute() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Attribute() {
            }
        }
        
        /// <summary>
        ///  Resource Designer 
        /// </summary>
        public class Color {
            
            // aapt resource value: 0x7f070030
            public const int BtnDefaultColor = 2131165232;
            
            // aapt resource value: 0x7f070032
            public const int PopItemDefaultColor = 2131165234;
            
            // aapt resource value: 0x7f070033
            public const int PopItemPressedColor = 2131165235;
            
            // aapt resource value: 0x7f07002e
            public const int SepLineLightGray = 2131165230;
            
            // aapt resource value: 0x7f07002a
            public const int StrikingTextColor = 2131165226;
            
            // aapt resource value: 0x7f070027
            public const int TitleColor = 2131165223;
            
            // aapt resource value: 0x7f07004c
            public const int add_phone_friend_add_color = 2131165260;
            
            // aapt resource value: 0x7f07004b
            public const int add_phone_friend_btn_color = 2131165259;
            
            // aapt resource value: 0x7f07004d
            public const int add_phone_friend_invite_color = 2131165261;
            
            // aapt resource value: 0x7f07000a
            public const int app_header_bg_color = 2131165194;
            
            // aapt resource value: 0x7f070012
            public const int bg_gray = 2131165202;
            
            // aapt resource value: 0x7f070013
            public const int bg_gray2 = 2131165203;
            
            // aapt resource value: 0x7f070014
            public const int bg_gray3 = 2131165204;
            
            // aapt resource value: 0x7f07000e
            public const int black = 2131165198;
            
            // aapt resource value: 0x7f07001a
            public const int blue_text = 2131165210;
            
            // aapt resource value: 0x7f07004e
            public const int blueplus = 2131165262;
            
            // aapt resource value: 0x7f070017
            public const int bottom_panel_gray = 2131165207;
            
            // aapt resource value: 0x7f070004
            public const int cmmt_name_color = 2131165188;
            
            // aapt resource value: 0x7f070040
            public const int contact_detail_addfriend_bg = 2131165248;
            
            // aapt resource value: 0x7f070015
            public const int contact_group_tab_color = 2131165205;
            
            // aapt resource value: 0x7f070009
            public const int content_panel_color = 2131165193;
            
            // aapt resource value: 0x7f07001c
            public const int deep_yellow_text = 2131165212;
            
            // aapt resource value: 0x7f070043
            public const int dialog_color_cancel = 2131165251;
            
            // aapt resource value: 0x7f070041
            public const int dialog_color_content = 2131165249;
            
            // aapt resource value: 0x7f070042
            public const int dialog_color_divider = 2131165250;
            
            // aapt resource value: 0x7f070044
            public const int dialog_color_ok = 2131165252;
            
            // aapt resource value: 0x7f070001
            public const int dialog_text_color = 2131165185;
            
            // aapt resource value: 0x7f070000
            public const int dialog_title_color = 2131165184;
            
            // aapt resource value: 0x7f07000c
            public const int enabled = 2131165196;
            
            // aapt resource value: 0x7f070011
            public const int gray = 2131165201;
            
            // aapt resource value: 0x7f070019
            public const int gray_divider_border = 2131165209;
            
            // aapt resource value: 0x7f070007
            public const int gray_divider_color = 2131165191;
            
            // aapt resource value: 0x7f07001d
            public const int gray_text = 2131165213;
            
            // aapt resource value: 0x7f070020
            public const int green_other_parent_text = 2131165216;
            
            // aapt resource value: 0x7f07001e
            public const int green_text = 2131165214;
            
            // aapt resource value: 0x7f070016
            public const int header_btn_pressed = 2131165206;
            
            // aapt resource value: 0x7f07003b
            public const int home_menu_color_default = 2131165243;
            
            // aapt resource value: 0x7f07003a
            public const int home_menu_color_pressed = 2131165242;
            
            // aapt resource value: 0x7f070036
            public const int info_adapter_default_color = 2131165238;
            
            // aapt resource value: 0x7f070038
            public const int info_adapter_fav_focus_color = 2131165240;
            
            // aapt resource value: 0x7f070039
            public const int info_adapter_leave_focus_color = 2131165241;
            
            // aapt resource value: 0x7f070037
            public const int info_adapter_zan_focus_color = 2131165239;
            
            // aapt resource value: 0x7f07003f
            public const int info_add_pop_list_bg = 2131165247;
            
            // aapt resource value: 0x7f07003e
            public const int info_add_pop_list_divider = 2131165246;
            
            // aapt resource value: 0x7f070023
            public const int info_failed_tip_bg_color = 2131165219;
            
            // aapt resource value: 0x7f070018
            public const int info_send_bottom_gray = 2131165208;
            
            // aapt resource value: 0x7f07002c
            public const int lightgray_background_color = 2131165228;
            
            // aapt resource value: 0x7f07004a
            public const int list_divider_color = 2131165258;
            
            // aapt resource value: 0x7f07002f
            public const int list_item_focus_color = 2131165231;
            
            // aapt resource value: 0x7f070025
            public const int menu_color_default = 2131165221;
            
            // aapt resource value: 0x7f070026
            public const int menu_color_foucus = 2131165222;
            
            // aapt resource value: 0x7f070049
            public const int multi_img_select_bg_color = 2131165257;
            
            // aapt resource value: 0x7f070021
            public const int other_parent_default = 2131165217;
            
            // aapt resource value: 0x7f070022
            public const int other_parent_focus = 2131165218;
            
            // aapt resource value: 0x7f070047
            public const int photobro_item_bg_color = 2131165255;
            
            // aapt resource value: 0x7f070048
            public const int photobro_item_bg_color_on = 2131165256;
            
            // aapt resource value: 0x7f070045
            public const int photobro_item_text_color = 2131165253;
            
            // aapt resource value: 0x7f070046
            public const int photobro_item_text_color_on = 2131165254;
            
            // aapt resource value: 0x7f07003c
            public const int pm_bottom_menu_text_color_default = 2131165244;
            
            // aapt resource value: 0x7f07003d
            public const int pm_bottom_menu_text_color_focus = 2131165245;
            
            // aapt resource value: 0x7f070031
            public const int popitem_text_color = 2131165233;
            
            // aapt resource value: 0x7f07000f
            public const int red = 2131165199;
            
            // aapt resource value: 0x7f070028
            public const int remark_text_color = 2131165224;
            
            // aapt resource value: 0x7f07002d
            public const int sepline_color = 2131165229;
            
            // aapt resource value: 0x7f070006
            public const int session_mp_title_color = 2131165190;
            
            // aapt resource value: 0x7f070005
            public const int setting_divider_color = 2131165189;
            
            // aapt resource value: 0x7f070003
            public const int setting_menu_color = 2131165187;
            
            // aapt resource value: 0x7f070035
            public const int stick_bg_color = 2131165237;
            
            // aapt resource value: 0x7f07002b
            public const int text_color = 2131165227;
            
            // aapt resource value: 0x7f070008
            public const int title_bg_color = 2131165192;
            
            // aapt resource value: 0x7f070002
            public const int transculent = 2131165186;
            
            // aapt resource value: 0x7f070024
            public const int translucent = 2131165220;
            
            // aapt resource value: 0x7f07001f
            public const int translucent_header_color = 2131165215;
            
            // aapt resource value: 0x7f07000b
            public const int translucent_white = 2131165195;
            
            // aapt resource value: 0x7f070034
            public const int ux_info_list_bg = 2131165236;
            
            // aapt resource value: 0x7f070029
            public const int warn_text_color = 2131165225;
            
            // aapt resource value: 0x7f07000d
            public const int white = 2131165197;
            
            // aapt resource value: 0x7f070010
            public const int yellow = 2131165200;
            
            // aapt resource value: 0x7f07001b
            public const int yellow_text = 2131165211;
            
            // aapt resource value: 0x7f07004f
            public const int appThemeColor = 2131165263;
            
            // aapt resource value: 0x7f070050
            public const int base_black = 2131165264;
            
            // aapt resource value: 0x7f070051
            public const int buddy_role_font_color = 2131165265;
            
            // aapt resource value: 0x7f070052
            public const int common_green = 2131165266;
            
            // aapt resource value: 0x7f070053
            public const int good_wifi = 2131165267;
            
            // aapt resource value: 0x7f070054
            public const int MyRed = 2131165268;
            
            // aapt resource value: 0x7f070055
            public const int poor_wifi = 2131165269;
            
            // aapt resource value: 0x7f070056
            public const int text_gray = 2131165270;
            
            static Color() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Color() {
            }
        }
        
        /// <summary>
        ///  Resource Designer 
        /// </summary>
        public class Dimension {
            
            // aapt resource value: 0x7f08001d
            public const int AppPromptTextSize = 2131230749;
            
            // aapt resource value: 0x7f08001e
            public const int AppSHBackTextSize = 2131230750;
            
            // aapt resource value: 0x7f080034
            public const int DialogBtnTextSize = 2131230772;
            
            // aapt resource value: 0x7f080035
            public const int DialogBtnWidth = 2131230773;
            
            // aapt resource value: 0x7f080033
            public const int DialogContentSize = 2131230771;
            
            // aapt resource value: 0x7f080032
            public const int DialogTitleSize = 2131230770;
            
            // aapt resource value: 0x7f08001f
            public const int HomeMenuHeight = 2131230751;
            
            // aapt resource value: 0x7f080020
            public const int HomeMenuTextSize = 2131230752;
            
            // aapt resource value: 0x7f080001
            public const int InfoTextFont = 2131230721;
            
            // aapt resource value: 0x7f080005
            public const int LargeTextFont = 2131230725;
            
            // aapt resource value: 0x7f080007
            public const int LargeTitleTextFont = 2131230727;
            
            // aapt resource value: 0x7f080039
            public const int PhotoBroListItemHeight = 2131230777;
            
            // aapt resource value: 0x7f08003a
            public const int PhotoBroListItemTextSize = 2131230778;
            
            // aapt resource value: 0x7f080038
            public const int ScreenHeaderSize = 2131230776;
            
            // aapt resource value: 0x7f08000b
            public const int SepHeightDip = 2131230731;
            
            // aapt resource value: 0x7f08000a
            public const int SepHeightPx = 2131230730;
            
            // aapt resource value: 0x7f080004
            public const int SmallTextFont = 2131230724;
            
            // aapt resource value: 0x7f080003
            public const int SmallTextFont2 = 2131230723;
            
            // aapt resource value: 0x7f080006
            public const int SmallTitleTextFont = 2131230726;
            
            // aapt resource value: 0x7f080002
            public const int TextFont = 2131230722;
            
            // aapt resource value: 0x7f080008
            public const int TipsTextFont = 2131230728;
            
            // aapt resource value: 0x7f080009
            public const int TitleHeight = 2131230729;
            
            // aapt resource value: 0x7f08001b
            public const int UXInfoItemHeight = 2131230747;
            
            // aapt resource value: 0x7f08001c
            public const int UserPicWidth = 2131230748;
            
            // aapt resource value: 0x7f080048
            public const int avatar_big = 2131230792;
            
            // aapt resource value: 0x7f080049
            public const int avatar_normal = 2131230793;
            
            // aapt resource value: 0x7f08004a
            public const int avatar_small = 2131230794;
            
            // aapt resource value: 0x7f080014
            public const int big_pic_width = 2131230740;
            
            // aapt resource value: 0x7f080021
            public const int find_psd_tip_size = 2131230753;
            
            // aapt resource value: 0x7f08004c
            public const int font_huge = 2131230796;
            
            // aapt resource value: 0x7f08004e
            public const int font_large = 2131230798;
            
            // aapt resource value: 0x7f08004f
            public const int font_normal = 2131230799;
            
            // aapt resource value: 0x7f080051
            public const int font_small = 2131230801;
            
            // aapt resource value: 0x7f080053
            public const int font_tiny = 2131230803;
            
            // aapt resource value: 0x7f08004b
            public const int font_xhuge = 2131230795;
            
            // aapt resource value: 0x7f08004d
            public const int font_xlarge = 2131230797;
            
            // aapt resource value: 0x7f080050
            public const int font_xnormal = 2131230800;
            
            // aapt resource value: 0x7f080052
            public const int font_xsmall = 2131230802;
            
            // aapt resource value: 0x7f080054
            public const int font_xtiny = 2131230804;
            
            // aapt resource value: 0x7f080022
            public const int info_add_pop_item_height = 2131230754;
            
            // aapt resource value: 0x7f080010
            public const int large_spacing_size = 2131230736;
            
            // aapt resource value: 0x7f080019
            public const int large_text_size = 2131230745;
            
            // aapt resource value: 0x7f080016
            public const int large_title_size = 2131230742;
            
            // aapt resource value: 0x7f080047
            public const int line_item_height = 2131230791;
            
            // aapt resource value: 0x7f080037
            public const int listview_dividerheight_1dip = 2131230775;
            
            // aapt resource value: 0x7f080036
            public const int listview_dividerheight_1px = 2131230774;
            
            // aapt resource value: 0x7f080013
            public const int normal_pic_width = 2131230739;
            
            // aapt resource value: 0x7f08000e
            public const int normal_spacing_size = 2131230734;
            
            // aapt resource value: 0x7f08001a
            public const int normal_text_size = 2131230746;
            
            // aapt resource value: 0x7f08003d
            public const int pm_bottom_emoji_bottom_height = 2131230781;
            
            // aapt resource value: 0x7f08003c
            public const int pm_bottom_emoji_indicator_height = 2131230780;
            
            // aapt resource value: 0x7f08003b
            public const int pm_bottom_indicator_height = 2131230779;
            
            // aapt resource value: 0x7f08003e
            public const int pm_content_spacing_height = 2131230782;
            
            // aapt resource value: 0x7f080040
            public const int pm_left_right_margin = 2131230784;
            
            // aapt resource value: 0x7f08003f
            public const int pm_time_spacing_top_height = 2131230783;
            
            // aapt resource value: 0x7f080041
            public const int pm_voice_length_level1 = 2131230785;
            
            // aapt resource value: 0x7f080042
            public const int pm_voice_length_level2 = 2131230786;
            
            // aapt resource value: 0x7f080043
            public const int pm_voice_length_level3 = 2131230787;
            
            // aapt resource value: 0x7f080044
            public const int pm_voice_length_level4 = 2131230788;
            
            // aapt resource value: 0x7f080045
            public const int pm_voice_length_level5 = 2131230789;
            
            // aapt resource value: 0x7f080046
            public const int pm_voice_length_level6 = 2131230790;
            
            // aapt resource value: 0x7f080023
            public const int size1 = 2131230755;
            
            // aapt resource value: 0x7f080029
            public const int size10 = 2131230761;
            
            // aapt resource value: 0x7f08002a
            public const int size12 = 2131230762;
            
            // aapt resource value: 0x7f08002b
            public const int size14 = 2131230763;
            
            // aapt resource value: 0x7f08002c
            public const int size15 = 2131230764;
            
            // aapt resource value: 0x7f08002d
            public const int size16 = 2131230765;
            
            // aapt resource value: 0x7f08002e
            public const int size18 = 2131230766;
            
            // aapt resource value: 0x7f080024
            public const int size2 = 2131230756;
            
            // aapt resource value: 0x7f08002f
            public const int size20 = 2131230767;
            
            // aapt resource value: 0x7f080030
            public const int size25 = 2131230768;
            
            // aapt resource value: 0x7f080025
            public const int size3 = 2131230757;
            
            // aapt resource value: 0x7f080026
            public const int size4 = 2131230758;
            
            // aapt resource value: 0x7f080027
            public const int size5 = 2131230759;
            
            // aapt resource value: 0x7f080028
            public const int size8 = 2131230760;
            
            // aapt resource value: 0x7f080012
            public const int small_pic_width = 2131230738;
            
            // aapt resource value: 0x7f08000d
            public const int small_spacing_size = 2131230733;
            
            // aapt resource value: 0x7f080018
            public const int small_text_size = 2131230744;
            
            // aapt resource value: 0x7f080015
            public const int small_title_size = 2131230741;
            
            // aapt resource value: 0x7f080055
            public const int spacing_huge = 2131230805;
            
            // aapt resource value: 0x7f080056
            public const int spacing_large = 2131230806;
            
            // aapt resource value: 0x7f080057
            public const int spacing_normal = 2131230807;
            
            // aapt resource value: 0x7f080058
            public const int spacing_small = 2131230808;
            
            // aapt resource value: 0x7f08005a
            public const int spacing_tiny = 2131230810;
            
            // aapt resource value: 0x7f080059
            public const int spacing_xsmall = 2131230809;
            
            // aapt resource value: 0x7f080031
            public const int text_size_16 = 2131230769;
            
            // aapt resource value: 0x7f080017
            public const int tips_text_size = 2131230743;
            
            // aapt resource value: 0x7f080000
            public const int title_height = 2131230720;
            
            // aapt resource value: 0x7f080011
            public const int xlarge_spacing_size = 2131230737;
            
            // aapt resource value: 0x7f08000f
            public const int xnormal_spacing_size = 2131230735;
            
            // aapt resource value: 0x7f08000c
            public const int xsmall_spacing_size = 2131230732;
            
            // aapt resource value: 0x7f08005b
            public const int buddy_role_font_size = 2131230811;
            
            // aapt resource value: 0x7f08005c
            public const int commonMargin = 2131230812;
            
            // aapt resource value: 0x7f08005d
            public const int confirm_btn_paddingH = 2131230813;
            
            // aapt resource value: 0x7f08005e
            public const int confirm_btn_paddingV = 2131230814;
            
            // aapt resource value: 0x7f08005f
            public const int default_space_5 = 2131230815;
            
            // aapt resource value: 0x7f080060
            public const int defaultItemHeight = 2131230816;
            
            // aapt resource value: 0x7f080061
            public const int dp15 = 2131230817;
            
            // aapt resource value: 0x7f080062
            public const int dp8 = 2131230818;
            
            // aapt resource value: 0x7f080063
            public const int GroupContactGridItemSpace = 2131230819;
            
            // aapt resource value: 0x7f080064
            public const int HeaderBarHeight = 2131230820;
            
            // aapt resource value: 0x7f080065
            public const int hor_space_grid_size = 2131230821;
            
            // aapt resource value: 0x7f080066
            public const int mis_item_distance = 2131230822;
            
            // aapt resource value: 0x7f080067
            public const int pad_grid_size_new = 2131230823;
            
            // aapt resource value: 0x7f080068
            public const int padding = 2131230824;
            
            // aapt resource value: 0x7f080069
            public const int pmVoice11Width = 2131230825;
            
            // aapt resource value: 0x7f08006a
            public const int pmVoice13Width = 2131230826;
            
            // aapt resource value: 0x7f08006b
            public const int pmVoice15Width = 2131230827;
            
            // aapt resource value: 0x7f08006c
            public const int pmVoice5Width = 2131230828;
            
            // aapt resource value: 0x7f08006d
            public const int pmVoice7Width = 2131230829;
            
            // aapt resource value: 0x7f08006e
            public const int pmVoice9Width = 2131230830;
            
            static Dimension() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Dimension() {
            }
        }
        
        /// <summary>
        ///  Resource Designer 
        /// </summary>
        public class Drawable {
            
            // aapt resource value: 0x7f020000
            public const int @add = 2130837504;
            
            // aapt resource value: 0x7f020001
            public const int add_friend_btn_selector = 2130837505;
            
            // aapt resource value: 0x7f020002
            public const int add_friend_btn_text_selector = 2130837506;
            
            // aapt resource value: 0x7f020003
            public const int add_line = 2130837507;
            
            // aapt resource value: 0x7f020004
            public const int add_more_img_normal = 2130837508;
            
            // aapt resource value: 0x7f020005
            public const int add_more_img_normal_selector = 2130837509;
            
            // aapt resource value: 0x7f020006
            public const int add_more_img_press = 2130837510;
            
            // aapt resource value: 0x7f020007
            public const int add_msg = 2130837511;
            
            // aapt resource value: 0x7f020008
            public const int add_people = 2130837512;
            
            // aapt resource value: 0x7f020009
            public const int add_phone_friend_add_bg = 2130837513;
            
            // aapt resource value: 0x7f02000a
            public const int add_phone_friend_invite_bg = 2130837514;
            
            // aapt resource value: 0x7f02000b
            public const int add_pic = 2130837515;
            
            // aapt resource value: 0x7f02000c
            public const int add_press = 2130837516;
            
            // aapt resource value: 0x7f02000d
            public const int add_qrcode = 2130837517;
            
            // aapt resource value: 0x7f02000e
            public const int add_talk = 2130837518;
            
            // aapt resource value: 0x7f02000f
            public const int audio_list_l = 2130837519;
            
            // aapt resource value: 0x7f020010
            public const int audio_list_r = 2130837520;
            
            // aapt resource value: 0x7f020011
            public const int avatar_dy_default = 2130837521;
            
            // aapt resource value: 0x7f020012
            public const int back = 2130837522;
            
            // aapt resource value: 0x7f020013
            public const int blue_white_btn_text_selector = 2130837523;
            
            // aapt resource value: 0x7f020014
            public const int boder_shadow_bg = 2130837524;
            
            // aapt resource value: 0x7f020015
            public const int bor_back = 2130837525;
            
            // aapt resource value: 0x7f020016
            public const int bor_back_press = 2130837526;
            
            // aapt resource value: 0x7f020017
            public const int bor_go = 2130837527;
            
            // aapt resource value: 0x7f020018
            public const int bor_go_press = 2130837528;
            
            // aapt resource value: 0x7f020019
            public const int bor_home = 2130837529;
            
            // aapt resource value: 0x7f02001a
            public const int bor_home_press = 2130837530;
            
            // aapt resource value: 0x7f02001b
            public const int bor_more = 2130837531;
            
            // aapt resource value: 0x7f02001c
            public const int bor_more_press = 2130837532;
            
            // aapt resource value: 0x7f02001d
            public const int bor_refresh = 2130837533;
            
            // aapt resource value: 0x7f02001e
            public const int bor_refresh_press = 2130837534;
            
            // aapt resource value: 0x7f02001f
            public const int c_box_off = 2130837535;
            
            // aapt resource value: 0x7f020020
            public const int c_box_on = 2130837536;
            
            // aapt resource value: 0x7f020021
            public const int car_title_gv_selector = 2130837537;
            
            // aapt resource value: 0x7f020022
            public const int close = 2130837538;
            
            // aapt resource value: 0x7f020023
            public const int cloud = 2130837539;
            
            // aapt resource value: 0x7f020024
            public const int conner_bottom = 2130837540;
            
            // aapt resource value: 0x7f020025
            public const int conner_bottom_no_solid = 2130837541;
            
            // aapt resource value: 0x7f020026
            public const int conner_circle = 2130837542;
            
            // aapt resource value: 0x7f020027
            public const int conner_mid_no_solid = 2130837543;
            
            // aapt resource value: 0x7f020028
            public const int conner_top = 2130837544;
            
            // aapt resource value: 0x7f020029
            public const int contact_alliance = 2130837545;
            
            // aapt resource value: 0x7f02002a
            public const int contact_appicon = 2130837546;
            
            // aapt resource value: 0x7f02002b
            public const int contact_detail_blue_btn = 2130837547;
            
            // aapt resource value: 0x7f02002c
            public const int contact_detail_green_btn = 2130837548;
            
            // aapt resource value: 0x7f02002d
            public const int contact_expandable_list_indicator = 2130837549;
            
            // aapt resource value: 0x7f02002e
            public const int contact_fresh_rotate_animdrawable = 2130837550;
            
            // aapt resource value: 0x7f02002f
            public const int contact_group = 2130837551;
            
            // aapt resource value: 0x7f020030
            public const int contact_group_tab_bg_middle = 2130837552;
            
            // aapt resource value: 0x7f020031
            public const int contact_group_tab_bg_middle_focus = 2130837553;
            
            // aapt resource value: 0x7f020032
            public const int contact_group_tab_bg_middle_selector = 2130837554;
            
            // aapt resource value: 0x7f020033
            public const int contact_group_tab_bg_right = 2130837555;
            
            // aapt resource value: 0x7f020034
            public const int contact_group_tab_bg_right_focus = 2130837556;
            
            // aapt resource value: 0x7f020035
            public const int contact_group_tab_bg_right_selector = 2130837557;
            
            // aapt resource value: 0x7f020036
            public const int contact_group_tab_left_bg = 2130837558;
            
            // aapt resource value: 0x7f020037
            public const int contact_group_tab_left_bg_focus = 2130837559;
            
            // aapt resource value: 0x7f020038
            public const int contact_group_tab_left_bg_selector = 2130837560;
            
            // aapt resource value: 0x7f020039
            public const int contact_group_tab_text_selector = 2130837561;
            
            // aapt resource value: 0x7f02003a
            public const int contact_head = 2130837562;
            
            // aapt resource value: 0x7f02003b
            public const int contact_head_blue = 2130837563;
            
            // aapt resource value: 0x7f02003c
            public const int contact_head_white = 2130837564;
            
            // aapt resource value: 0x7f02003d
            public const int contact_msgandphone = 2130837565;
            
            // aapt resource value: 0x7f02003e
            public const int contact_msgicon = 2130837566;
            
            // aapt resource value: 0x7f02003f
            public const int contact_newfriend = 2130837567;
            
            // aapt resource value: 0x7f020040
            public const int contact_school = 2130837568;
            
            // aapt resource value: 0x7f020041
            public const int contact_school_blue = 2130837569;
            
            // aapt resource value: 0x7f020042
            public const int contact_search = 2130837570;
            
            // aapt resource value: 0x7f020043
            public const int contact_subscribe = 2130837571;
            
            // aapt resource value: 0x7f020044
            public const int contact_subscribe_small = 2130837572;
            
            // aapt resource value: 0x7f020045
            public const int corner_bottom_circle = 2130837573;
            
            // aapt resource value: 0x7f020046
            public const int corner_circle_gray_xml = 2130837574;
            
            // aapt resource value: 0x7f020047
            public const int corner_circle_xml = 2130837575;
            
            // aapt resource value: 0x7f020048
            public const int corner_circle_yellow = 2130837576;
            
            // aapt resource value: 0x7f020049
            public const int corner_green_rect_other_parent = 2130837577;
            
            // aapt resource value: 0x7f02004a
            public const int corner_red_rect_bg = 2130837578;
            
            // aapt resource value: 0x7f02004b
            public const int corner_top_circle = 2130837579;
            
            // aapt resource value: 0x7f02004c
            public const int default_avatar = 2130837580;
            
            // aapt resource value: 0x7f02004d
            public const int default_list_item_selector = 2130837581;
            
            // aapt resource value: 0x7f02004e
            public const int default_logo = 2130837582;
            
            // aapt resource value: 0x7f02004f
            public const int default_small_pic = 2130837583;
            
            // aapt resource value: 0x7f020050
            public const int default_small_pic_failed = 2130837584;
            
            // aapt resource value: 0x7f020051
            public const int del_btn_normal = 2130837585;
            
            // aapt resource value: 0x7f020052
            public const int del_msg = 2130837586;
            
            // aapt resource value: 0x7f020053
            public const int delete_all = 2130837587;
            
            // aapt resource value: 0x7f020054
            public const int delete_button = 2130837588;
            
            // aapt resource value: 0x7f020055
            public const int dialog_btn_default = 2130837589;
            
            // aapt resource value: 0x7f020056
            public const int dialog_btn_foucus = 2130837590;
            
            // aapt resource value: 0x7f020057
            public const int dialog_btn_selector = 2130837591;
            
            // aapt resource value: 0x7f020058
            public const int dialog_leftbtn_default = 2130837592;
            
            // aapt resource value: 0x7f020059
            public const int dialog_leftbtn_foucus = 2130837593;
            
            // aapt resource value: 0x7f02005a
            public const int dialog_leftbtn_selector = 2130837594;
            
            // aapt resource value: 0x7f02005b
            public const int dialog_rightbtn_default = 2130837595;
            
            // aapt resource value: 0x7f02005c
            public const int dialog_rightbtn_foucus = 2130837596;
            
            // aapt resource value: 0x7f02005d
            public const int dialog_rightbtn_selector = 2130837597;
            
            // aapt resource value: 0x7f02005e
            public const int disc_near = 2130837598;
            
            // aapt resource value: 0x7f02005f
            public const int disc_qrcode = 2130837599;
            
            // aapt resource value: 0x7f020060
            public const int disc_read = 2130837600;
            
            // aapt resource value: 0x7f020061
            public const int disc_results = 2130837601;
            
            // aapt resource value: 0x7f020062
            public const int disc_syllabus = 2130837602;
            
            // aapt resource value: 0x7f020063
            public const int drop_down_list_arrow = 2130837603;
            
            // aapt resource value: 0x7f020064
            public const int dy_category_menu_bg_selector = 2130837604;
            
            // aapt resource value: 0x7f020065
            public const int dy_menu_bg_focus = 2130837605;
            
            // aapt resource value: 0x7f020066
            public const int e001 = 2130837606;
            
            // aapt resource value: 0x7f020067
            public const int e002 = 2130837607;
            
            // aapt resource value: 0x7f020068
            public const int e003 = 2130837608;
            
            // aapt resource value: 0x7f020069
            public const int e004 = 2130837609;
            
            // aapt resource value: 0x7f02006a
            public const int e005 = 2130837610;
            
            // aapt resource value: 0x7f02006b
            public const int e006 = 2130837611;
            
            // aapt resource value: 0x7f02006c
            public const int e007 = 2130837612;
            
            // aapt resource value: 0x7f02006d
            public const int e008 = 2130837613;
            
            // aapt resource value: 0x7f02006e
            public const int e009 = 2130837614;
            
            // aapt resource value: 0x7f02006f
            public const int e00a = 2130837615;
            
            // aapt resource value: 0x7f020070
            public const int e00b = 2130837616;
            
            // aapt resource value: 0x7f020071
            public const int e00c = 2130837617;
            
            // aapt resource value: 0x7f020072
            public const int e00d = 2130837618;
            
            // aapt resource value: 0x7f020073
            public const int e00e = 2130837619;
            
            // aapt resource value: 0x7f020074
            public const int e00f = 2130837620;
            
            // aapt resource value: 0x7f020075
            public const int e010 = 2130837621;
            
            // aapt resource value: 0x7f020076
            public const int e011 = 2130837622;
            
            // aapt resource value: 0x7f020077
            public const int e012 = 2130837623;
            
            // aapt resource value: 0x7f020078
            public const int e013 = 2130837624;
            
            // aapt resource value: 0x7f020079
            public const int e014 = 2130837625;
            
            // aapt resource value: 0x7f02007a
            public const int e015 = 2130837626;
            
            // aapt resource value: 0x7f02007b
            public const int e016 = 2130837627;
            
            // aapt resource value: 0x7f02007c
            public const int e017 = 2130837628;
            
            // aapt resource value: 0x7f02007d
            public const int e018 = 2130837629;
            
            // aapt resource value: 0x7f02007e
            public const int e019 = 2130837630;
            
            // aapt resource value: 0x7f02007f
            public const int e01a = 2130837631;
            
            // aapt resource value: 0x7f020080
            public const int e01b = 2130837632;
            
            // aapt resource value: 0x7f020081
            public const int e01c = 2130837633;
            
            // aapt resource value: 0x7f020082
            public const int e01d = 2130837634;
            
            // aapt resource value: 0x7f020083
            public const int e01e = 2130837635;
            
            // aapt resource value: 0x7f020084
            public const int e01f = 2130837636;
            
            // aapt resource value: 0x7f020085
            public const int e020 = 2130837637;
            
            // aapt resource value: 0x7f020086
            public const int e021 = 2130837638;
            
            // aapt resource value: 0x7f020087
            public const int e022 = 2130837639;
            
            // aapt resource value: 0x7f020088
            public const int e023 = 2130837640;
            
            // aapt resource value: 0x7f020089
            public const int e024 = 2130837641;
            
            // aapt resource value: 0x7f02008a
            public const int e025 = 2130837642;
            
            // aapt resource value: 0x7f02008b
            public const int e026 = 2130837643;
            
            // aapt resource value: 0x7f02008c
            public const int e027 = 2130837644;
            
            // aapt resource value: 0x7f02008d
            public const int e028 = 2130837645;
            
            // aapt resource value: 0x7f02008e
            public const int e029 = 2130837646;
            
            // aapt resource value: 0x7f02008f
            public const int e02a = 2130837647;
            
            // aapt resource value: 0x7f020090
            public const int e02b = 2130837648;
            
            // aapt resource value: 0x7f020091
            public const int e02c = 2130837649;
            
            // aapt resource value: 0x7f020092
            public const int e02d = 2130837650;
            
            // aapt resource value: 0x7f020093
            public const int e02e = 2130837651;
            
            // aapt resource value: 0x7f020094
            public const int e02f = 2130837652;
            
            // aapt resource value: 0x7f020095
            public const int e030 = 2130837653;
            
            // aapt resource value: 0x7f020096
            public const int e031 = 2130837654;
            
            // aapt resource value: 0x7f020097
            public const int e032 = 2130837655;
            
            // aapt resource value: 0x7f020098
            public const int e033 = 2130837656;
            
            // aapt resource value: 0x7f020099
            public const int e034 = 2130837657;
            
            // aapt resource value: 0x7f02009a
            public const int e035 = 2130837658;
            
            // aapt resource value: 0x7f02009b
            public const int e036 = 2130837659;
            
            // aapt resource value: 0x7f02009c
            public const int e037 = 2130837660;
            
            // aapt resource value: 0x7f02009d
            public const int e038 = 2130837661;
            
            // aapt resource value: 0x7f02009e
            public const int e039 = 2130837662;
            
            // aapt resource value: 0x7f02009f
            public const int e03a = 2130837663;
            
            // aapt resource value: 0x7f0200a0
            public const int e03b = 2130837664;
            
            // aapt resource value: 0x7f0200a1
            public const int e03c = 2130837665;
            
            // aapt resource value: 0x7f0200a2
            public const int e03d = 2130837666;
            
            // aapt resource value: 0x7f0200a3
            public const int e03e = 2130837667;
            
            // aapt resource value: 0x7f0200a4
            public const int e03f = 2130837668;
            
            // aapt resource value: 0x7f0200a5
            public const int e040 = 2130837669;
            
            // aapt resource value: 0x7f0200a6
            public const int e041 = 2130837670;
            
            // aapt resource value: 0x7f0200a7
            public const int e042 = 2130837671;
            
            // aapt resource value: 0x7f0200a8
            public const int e043 = 2130837672;
            
            // aapt resource value: 0x7f0200a9
            public const int e044 = 2130837673;
            
            // aapt resource value: 0x7f0200aa
            public const int e045 = 2130837674;
            
            // aapt resource value: 0x7f0200ab
            public const int e046 = 2130837675;
            
            // aapt resource value: 0x7f0200ac
            public const int e047 = 2130837676;
            
            // aapt resource value: 0x7f0200ad
            public const int e048 = 2130837677;
            
            // aapt resource value: 0x7f0200ae
            public const int e049 = 2130837678;
            
            // aapt resource value: 0x7f0200af
            public const int e04a = 2130837679;
            
            // aapt resource value: 0x7f0200b0
            public const int e04b = 2130837680;
            
            // aapt resource value: 0x7f0200b1
            public const int e04c = 2130837681;
            
            // aapt resource value: 0x7f0200b2
            public const int e04d = 2130837682;
            
            // aapt resource value: 0x7f0200b3
            public const int e04e = 2130837683;
            
            // aapt resource value: 0x7f0200b4
            public const int e04f = 2130837684;
            
            // aapt resource value: 0x7f0200b5
            public const int e050 = 2130837685;
            
            // aapt resource value: 0x7f0200b6
            public const int e051 = 2130837686;
            
            // aapt resource value: 0x7f0200b7
            public const int e052 = 2130837687;
            
            // aapt resource value: 0x7f0200b8
            public const int e053 = 2130837688;
            
            // aapt resource value: 0x7f0200b9
            public const int e054 = 2130837689;
            
            // aapt resource value: 0x7f0200ba
            public const int e055 = 2130837690;
            
            // aapt resource value: 0x7f0200bb
            public const int e056 = 2130837691;
            
            // aapt resource value: 0x7f0200bc
            public const int e057 = 2130837692;
            
            // aapt resource value: 0x7f0200bd
            public const int e058 = 2130837693;
            
            // aapt resource value: 0x7f0200be
            public const int e059 = 2130837694;
            
            // aapt resource value: 0x7f0200bf
            public const int e05a = 2130837695;
            
            // aapt resource value: 0x7f0200c0
            public const int e101 = 2130837696;
            
            // aapt resource value: 0x7f0200c1
            public const int e102 = 2130837697;
            
            // aapt resource value: 0x7f0200c2
            public const int e103 = 2130837698;
            
            // aapt resource value: 0x7f0200c3
            public const int e104 = 2130837699;
            
            // aapt resource value: 0x7f0200c4
            public const int e105 = 2130837700;
            
            // aapt resource value: 0x7f0200c5
            public const int e106 = 2130837701;
            
            // aapt resource value: 0x7f0200c6
            public const int e107 = 2130837702;
            
            // aapt resource value: 0x7f0200c7
            public const int e108 = 2130837703;
            
            // aapt resource value: 0x7f0200c8
            public const int e109 = 2130837704;
            
            // aapt resource value: 0x7f0200c9
            public const int e10a = 2130837705;
            
            // aapt resource value: 0x7f0200ca
            public const int e10b = 2130837706;
            
            // aapt resource value: 0x7f0200cb
            public const int e10c = 2130837707;
            
            // aapt resource value: 0x7f0200cc
            public const int e10d = 2130837708;
            
            // aapt resource value: 0x7f0200cd
            public const int e10e = 2130837709;
            
            // aapt resource value: 0x7f0200ce
            public const int e10f = 2130837710;
            
            // aapt resource value: 0x7f0200cf
            public const int e110 = 2130837711;
            
            // aapt resource value: 0x7f0200d0
            public const int e111 = 2130837712;
            
            // aapt resource value: 0x7f0200d1
            public const int e112 = 2130837713;
            
            // aapt resource value: 0x7f0200d2
            public const int e113 = 2130837714;
            
            // aapt resource value: 0x7f0200d3
            public const int e114 = 2130837715;
            
            // aapt resource value: 0x7f0200d4
            public const int e115 = 2130837716;
            
            // aapt resource value: 0x7f0200d5
            public const int e116 = 2130837717;
            
            // aapt resource value: 0x7f0200d6
            public const int e117 = 2130837718;
            
            // aapt resource value: 0x7f0200d7
            public const int e118 = 2130837719;
            
            // aapt resource value: 0x7f0200d8
            public const int e119 = 2130837720;
            
            // aapt resource value: 0x7f0200d9
            public const int e11a = 2130837721;
            
            // aapt resource value: 0x7f0200da
            public const int e11b = 2130837722;
            
            // aapt resource value: 0x7f0200db
            public const int e11c = 2130837723;
            
            // aapt resource value: 0x7f0200dc
            public const int e11d = 2130837724;
            
            // aapt resource value: 0x7f0200dd
            public const int e11e = 2130837725;
            
            // aapt resource value: 0x7f0200de
            public const int e11f = 2130837726;
            
            // aapt resource value: 0x7f0200df
            public const int e120 = 2130837727;
            
            // aapt resource value: 0x7f0200e0
            public const int e121 = 2130837728;
            
            // aapt resource value: 0x7f0200e1
            public const int e122 = 2130837729;
            
            // aapt resource value: 0x7f0200e2
            public const int e123 = 2130837730;
            
            // aapt resource value: 0x7f0200e3
            public const int e124 = 2130837731;
            
            // aapt resource value: 0x7f0200e4
            public const int e125 = 2130837732;
            
            // aapt resource value: 0x7f0200e5
            public const int e126 = 2130837733;
            
            // aapt resource value: 0x7f0200e6
            public const int e127 = 2130837734;
            
            // aapt resource value: 0x7f0200e7
            public const int e128 = 2130837735;
            
            // aapt resource value: 0x7f0200e8
            public const int e129 = 2130837736;
            
            // aapt resource value: 0x7f0200e9
            public const int e12a = 2130837737;
            
            // aapt resource value: 0x7f0200ea
            public const int e12b = 2130837738;
            
            // aapt resource value: 0x7f0200eb
            public const int e12c = 2130837739;
            
            // aapt resource value: 0x7f0200ec
            public const int e12d = 2130837740;
            
            // aapt resource value: 0x7f0200ed
            public const int e12e = 2130837741;
            
            // aapt resource value: 0x7f0200ee
            public const int e12f = 2130837742;
            
            // aapt resource value: 0x7f0200ef
            public const int e130 = 2130837743;
            
            // aapt resource value: 0x7f0200f0
            public const int e131 = 2130837744;
            
            // aapt resource value: 0x7f0200f1
            public const int e132 = 2130837745;
            
            // aapt resource value: 0x7f0200f2
            public const int e133 = 2130837746;
            
            // aapt resource value: 0x7f0200f3
            public const int e134 = 2130837747;
            
            // aapt resource value: 0x7f0200f4
            public const int e135 = 2130837748;
            
            // aapt resource value: 0x7f0200f5
            public const int e136 = 2130837749;
            
            // aapt resource value: 0x7f0200f6
            public const int e137 = 2130837750;
            
            // aapt resource value: 0x7f0200f7
            public const int e138 = 2130837751;
            
            // aapt resource value: 0x7f0200f8
            public const int e139 = 2130837752;
            
            // aapt resource value: 0x7f0200f9
            public const int e13a = 2130837753;
            
            // aapt resource value: 0x7f0200fa
            public const int e13b = 2130837754;
            
            // aapt resource value: 0x7f0200fb
            public const int e13c = 2130837755;
            
            // aapt resource value: 0x7f0200fc
            public const int e13d = 2130837756;
            
            // aapt resource value: 0x7f0200fd
            public const int e13e = 2130837757;
            
            // aapt resource value: 0x7f0200fe
            public const int e13f = 2130837758;
            
            // aapt resource value: 0x7f0200ff
            public const int e140 = 2130837759;
            
            // aapt resource value: 0x7f020100
            public const int e141 = 2130837760;
            
            // aapt resource value: 0x7f020101
            public const int e142 = 2130837761;
            
            // aapt resource value: 0x7f020102
            public const int e143 = 2130837762;
            
            // aapt resource value: 0x7f020103
            public const int e144 = 2130837763;
            
            // aapt resource value: 0x7f020104
            public const int e145 = 2130837764;
            
            // aapt resource value: 0x7f020105
            public const int e146 = 2130837765;
            
            // aapt resource value: 0x7f020106
            public const int e147 = 2130837766;
            
            // aapt resource value: 0x7f020107
            public const int e148 = 2130837767;
            
            // aapt resource value: 0x7f020108
            public const int e149 = 2130837768;
            
            // aapt resource value: 0x7f020109
            public const int e14a = 2130837769;
            
            // aapt resource value: 0x7f02010a
            public const int e14b = 2130837770;
            
            // aapt resource value: 0x7f02010b
            public const int e14c = 2130837771;
            
            // aapt resource value: 0x7f02010c
            public const int e14d = 2130837772;
            
            // aapt resource value: 0x7f02010d
            public const int e14e = 2130837773;
            
            // aapt resource value: 0x7f02010e
            public const int e14f = 2130837774;
            
            // aapt resource value: 0x7f02010f
            public const int e150 = 2130837775;
            
            // aapt resource value: 0x7f020110
            public const int e151 = 2130837776;
            
            // aapt resource value: 0x7f020111
            public const int e152 = 2130837777;
            
            // aapt resource value: 0x7f020112
            public const int e153 = 2130837778;
            
            // aapt resource value: 0x7f020113
            public const int e154 = 2130837779;
            
            // aapt resource value: 0x7f020114
            public const int e155 = 2130837780;
            
            // aapt resource value: 0x7f020115
            public const int e156 = 2130837781;
            
            // aapt resource value: 0x7f020116
            public const int e157 = 2130837782;
            
            // aapt resource value: 0x7f020117
            public const int e158 = 2130837783;
            
            // aapt resource value: 0x7f020118
            public const int e159 = 2130837784;
            
            // aapt resource value: 0x7f020119
            public const int e15a = 2130837785;
            
            // aapt resource value: 0x7f02011a
            public const int e201 = 2130837786;
            
            // aapt resource value: 0x7f02011b
            public const int e202 = 2130837787;
            
            // aapt resource value: 0x7f02011c
            public const int e203 = 2130837788;
            
            // aapt resource value: 0x7f02011d
            public const int e204 = 2130837789;
            
            // aapt resource value: 0x7f02011e
            public const int e205 = 2130837790;
            
            // aapt resource value: 0x7f02011f
            public const int e206 = 2130837791;
            
            // aapt resource value: 0x7f020120
            public const int e207 = 2130837792;
            
            // aapt resource value: 0x7f020121
            public const int e208 = 2130837793;
            
            // aapt resource value: 0x7f020122
            public const int e209 = 2130837794;
            
            // aapt resource value: 0x7f020123
            public const int e20a = 2130837795;
            
            // aapt resource value: 0x7f020124
            public const int e20b = 2130837796;
            
            // aapt resource value: 0x7f020125
            public const int e20c = 2130837797;
            
            // aapt resource value: 0x7f020126
            public const int e20d = 2130837798;
            
            // aapt resource value: 0x7f020127
            public const int e20e = 2130837799;
            
            // aapt resource value: 0x7f020128
            public const int e20f = 2130837800;
            
            // aapt resource value: 0x7f020129
            public const int e210 = 2130837801;
            
            // aapt resource value: 0x7f02012a
            public const int e211 = 2130837802;
            
            // aapt resource value: 0x7f02012b
            public const int e212 = 2130837803;
            
            // aapt resource value: 0x7f02012c
            public const int e213 = 2130837804;
            
            // aapt resource value: 0x7f02012d
            public const int e214 = 2130837805;
            
            // aapt resource value: 0x7f02012e
            public const int e215 = 2130837806;
            
            // aapt resource value: 0x7f02012f
            public const int e216 = 2130837807;
            
            // aapt resource value: 0x7f020130
            public const int e217 = 2130837808;
            
            // aapt resource value: 0x7f020131
            public const int e218 = 2130837809;
            
            // aapt resource value: 0x7f020132
            public const int e219 = 2130837810;
            
            // aapt resource value: 0x7f020133
            public const int e21a = 2130837811;
            
            // aapt resource value: 0x7f020134
            public const int e21b = 2130837812;
            
            // aapt resource value: 0x7f020135
            public const int e21c = 2130837813;
            
            // aapt resource value: 0x7f020136
            public const int e21d = 2130837814;
            
            // aapt resource value: 0x7f020137
            public const int e21e = 2130837815;
            
            // aapt resource value: 0x7f020138
            public const int e21f = 2130837816;
            
            // aapt resource value: 0x7f020139
            public const int e220 = 2130837817;
            
            // aapt resource value: 0x7f02013a
            public const int e221 = 2130837818;
            
            // aapt resource value: 0x7f02013b
            public const int e222 = 2130837819;
            
            // aapt resource value: 0x7f02013c
            public const int e223 = 2130837820;
            
            // aapt resource value: 0x7f02013d
            public const int e224 = 2130837821;
            
            // aapt resource value: 0x7f02013e
            public const int e225 = 2130837822;
            
            // aapt resource value: 0x7f02013f
            public const int e226 = 2130837823;
            
            // aapt resource value: 0x7f020140
            public const int e227 = 2130837824;
            
            // aapt resource value: 0x7f020141
            public const int e228 = 2130837825;
            
            // aapt resource value: 0x7f020142
            public const int e229 = 2130837826;
            
            // aapt resource value: 0x7f020143
            public const int e22a = 2130837827;
            
            // aapt resource value: 0x7f020144
            public const int e22b = 2130837828;
            
            // aapt resource value: 0x7f020145
            public const int e22c = 2130837829;
            
            // aapt resource value: 0x7f020146
            public const int e22d = 2130837830;
            
            // aapt resource value: 0x7f020147
            public const int e22e = 2130837831;
            
            // aapt resource value: 0x7f020148
            public const int e22f = 2130837832;
            
            // aapt resource value: 0x7f020149
            public const int e230 = 2130837833;
            
            // aapt resource value: 0x7f02014a
            public const int e231 = 2130837834;
            
            // aapt resource value: 0x7f02014b
            public const int e232 = 2130837835;
            
            // aapt resource value: 0x7f02014c
            public const int e233 = 2130837836;
            
            // aapt resource value: 0x7f02014d
            public const int e234 = 2130837837;
            
            // aapt resource value: 0x7f02014e
            public const int e235 = 2130837838;
            
            // aapt resource value: 0x7f02014f
            public const int e236 = 2130837839;
            
            // aapt resource value: 0x7f020150
            public const int e237 = 2130837840;
            
            // aapt resource value: 0x7f020151
            public const int e238 = 2130837841;
            
            // aapt resource value: 0x7f020152
            public const int e239 = 2130837842;
            
            // aapt resource value: 0x7f020153
            public const int e23a = 2130837843;
            
            // aapt resource value: 0x7f020154
            public const int e23b = 2130837844;
            
            // aapt resource value: 0x7f020155
            public const int e23c = 2130837845;
            
            // aapt resource value: 0x7f020156
            public const int e23d = 2130837846;
            
            // aapt resource value: 0x7f020157
            public const int e23e = 2130837847;
            
            // aapt resource value: 0x7f020158
            public const int e23f = 2130837848;
            
            // aapt resource value: 0x7f020159
            public const int e240 = 2130837849;
            
            // aapt resource value: 0x7f02015a
            public const int e241 = 2130837850;
            
            // aapt resource value: 0x7f02015b
            public const int e242 = 2130837851;
            
            // aapt resource value: 0x7f02015c
            public const int e243 = 2130837852;
            
            // aapt resource value: 0x7f02015d
            public const int e244 = 2130837853;
            
            // aapt resource value: 0x7f02015e
            public const int e245 = 2130837854;
            
            // aapt resource value: 0x7f02015f
            public const int e246 = 2130837855;
            
            // aapt resource value: 0x7f020160
            public const int e247 = 2130837856;
            
            // aapt resource value: 0x7f020161
            public const int e248 = 2130837857;
            
            // aapt resource value: 0x7f020162
            public const int e249 = 2130837858;
            
            // aapt resource value: 0x7f020163
            public const int e24a = 2130837859;
            
            // aapt resource value: 0x7f020164
            public const int e24b = 2130837860;
            
            // aapt resource value: 0x7f020165
            public const int e24c = 2130837861;
            
            // aapt resource value: 0x7f020166
            public const int e24d = 2130837862;
            
            // aapt resource value: 0x7f020167
            public const int e24e = 2130837863;
            
            // aapt resource value: 0x7f020168
            public const int e24f = 2130837864;
            
            // aapt resource value: 0x7f020169
            public const int e250 = 2130837865;
            
            // aapt resource value: 0x7f02016a
            public const int e251 = 2130837866;
            
            // aapt resource value: 0x7f02016b
            public const int e252 = 2130837867;
            
            // aapt resource value: 0x7f02016c
            public const int e253 = 2130837868;
            
            // aapt resource value: 0x7f02016d
            public const int e301 = 2130837869;
            
            // aapt resource value: 0x7f02016e
            public const int e302 = 2130837870;
            
            // aapt resource value: 0x7f02016f
            public const int e303 = 2130837871;
            
            // aapt resource value: 0x7f020170
            public const int e304 = 2130837872;
            
            // aapt resource value: 0x7f020171
            public const int e305 = 2130837873;
            
            // aapt resource value: 0x7f020172
            public const int e306 = 2130837874;
            
            // aapt resource value: 0x7f020173
            public const int e307 = 2130837875;
            
            // aapt resource value: 0x7f020174
            public const int e308 = 2130837876;
            
            // aapt resource value: 0x7f020175
            public const int e309 = 2130837877;
            
            // aapt resource value: 0x7f020176
            public const int e30a = 2130837878;
            
            // aapt resource value: 0x7f020177
            public const int e30b = 2130837879;
            
            // aapt resource value: 0x7f020178
            public const int e30c = 2130837880;
            
            // aapt resource value: 0x7f020179
            public const int e30d = 2130837881;
            
            // aapt resource value: 0x7f02017a
            public const int e30e = 2130837882;
            
            // aapt resource value: 0x7f02017b
            public const int e30f = 2130837883;
            
            // aapt resource value: 0x7f02017c
            public const int e310 = 2130837884;
            
            // aapt resource value: 0x7f02017d
            public const int e311 = 2130837885;
            
            // aapt resource value: 0x7f02017e
            public const int e312 = 2130837886;
            
            // aapt resource value: 0x7f02017f
            public const int e313 = 2130837887;
            
            // aapt resource value: 0x7f020180
            public const int e314 = 2130837888;
            
            // aapt resource value: 0x7f020181
            public const int e315 = 2130837889;
            
            // aapt resource value: 0x7f020182
            public const int e316 = 2130837890;
            
            // aapt resource value: 0x7f020183
            public const int e317 = 2130837891;
            
            // aapt resource value: 0x7f020184
            public const int e318 = 2130837892;
            
            // aapt resource value: 0x7f020185
            public const int e319 = 2130837893;
            
            // aapt resource value: 0x7f020186
            public const int e31a = 2130837894;
            
            // aapt resource value: 0x7f020187
            public const int e31b = 2130837895;
            
            // aapt resource value: 0x7f020188
            public const int e31c = 2130837896;
            
            // aapt resource value: 0x7f020189
            public const int e31d = 2130837897;
            
            // aapt resource value: 0x7f02018a
            public const int e31e = 2130837898;
            
            // aapt resource value: 0x7f02018b
            public const int e31f = 2130837899;
            
            // aapt resource value: 0x7f02018c
            public const int e320 = 2130837900;
            
            // aapt resource value: 0x7f02018d
            public const int e321 = 2130837901;
            
            // aapt resource value: 0x7f02018e
            public const int e322 = 2130837902;
            
            // aapt resource value: 0x7f02018f
            public const int e323 = 2130837903;
            
            // aapt resource value: 0x7f020190
            public const int e324 = 2130837904;
            
            // aapt resource value: 0x7f020191
            public const int e325 = 2130837905;
            
            // aapt resource value: 0x7f020192
            public const int e326 = 2130837906;
            
            // aapt resource value: 0x7f020193
            public const int e327 = 2130837907;
            
            // aapt resource value: 0x7f020194
            public const int e328 = 2130837908;
            
            // aapt resource value: 0x7f020195
            public const int e329 = 2130837909;
            
            // aapt resource value: 0x7f020196
            public const int e32a = 2130837910;
            
            // aapt resource value: 0x7f020197
            public const int e32b = 2130837911;
            
            // aapt resource value: 0x7f020198
            public const int e32c = 2130837912;
            
            // aapt resource value: 0x7f020199
            public const int e32d = 2130837913;
            
            // aapt resource value: 0x7f02019a
            public const int e32e = 2130837914;
            
            // aapt resource value: 0x7f02019b
            public const int e32f = 2130837915;
            
            // aapt resource value: 0x7f02019c
            public const int e330 = 2130837916;
            
            // aapt resource value: 0x7f02019d
            public const int e331 = 2130837917;
            
            // aapt resource value: 0x7f02019e
            public const int e332 = 2130837918;
            
            // aapt resource value: 0x7f02019f
            public const int e333 = 2130837919;
            
            // aapt resource value: 0x7f0201a0
            public const int e334 = 2130837920;
            
            // aapt resource value: 0x7f0201a1
            public const int e335 = 2130837921;
            
            // aapt resource value: 0x7f0201a2
            public const int e336 = 2130837922;
            
            // aapt resource value: 0x7f0201a3
            public const int e337 = 2130837923;
            
            // aapt resource value: 0x7f0201a4
            public const int e338 = 2130837924;
            
            // aapt resource value: 0x7f0201a5
            public const int e339 = 2130837925;
            
            // aapt resource value: 0x7f0201a6
            public const int e33a = 2130837926;
            
            // aapt resource value: 0x7f0201a7
            public const int e33b = 2130837927;
            
            // aapt resource value: 0x7f0201a8
            public const int e33c = 2130837928;
            
            // aapt resource value: 0x7f0201a9
            public const int e33d = 2130837929;
            
            // aapt resource value: 0x7f0201aa
            public const int e33e = 2130837930;
            
            // aapt resource value: 0x7f0201ab
            public const int e33f = 2130837931;
            
            // aapt resource value: 0x7f0201ac
            public const int e340 = 2130837932;
            
            // aapt resource value: 0x7f0201ad
            public const int e341 = 2130837933;
            
            // aapt resource value: 0x7f0201ae
            public const int e342 = 2130837934;
            
            // aapt resource value: 0x7f0201af
            public const int e343 = 2130837935;
            
            // aapt resource value: 0x7f0201b0
            public const int e344 = 2130837936;
            
            // aapt resource value: 0x7f0201b1
            public const int e345 = 2130837937;
            
            // aapt resource value: 0x7f0201b2
            public const int e346 = 2130837938;
            
            // aapt resource value: 0x7f0201b3
            public const int e347 = 2130837939;
            
            // aapt resource value: 0x7f0201b4
            public const int e348 = 2130837940;
            
            // aapt resource value: 0x7f0201b5
            public const int e349 = 2130837941;
            
            // aapt resource value: 0x7f0201b6
            public const int e34a = 2130837942;
            
            // aapt resource value: 0x7f0201b7
            public const int e34b = 2130837943;
            
            // aapt resource value: 0x7f0201b8
            public const int e34c = 2130837944;
            
            // aapt resource value: 0x7f0201b9
            public const int e34d = 2130837945;
            
            // aapt resource value: 0x7f0201ba
            public const int e401 = 2130837946;
            
            // aapt resource value: 0x7f0201bb
            public const int e402 = 2130837947;
            
            // aapt resource value: 0x7f0201bc
            public const int e403 = 2130837948;
            
            // aapt resource value: 0x7f0201bd
            public const int e404 = 2130837949;
            
            // aapt resource value: 0x7f0201be
            public const int e405 = 2130837950;
            
            // aapt resource value: 0x7f0201bf
            public const int e406 = 2130837951;
            
            // aapt resource value: 0x7f0201c0
            public const int e407 = 2130837952;
            
            // aapt resource value: 0x7f0201c1
            public const int e408 = 2130837953;
            
            // aapt resource value: 0x7f0201c2
            public const int e409 = 2130837954;
            
            // aapt resource value: 0x7f0201c3
            public const int e40a = 2130837955;
            
            // aapt resource value: 0x7f0201c4
            public const int e40b = 2130837956;
            
            // aapt resource value: 0x7f0201c5
            public const int e40c = 2130837957;
            
            // aapt resource value: 0x7f0201c6
            public const int e40d = 2130837958;
            
            // aapt resource value: 0x7f0201c7
            public const int e40e = 2130837959;
            
            // aapt resource value: 0x7f0201c8
            public const int e40f = 2130837960;
            
            // aapt resource value: 0x7f0201c9
            public const int e410 = 2130837961;
            
            // aapt resource value: 0x7f0201ca
            public const int e411 = 2130837962;
            
            // aapt resource value: 0x7f0201cb
            public const int e412 = 2130837963;
            
            // aapt resource value: 0x7f0201cc
            public const int e413 = 2130837964;
            
            // aapt resource value: 0x7f0201cd
            public const int e414 = 2130837965;
            
            // aapt resource value: 0x7f0201ce
            public const int e415 = 2130837966;
            
            // aapt resource value: 0x7f0201cf
            public const int e416 = 2130837967;
            
            // aapt resource value: 0x7f0201d0
            public const int e417 = 2130837968;
            
            // aapt resource value: 0x7f0201d1
            public const int e418 = 2130837969;
            
            // aapt resource value: 0x7f0201d2
            public const int e419 = 2130837970;
            
            // aapt resource value: 0x7f0201d3
            public const int e41a = 2130837971;
            
            // aapt resource value: 0x7f0201d4
            public const int e41b = 2130837972;
            
            // aapt resource value: 0x7f0201d5
            public const int e41c = 2130837973;
            
            // aapt resource value: 0x7f0201d6
            public const int e41d = 2130837974;
            
            // aapt resource value: 0x7f0201d7
            public const int e41e = 2130837975;
            
            // aapt resource value: 0x7f0201d8
            public const int e41f = 2130837976;
            
            // aapt resource value: 0x7f0201d9
            public const int e420 = 2130837977;
            
            // aapt resource value: 0x7f0201da
            public const int e421 = 2130837978;
            
            // aapt resource value: 0x7f0201db
            public const int e422 = 2130837979;
            
            // aapt resource value: 0x7f0201dc
            public const int e423 = 2130837980;
            
            // aapt resource value: 0x7f0201dd
            public const int e424 = 2130837981;
            
            // aapt resource value: 0x7f0201de
            public const int e425 = 2130837982;
            
            // aapt resource value: 0x7f0201df
            public const int e426 = 2130837983;
            
            // aapt resource value: 0x7f0201e0
            public const int e427 = 2130837984;
            
            // aapt resource value: 0x7f0201e1
            public const int e428 = 2130837985;
            
            // aapt resource value: 0x7f0201e2
            public const int e429 = 2130837986;
            
            // aapt resource value: 0x7f0201e3
            public const int e42a = 2130837987;
            
            // aapt resource value: 0x7f0201e4
            public const int e42b = 2130837988;
            
            // aapt resource value: 0x7f0201e5
            public const int e42c = 2130837989;
            
            // aapt resource value: 0x7f0201e6
            public const int e42d = 2130837990;
            
            // aapt resource value: 0x7f0201e7
            public const int e42e = 2130837991;
            
            // aapt resource value: 0x7f0201e8
            public const int e42f = 2130837992;
            
            // aapt resource value: 0x7f0201e9
            public const int e430 = 2130837993;
            
            // aapt resource value: 0x7f0201ea
            public const int e431 = 2130837994;
            
            // aapt resource value: 0x7f0201eb
            public const int e432 = 2130837995;
            
            // aapt resource value: 0x7f0201ec
            public const int e433 = 2130837996;
            
            // aapt resource value: 0x7f0201ed
            public const int e434 = 2130837997;
            
            // aapt resource value: 0x7f0201ee
            public const int e435 = 2130837998;
            
            // aapt resource value: 0x7f0201ef
            public const int e436 = 2130837999;
            
            // aapt resource value: 0x7f0201f0
            public const int e437 = 2130838000;
            
            // aapt resource value: 0x7f0201f1
            public const int e438 = 2130838001;
            
            // aapt resource value: 0x7f0201f2
            public const int e439 = 2130838002;
            
            // aapt resource value: 0x7f0201f3
            public const int e43a = 2130838003;
            
            // aapt resource value: 0x7f0201f4
            public const int e43b = 2130838004;
            
            // aapt resource value: 0x7f0201f5
            public const int e43c = 2130838005;
            
            // aapt resource value: 0x7f0201f6
            public const int e43d = 2130838006;
            
            // aapt resource value: 0x7f0201f7
            public const int e43e = 2130838007;
            
            // aapt resource value: 0x7f0201f8
            public const int e43f = 2130838008;
            
            // aapt resource value: 0x7f0201f9
            public const int e440 = 2130838009;
            
            // aapt resource value: 0x7f0201fa
            public const int e441 = 2130838010;
            
            // aapt resource value: 0x7f0201fb
            public const int e442 = 2130838011;
            
            // aapt resource value: 0x7f0201fc
            public const int e443 = 2130838012;
            
            // aapt resource value: 0x7f0201fd
            public const int e444 = 2130838013;
            
            // aapt resource value: 0x7f0201fe
            public const int e445 = 2130838014;
            
            // aapt resource value: 0x7f0201ff
            public const int e446 = 2130838015;
            
            // aapt resource value: 0x7f020200
            public const int e447 = 2130838016;
            
            // aapt resource value: 0x7f020201
            public const int e448 = 2130838017;
            
            // aapt resource value: 0x7f020202
            public const int e449 = 2130838018;
            
            // aapt resource value: 0x7f020203
            public const int e44a = 2130838019;
            
            // aapt resource value: 0x7f020204
            public const int e44b = 2130838020;
            
            // aapt resource value: 0x7f020205
            public const int e44c = 2130838021;
            
            // aapt resource value: 0x7f020206
            public const int e501 = 2130838022;
            
            // aapt resource value: 0x7f020207
            public const int e502 = 2130838023;
            
            // aapt resource value: 0x7f020208
            public const int e503 = 2130838024;
            
            // aapt resource value: 0x7f020209
            public const int e504 = 2130838025;
            
            // aapt resource value: 0x7f02020a
            public const int e505 = 2130838026;
            
            // aapt resource value: 0x7f02020b
            public const int e506 = 2130838027;
            
            // aapt resource value: 0x7f02020c
            public const int e507 = 2130838028;
            
            // aapt resource value: 0x7f02020d
            public const int e508 = 2130838029;
            
            // aapt resource value: 0x7f02020e
            public const int e509 = 2130838030;
            
            // aapt resource value: 0x7f02020f
            public const int e50a = 2130838031;
            
            // aapt resource value: 0x7f020210
            public const int e50b = 2130838032;
            
            // aapt resource value: 0x7f020211
            public const int e50c = 2130838033;
            
            // aapt resource value: 0x7f020212
            public const int e50d = 2130838034;
            
            // aapt resource value: 0x7f020213
            public const int e50e = 2130838035;
            
            // aapt resource value: 0x7f020214
            public const int e50f = 2130838036;
            
            // aapt resource value: 0x7f020215
            public const int e510 = 2130838037;
            
            // aapt resource value: 0x7f020216
            public const int e511 = 2130838038;
            
            // aapt resource value: 0x7f020217
            public const int e512 = 2130838039;
            
            // aapt resource value: 0x7f020218
            public const int e513 = 2130838040;
            
            // aapt resource value: 0x7f020219
            public const int e514 = 2130838041;
            
            // aapt resource value: 0x7f02021a
            public const int e515 = 2130838042;
            
            // aapt resource value: 0x7f02021b
            public const int e516 = 2130838043;
            
            // aapt resource value: 0x7f02021c
            public const int e517 = 2130838044;
            
            // aapt resource value: 0x7f02021d
            public const int e518 = 2130838045;
            
            // aapt resource value: 0x7f02021e
            public const int e519 = 2130838046;
            
            // aapt resource value: 0x7f02021f
            public const int e51a = 2130838047;
            
            // aapt resource value: 0x7f020220
            public const int e51b = 2130838048;
            
            // aapt resource value: 0x7f020221
            public const int e51c = 2130838049;
            
            // aapt resource value: 0x7f020222
            public const int e51d = 2130838050;
            
            // aapt resource value: 0x7f020223
            public const int e51e = 2130838051;
            
            // aapt resource value: 0x7f020224
            public const int e51f = 2130838052;
            
            // aapt resource value: 0x7f020225
            public const int e520 = 2130838053;
            
            // aapt resource value: 0x7f020226
            public const int e521 = 2130838054;
            
            // aapt resource value: 0x7f020227
            public const int e522 = 2130838055;
            
            // aapt resource value: 0x7f020228
            public const int e523 = 2130838056;
            
            // aapt resource value: 0x7f020229
            public const int e524 = 2130838057;
            
            // aapt resource value: 0x7f02022a
            public const int e525 = 2130838058;
            
            // aapt resource value: 0x7f02022b
            public const int e526 = 2130838059;
            
            // aapt resource value: 0x7f02022c
            public const int e527 = 2130838060;
            
            // aapt resource value: 0x7f02022d
            public const int e528 = 2130838061;
            
            // aapt resource value: 0x7f02022e
            public const int e529 = 2130838062;
            
            // aapt resource value: 0x7f02022f
            public const int e52a = 2130838063;
            
            // aapt resource value: 0x7f020230
            public const int e52b = 2130838064;
            
            // aapt resource value: 0x7f020231
            public const int e52c = 2130838065;
            
            // aapt resource value: 0x7f020232
            public const int e52d = 2130838066;
            
            // aapt resource value: 0x7f020233
            public const int e52e = 2130838067;
            
            // aapt resource value: 0x7f020234
            public const int e52f = 2130838068;
            
            // aapt resource value: 0x7f020235
            public const int e530 = 2130838069;
            
            // aapt resource value: 0x7f020236
            public const int e531 = 2130838070;
            
            // aapt resource value: 0x7f020237
            public const int e532 = 2130838071;
            
            // aapt resource value: 0x7f020238
            public const int e533 = 2130838072;
            
            // aapt resource value: 0x7f020239
            public const int e534 = 2130838073;
            
            // aapt resource value: 0x7f02023a
            public const int e535 = 2130838074;
            
            // aapt resource value: 0x7f02023b
            public const int e536 = 2130838075;
            
            // aapt resource value: 0x7f02023c
            public const int e537 = 2130838076;
            
            // aapt resource value: 0x7f02023d
            public const int edit_compose = 2130838077;
            
            // aapt resource value: 0x7f02023e
            public const int edit_corner_circle_bg = 2130838078;
            
            // aapt resource value: 0x7f02023f
            public const int empty_failed = 2130838079;
            
            // aapt resource value: 0x7f020240
            public const int filter = 2130838080;
            
            // aapt resource value: 0x7f020241
            public const int gg_close = 2130838081;
            
            // aapt resource value: 0x7f020242
            public const int gg_close_highlighted = 2130838082;
            
            // aapt resource value: 0x7f020243
            public const int gg_close_seletor = 2130838083;
            
            // aapt resource value: 0x7f020244
            public const int gg_icon = 2130838084;
            
            // aapt resource value: 0x7f020245
            public const int gray_click_selector = 2130838085;
            
            // aapt resource value: 0x7f020246
            public const int gray_line_bottom_border = 2130838086;
            
            // aapt resource value: 0x7f020247
            public const int guid01 = 2130838087;
            
            // aapt resource value: 0x7f020248
            public const int guid02 = 2130838088;
            
            // aapt resource value: 0x7f020249
            public const int guid03 = 2130838089;
            
            // aapt resource value: 0x7f02024a
            public const int header_btn_seletor = 2130838090;
            
            // aapt resource value: 0x7f02024b
            public const int header_btn_textcolor_seletor = 2130838091;
            
            // aapt resource value: 0x7f02024c
            public const int home_button_chez = 2130838092;
            
            // aapt resource value: 0x7f02024d
            public const int home_button_chez_press = 2130838093;
            
            // aapt resource value: 0x7f02024e
            public const int home_button_contact1 = 2130838094;
            
            // aapt resource value: 0x7f02024f
            public const int home_button_contact_press_1 = 2130838095;
            
            // aapt resource value: 0x7f020250
            public const int home_button_disc1 = 2130838096;
            
            // aapt resource value: 0x7f020251
            public const int home_button_disc_press1 = 2130838097;
            
            // aapt resource value: 0x7f020252
            public const int home_button_my1 = 2130838098;
            
            // aapt resource value: 0x7f020253
            public const int home_button_my_press1 = 2130838099;
            
            // aapt resource value: 0x7f020254
            public const int home_button_session = 2130838100;
            
            // aapt resource value: 0x7f020255
            public const int home_button_session_press = 2130838101;
            
            // aapt resource value: 0x7f020256
            public const int home_button_ux1 = 2130838102;
            
            // aapt resource value: 0x7f020257
            public const int home_button_ux_press1 = 2130838103;
            
            // aapt resource value: 0x7f020258
            public const int home_car_selector = 2130838104;
            
            // aapt resource value: 0x7f020259
            public const int home_contact_seletor = 2130838105;
            
            // aapt resource value: 0x7f02025a
            public const int home_conversation_seletor = 2130838106;
            
            // aapt resource value: 0x7f02025b
            public const int home_discover_seletor = 2130838107;
            
            // aapt resource value: 0x7f02025c
            public const int home_menu_text_color_selector = 2130838108;
            
            // aapt resource value: 0x7f02025d
            public const int home_mine_seletor = 2130838109;
            
            // aapt resource value: 0x7f02025e
            public const int home_ux_seletor = 2130838110;
            
            // aapt resource value: 0x7f02025f
            public const int home_writemsg_camera = 2130838111;
            
            // aapt resource value: 0x7f020260
            public const int home_writemsg_camera_press = 2130838112;
            
            // aapt resource value: 0x7f020261
            public const int home_writemsg_camera_seletor = 2130838113;
            
            // aapt resource value: 0x7f020262
            public const int home_writemsg_face = 2130838114;
            
            // aapt resource value: 0x7f020263
            public const int home_writemsg_face_press = 2130838115;
            
            // aapt resource value: 0x7f020264
            public const int home_writemsg_face_seletor = 2130838116;
            
            // aapt resource value: 0x7f020265
            public const int home_writemsg_file = 2130838117;
            
            // aapt resource value: 0x7f020266
            public const int home_writemsg_file_press = 2130838118;
            
            // aapt resource value: 0x7f020267
            public const int home_writemsg_file_seletor = 2130838119;
            
            // aapt resource value: 0x7f020268
            public const int home_writemsg_more = 2130838120;
            
            // aapt resource value: 0x7f020269
            public const int home_writemsg_more_press = 2130838121;
            
            // aapt resource value: 0x7f02026a
            public const int home_writemsg_more_seletor = 2130838122;
            
            // aapt resource value: 0x7f02026b
            public const int home_writemsg_pic = 2130838123;
            
            // aapt resource value: 0x7f02026c
            public const int home_writemsg_pic_press = 2130838124;
            
            // aapt resource value: 0x7f02026d
            public const int home_writemsg_pic_seletor = 2130838125;
            
            // aapt resource value: 0x7f02026e
            public const int home_writemsg_talk = 2130838126;
            
            // aapt resource value: 0x7f02026f
            public const int home_writemsg_talk_press = 2130838127;
            
            // aapt resource value: 0x7f020270
            public const int home_writemsg_talk_selector = 2130838128;
            
            // aapt resource value: 0x7f020271
            public const int Icon = 2130838129;
            
            // aapt resource value: 0x7f020272
            public const int icon80_test = 2130838130;
            
            // aapt resource value: 0x7f020273
            public const int icon_release = 2130838131;
            
            // aapt resource value: 0x7f020274
            public const int indicator_point_enabled_selector = 2130838132;
            
            // aapt resource value: 0x7f020275
            public const int info_adapter_collection_selector = 2130838133;
            
            // aapt resource value: 0x7f020276
            public const int info_adapter_collection_textcolor_selector = 2130838134;
            
            // aapt resource value: 0x7f020277
            public const int info_adapter_good_selector = 2130838135;
            
            // aapt resource value: 0x7f020278
            public const int info_adapter_good_textcolor_selector = 2130838136;
            
            // aapt resource value: 0x7f020279
            public const int info_adapter_leave_selector = 2130838137;
            
            // aapt resource value: 0x7f02027a
            public const int info_adapter_leave_textcolor_selector = 2130838138;
            
            // aapt resource value: 0x7f02027b
            public const int info_add_pop_default_item_selector = 2130838139;
            
            // aapt resource value: 0x7f02027c
            public const int info_detail_bottom_btn_selector = 2130838140;
            
            // aapt resource value: 0x7f02027d
            public const int info_icon_collection = 2130838141;
            
            // aapt resource value: 0x7f02027e
            public const int info_icon_collection_press = 2130838142;
            
            // aapt resource value: 0x7f02027f
            public const int info_icon_good = 2130838143;
            
            // aapt resource value: 0x7f020280
            public const int info_icon_good_press = 2130838144;
            
            // aapt resource value: 0x7f020281
            public const int info_icon_leavemsg = 2130838145;
            
            // aapt resource value: 0x7f020282
            public const int info_icon_leavemsg_press = 2130838146;
            
            // aapt resource value: 0x7f020283
            public const int info_list_item_selector = 2130838147;
            
            // aapt resource value: 0x7f020284
            public const int info_send_bottom_btn_color_selector = 2130838148;
            
            // aapt resource value: 0x7f020285
            public const int info_send_select_class_seletor = 2130838149;
            
            // aapt resource value: 0x7f020286
            public const int info_sendmsg_add = 2130838150;
            
            // aapt resource value: 0x7f020287
            public const int info_sendmsg_add_press = 2130838151;
            
            // aapt resource value: 0x7f020288
            public const int info_subject = 2130838152;
            
            // aapt resource value: 0x7f020289
            public const int info_subject_press = 2130838153;
            
            // aapt resource value: 0x7f02028a
            public const int info_subject_seletor = 2130838154;
            
            // aapt resource value: 0x7f02028b
            public const int line_grey_triangle = 2130838155;
            
            // aapt resource value: 0x7f02028c
            public const int line_right_border = 2130838156;
            
            // aapt resource value: 0x7f02028d
            public const int line_top_border = 2130838157;
            
            // aapt resource value: 0x7f02028e
            public const int line_top_bottom_border = 2130838158;
            
            // aapt resource value: 0x7f02028f
            public const int line_top_bottom_right_border = 2130838159;
            
            // aapt resource value: 0x7f020290
            public const int list_bottom_border_selector = 2130838160;
            
            // aapt resource value: 0x7f020291
            public const int list_bottom_selector = 2130838161;
            
            // aapt resource value: 0x7f020292
            public const int list_checkbox = 2130838162;
            
            // aapt resource value: 0x7f020293
            public const int list_checkbox_selected = 2130838163;
            
            // aapt resource value: 0x7f020294
            public const int list_checkbox_selector = 2130838164;
            
            // aapt resource value: 0x7f020295
            public const int list_down = 2130838165;
            
            // aapt resource value: 0x7f020296
            public const int list_up = 2130838166;
            
            // aapt resource value: 0x7f020297
            public const int list_ux_stick_bg = 2130838167;
            
            // aapt resource value: 0x7f020298
            public const int list_ux_stick_bg_selector = 2130838168;
            
            // aapt resource value: 0x7f020299
            public const int loading01 = 2130838169;
            
            // aapt resource value: 0x7f02029a
            public const int loading2 = 2130838170;
            
            // aapt resource value: 0x7f02029b
            public const int loading_circle_gray = 2130838171;
            
            // aapt resource value: 0x7f02029c
            public const int loading_circle_white = 2130838172;
            
            // aapt resource value: 0x7f02029d
            public const int login_bg = 2130838173;
            
            // aapt resource value: 0x7f02029e
            public const int login_btn_selector = 2130838174;
            
            // aapt resource value: 0x7f02029f
            public const int login_button = 2130838175;
            
            // aapt resource value: 0x7f0202a0
            public const int login_button_h = 2130838176;
            
            // aapt resource value: 0x7f0202a1
            public const int login_button_h_press = 2130838177;
            
            // aapt resource value: 0x7f0202a2
            public const int login_button_press = 2130838178;
            
            // aapt resource value: 0x7f0202a3
            public const int login_cloud = 2130838179;
            
            // aapt resource value: 0x7f0202a4
            public const int login_logo = 2130838180;
            
            // aapt resource value: 0x7f0202a5
            public const int logo = 2130838181;
            
            // aapt resource value: 0x7f0202a6
            public const int ma_add_bg = 2130838182;
            
            // aapt resource value: 0x7f0202a7
            public const int ma_minus_bg = 2130838183;
            
            // aapt resource value: 0x7f0202a8
            public const int menu_back = 2130838184;
            
            // aapt resource value: 0x7f0202a9
            public const int menu_bg = 2130838185;
            
            // aapt resource value: 0x7f0202aa
            public const int menu_browser = 2130838186;
            
            // aapt resource value: 0x7f0202ab
            public const int menu_clear = 2130838187;
            
            // aapt resource value: 0x7f0202ac
            public const int menu_copy = 2130838188;
            
            // aapt resource value: 0x7f0202ad
            public const int menu_forward = 2130838189;
            
            // aapt resource value: 0x7f0202ae
            public const int menu_goahead = 2130838190;
            
            // aapt resource value: 0x7f0202af
            public const int message_import = 2130838191;
            
            // aapt resource value: 0x7f0202b0
            public const int message_import_press = 2130838192;
            
            // aapt resource value: 0x7f0202b1
            public const int message_import_selector = 2130838193;
            
            // aapt resource value: 0x7f0202b2
            public const int message_menu = 2130838194;
            
            // aapt resource value: 0x7f0202b3
            public const int message_menu_press = 2130838195;
            
            // aapt resource value: 0x7f0202b4
            public const int message_menu_selector = 2130838196;
            
            // aapt resource value: 0x7f0202b5
            public const int mine_about = 2130838197;
            
            // aapt resource value: 0x7f0202b6
            public const int mine_account = 2130838198;
            
            // aapt resource value: 0x7f0202b7
            public const int mine_clearcache = 2130838199;
            
            // aapt resource value: 0x7f0202b8
            public const int mine_collection = 2130838200;
            
            // aapt resource value: 0x7f0202b9
            public const int mine_draft = 2130838201;
            
            // aapt resource value: 0x7f0202ba
            public const int mine_exit = 2130838202;
            
            // aapt resource value: 0x7f0202bb
            public const int mine_identity = 2130838203;
            
            // aapt resource value: 0x7f0202bc
            public const int mine_journal = 2130838204;
            
            // aapt resource value: 0x7f0202bd
            public const int mine_leave_msg = 2130838205;
            
            // aapt resource value: 0x7f0202be
            public const int mine_line_bottom_border = 2130838206;
            
            // aapt resource value: 0x7f0202bf
            public const int mine_msg = 2130838207;
            
            // aapt resource value: 0x7f0202c0
            public const int mine_msg_setting_check_selector = 2130838208;
            
            // aapt resource value: 0x7f0202c1
            public const int mmfooter_normal = 2130838209;
            
            // aapt resource value: 0x7f0202c2
            public const int more_button = 2130838210;
            
            // aapt resource value: 0x7f0202c3
            public const int more_button_bbg = 2130838211;
            
            // aapt resource value: 0x7f0202c4
            public const int mp_menu_selector = 2130838212;
            
            // aapt resource value: 0x7f0202c5
            public const int mp_menu_selector1 = 2130838213;
            
            // aapt resource value: 0x7f0202c6
            public const int mp_switch_selector = 2130838214;
            
            // aapt resource value: 0x7f0202c7
            public const int mp_tag = 2130838215;
            
            // aapt resource value: 0x7f0202c8
            public const int msg_add_communication = 2130838216;
            
            // aapt resource value: 0x7f0202c9
            public const int msg_add_homework = 2130838217;
            
            // aapt resource value: 0x7f0202ca
            public const int msg_add_notice = 2130838218;
            
            // aapt resource value: 0x7f0202cb
            public const int msg_add_study = 2130838219;
            
            // aapt resource value: 0x7f0202cc
            public const int msg_bg = 2130838220;
            
            // aapt resource value: 0x7f0202cd
            public const int msg_blue_left = 2130838221;
            
            // aapt resource value: 0x7f0202ce
            public const int msg_blue_left_press = 2130838222;
            
            // aapt resource value: 0x7f0202cf
            public const int msg_blue_left_selector = 2130838223;
            
            // aapt resource value: 0x7f0202d0
            public const int msg_camera = 2130838224;
            
            // aapt resource value: 0x7f0202d1
            public const int msg_camera_press = 2130838225;
            
            // aapt resource value: 0x7f0202d2
            public const int msg_error = 2130838226;
            
            // aapt resource value: 0x7f0202d3
            public const int msg_info = 2130838227;
            
            // aapt resource value: 0x7f0202d4
            public const int msg_movie = 2130838228;
            
            // aapt resource value: 0x7f0202d5
            public const int msg_movie_press = 2130838229;
            
            // aapt resource value: 0x7f0202d6
            public const int msg_ok = 2130838230;
            
            // aapt resource value: 0x7f0202d7
            public const int msg_pic = 2130838231;
            
            // aapt resource value: 0x7f0202d8
            public const int msg_pic_press = 2130838232;
            
            // aapt resource value: 0x7f0202d9
            public const int msg_prompt_max = 2130838233;
            
            // aapt resource value: 0x7f0202da
            public const int msg_succ = 2130838234;
            
            // aapt resource value: 0x7f0202db
            public const int msg_talk_add = 2130838235;
            
            // aapt resource value: 0x7f0202dc
            public const int msg_talk_add_press = 2130838236;
            
            // aapt resource value: 0x7f0202dd
            public const int msg_talk_add_press_selector = 2130838237;
            
            // aapt resource value: 0x7f0202de
            public const int msg_talk_but = 2130838238;
            
            // aapt resource value: 0x7f0202df
            public const int msg_talk_but_press = 2130838239;
            
            // aapt resource value: 0x7f0202e0
            public const int msg_talk_but_selector = 2130838240;
            
            // aapt resource value: 0x7f0202e1
            public const int msg_talk_keyboard = 2130838241;
            
            // aapt resource value: 0x7f0202e2
            public const int msg_talk_keyboard_press = 2130838242;
            
            // aapt resource value: 0x7f0202e3
            public const int msg_talk_keyboard_selector = 2130838243;
            
            // aapt resource value: 0x7f0202e4
            public const int msg_talk_left_1 = 2130838244;
            
            // aapt resource value: 0x7f0202e5
            public const int msg_talk_left_2 = 2130838245;
            
            // aapt resource value: 0x7f0202e6
            public const int msg_talk_left_3 = 2130838246;
            
            // aapt resource value: 0x7f0202e7
            public const int msg_talk_right_1 = 2130838247;
            
            // aapt resource value: 0x7f0202e8
            public const int msg_talk_right_2 = 2130838248;
            
            // aapt resource value: 0x7f0202e9
            public const int msg_talk_right_3 = 2130838249;
            
            // aapt resource value: 0x7f0202ea
            public const int msg_talk_sendmsg = 2130838250;
            
            // aapt resource value: 0x7f0202eb
            public const int msg_talk_sendmsg_press = 2130838251;
            
            // aapt resource value: 0x7f0202ec
            public const int msg_talk_sendmsg_press_selector = 2130838252;
            
            // aapt resource value: 0x7f0202ed
            public const int msg_talk_smill = 2130838253;
            
            // aapt resource value: 0x7f0202ee
            public const int msg_txt_but = 2130838254;
            
            // aapt resource value: 0x7f0202ef
            public const int msg_txt_but_press = 2130838255;
            
            // aapt resource value: 0x7f0202f0
            public const int msg_txt_but_selector = 2130838256;
            
            // aapt resource value: 0x7f0202f1
            public const int msg_video = 2130838257;
            
            // aapt resource value: 0x7f0202f2
            public const int msg_video_press = 2130838258;
            
            // aapt resource value: 0x7f0202f3
            public const int msg_white_right = 2130838259;
            
            // aapt resource value: 0x7f0202f4
            public const int msg_white_right_press = 2130838260;
            
            // aapt resource value: 0x7f0202f5
            public const int msg_white_right_selector = 2130838261;
            
            // aapt resource value: 0x7f0202f6
            public const int my_agreement = 2130838262;
            
            // aapt resource value: 0x7f0202f7
            public const int my_clear_msg = 2130838263;
            
            // aapt resource value: 0x7f0202f8
            public const int my_clear_pic = 2130838264;
            
            // aapt resource value: 0x7f0202f9
            public const int my_fudou = 2130838265;
            
            // aapt resource value: 0x7f0202fa
            public const int my_leave_msg_bg = 2130838266;
            
            // aapt resource value: 0x7f0202fb
            public const int my_new = 2130838267;
            
            // aapt resource value: 0x7f0202fc
            public const int my_question = 2130838268;
            
            // aapt resource value: 0x7f0202fd
            public const int my_relation_class = 2130838269;
            
            // aapt resource value: 0x7f0202fe
            public const int my_relation_identity = 2130838270;
            
            // aapt resource value: 0x7f0202ff
            public const int my_relation_phone = 2130838271;
            
            // aapt resource value: 0x7f020300
            public const int net_exception_bg = 2130838272;
            
            // aapt resource value: 0x7f020301
            public const int other_parent_list_selector = 2130838273;
            
            // aapt resource value: 0x7f020302
            public const int personal_default_pm = 2130838274;
            
            // aapt resource value: 0x7f020303
            public const int personal_man = 2130838275;
            
            // aapt resource value: 0x7f020304
            public const int personal_more_addfriend = 2130838276;
            
            // aapt resource value: 0x7f020305
            public const int personal_more_delfriend = 2130838277;
            
            // aapt resource value: 0x7f020306
            public const int personal_more_edit = 2130838278;
            
            // aapt resource value: 0x7f020307
            public const int personal_more_namecard = 2130838279;
            
            // aapt resource value: 0x7f020308
            public const int personal_more_range = 2130838280;
            
            // aapt resource value: 0x7f020309
            public const int personal_msg_call = 2130838281;
            
            // aapt resource value: 0x7f02030a
            public const int personal_msg_call_press = 2130838282;
            
            // aapt resource value: 0x7f02030b
            public const int personal_msg_call_selector = 2130838283;
            
            // aapt resource value: 0x7f02030c
            public const int personal_msg_pm = 2130838284;
            
            // aapt resource value: 0x7f02030d
            public const int personal_msg_pm_press = 2130838285;
            
            // aapt resource value: 0x7f02030e
            public const int personal_msg_pm_selector = 2130838286;
            
            // aapt resource value: 0x7f02030f
            public const int personal_msg_sms = 2130838287;
            
            // aapt resource value: 0x7f020310
            public const int personal_msg_sms_press = 2130838288;
            
            // aapt resource value: 0x7f020311
            public const int personal_msg_sms_selector = 2130838289;
            
            // aapt resource value: 0x7f020312
            public const int personal_refresh = 2130838290;
            
            // aapt resource value: 0x7f020313
            public const int personal_woman = 2130838291;
            
            // aapt resource value: 0x7f020314
            public const int photobro_item_bg_color_selector = 2130838292;
            
            // aapt resource value: 0x7f020315
            public const int photobro_item_text_color_selector = 2130838293;
            
            // aapt resource value: 0x7f020316
            public const int pic_bg = 2130838294;
            
            // aapt resource value: 0x7f020317
            public const int pic_sure = 2130838295;
            
            // aapt resource value: 0x7f020318
            public const int pm_bottom_camer_selector = 2130838296;
            
            // aapt resource value: 0x7f020319
            public const int pm_bottom_menu_text_color_selector = 2130838297;
            
            // aapt resource value: 0x7f02031a
            public const int pm_bottom_movie_selector = 2130838298;
            
            // aapt resource value: 0x7f02031b
            public const int pm_bottom_pic_selector = 2130838299;
            
            // aapt resource value: 0x7f02031c
            public const int pm_bottom_video_selector = 2130838300;
            
            // aapt resource value: 0x7f02031d
            public const int point_default = 2130838301;
            
            // aapt resource value: 0x7f02031e
            public const int point_focus = 2130838302;
            
            // aapt resource value: 0x7f02031f
            public const int point_red_big = 2130838303;
            
            // aapt resource value: 0x7f020320
            public const int point_red_small = 2130838304;
            
            // aapt resource value: 0x7f020321
            public const int pop_bottom_btn_bottom_default = 2130838305;
            
            // aapt resource value: 0x7f020322
            public const int pop_bottom_btn_bottom_pressed = 2130838306;
            
            // aapt resource value: 0x7f020323
            public const int pop_bottom_btn_bottom_selector = 2130838307;
            
            // aapt resource value: 0x7f020324
            public const int pop_bottom_btn_circle_default = 2130838308;
            
            // aapt resource value: 0x7f020325
            public const int pop_bottom_btn_circle_pressed = 2130838309;
            
            // aapt resource value: 0x7f020326
            public const int pop_bottom_btn_circle_selector = 2130838310;
            
            // aapt resource value: 0x7f020327
            public const int pop_bottom_btn_middle_default = 2130838311;
            
            // aapt resource value: 0x7f020328
            public const int pop_bottom_btn_middle_pressed = 2130838312;
            
            // aapt resource value: 0x7f020329
            public const int pop_bottom_btn_middle_selector = 2130838313;
            
            // aapt resource value: 0x7f02032a
            public const int pop_bottom_btn_top_default = 2130838314;
            
            // aapt resource value: 0x7f02032b
            public const int pop_bottom_btn_top_pressed = 2130838315;
            
            // aapt resource value: 0x7f02032c
            public const int pop_bottom_btn_top_selector = 2130838316;
            
            // aapt resource value: 0x7f02032d
            public const int prompt_view_bg = 2130838317;
            
            // aapt resource value: 0x7f02032e
            public const int qr_logo = 2130838318;
            
            // aapt resource value: 0x7f02032f
            public const int qrcode_img = 2130838319;
            
            // aapt resource value: 0x7f020330
            public const int qrcode_scanline = 2130838320;
            
            // aapt resource value: 0x7f020331
            public const int rect_coner_gray_border = 2130838321;
            
            // aapt resource value: 0x7f020332
            public const int rect_coner_transculent = 2130838322;
            
            // aapt resource value: 0x7f020333
            public const int rect_coner_white = 2130838323;
            
            // aapt resource value: 0x7f020334
            public const int rectangle_with_border = 2130838324;
            
            // aapt resource value: 0x7f020335
            public const int rectangle_with_border_blue = 2130838325;
            
            // aapt resource value: 0x7f020336
            public const int rectangle_with_border_pressed = 2130838326;
            
            // aapt resource value: 0x7f020337
            public const int rectangle_with_border_selector = 2130838327;
            
            // aapt resource value: 0x7f020338
            public const int red_circle = 2130838328;
            
            // aapt resource value: 0x7f020339
            public const int reg_button = 2130838329;
            
            // aapt resource value: 0x7f02033a
            public const int reg_button_press = 2130838330;
            
            // aapt resource value: 0x7f02033b
            public const int relativeLayoutBorder_blue = 2130838331;
            
            // aapt resource value: 0x7f02033c
            public const int right_direction_arrow = 2130838332;
            
            // aapt resource value: 0x7f02033d
            public const int right_direction_arrow_deepyellow = 2130838333;
            
            // aapt resource value: 0x7f02033e
            public const int rqcode_scaner_bg = 2130838334;
            
            // aapt resource value: 0x7f02033f
            public const int search = 2130838335;
            
            // aapt resource value: 0x7f020340
            public const int search_press = 2130838336;
            
            // aapt resource value: 0x7f020341
            public const int searchbar_icon = 2130838337;
            
            // aapt resource value: 0x7f020342
            public const int shape_radius = 2130838338;
            
            // aapt resource value: 0x7f020343
            public const int share_close = 2130838339;
            
            // aapt resource value: 0x7f020344
            public const int share_qqfriend = 2130838340;
            
            // aapt resource value: 0x7f020345
            public const int share_sinamblog = 2130838341;
            
            // aapt resource value: 0x7f020346
            public const int share_sms = 2130838342;
            
            // aapt resource value: 0x7f020347
            public const int share_uxfriendcircle = 2130838343;
            
            // aapt resource value: 0x7f020348
            public const int share_uxinfo = 2130838344;
            
            // aapt resource value: 0x7f020349
            public const int share_uxpm = 2130838345;
            
            // aapt resource value: 0x7f02034a
            public const int share_wxfriend = 2130838346;
            
            // aapt resource value: 0x7f02034b
            public const int share_wxfriendcircle = 2130838347;
            
            // aapt resource value: 0x7f02034c
            public const int text_checked_selector_black_white = 2130838348;
            
            // aapt resource value: 0x7f02034d
            public const int text_selector = 2130838349;
            
            // aapt resource value: 0x7f02034e
            public const int top_border_white_bg = 2130838350;
            
            // aapt resource value: 0x7f02034f
            public const int uc_img_loading = 2130838351;
            
            // aapt resource value: 0x7f020350
            public const int ux_add_btn_selector = 2130838352;
            
            // aapt resource value: 0x7f020351
            public const int ux_search_btn_selector = 2130838353;
            
            // aapt resource value: 0x7f020352
            public const int voice_record_icon = 2130838354;
            
            // aapt resource value: 0x7f020353
            public const int voice_recording_01 = 2130838355;
            
            // aapt resource value: 0x7f020354
            public const int voice_recording_02 = 2130838356;
            
            // aapt resource value: 0x7f020355
            public const int voice_recording_03 = 2130838357;
            
            // aapt resource value: 0x7f020356
            public const int voice_recording_04 = 2130838358;
            
            // aapt resource value: 0x7f020357
            public const int voice_recording_05 = 2130838359;
            
            // aapt resource value: 0x7f020358
            public const int voice_recording_bg = 2130838360;
            
            // aapt resource value: 0x7f020359
            public const int voice_recording_list = 2130838361;
            
            // aapt resource value: 0x7f02035a
            public const int white_boder_transparent_bg = 2130838362;
            
            // aapt resource value: 0x7f02035b
            public const int x_clear_icon = 2130838363;
            
            // aapt resource value: 0x7f02035c
            public const int add_jiahao = 2130838364;
            
            // aapt resource value: 0x7f02035d
            public const int ADDFriendByPhone = 2130838365;
            
            // aapt resource value: 0x7f02035e
            public const int addMemberInUI = 2130838366;
            
            // aapt resource value: 0x7f02035f
            public const int arrow = 2130838367;
            
            // aapt resource value: 0x7f020360
            public const int avatar_2 = 2130838368;
            
            // aapt resource value: 0x7f020361
            public const int AvatarD = 2130838369;
            
            // aapt resource value: 0x7f020362
            public const int batch_invite_people = 2130838370;
            
            // aapt resource value: 0x7f020363
            public const int bg_btn_selector = 2130838371;
            
            // aapt resource value: 0x7f020364
            public const int bg_btn_warn_selector = 2130838372;
            
            // aapt resource value: 0x7f020365
            public const int bg_gray = 2130838373;
            
            // aapt resource value: 0x7f020366
            public const int bg_list_item = 2130838374;
            
            // aapt resource value: 0x7f020367
            public const int biaoqingdelete = 2130838375;
            
            // aapt resource value: 0x7f020368
            public const int blue_btn_bg = 2130838376;
            
            // aapt resource value: 0x7f020369
            public const int bottom_divider_no = 2130838377;
            
            // aapt resource value: 0x7f02036a
            public const int bottom_divider_normal = 2130838378;
            
            // aapt resource value: 0x7f02036b
            public const int btn_bottom = 2130838379;
            
            // aapt resource value: 0x7f02036c
            public const int btn_red_bg = 2130838380;
            
            // aapt resource value: 0x7f02036d
            public const int chatfrom_bg = 2130838381;
            
            // aapt resource value: 0x7f02036e
            public const int chatfrom_bg_focused = 2130838382;
            
            // aapt resource value: 0x7f02036f
            public const int clearcachee = 2130838383;
            
            // aapt resource value: 0x7f020370
            public const int common_btn_selector_bg_bottom = 2130838384;
            
            // aapt resource value: 0x7f020371
            public const int company_card_default = 2130838385;
            
            // aapt resource value: 0x7f020372
            public const int company_card_group_normal = 2130838386;
            
            // aapt resource value: 0x7f020373
            public const int copyhref = 2130838387;
            
            // aapt resource value: 0x7f020374
            public const int corner_border_boderless = 2130838388;
            
            // aapt resource value: 0x7f020375
            public const int CourseCompleteFail = 2130838389;
            
            // aapt resource value: 0x7f020376
            public const int CourseCompleteSucc = 2130838390;
            
            // aapt resource value: 0x7f020377
            public const int cpy_icon = 2130838391;
            
            // aapt resource value: 0x7f020378
            public const int create_companny_click = 2130838392;
            
            // aapt resource value: 0x7f020379
            public const int cursor = 2130838393;
            
            // aapt resource value: 0x7f02037a
            public const int d2 = 2130838394;
            
            // aapt resource value: 0x7f02037b
            public const int d3 = 2130838395;
            
            // aapt resource value: 0x7f02037c
            public const int default_error = 2130838396;
            
            // aapt resource value: 0x7f02037d
            public const int default_loadimg = 2130838397;
            
            // aapt resource value: 0x7f02037e
            public const int default_pic_bg_2 = 2130838398;
            
            // aapt resource value: 0x7f02037f
            public const int default_pic_bg_3 = 2130838399;
            
            // aapt resource value: 0x7f020380
            public const int default_thumb = 2130838400;
            
            // aapt resource value: 0x7f020381
            public const int defaultgroupimage = 2130838401;
            
            // aapt resource value: 0x7f020382
            public const int defhead = 2130838402;
            
            // aapt resource value: 0x7f020383
            public const int DialogBottomCorner = 2130838403;
            
            // aapt resource value: 0x7f020384
            public const int DialogBottomLeftCorner = 2130838404;
            
            // aapt resource value: 0x7f020385
            public const int DialogBottomRightCornerBg = 2130838405;
            
            // aapt resource value: 0x7f020386
            public const int dilog_bg_left = 2130838406;
            
            // aapt resource value: 0x7f020387
            public const int dilog_bg_right = 2130838407;
            
            // aapt resource value: 0x7f020388
            public const int Dot_2x = 2130838408;
            
            // aapt resource value: 0x7f020389
            public const int dropdown_menu_item_normal = 2130838409;
            
            // aapt resource value: 0x7f02038a
            public const int dt_normal = 2130838410;
            
            // aapt resource value: 0x7f02038b
            public const int dt_selected = 2130838411;
            
            // aapt resource value: 0x7f02038c
            public const int dy_search_img = 2130838412;
            
            // aapt resource value: 0x7f02038d
            public const int emphsize_icon = 2130838413;
            
            // aapt resource value: 0x7f02038e
            public const int floating_button = 2130838414;
            
            // aapt resource value: 0x7f02038f
            public const int floating_del_button = 2130838415;
            
            // aapt resource value: 0x7f020390
            public const int forward_item_botton = 2130838416;
            
            // aapt resource value: 0x7f020391
            public const int fullstatus = 2130838417;
            
            // aapt resource value: 0x7f020392
            public const int global_company = 2130838418;
            
            // aapt resource value: 0x7f020393
            public const int goback = 2130838419;
            
            // aapt resource value: 0x7f020394
            public const int gonext = 2130838420;
            
            // aapt resource value: 0x7f020395
            public const int gray_btn = 2130838421;
            
            // aapt resource value: 0x7f020396
            public const int green_btn = 2130838422;
            
            // aapt resource value: 0x7f020397
            public const int headpic = 2130838423;
            
            // aapt resource value: 0x7f020398
            public const int ic_launcher = 2130838424;
            
            // aapt resource value: 0x7f020399
            public const int ic_refresh_contact = 2130838425;
            
            // aapt resource value: 0x7f02039a
            public const int ic_reminder_a = 2130838426;
            
            // aapt resource value: 0x7f02039b
            public const int icon_add = 2130838427;
            
            // aapt resource value: 0x7f02039c
            public const int icon_refresh = 2130838428;
            
            // aapt resource value: 0x7f02039d
            public const int icon_tisiji = 2130838429;
            
            // aapt resource value: 0x7f02039e
            public const int image_list_items1 = 2130838430;
            
            // aapt resource value: 0x7f02039f
            public const int image_list_items2 = 2130838431;
            
            // aapt resource value: 0x7f0203a0
            public const int INew_IMG_Default_Company_45 = 2130838432;
            
            // aapt resource value: 0x7f0203a1
            public const int INew_IMG_Default_Small_Discuss = 2130838433;
            
            // aapt resource value: 0x7f0203a2
            public const int inlist_btn_delete = 2130838434;
            
            // aapt resource value: 0x7f0203a3
            public const int intenttofriend = 2130838435;
            
            // aapt resource value: 0x7f0203a4
            public const int jg_common_item_chosebg = 2130838436;
            
            // aapt resource value: 0x7f0203a5
            public const int join_companny_click = 2130838437;
            
            // aapt resource value: 0x7f0203a6
            public const int list_item_left_tag_shape = 2130838438;
            
            // aapt resource value: 0x7f0203a7
            public const int m_all_item_list_bg = 2130838439;
            
            // aapt resource value: 0x7f0203a8
            public const int m_item_frist_bg = 2130838440;
            
            // aapt resource value: 0x7f0203a9
            public const int m_item_last_bg = 2130838441;
            
            // aapt resource value: 0x7f0203aa
            public const int m_item_middle_bg = 2130838442;
            
            // aapt resource value: 0x7f0203ab
            public const int messagebg = 2130838443;
            
            // aapt resource value: 0x7f0203ac
            public const int move_black_list = 2130838444;
            
            // aapt resource value: 0x7f0203ad
            public const int normalstatus = 2130838445;
            
            // aapt resource value: 0x7f0203ae
            public const int number_icon = 2130838446;
            
            // aapt resource value: 0x7f0203af
            public const int opensysbrowser = 2130838447;
            
            // aapt resource value: 0x7f0203b0
            public const int photo_default = 2130838448;
            
            // aapt resource value: 0x7f0203b1
            public const int PhotoD = 2130838449;
            
            // aapt resource value: 0x7f0203b2
            public const int PhotoD_FAIL = 2130838450;
            
            // aapt resource value: 0x7f0203b3
            public const int play_left = 2130838451;
            
            // aapt resource value: 0x7f0203b4
            public const int play_right = 2130838452;
            
            // aapt resource value: 0x7f0203b5
            public const int pm_page_point_normal = 2130838453;
            
            // aapt resource value: 0x7f0203b6
            public const int pm_page_point_select = 2130838454;
            
            // aapt resource value: 0x7f0203b7
            public const int point_focused = 2130838455;
            
            // aapt resource value: 0x7f0203b8
            public const int point_unfocused = 2130838456;
            
            // aapt resource value: 0x7f0203b9
            public const int pop_menu_copy = 2130838457;
            
            // aapt resource value: 0x7f0203ba
            public const int pop_menu_forword = 2130838458;
            
            // aapt resource value: 0x7f0203bb
            public const int Recent_Icon = 2130838459;
            
            // aapt resource value: 0x7f0203bc
            public const int refresh = 2130838460;
            
            // aapt resource value: 0x7f0203bd
            public const int self_enter_menu_icon_material = 2130838461;
            
            // aapt resource value: 0x7f0203be
            public const int shareforwardborder = 2130838462;
            
            // aapt resource value: 0x7f0203bf
            public const int state_dev = 2130838463;
            
            // aapt resource value: 0x7f0203c0
            public const int state_dev_ing = 2130838464;
            
            // aapt resource value: 0x7f0203c1
            public const int state_dev_un = 2130838465;
            
            // aapt resource value: 0x7f0203c2
            public const int svg_selector_btn_green2 = 2130838466;
            
            // aapt resource value: 0x7f0203c3
            public const int SvgImages_add = 2130838467;
            
            // aapt resource value: 0x7f0203c4
            public const int team_icon = 2130838468;
            
            // aapt resource value: 0x7f0203c5
            public const int thumb = 2130838469;
            
            // aapt resource value: 0x7f0203c6
            public const int ToolTip_Info = 2130838470;
            
            // aapt resource value: 0x7f0203c7
            public const int ToolTip_Ok = 2130838471;
            
            // aapt resource value: 0x7f0203c8
            public const int user_detail_alter_remark = 2130838472;
            
            // aapt resource value: 0x7f0203c9
            public const int user_icon = 2130838473;
            
            // aapt resource value: 0x7f0203ca
            public const int UX_Load_16_9 = 2130838474;
            
            // aapt resource value: 0x7f0203cb
            public const int UX_MsgBoxItem_Guanxisearch = 2130838475;
            
            // aapt resource value: 0x7f0203cc
            public const int UX_MsgBoxItem_PMSend = 2130838476;
            
            // aapt resource value: 0x7f0203cd
            public const int UX_MsgBoxItem_Publish = 2130838477;
            
            // aapt resource value: 0x7f0203ce
            public const int UX_MsgBoxItem_Scan = 2130838478;
            
            // aapt resource value: 0x7f0203cf
            public const int voice_left1 = 2130838479;
            
            // aapt resource value: 0x7f0203d0
            public const int voice_right1 = 2130838480;
            
            static Drawable() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Drawable() {
            }
        }
        
        /// <summary>
        ///  Resource Designer 
        /// </summary>
        public class Id {
            
            // aapt resource value: 0x7f0b0185
            public const int AboutUCHeader = 2131427717;
            
            // aapt resource value: 0x7f0b0194
            public const int AddressET = 2131427732;
            
            // aapt resource value: 0x7f0b016f
            public const int AppLoGo = 2131427695;
            
            // aapt resource value: 0x7f0b0187
            public const int AppVerText = 2131427719;
            
            // aapt resource value: 0x7f0b0192
            public const int Area = 2131427730;
            
            // aapt resource value: 0x7f0b0191
            public const int AreaLL = 2131427729;
            
            // aapt resource value: 0x7f0b0193
            public const int AreaTV = 2131427731;
            
            // aapt resource value: 0x7f0b01ef
            public const int BottomLayout = 2131427823;
            
            // aapt resource value: 0x7f0b00d6
            public const int CB_AM = 2131427542;
            
            // aapt resource value: 0x7f0b00d5
            public const int CB_Hk = 2131427541;
            
            // aapt resource value: 0x7f0b01e0
            public const int ContactName = 2131427808;
            
            // aapt resource value: 0x7f0b022d
            public const int ContentLayout = 2131427885;
            
            // aapt resource value: 0x7f0b0288
            public const int DateText = 2131427976;
            
            // aapt resource value: 0x7f0b00d9
            public const int ET_CarNum = 2131427545;
            
            // aapt resource value: 0x7f0b023a
            public const int FLayout = 2131427898;
            
            // aapt resource value: 0x7f0b01d9
            public const int GridImagIsSelect = 2131427801;
            
            // aapt resource value: 0x7f0b01d8
            public const int GridImagItem = 2131427800;
            
            // aapt resource value: 0x7f0b0286
            public const int HeaderImg = 2131427974;
            
            // aapt resource value: 0x7f0b0127
            public const int HeaderName = 2131427623;
            
            // aapt resource value: 0x7f0b023b
            public const int IV_close = 2131427899;
            
            // aapt resource value: 0x7f0b00dd
            public const int ItemImage = 2131427549;
            
            // aapt resource value: 0x7f0b00de
            public const int ItemText = 2131427550;
            
            // aapt resource value: 0x7f0b0137
            public const int LL_DMA = 2131427639;
            
            // aapt resource value: 0x7f0b01fc
            public const int LL_OrderNum = 2131427836;
            
            // aapt resource value: 0x7f0b014d
            public const int MenuGroup = 2131427661;
            
            // aapt resource value: 0x7f0b014c
            public const int MenuLayout = 2131427660;
            
            // aapt resource value: 0x7f0b0190
            public const int MobileET = 2131427728;
            
            // aapt resource value: 0x7f0b01db
            public const int MsgMenuIcon2 = 2131427803;
            
            // aapt resource value: 0x7f0b01d2
            public const int MultiImageHeader = 2131427794;
            
            // aapt resource value: 0x7f0b01d4
            public const int MultiImgSelectBack = 2131427796;
            
            // aapt resource value: 0x7f0b01d5
            public const int MultiImgSelectContent = 2131427797;
            
            // aapt resource value: 0x7f0b01da
            public const int MultiImgSelectGrid = 2131427802;
            
            // aapt resource value: 0x7f0b01df
            public const int MultiImgSelectList = 2131427807;
            
            // aapt resource value: 0x7f0b01d3
            public const int MultiImgSelectTitle = 2131427795;
            
            // aapt resource value: 0x7f0b01de
            public const int MultiListCount = 2131427806;
            
            // aapt resource value: 0x7f0b01dc
            public const int MultiListImageView = 2131427804;
            
            // aapt resource value: 0x7f0b01dd
            public const int MultiListTitleText = 2131427805;
            
            // aapt resource value: 0x7f0b01a8
            public const int MyQRLayout = 2131427752;
            
            // aapt resource value: 0x7f0b022f
            public const int Name = 2131427887;
            
            // aapt resource value: 0x7f0b023f
            public const int Name1 = 2131427903;
            
            // aapt resource value: 0x7f0b0240
            public const int Name2 = 2131427904;
            
            // aapt resource value: 0x7f0b018f
            public const int NameET = 2131427727;
            
            // aapt resource value: 0x7f0b01f0
            public const int OrderNumBtn = 2131427824;
            
            // aapt resource value: 0x7f0b01f1
            public const int PMInputRoot = 2131427825;
            
            // aapt resource value: 0x7f0b022e
            public const int Pic = 2131427886;
            
            // aapt resource value: 0x7f0b0195
            public const int PostalCodeET = 2131427733;
            
            // aapt resource value: 0x7f0b01ce
            public const int RelateTitle = 2131427790;
            
            // aapt resource value: 0x7f0b0230
            public const int Retion = 2131427888;
            
            // aapt resource value: 0x7f0b0229
            public const int RoleNameText = 2131427881;
            
            // aapt resource value: 0x7f0b0198
            public const int RootLL = 2131427736;
            
            // aapt resource value: 0x7f0b022c
            public const int RootLayout = 2131427884;
            
            // aapt resource value: 0x7f0b01e3
            public const int RootView = 2131427811;
            
            // aapt resource value: 0x7f0b008b
            public const int SDRootLayout = 2131427467;
            
            // aapt resource value: 0x7f0b0130
            public const int SelectOk = 2131427632;
            
            // aapt resource value: 0x7f0b01f9
            public const int SendBtn = 2131427833;
            
            // aapt resource value: 0x7f0b0199
            public const int SettingHeader = 2131427737;
            
            // aapt resource value: 0x7f0b0121
            public const int SingleTextView = 2131427617;
            
            // aapt resource value: 0x7f0b023c
            public const int SingleTextView2 = 2131427900;
            
            // aapt resource value: 0x7f0b01e2
            public const int Status = 2131427810;
            
            // aapt resource value: 0x7f0b00da
            public const int TV_IsHK = 2131427546;
            
            // aapt resource value: 0x7f0b00c9
            public const int TV_IsMyRole = 2131427529;
            
            // aapt resource value: 0x7f0b00d7
            public const int TV_carTitle = 2131427543;
            
            // aapt resource value: 0x7f0b0239
            public const int TV_desc = 2131427897;
            
            // aapt resource value: 0x7f0b0228
            public const int TV_other = 2131427880;
            
            // aapt resource value: 0x7f0b023d
            public const int TextContent = 2131427901;
            
            // aapt resource value: 0x7f0b01ea
            public const int TextItem = 2131427818;
            
            // aapt resource value: 0x7f0b020a
            public const int ThumbImageView = 2131427850;
            
            // aapt resource value: 0x7f0b022a
            public const int TitleText = 2131427882;
            
            // aapt resource value: 0x7f0b0287
            public const int UserName = 2131427975;
            
            // aapt resource value: 0x7f0b022b
            public const int UserNameText = 2131427883;
            
            // aapt resource value: 0x7f0b0075
            public const int aboutUxR = 2131427445;
            
            // aapt resource value: 0x7f0b01a9
            public const int accAndPsdLayout = 2131427753;
            
            // aapt resource value: 0x7f0b005c
            public const int accManagerSettingR = 2131427420;
            
            // aapt resource value: 0x7f0b0098
            public const int activePhoneMatchBtn = 2131427480;
            
            // aapt resource value: 0x7f0b0081
            public const int adContainer = 2131427457;
            
            // aapt resource value: 0x7f0b003f
            public const int addBtn = 2131427391;
            
            // aapt resource value: 0x7f0b0035
            public const int addFriendBtn = 2131427381;
            
            // aapt resource value: 0x7f0b0099
            public const int addLayout = 2131427481;
            
            // aapt resource value: 0x7f0b01f6
            public const int addPanelBtn = 2131427830;
            
            // aapt resource value: 0x7f0b0039
            public const int addToRegistBtn = 2131427385;
            
            // aapt resource value: 0x7f0b01ae
            public const int addressLayout = 2131427758;
            
            // aapt resource value: 0x7f0b01af
            public const int addressText = 2131427759;
            
            // aapt resource value: 0x7f0b00a2
            public const int adsClose = 2131427490;
            
            // aapt resource value: 0x7f0b00a0
            public const int adsIcon = 2131427488;
            
            // aapt resource value: 0x7f0b00a1
            public const int adsText = 2131427489;
            
            // aapt resource value: 0x7f0b0189
            public const int agreementLayout = 2131427721;
            
            // aapt resource value: 0x7f0b01c2
            public const int allDayCheck = 2131427778;
            
            // aapt resource value: 0x7f0b01c1
            public const int allDayFrame = 2131427777;
            
            // aapt resource value: 0x7f0b000d
            public const int arrow = 2131427341;
            
            // aapt resource value: 0x7f0b00cd
            public const int assType1 = 2131427533;
            
            // aapt resource value: 0x7f0b00ce
            public const int assType2 = 2131427534;
            
            // aapt resource value: 0x7f0b00cf
            public const int assType3 = 2131427535;
            
            // aapt resource value: 0x7f0b0014
            public const int backBtn = 2131427348;
            
            // aapt resource value: 0x7f0b0156
            public const int backImg = 2131427670;
            
            // aapt resource value: 0x7f0b0231
            public const int backImgBtn = 2131427889;
            
            // aapt resource value: 0x7f0b015c
            public const int backLayout = 2131427676;
            
            // aapt resource value: 0x7f0b0079
            public const int banbenNoText = 2131427449;
            
            // aapt resource value: 0x7f0b014b
            public const int beginBtn = 2131427659;
            
            // aapt resource value: 0x7f0b01d7
            public const int bottomGridView = 2131427799;
            
            // aapt resource value: 0x7f0b012e
            public const int bottomLayout = 2131427630;
            
            // aapt resource value: 0x7f0b012f
            public const int bottomScroll = 2131427631;
            
            // aapt resource value: 0x7f0b0256
            public const int bottomText = 2131427926;
            
            // aapt resource value: 0x7f0b0293
            public const int btnInclude = 2131427987;
            
            // aapt resource value: 0x7f0b01fe
            public const int btnLinear = 2131427838;
            
            // aapt resource value: 0x7f0b0273
            public const int btnRoot = 2131427955;
            
            // aapt resource value: 0x7f0b00db
            public const int btn_query = 2131427547;
            
            // aapt resource value: 0x7f0b0143
            public const int button_clear = 2131427651;
            
            // aapt resource value: 0x7f0b004b
            public const int byAlbums = 2131427403;
            
            // aapt resource value: 0x7f0b004c
            public const int byEmoji = 2131427404;
            
            // aapt resource value: 0x7f0b004d
            public const int byFile = 2131427405;
            
            // aapt resource value: 0x7f0b004e
            public const int byMore = 2131427406;
            
            // aapt resource value: 0x7f0b01cf
            public const int byTXL = 2131427791;
            
            // aapt resource value: 0x7f0b004a
            public const int byTakePho = 2131427402;
            
            // aapt resource value: 0x7f0b0036
            public const int callPhoneBtn = 2131427382;
            
            // aapt resource value: 0x7f0b00c3
            public const int cancelBtn = 2131427523;
            
            // aapt resource value: 0x7f0b0038
            public const int cancelFollowBtn = 2131427384;
            
            // aapt resource value: 0x7f0b0146
            public const int cancleBtn = 2131427654;
            
            // aapt resource value: 0x7f0b00b7
            public const int checkGroup = 2131427511;
            
            // aapt resource value: 0x7f0b00fc
            public const int checkLabel = 2131427580;
            
            // aapt resource value: 0x7f0b0133
            public const int childName = 2131427635;
            
            // aapt resource value: 0x7f0b0134
            public const int childRoleName = 2131427636;
            
            // aapt resource value: 0x7f0b0000
            public const int circle = 2131427328;
            
            // aapt resource value: 0x7f0b0048
            public const int classText = 2131427400;
            
            // aapt resource value: 0x7f0b019c
            public const int clearAll = 2131427740;
            
            // aapt resource value: 0x7f0b0072
            public const int clearCacheR = 2131427442;
            
            // aapt resource value: 0x7f0b019a
            public const int clearMsg = 2131427738;
            
            // aapt resource value: 0x7f0b019b
            public const int clearPic = 2131427739;
            
            // aapt resource value: 0x7f0b015d
            public const int closeBtn = 2131427677;
            
            // aapt resource value: 0x7f0b025e
            public const int codeEdit = 2131427934;
            
            // aapt resource value: 0x7f0b006c
            public const int collectionR = 2131427436;
            
            // aapt resource value: 0x7f0b0289
            public const int comBtn = 2131427977;
            
            // aapt resource value: 0x7f0b0003
            public const int commonBtn = 2131427331;
            
            // aapt resource value: 0x7f0b0002
            public const int commonBtnLayout = 2131427330;
            
            // aapt resource value: 0x7f0b00ee
            public const int companyTitle = 2131427566;
            
            // aapt resource value: 0x7f0b0266
            public const int confirmPsdEdit = 2131427942;
            
            // aapt resource value: 0x7f0b0033
            public const int contactBtnLayout = 2131427379;
            
            // aapt resource value: 0x7f0b0043
            public const int contactLayout = 2131427395;
            
            // aapt resource value: 0x7f0b0150
            public const int contactMenuItem = 2131427664;
            
            // aapt resource value: 0x7f0b0132
            public const int contactPic = 2131427634;
            
            // aapt resource value: 0x7f0b00ef
            public const int contactSearch = 2131427567;
            
            // aapt resource value: 0x7f0b0045
            public const int contactText = 2131427397;
            
            // aapt resource value: 0x7f0b0151
            public const int contactUnreadText = 2131427665;
            
            // aapt resource value: 0x7f0b0224
            public const int container = 2131427876;
            
            // aapt resource value: 0x7f0b00e6
            public const int content = 2131427558;
            
            // aapt resource value: 0x7f0b0050
            public const int contentBottom = 2131427408;
            
            // aapt resource value: 0x7f0b0294
            public const int contentFrame = 2131427988;
            
            // aapt resource value: 0x7f0b0006
            public const int contentLayout = 2131427334;
            
            // aapt resource value: 0x7f0b0213
            public const int contentTv = 2131427859;
            
            // aapt resource value: 0x7f0b00f0
            public const int content_layout = 2131427568;
            
            // aapt resource value: 0x7f0b012d
            public const int countText = 2131427629;
            
            // aapt resource value: 0x7f0b01cc
            public const int cpyName = 2131427788;
            
            // aapt resource value: 0x7f0b01cb
            public const int cpyPic = 2131427787;
            
            // aapt resource value: 0x7f0b00b4
            public const int curCode = 2131427508;
            
            // aapt resource value: 0x7f0b0278
            public const int cursor = 2131427960;
            
            // aapt resource value: 0x7f0b020e
            public const int dateText = 2131427854;
            
            // aapt resource value: 0x7f0b01e6
            public const int delImgBtn = 2131427814;
            
            // aapt resource value: 0x7f0b0197
            public const int del_bt = 2131427735;
            
            // aapt resource value: 0x7f0b01ad
            public const int descLabel = 2131427757;
            
            // aapt resource value: 0x7f0b01ac
            public const int descLayout = 2131427756;
            
            // aapt resource value: 0x7f0b002a
            public const int descText = 2131427370;
            
            // aapt resource value: 0x7f0b0095
            public const int detailText = 2131427477;
            
            // aapt resource value: 0x7f0b0135
            public const int devState = 2131427637;
            
            // aapt resource value: 0x7f0b017a
            public const int dialogContent = 2131427706;
            
            // aapt resource value: 0x7f0b017c
            public const int dialogLeftBtn = 2131427708;
            
            // aapt resource value: 0x7f0b017d
            public const int dialogRightBtn = 2131427709;
            
            // aapt resource value: 0x7f0b0179
            public const int dialogTitle = 2131427705;
            
            // aapt resource value: 0x7f0b0082
            public const int disMenuImg = 2131427458;
            
            // aapt resource value: 0x7f0b0152
            public const int disMenuItem = 2131427666;
            
            // aapt resource value: 0x7f0b0083
            public const int disMenuName = 2131427459;
            
            // aapt resource value: 0x7f0b0087
            public const int disMenuSep = 2131427463;
            
            // aapt resource value: 0x7f0b0084
            public const int disSubMenuName = 2131427460;
            
            // aapt resource value: 0x7f0b0153
            public const int disUnreadText = 2131427667;
            
            // aapt resource value: 0x7f0b003b
            public const int discList = 2131427387;
            
            // aapt resource value: 0x7f0b01bc
            public const int dndPromptFrame = 2131427772;
            
            // aapt resource value: 0x7f0b0138
            public const int dropDownListNetHeader = 2131427640;
            
            // aapt resource value: 0x7f0b00f1
            public const int eListView = 2131427569;
            
            // aapt resource value: 0x7f0b0053
            public const int editContent = 2131427411;
            
            // aapt resource value: 0x7f0b0051
            public const int editCountTip = 2131427409;
            
            // aapt resource value: 0x7f0b0052
            public const int editStatus = 2131427410;
            
            // aapt resource value: 0x7f0b01bf
            public const int editText = 2131427775;
            
            // aapt resource value: 0x7f0b01c0
            public const int editTip = 2131427776;
            
            // aapt resource value: 0x7f0b0142
            public const int edittext = 2131427650;
            
            // aapt resource value: 0x7f0b0005
            public const int emptyView = 2131427333;
            
            // aapt resource value: 0x7f0b01c5
            public const int endTimeFrame = 2131427781;
            
            // aapt resource value: 0x7f0b01c6
            public const int endTimeText = 2131427782;
            
            // aapt resource value: 0x7f0b0031
            public const int ewmArrow = 2131427377;
            
            // aapt resource value: 0x7f0b0032
            public const int ewmImg = 2131427378;
            
            // aapt resource value: 0x7f0b0030
            public const int ewmLabel = 2131427376;
            
            // aapt resource value: 0x7f0b002f
            public const int ewmLayout = 2131427375;
            
            // aapt resource value: 0x7f0b007a
            public const int exitR = 2131427450;
            
            // aapt resource value: 0x7f0b01fd
            public const int explicitView = 2131427837;
            
            // aapt resource value: 0x7f0b027a
            public const int favBtn = 2131427962;
            
            // aapt resource value: 0x7f0b00f9
            public const int fenleiArrow = 2131427577;
            
            // aapt resource value: 0x7f0b00f8
            public const int fenleiLayout = 2131427576;
            
            // aapt resource value: 0x7f0b00fa
            public const int fenleiText = 2131427578;
            
            // aapt resource value: 0x7f0b002d
            public const int fillView = 2131427373;
            
            // aapt resource value: 0x7f0b0024
            public const int finalNameText = 2131427364;
            
            // aapt resource value: 0x7f0b0182
            public const int findMeCheck = 2131427714;
            
            // aapt resource value: 0x7f0b0181
            public const int findMeLayout = 2131427713;
            
            // aapt resource value: 0x7f0b0034
            public const int followBtn = 2131427380;
            
            // aapt resource value: 0x7f0b0177
            public const int forgetPsdText = 2131427703;
            
            // aapt resource value: 0x7f0b0055
            public const int forwordLayout = 2131427413;
            
            // aapt resource value: 0x7f0b024b
            public const int fqArrow = 2131427915;
            
            // aapt resource value: 0x7f0b024a
            public const int fqLabel = 2131427914;
            
            // aapt resource value: 0x7f0b0249
            public const int fqLayout = 2131427913;
            
            // aapt resource value: 0x7f0b024c
            public const int fqText = 2131427916;
            
            // aapt resource value: 0x7f0b003d
            public const int fragContainer = 2131427389;
            
            // aapt resource value: 0x7f0b003a
            public const int freshImgBtn = 2131427386;
            
            // aapt resource value: 0x7f0b025d
            public const int getCodeInfomation = 2131427933;
            
            // aapt resource value: 0x7f0b0105
            public const int glyArrow = 2131427589;
            
            // aapt resource value: 0x7f0b010d
            public const int glyContent = 2131427597;
            
            // aapt resource value: 0x7f0b010e
            public const int glyFooter = 2131427598;
            
            // aapt resource value: 0x7f0b0104
            public const int glyLabel = 2131427588;
            
            // aapt resource value: 0x7f0b00df
            public const int glyLayout = 2131427551;
            
            // aapt resource value: 0x7f0b010c
            public const int glyRoot = 2131427596;
            
            // aapt resource value: 0x7f0b010b
            public const int glyScroll = 2131427595;
            
            // aapt resource value: 0x7f0b0106
            public const int glyText = 2131427590;
            
            // aapt resource value: 0x7f0b00dc
            public const int gridView = 2131427548;
            
            // aapt resource value: 0x7f0b0236
            public const int gridView2 = 2131427894;
            
            // aapt resource value: 0x7f0b012b
            public const int groupName = 2131427627;
            
            // aapt resource value: 0x7f0b0109
            public const int groupNameArrow = 2131427593;
            
            // aapt resource value: 0x7f0b010a
            public const int groupNameInput = 2131427594;
            
            // aapt resource value: 0x7f0b0108
            public const int groupNameLayout = 2131427592;
            
            // aapt resource value: 0x7f0b0126
            public const int groupTab = 2131427622;
            
            // aapt resource value: 0x7f0b0129
            public const int groupTypeName = 2131427625;
            
            // aapt resource value: 0x7f0b014a
            public const int guidImg = 2131427658;
            
            // aapt resource value: 0x7f0b0223
            public const int halfLayout = 2131427875;
            
            // aapt resource value: 0x7f0b0225
            public const int halfList = 2131427877;
            
            // aapt resource value: 0x7f0b00e4
            public const int handleBtn = 2131427556;
            
            // aapt resource value: 0x7f0b01c7
            public const int handleImg = 2131427783;
            
            // aapt resource value: 0x7f0b0244
            public const int headImg = 2131427908;
            
            // aapt resource value: 0x7f0b023e
            public const int headPic = 2131427902;
            
            // aapt resource value: 0x7f0b0007
            public const int header = 2131427335;
            
            // aapt resource value: 0x7f0b003e
            public const int headerBtnRoot = 2131427390;
            
            // aapt resource value: 0x7f0b0013
            public const int headerLayout = 2131427347;
            
            // aapt resource value: 0x7f0b0009
            public const int headerTitle = 2131427337;
            
            // aapt resource value: 0x7f0b0188
            public const int helpLayout = 2131427720;
            
            // aapt resource value: 0x7f0b0237
            public const int hiddenTV = 2131427895;
            
            // aapt resource value: 0x7f0b0008
            public const int homeBtn = 2131427336;
            
            // aapt resource value: 0x7f0b0164
            public const int homePageBtn = 2131427684;
            
            // aapt resource value: 0x7f0b01d6
            public const int hsView = 2131427798;
            
            // aapt resource value: 0x7f0b021b
            public const int htmlContent = 2131427867;
            
            // aapt resource value: 0x7f0b0157
            public const int icon = 2131427671;
            
            // aapt resource value: 0x7f0b00ca
            public const int identityCheck = 2131427530;
            
            // aapt resource value: 0x7f0b00c8
            public const int identityDetail = 2131427528;
            
            // aapt resource value: 0x7f0b00c6
            public const int identityImg = 2131427526;
            
            // aapt resource value: 0x7f0b00c5
            public const int identityList = 2131427525;
            
            // aapt resource value: 0x7f0b00c7
            public const int identityName = 2131427527;
            
            // aapt resource value: 0x7f0b000e
            public const int img = 2131427342;
            
            // aapt resource value: 0x7f0b005d
            public const int img1 = 2131427421;
            
            // aapt resource value: 0x7f0b0060
            public const int img2 = 2131427424;
            
            // aapt resource value: 0x7f0b000c
            public const int img2TextRoot = 2131427340;
            
            // aapt resource value: 0x7f0b0063
            public const int img3 = 2131427427;
            
            // aapt resource value: 0x7f0b006d
            public const int img4 = 2131427437;
            
            // aapt resource value: 0x7f0b0070
            public const int img5 = 2131427440;
            
            // aapt resource value: 0x7f0b0073
            public const int img6 = 2131427443;
            
            // aapt resource value: 0x7f0b0076
            public const int img7 = 2131427446;
            
            // aapt resource value: 0x7f0b007b
            public const int img8 = 2131427451;
            
            // aapt resource value: 0x7f0b0069
            public const int img9 = 2131427433;
            
            // aapt resource value: 0x7f0b020c
            public const int imgAttempGrid = 2131427852;
            
            // aapt resource value: 0x7f0b0054
            public const int imgGrid = 2131427412;
            
            // aapt resource value: 0x7f0b00f2
            public const int indexLayout = 2131427570;
            
            // aapt resource value: 0x7f0b012a
            public const int indicator = 2131427626;
            
            // aapt resource value: 0x7f0b01e8
            public const int indicatorBtn = 2131427816;
            
            // aapt resource value: 0x7f0b021d
            public const int indicatorImg = 2131427869;
            
            // aapt resource value: 0x7f0b0149
            public const int indicatorLayout = 2131427657;
            
            // aapt resource value: 0x7f0b01e7
            public const int indicatorText = 2131427815;
            
            // aapt resource value: 0x7f0b020d
            public const int infoAttachContainer = 2131427853;
            
            // aapt resource value: 0x7f0b0284
            public const int infoContent = 2131427972;
            
            // aapt resource value: 0x7f0b027d
            public const int infoContentContainer = 2131427965;
            
            // aapt resource value: 0x7f0b00ab
            public const int infoDetailHeaderLayout = 2131427499;
            
            // aapt resource value: 0x7f0b015b
            public const int infoDetailPopList = 2131427675;
            
            // aapt resource value: 0x7f0b015a
            public const int infoDetailPopRoot = 2131427674;
            
            // aapt resource value: 0x7f0b0285
            public const int infoExceptionTip = 2131427973;
            
            // aapt resource value: 0x7f0b027e
            public const int infoForwordContainer = 2131427966;
            
            // aapt resource value: 0x7f0b00d0
            public const int infoHeaderLayout = 2131427536;
            
            // aapt resource value: 0x7f0b008d
            public const int infoImg = 2131427469;
            
            // aapt resource value: 0x7f0b0040
            public const int infoList = 2131427392;
            
            // aapt resource value: 0x7f0b014e
            public const int infoMenuItem = 2131427662;
            
            // aapt resource value: 0x7f0b008e
            public const int infoNewText = 2131427470;
            
            // aapt resource value: 0x7f0b0057
            public const int infoTitle = 2131427415;
            
            // aapt resource value: 0x7f0b0271
            public const int infoType = 2131427953;
            
            // aapt resource value: 0x7f0b0019
            public const int input = 2131427353;
            
            // aapt resource value: 0x7f0b00e9
            public const int input1 = 2131427561;
            
            // aapt resource value: 0x7f0b009f
            public const int input2 = 2131427487;
            
            // aapt resource value: 0x7f0b009d
            public const int input2Layout = 2131427485;
            
            // aapt resource value: 0x7f0b00ed
            public const int input3 = 2131427565;
            
            // aapt resource value: 0x7f0b00af
            public const int inputClassID = 2131427503;
            
            // aapt resource value: 0x7f0b00b0
            public const int inputCode = 2131427504;
            
            // aapt resource value: 0x7f0b001c
            public const int inputEdit = 2131427356;
            
            // aapt resource value: 0x7f0b00b2
            public const int inputIdCode = 2131427506;
            
            // aapt resource value: 0x7f0b00bb
            public const int inputLayout1 = 2131427515;
            
            // aapt resource value: 0x7f0b00be
            public const int inputLayout2 = 2131427518;
            
            // aapt resource value: 0x7f0b00b1
            public const int inputName = 2131427505;
            
            // aapt resource value: 0x7f0b0260
            public const int inputNoInfoText = 2131427936;
            
            // aapt resource value: 0x7f0b025c
            public const int inputNoTitle = 2131427932;
            
            // aapt resource value: 0x7f0b017b
            public const int inputTip = 2131427707;
            
            // aapt resource value: 0x7f0b018c
            public const int insightCopyRight = 2131427724;
            
            // aapt resource value: 0x7f0b0206
            public const int isReadFlag = 2131427846;
            
            // aapt resource value: 0x7f0b009a
            public const int iv_add = 2131427482;
            
            // aapt resource value: 0x7f0b0065
            public const int jfLayout = 2131427429;
            
            // aapt resource value: 0x7f0b0067
            public const int jfTitle = 2131427431;
            
            // aapt resource value: 0x7f0b0066
            public const int jfimg4 = 2131427430;
            
            // aapt resource value: 0x7f0b0243
            public const int jgHeadLayout = 2131427907;
            
            // aapt resource value: 0x7f0b024f
            public const int jghArrow = 2131427919;
            
            // aapt resource value: 0x7f0b024e
            public const int jghLabel = 2131427918;
            
            // aapt resource value: 0x7f0b024d
            public const int jghLayout = 2131427917;
            
            // aapt resource value: 0x7f0b0250
            public const int jghText = 2131427920;
            
            // aapt resource value: 0x7f0b0247
            public const int jgmArrow = 2131427911;
            
            // aapt resource value: 0x7f0b0246
            public const int jgmLabel = 2131427910;
            
            // aapt resource value: 0x7f0b0245
            public const int jgmLayout = 2131427909;
            
            // aapt resource value: 0x7f0b0248
            public const int jgmText = 2131427912;
            
            // aapt resource value: 0x7f0b0113
            public const int jzArrow = 2131427603;
            
            // aapt resource value: 0x7f0b00b8
            public const int jzCheck = 2131427512;
            
            // aapt resource value: 0x7f0b0112
            public const int jzLayout = 2131427602;
            
            // aapt resource value: 0x7f0b0114
            public const int jzText = 2131427604;
            
            // aapt resource value: 0x7f0b0046
            public const int kemuLayout = 2131427398;
            
            // aapt resource value: 0x7f0b01f4
            public const int keybordBtn = 2131427828;
            
            // aapt resource value: 0x7f0b00e5
            public const int label = 2131427557;
            
            // aapt resource value: 0x7f0b00b6
            public const int label1 = 2131427510;
            
            // aapt resource value: 0x7f0b00e7
            public const int layout1 = 2131427559;
            
            // aapt resource value: 0x7f0b00ea
            public const int layout2 = 2131427562;
            
            // aapt resource value: 0x7f0b00eb
            public const int layout3 = 2131427563;
            
            // aapt resource value: 0x7f0b01ca
            public const int layoutRoot = 2131427786;
            
            // aapt resource value: 0x7f0b0068
            public const int leaveR = 2131427432;
            
            // aapt resource value: 0x7f0b01f2
            public const int left = 2131427826;
            
            // aapt resource value: 0x7f0b008c
            public const int leftView = 2131427468;
            
            // aapt resource value: 0x7f0b0200
            public const int liearLayout = 2131427840;
            
            // aapt resource value: 0x7f0b00c1
            public const int lineLayout1 = 2131427521;
            
            // aapt resource value: 0x7f0b00c2
            public const int lineLayout2 = 2131427522;
            
            // aapt resource value: 0x7f0b0169
            public const int list = 2131427689;
            
            // aapt resource value: 0x7f0b0017
            public const int listRoot = 2131427351;
            
            // aapt resource value: 0x7f0b00cc
            public const int listView = 2131427532;
            
            // aapt resource value: 0x7f0b0235
            public const int ll_Third_Share = 2131427893;
            
            // aapt resource value: 0x7f0b0233
            public const int ll_UC_Share = 2131427891;
            
            // aapt resource value: 0x7f0b000a
            public const int loading = 2131427338;
            
            // aapt resource value: 0x7f0b00cb
            public const int loadingFlag = 2131427531;
            
            // aapt resource value: 0x7f0b0204
            public const int loadingProgress = 2131427844;
            
            // aapt resource value: 0x7f0b016a
            public const int loadingRoot = 2131427690;
            
            // aapt resource value: 0x7f0b016c
            public const int loadingTip = 2131427692;
            
            // aapt resource value: 0x7f0b0174
            public const int loginBtn = 2131427700;
            
            // aapt resource value: 0x7f0b016b
            public const int logingProgress = 2131427691;
            
            // aapt resource value: 0x7f0b0172
            public const int loginingBottom = 2131427698;
            
            // aapt resource value: 0x7f0b0175
            public const int loginingLayout = 2131427701;
            
            // aapt resource value: 0x7f0b00b9
            public const int lsCheck = 2131427513;
            
            // aapt resource value: 0x7f0b00e1
            public const int mArrow = 2131427553;
            
            // aapt resource value: 0x7f0b00e2
            public const int mContent = 2131427554;
            
            // aapt resource value: 0x7f0b0147
            public const int mGridView = 2131427655;
            
            // aapt resource value: 0x7f0b00e0
            public const int mLabel = 2131427552;
            
            // aapt resource value: 0x7f0b01e4
            public const int mList = 2131427812;
            
            // aapt resource value: 0x7f0b0004
            public const int mListView = 2131427332;
            
            // aapt resource value: 0x7f0b0178
            public const int mLyout = 2131427704;
            
            // aapt resource value: 0x7f0b00e3
            public const int mText = 2131427555;
            
            // aapt resource value: 0x7f0b0148
            public const int mViewPager = 2131427656;
            
            // aapt resource value: 0x7f0b0292
            public const int mainContent = 2131427986;
            
            // aapt resource value: 0x7f0b008a
            public const int menuDesc = 2131427466;
            
            // aapt resource value: 0x7f0b003c
            public const int menuGroup = 2131427388;
            
            // aapt resource value: 0x7f0b01ff
            public const int menuIcon = 2131427839;
            
            // aapt resource value: 0x7f0b0088
            public const int menuImg = 2131427464;
            
            // aapt resource value: 0x7f0b0089
            public const int menuName = 2131427465;
            
            // aapt resource value: 0x7f0b0056
            public const int mineHeader = 2131427414;
            
            // aapt resource value: 0x7f0b0154
            public const int mineMenuItem = 2131427668;
            
            // aapt resource value: 0x7f0b0058
            public const int mineSelfR = 2131427416;
            
            // aapt resource value: 0x7f0b000b
            public const int moreBtn = 2131427339;
            
            // aapt resource value: 0x7f0b001f
            public const int moreButton = 2131427359;
            
            // aapt resource value: 0x7f0b015f
            public const int moreImgBtn = 2131427679;
            
            // aapt resource value: 0x7f0b01e9
            public const int moreList = 2131427817;
            
            // aapt resource value: 0x7f0b002c
            public const int mpDescLabel = 2131427372;
            
            // aapt resource value: 0x7f0b002e
            public const int mpDescText = 2131427374;
            
            // aapt resource value: 0x7f0b002b
            public const int mpDetailLayout = 2131427371;
            
            // aapt resource value: 0x7f0b0090
            public const int mpTagImg = 2131427472;
            
            // aapt resource value: 0x7f0b007e
            public const int mp_header = 2131427454;
            
            // aapt resource value: 0x7f0b01f8
            public const int msgEdit = 2131427832;
            
            // aapt resource value: 0x7f0b01fa
            public const int msgEmoj = 2131427834;
            
            // aapt resource value: 0x7f0b0062
            public const int msgSettingR = 2131427426;
            
            // aapt resource value: 0x7f0b01f7
            public const int msgTextLayout = 2131427831;
            
            // aapt resource value: 0x7f0b01fb
            public const int msgVoice = 2131427835;
            
            // aapt resource value: 0x7f0b006f
            public const int myDraft = 2131427439;
            
            // aapt resource value: 0x7f0b0059
            public const int myIcon = 2131427417;
            
            // aapt resource value: 0x7f0b006b
            public const int myLeaveUnread = 2131427435;
            
            // aapt resource value: 0x7f0b005a
            public const int myName = 2131427418;
            
            // aapt resource value: 0x7f0b0291
            public const int myScanner = 2131427985;
            
            // aapt resource value: 0x7f0b0155
            public const int myUnreadText = 2131427669;
            
            // aapt resource value: 0x7f0b005b
            public const int myUxCode = 2131427419;
            
            // aapt resource value: 0x7f0b007c
            public const int name = 2131427452;
            
            // aapt resource value: 0x7f0b0264
            public const int nameEdit = 2131427940;
            
            // aapt resource value: 0x7f0b000f
            public const int nameLayout = 2131427343;
            
            // aapt resource value: 0x7f0b0091
            public const int nameText = 2131427473;
            
            // aapt resource value: 0x7f0b0022
            public const int nameTitle = 2131427362;
            
            // aapt resource value: 0x7f0b0086
            public const int newMsgTag = 2131427462;
            
            // aapt resource value: 0x7f0b01b1
            public const int newPsd = 2131427761;
            
            // aapt resource value: 0x7f0b01b2
            public const int newPsdAgain = 2131427762;
            
            // aapt resource value: 0x7f0b0159
            public const int newText = 2131427673;
            
            // aapt resource value: 0x7f0b018a
            public const int newVerLayout = 2131427722;
            
            // aapt resource value: 0x7f0b0165
            public const int newsImg = 2131427685;
            
            // aapt resource value: 0x7f0b00ac
            public const int nextBtn = 2131427500;
            
            // aapt resource value: 0x7f0b0162
            public const int nextPageBtn = 2131427682;
            
            // aapt resource value: 0x7f0b01a5
            public const int nickName = 2131427749;
            
            // aapt resource value: 0x7f0b0232
            public const int normalLayout = 2131427890;
            
            // aapt resource value: 0x7f0b00c4
            public const int okBtn = 2131427524;
            
            // aapt resource value: 0x7f0b026b
            public const int okButton = 2131427947;
            
            // aapt resource value: 0x7f0b01b0
            public const int oldPsd = 2131427760;
            
            // aapt resource value: 0x7f0b0145
            public const int other = 2131427653;
            
            // aapt resource value: 0x7f0b0241
            public const int other1 = 2131427905;
            
            // aapt resource value: 0x7f0b0242
            public const int other2 = 2131427906;
            
            // aapt resource value: 0x7f0b0144
            public const int otherContainer = 2131427652;
            
            // aapt resource value: 0x7f0b0107
            public const int otherPersonLayout = 2131427591;
            
            // aapt resource value: 0x7f0b0136
            public const int otherRoleTag = 2131427638;
            
            // aapt resource value: 0x7f0b00ba
            public const int parentLayout = 2131427514;
            
            // aapt resource value: 0x7f0b0171
            public const int passordEdit = 2131427697;
            
            // aapt resource value: 0x7f0b01a6
            public const int phoLayout = 2131427750;
            
            // aapt resource value: 0x7f0b01a7
            public const int phoNo = 2131427751;
            
            // aapt resource value: 0x7f0b0261
            public const int phoNoEdit = 2131427937;
            
            // aapt resource value: 0x7f0b01b4
            public const int phoNoInput = 2131427764;
            
            // aapt resource value: 0x7f0b01e5
            public const int phoScanContentLayout = 2131427813;
            
            // aapt resource value: 0x7f0b0028
            public const int phoText = 2131427368;
            
            // aapt resource value: 0x7f0b00a8
            public const int phonefriendA = 2131427496;
            
            // aapt resource value: 0x7f0b00a7
            public const int phonefriendImg = 2131427495;
            
            // aapt resource value: 0x7f0b00a9
            public const int phonefriendName = 2131427497;
            
            // aapt resource value: 0x7f0b00a6
            public const int phonefriendR = 2131427494;
            
            // aapt resource value: 0x7f0b00aa
            public const int phonefriendTip = 2131427498;
            
            // aapt resource value: 0x7f0b01eb
            public const int photoPager = 2131427819;
            
            // aapt resource value: 0x7f0b0210
            public const int pmContent = 2131427856;
            
            // aapt resource value: 0x7f0b0201
            public const int pmImg = 2131427841;
            
            // aapt resource value: 0x7f0b01ee
            public const int pmList = 2131427822;
            
            // aapt resource value: 0x7f0b01ec
            public const int pmMoreBtn = 2131427820;
            
            // aapt resource value: 0x7f0b01ed
            public const int pmSearchBtn = 2131427821;
            
            // aapt resource value: 0x7f0b0207
            public const int pmText = 2131427847;
            
            // aapt resource value: 0x7f0b008f
            public const int pointTip = 2131427471;
            
            // aapt resource value: 0x7f0b0018
            public const int popList = 2131427352;
            
            // aapt resource value: 0x7f0b0012
            public const int popRoot = 2131427346;
            
            // aapt resource value: 0x7f0b0161
            public const int prePageBtn = 2131427681;
            
            // aapt resource value: 0x7f0b0180
            public const int progress = 2131427712;
            
            // aapt resource value: 0x7f0b017f
            public const int promptIcon = 2131427711;
            
            // aapt resource value: 0x7f0b017e
            public const int promptRoot = 2131427710;
            
            // aapt resource value: 0x7f0b026a
            public const int psdConfirmEdit = 2131427946;
            
            // aapt resource value: 0x7f0b0265
            public const int psdEdit = 2131427941;
            
            // aapt resource value: 0x7f0b01b3
            public const int psdInput = 2131427763;
            
            // aapt resource value: 0x7f0b019f
            public const int psdLayout = 2131427743;
            
            // aapt resource value: 0x7f0b01a0
            public const int psdText = 2131427744;
            
            // aapt resource value: 0x7f0b01b6
            public const int pushAllowCheck = 2131427766;
            
            // aapt resource value: 0x7f0b01b5
            public const int pushAllowFrame = 2131427765;
            
            // aapt resource value: 0x7f0b01bb
            public const int pushTimeFrame = 2131427771;
            
            // aapt resource value: 0x7f0b01c8
            public const int qrCodeBtn = 2131427784;
            
            // aapt resource value: 0x7f0b0226
            public const int qrDelayout = 2131427878;
            
            // aapt resource value: 0x7f0b01c9
            public const int qrImg = 2131427785;
            
            // aapt resource value: 0x7f0b0227
            public const int qrTip = 2131427879;
            
            // aapt resource value: 0x7f0b0026
            public const int quickAddFBtn = 2131427366;
            
            // aapt resource value: 0x7f0b025b
            public const int raiseCpyText = 2131427931;
            
            // aapt resource value: 0x7f0b025a
            public const int raiseImgArrow = 2131427930;
            
            // aapt resource value: 0x7f0b0259
            public const int raiseLayout = 2131427929;
            
            // aapt resource value: 0x7f0b0269
            public const int rbIdFemail = 2131427945;
            
            // aapt resource value: 0x7f0b0268
            public const int rbIdMail = 2131427944;
            
            // aapt resource value: 0x7f0b025f
            public const int reGetBtn = 2131427935;
            
            // aapt resource value: 0x7f0b0272
            public const int receDesc = 2131427954;
            
            // aapt resource value: 0x7f0b027c
            public const int reciveDsc = 2131427964;
            
            // aapt resource value: 0x7f0b0184
            public const int recommendCheck = 2131427716;
            
            // aapt resource value: 0x7f0b0183
            public const int recommendLayout = 2131427715;
            
            // aapt resource value: 0x7f0b028a
            public const int recordingLayout = 2131427978;
            
            // aapt resource value: 0x7f0b028c
            public const int recordingTip = 2131427980;
            
            // aapt resource value: 0x7f0b0163
            public const int refreshBtn = 2131427683;
            
            // aapt resource value: 0x7f0b01ab
            public const int regionLabel = 2131427755;
            
            // aapt resource value: 0x7f0b01aa
            public const int regionLayout = 2131427754;
            
            // aapt resource value: 0x7f0b0029
            public const int regionText = 2131427369;
            
            // aapt resource value: 0x7f0b0173
            public const int registAccText = 2131427699;
            
            // aapt resource value: 0x7f0b00d8
            public const int relativeLayout1 = 2131427544;
            
            // aapt resource value: 0x7f0b0023
            public const int remarkName = 2131427363;
            
            // aapt resource value: 0x7f0b0283
            public const int replyAttach = 2131427971;
            
            // aapt resource value: 0x7f0b027b
            public const int replyBtn = 2131427963;
            
            // aapt resource value: 0x7f0b0282
            public const int replyContent = 2131427970;
            
            // aapt resource value: 0x7f0b0281
            public const int replyDate = 2131427969;
            
            // aapt resource value: 0x7f0b0276
            public const int replyListBtn = 2131427958;
            
            // aapt resource value: 0x7f0b0280
            public const int replyUserName = 2131427968;
            
            // aapt resource value: 0x7f0b027f
            public const int replyUserPic = 2131427967;
            
            // aapt resource value: 0x7f0b00b5
            public const int resetCode = 2131427509;
            
            // aapt resource value: 0x7f0b01f5
            public const int right = 2131427829;
            
            // aapt resource value: 0x7f0b0085
            public const int rightArrow = 2131427461;
            
            // aapt resource value: 0x7f0b015e
            public const int rightLayout = 2131427678;
            
            // aapt resource value: 0x7f0b01d0
            public const int roleList = 2131427792;
            
            // aapt resource value: 0x7f0b005f
            public const int roleManagerSettingR = 2131427423;
            
            // aapt resource value: 0x7f0b016d
            public const int root = 2131427693;
            
            // aapt resource value: 0x7f0b004f
            public const int rootContent = 2131427407;
            
            // aapt resource value: 0x7f0b0049
            public const int rootLayout = 2131427401;
            
            // aapt resource value: 0x7f0b0001
            public const int round = 2131427329;
            
            // aapt resource value: 0x7f0b0211
            public const int rvDateTv = 2131427857;
            
            // aapt resource value: 0x7f0b009b
            public const int saveBtn = 2131427483;
            
            // aapt resource value: 0x7f0b0196
            public const int save_bt = 2131427734;
            
            // aapt resource value: 0x7f0b0290
            public const int scanerTip = 2131427984;
            
            // aapt resource value: 0x7f0b028f
            public const int scannerAnim = 2131427983;
            
            // aapt resource value: 0x7f0b028d
            public const int scannerBackBtn = 2131427981;
            
            // aapt resource value: 0x7f0b028e
            public const int scannerLayout = 2131427982;
            
            // aapt resource value: 0x7f0b00ae
            public const int schoolName = 2131427502;
            
            // aapt resource value: 0x7f0b00ad
            public const int schoolNameLayout = 2131427501;
            
            // aapt resource value: 0x7f0b016e
            public const int scroll = 2131427694;
            
            // aapt resource value: 0x7f0b0238
            public const int scrollView = 2131427896;
            
            // aapt resource value: 0x7f0b001d
            public const int searchBar = 2131427357;
            
            // aapt resource value: 0x7f0b001a
            public const int searchBtn = 2131427354;
            
            // aapt resource value: 0x7f0b0016
            public const int searchEdit = 2131427350;
            
            // aapt resource value: 0x7f0b00a4
            public const int searchImg = 2131427492;
            
            // aapt resource value: 0x7f0b001b
            public const int searchLayout = 2131427355;
            
            // aapt resource value: 0x7f0b00a3
            public const int searchR = 2131427491;
            
            // aapt resource value: 0x7f0b00a5
            public const int searchTitle = 2131427493;
            
            // aapt resource value: 0x7f0b0176
            public const int searching_pb = 2131427702;
            
            // aapt resource value: 0x7f0b021a
            public const int seeDetail = 2131427866;
            
            // aapt resource value: 0x7f0b0131
            public const int selectCb = 2131427633;
            
            // aapt resource value: 0x7f0b0047
            public const int selectClass = 2131427399;
            
            // aapt resource value: 0x7f0b0044
            public const int selectContact = 2131427396;
            
            // aapt resource value: 0x7f0b012c
            public const int selectedCb = 2131427628;
            
            // aapt resource value: 0x7f0b0042
            public const int sendBtn = 2131427394;
            
            // aapt resource value: 0x7f0b020b
            public const int sendContent = 2131427851;
            
            // aapt resource value: 0x7f0b0219
            public const int sendDateTv = 2131427865;
            
            // aapt resource value: 0x7f0b0277
            public const int sendListBtn = 2131427959;
            
            // aapt resource value: 0x7f0b0037
            public const int sendPmBtn = 2131427383;
            
            // aapt resource value: 0x7f0b0270
            public const int sendTime = 2131427952;
            
            // aapt resource value: 0x7f0b020f
            public const int sendUserPic = 2131427855;
            
            // aapt resource value: 0x7f0b021e
            public const int sendingProgress = 2131427870;
            
            // aapt resource value: 0x7f0b0275
            public const int sepLine = 2131427957;
            
            // aapt resource value: 0x7f0b007d
            public const int session_header = 2131427453;
            
            // aapt resource value: 0x7f0b0262
            public const int setPsdTitle = 2131427938;
            
            // aapt resource value: 0x7f0b0267
            public const int sexSelectLinear = 2131427943;
            
            // aapt resource value: 0x7f0b01be
            public const int shareLocationCheck = 2131427774;
            
            // aapt resource value: 0x7f0b01bd
            public const int shareLocationFrame = 2131427773;
            
            // aapt resource value: 0x7f0b0220
            public const int start = 2131427872;
            
            // aapt resource value: 0x7f0b01c3
            public const int startTimeFrame = 2131427779;
            
            // aapt resource value: 0x7f0b01c4
            public const int startTimeText = 2131427780;
            
            // aapt resource value: 0x7f0b01e1
            public const int statusLayout = 2131427809;
            
            // aapt resource value: 0x7f0b0221
            public const int stop = 2131427873;
            
            // aapt resource value: 0x7f0b0214
            public const int subContainer = 2131427860;
            
            // aapt resource value: 0x7f0b0217
            public const int subContent = 2131427863;
            
            // aapt resource value: 0x7f0b0216
            public const int subImg = 2131427862;
            
            // aapt resource value: 0x7f0b0215
            public const int subLayout = 2131427861;
            
            // aapt resource value: 0x7f0b0093
            public const int subNameText = 2131427475;
            
            // aapt resource value: 0x7f0b0015
            public const int submitBtn = 2131427349;
            
            // aapt resource value: 0x7f0b021f
            public const int surfaceview = 2131427871;
            
            // aapt resource value: 0x7f0b0253
            public const int szqyArrow = 2131427923;
            
            // aapt resource value: 0x7f0b0252
            public const int szqyLabel = 2131427922;
            
            // aapt resource value: 0x7f0b0251
            public const int szqyLayout = 2131427921;
            
            // aapt resource value: 0x7f0b0254
            public const int szqyText = 2131427924;
            
            // aapt resource value: 0x7f0b0125
            public const int tabRoot = 2131427621;
            
            // aapt resource value: 0x7f0b01cd
            public const int tagName = 2131427789;
            
            // aapt resource value: 0x7f0b0094
            public const int tagText = 2131427476;
            
            // aapt resource value: 0x7f0b0222
            public const int text = 2131427874;
            
            // aapt resource value: 0x7f0b0010
            public const int text1 = 2131427344;
            
            // aapt resource value: 0x7f0b0011
            public const int text2 = 2131427345;
            
            // aapt resource value: 0x7f0b0097
            public const int text3 = 2131427479;
            
            // aapt resource value: 0x7f0b00d4
            public const int textView1 = 2131427540;
            
            // aapt resource value: 0x7f0b0234
            public const int textView2 = 2131427892;
            
            // aapt resource value: 0x7f0b0168
            public const int thumDesc = 2131427688;
            
            // aapt resource value: 0x7f0b01d1
            public const int thumImageView = 2131427793;
            
            // aapt resource value: 0x7f0b0122
            public const int thumImg = 2131427618;
            
            // aapt resource value: 0x7f0b0123
            public const int thumName = 2131427619;
            
            // aapt resource value: 0x7f0b0124
            public const int thumTag = 2131427620;
            
            // aapt resource value: 0x7f0b0167
            public const int thumTitle = 2131427687;
            
            // aapt resource value: 0x7f0b0212
            public const int thumbImg = 2131427858;
            
            // aapt resource value: 0x7f0b0166
            public const int thumbRoot = 2131427686;
            
            // aapt resource value: 0x7f0b0092
            public const int timeText = 2131427474;
            
            // aapt resource value: 0x7f0b00f3
            public const int tip = 2131427571;
            
            // aapt resource value: 0x7f0b0041
            public const int tipContainer = 2131427393;
            
            // aapt resource value: 0x7f0b026d
            public const int tipImg = 2131427949;
            
            // aapt resource value: 0x7f0b009c
            public const int tipLabel = 2131427484;
            
            // aapt resource value: 0x7f0b00e8
            public const int tipLabel1 = 2131427560;
            
            // aapt resource value: 0x7f0b009e
            public const int tipLabel2 = 2131427486;
            
            // aapt resource value: 0x7f0b00ec
            public const int tipLabel3 = 2131427564;
            
            // aapt resource value: 0x7f0b026c
            public const int tipRoot = 2131427948;
            
            // aapt resource value: 0x7f0b026e
            public const int tipText = 2131427950;
            
            // aapt resource value: 0x7f0b00b3
            public const int title = 2131427507;
            
            // aapt resource value: 0x7f0b005e
            public const int title1 = 2131427422;
            
            // aapt resource value: 0x7f0b0061
            public const int title2 = 2131427425;
            
            // aapt resource value: 0x7f0b0064
            public const int title3 = 2131427428;
            
            // aapt resource value: 0x7f0b006e
            public const int title4 = 2131427438;
            
            // aapt resource value: 0x7f0b0071
            public const int title5 = 2131427441;
            
            // aapt resource value: 0x7f0b0074
            public const int title6 = 2131427444;
            
            // aapt resource value: 0x7f0b0077
            public const int title7 = 2131427447;
            
            // aapt resource value: 0x7f0b006a
            public const int title9 = 2131427434;
            
            // aapt resource value: 0x7f0b0158
            public const int titleText = 2131427672;
            
            // aapt resource value: 0x7f0b0218
            public const int titleTv = 2131427864;
            
            // aapt resource value: 0x7f0b0020
            public const int topLayout = 2131427360;
            
            // aapt resource value: 0x7f0b0096
            public const int tv3Container = 2131427478;
            
            // aapt resource value: 0x7f0b018e
            public const int tv_address = 2131427726;
            
            // aapt resource value: 0x7f0b018d
            public const int tv_name = 2131427725;
            
            // aapt resource value: 0x7f0b0128
            public const int typeName = 2131427624;
            
            // aapt resource value: 0x7f0b0263
            public const int ucCodeEdit = 2131427939;
            
            // aapt resource value: 0x7f0b019e
            public const int ucCodeText = 2131427742;
            
            // aapt resource value: 0x7f0b007f
            public const int ucContainer = 2131427455;
            
            // aapt resource value: 0x7f0b0186
            public const int ucIcon = 2131427718;
            
            // aapt resource value: 0x7f0b018b
            public const int selvadexCopyRight = 2131427723;
            
            // aapt resource value: 0x7f0b0258
            public const int unionCpyInput = 2131427928;
            
            // aapt resource value: 0x7f0b0255
            public const int unionListLayout = 2131427925;
            
            // aapt resource value: 0x7f0b01a3
            public const int userCodeLabel = 2131427747;
            
            // aapt resource value: 0x7f0b0027
            public const int userDetailLayout = 2131427367;
            
            // aapt resource value: 0x7f0b0021
            public const int userHead = 2131427361;
            
            // aapt resource value: 0x7f0b026f
            public const int userName = 2131427951;
            
            // aapt resource value: 0x7f0b0170
            public const int userNameEdit = 2131427696;
            
            // aapt resource value: 0x7f0b021c
            public const int userPic = 2131427868;
            
            // aapt resource value: 0x7f0b01a4
            public const int usercode = 2131427748;
            
            // aapt resource value: 0x7f0b01a2
            public const int usercodeLayout = 2131427746;
            
            // aapt resource value: 0x7f0b0025
            public const int uxCode = 2131427365;
            
            // aapt resource value: 0x7f0b0257
            public const int uxCodeLabel = 2131427927;
            
            // aapt resource value: 0x7f0b019d
            public const int uxCodeLayout = 2131427741;
            
            // aapt resource value: 0x7f0b0080
            public const int uxListView = 2131427456;
            
            // aapt resource value: 0x7f0b00d2
            public const int uxMore = 2131427538;
            
            // aapt resource value: 0x7f0b00d3
            public const int uxSearch = 2131427539;
            
            // aapt resource value: 0x7f0b00d1
            public const int uxTitle = 2131427537;
            
            // aapt resource value: 0x7f0b014f
            public const int uxUnreadText = 2131427663;
            
            // aapt resource value: 0x7f0b0078
            public const int vArrow = 2131427448;
            
            // aapt resource value: 0x7f0b01ba
            public const int vibrateAllowCheck = 2131427770;
            
            // aapt resource value: 0x7f0b01b9
            public const int vibrateAllowFrame = 2131427769;
            
            // aapt resource value: 0x7f0b0208
            public const int videoLayout = 2131427848;
            
            // aapt resource value: 0x7f0b0209
            public const int videoView1 = 2131427849;
            
            // aapt resource value: 0x7f0b001e
            public const int viewpager = 2131427358;
            
            // aapt resource value: 0x7f0b01b8
            public const int voiceAllowCheck = 2131427768;
            
            // aapt resource value: 0x7f0b01b7
            public const int voiceAllowFrame = 2131427767;
            
            // aapt resource value: 0x7f0b0203
            public const int voiceAni = 2131427843;
            
            // aapt resource value: 0x7f0b01f3
            public const int voiceBtn = 2131427827;
            
            // aapt resource value: 0x7f0b028b
            public const int voiceIcon = 2131427979;
            
            // aapt resource value: 0x7f0b0202
            public const int voiceLayout = 2131427842;
            
            // aapt resource value: 0x7f0b0205
            public const int voiceLengthText = 2131427845;
            
            // aapt resource value: 0x7f0b0160
            public const int webView = 2131427680;
            
            // aapt resource value: 0x7f0b0139
            public const int xlistview_footer_content = 2131427641;
            
            // aapt resource value: 0x7f0b013b
            public const int xlistview_footer_hint_textview = 2131427643;
            
            // aapt resource value: 0x7f0b013a
            public const int xlistview_footer_progressbar = 2131427642;
            
            // aapt resource value: 0x7f0b0140
            public const int xlistview_header_arrow = 2131427648;
            
            // aapt resource value: 0x7f0b013c
            public const int xlistview_header_content = 2131427644;
            
            // aapt resource value: 0x7f0b013e
            public const int xlistview_header_hint_textview = 2131427646;
            
            // aapt resource value: 0x7f0b0141
            public const int xlistview_header_progressbar = 2131427649;
            
            // aapt resource value: 0x7f0b013d
            public const int xlistview_header_text = 2131427645;
            
            // aapt resource value: 0x7f0b013f
            public const int xlistview_header_time = 2131427647;
            
            // aapt resource value: 0x7f0b00bd
            public const int xmInput = 2131427517;
            
            // aapt resource value: 0x7f0b00bc
            public const int xmLabel = 2131427516;
            
            // aapt resource value: 0x7f0b0110
            public const int xsArrow = 2131427600;
            
            // aapt resource value: 0x7f0b010f
            public const int xsLayout = 2131427599;
            
            // aapt resource value: 0x7f0b0111
            public const int xsText = 2131427601;
            
            // aapt resource value: 0x7f0b01a1
            public const int yinsiLayout = 2131427745;
            
            // aapt resource value: 0x7f0b011c
            public const int yqmChange = 2131427612;
            
            // aapt resource value: 0x7f0b011b
            public const int yqmLayout = 2131427611;
            
            // aapt resource value: 0x7f0b011d
            public const int yqmText = 2131427613;
            
            // aapt resource value: 0x7f0b011f
            public const int yqmjrArrow = 2131427615;
            
            // aapt resource value: 0x7f0b0120
            public const int yqmjrCheck = 2131427616;
            
            // aapt resource value: 0x7f0b011e
            public const int yqmjrLayout = 2131427614;
            
            // aapt resource value: 0x7f0b00fd
            public const int yxjrArrow = 2131427581;
            
            // aapt resource value: 0x7f0b00fe
            public const int yxjrCheck = 2131427582;
            
            // aapt resource value: 0x7f0b00fb
            public const int yxjrLayout = 2131427579;
            
            // aapt resource value: 0x7f0b0116
            public const int z2byzmArrow = 2131427606;
            
            // aapt resource value: 0x7f0b0115
            public const int z2byzmLayout = 2131427605;
            
            // aapt resource value: 0x7f0b0117
            public const int z2byzmText = 2131427607;
            
            // aapt resource value: 0x7f0b0119
            public const int z2byzmjrArrow = 2131427609;
            
            // aapt resource value: 0x7f0b011a
            public const int z2byzmjrCheck = 2131427610;
            
            // aapt resource value: 0x7f0b0118
            public const int z2byzmjrLayout = 2131427608;
            
            // aapt resource value: 0x7f0b0279
            public const int zanBtn = 2131427961;
            
            // aapt resource value: 0x7f0b0274
            public const int zanListBtn = 2131427956;
            
            // aapt resource value: 0x7f0b00c0
            public const int zjInput = 2131427520;
            
            // aapt resource value: 0x7f0b00bf
            public const int zjLabel = 2131427519;
            
            // aapt resource value: 0x7f0b0103
            public const int zuEwmLabel = 2131427587;
            
            // aapt resource value: 0x7f0b0101
            public const int zuhaoArrow = 2131427585;
            
            // aapt resource value: 0x7f0b0100
            public const int zuhaoLabel = 2131427584;
            
            // aapt resource value: 0x7f0b00ff
            public const int zuhaoLayout = 2131427583;
            
            // aapt resource value: 0x7f0b0102
            public const int zuhaoText = 2131427586;
            
            // aapt resource value: 0x7f0b00f6
            public const int zumingArrow = 2131427574;
            
            // aapt resource value: 0x7f0b00f5
            public const int zumingLabel = 2131427573;
            
            // aapt resource value: 0x7f0b00f4
            public const int zumingLayout = 2131427572;
            
            // aapt resource value: 0x7f0b00f7
            public const int zumingText = 2131427575;
            
            // aapt resource value: 0x7f0b0295
            public const int ab_home = 2131427989;
            
            // aapt resource value: 0x7f0b0296
            public const int active_info_detail_back = 2131427990;
            
            // aapt resource value: 0x7f0b0297
            public const int activePhoneMatch = 2131427991;
            
            // aapt resource value: 0x7f0b0298
            public const int activity_main_newinfo = 2131427992;
            
            // aapt resource value: 0x7f0b0299
            public const int ad_viewpager = 2131427993;
            
            // aapt resource value: 0x7f0b029a
            public const int add_orgBtn = 2131427994;
            
            // aapt resource value: 0x7f0b029b
            public const int AddAndModifyBtn = 2131427995;
            
            // aapt resource value: 0x7f0b029c
            public const int addFBtn = 2131427996;
            
            // aapt resource value: 0x7f0b029d
            public const int AddFriendBtn = 2131427997;
            
            // aapt resource value: 0x7f0b029e
            public const int AddPerson_GridView = 2131427998;
            
            // aapt resource value: 0x7f0b029f
            public const int Address_et = 2131427999;
            
            // aapt resource value: 0x7f0b02a0
            public const int AddToRegistBtn = 2131428000;
            
            // aapt resource value: 0x7f0b02a1
            public const int agreee = 2131428001;
            
            // aapt resource value: 0x7f0b02a2
            public const int app_base_head_ok = 2131428002;
            
            // aapt resource value: 0x7f0b02a3
            public const int AppStatus = 2131428003;
            
            // aapt resource value: 0x7f0b02a4
            public const int area_tv = 2131428004;
            
            // aapt resource value: 0x7f0b02a5
            public const int areaLay = 2131428005;
            
            // aapt resource value: 0x7f0b02a6
            public const int arrowUpIcon = 2131428006;
            
            // aapt resource value: 0x7f0b02a7
            public const int AssociateActivity_label1 = 2131428007;
            
            // aapt resource value: 0x7f0b02a8
            public const int associtate_layout2 = 2131428008;
            
            // aapt resource value: 0x7f0b02a9
            public const int att_container = 2131428009;
            
            // aapt resource value: 0x7f0b02aa
            public const int att_grid = 2131428010;
            
            // aapt resource value: 0x7f0b02ab
            public const int AttachContainer = 2131428011;
            
            // aapt resource value: 0x7f0b02ac
            public const int BackBtn = 2131428012;
            
            // aapt resource value: 0x7f0b02ad
            public const int bluButton1 = 2131428013;
            
            // aapt resource value: 0x7f0b02ae
            public const int bottom_dialog_cancel_btn = 2131428014;
            
            // aapt resource value: 0x7f0b02af
            public const int bottom_dialog_choices_list = 2131428015;
            
            // aapt resource value: 0x7f0b02b0
            public const int bottom_dialog_root = 2131428016;
            
            // aapt resource value: 0x7f0b02b1
            public const int bottom_home_button = 2131428017;
            
            // aapt resource value: 0x7f0b02b2
            public const int bottom_more_button = 2131428018;
            
            // aapt resource value: 0x7f0b02b3
            public const int bottom_nextpage_button = 2131428019;
            
            // aapt resource value: 0x7f0b02b4
            public const int bottom_prepage_button = 2131428020;
            
            // aapt resource value: 0x7f0b02b5
            public const int bottom_refresh_button = 2131428021;
            
            // aapt resource value: 0x7f0b02b6
            public const int bottomNav = 2131428022;
            
            // aapt resource value: 0x7f0b02b7
            public const int btn_by_albums = 2131428023;
            
            // aapt resource value: 0x7f0b02b8
            public const int btn_by_emoji = 2131428024;
            
            // aapt resource value: 0x7f0b02b9
            public const int btn_by_take_pho = 2131428025;
            
            // aapt resource value: 0x7f0b02ba
            public const int btn_ok = 2131428026;
            
            // aapt resource value: 0x7f0b02bb
            public const int BtnAlbumSelectOk = 2131428027;
            
            // aapt resource value: 0x7f0b02bc
            public const int btnBack = 2131428028;
            
            // aapt resource value: 0x7f0b02bd
            public const int btnHome = 2131428029;
            
            // aapt resource value: 0x7f0b02be
            public const int btnLayout = 2131428030;
            
            // aapt resource value: 0x7f0b02bf
            public const int BtnScanQR = 2131428031;
            
            // aapt resource value: 0x7f0b02c0
            public const int Buton_menu = 2131428032;
            
            // aapt resource value: 0x7f0b02c1
            public const int Button_home = 2131428033;
            
            // aapt resource value: 0x7f0b02c2
            public const int button_linear = 2131428034;
            
            // aapt resource value: 0x7f0b02c3
            public const int button_right = 2131428035;
            
            // aapt resource value: 0x7f0b02c4
            public const int buttonImgs = 2131428036;
            
            // aapt resource value: 0x7f0b02c5
            public const int buttonSearch = 2131428037;
            
            // aapt resource value: 0x7f0b02c6
            public const int ByGourpTxt = 2131428038;
            
            // aapt resource value: 0x7f0b02c7
            public const int BySchool = 2131428039;
            
            // aapt resource value: 0x7f0b1500
            public const int ByCodeTxt = 2131432704;
            
            // aapt resource value: 0x7f0b1501
            public const int ByIdentityTxt = 2131432705;
            
            // aapt resource value: 0x7f0b02c8
            public const int CallPhoneBtn = 2131428040;
            
            // aapt resource value: 0x7f0b02c9
            public const int CancelFollowBtn = 2131428041;
            
            // aapt resource value: 0x7f0b02ca
            public const int cg_commonBtn = 2131428042;
            
            // aapt resource value: 0x7f0b02cb
            public const int cg_fenleiRoot = 2131428043;
            
            // aapt resource value: 0x7f0b02cc
            public const int cg_fenleiTextView = 2131428044;
            
            // aapt resource value: 0x7f0b02cd
            public const int cg_glyContentRoot = 2131428045;
            
            // aapt resource value: 0x7f0b02ce
            public const int cg_glyFooterRoot = 2131428046;
            
            // aapt resource value: 0x7f0b02cf
            public const int cg_glyRoot = 2131428047;
            
            // aapt resource value: 0x7f0b02d0
            public const int cg_glyscroll = 2131428048;
            
            // aapt resource value: 0x7f0b02d1
            public const int cg_groupnameText = 2131428049;
            
            // aapt resource value: 0x7f0b02d2
            public const int cg_jzRoot = 2131428050;
            
            // aapt resource value: 0x7f0b02d3
            public const int cg_jzTextView = 2131428051;
            
            // aapt resource value: 0x7f0b02d4
            public const int cg_qrcode = 2131428052;
            
            // aapt resource value: 0x7f0b02d5
            public const int cg_xsRoot = 2131428053;
            
            // aapt resource value: 0x7f0b02d6
            public const int cg_xsTextView = 2131428054;
            
            // aapt resource value: 0x7f0b02d7
            public const int cg_yqmjr = 2131428055;
            
            // aapt resource value: 0x7f0b02d8
            public const int cg_yqmjrCheck = 2131428056;
            
            // aapt resource value: 0x7f0b02d9
            public const int cg_yqmRoot = 2131428057;
            
            // aapt resource value: 0x7f0b02da
            public const int cg_yqmText = 2131428058;
            
            // aapt resource value: 0x7f0b02db
            public const int cg_z2byzmjr = 2131428059;
            
            // aapt resource value: 0x7f0b02dc
            public const int cg_z2byzmjrCheck = 2131428060;
            
            // aapt resource value: 0x7f0b02dd
            public const int cg_z2byzmRoot = 2131428061;
            
            // aapt resource value: 0x7f0b02de
            public const int cg_z2byzmTextView = 2131428062;
            
            // aapt resource value: 0x7f0b02df
            public const int changeMainGuardianImg = 2131428063;
            
            // aapt resource value: 0x7f0b02e0
            public const int ChooseSchoolLayout = 2131428064;
            
            // aapt resource value: 0x7f0b02e1
            public const int ChooseSchoolResult = 2131428065;
            
            // aapt resource value: 0x7f0b02e2
            public const int city_list_index = 2131428066;
            
            // aapt resource value: 0x7f0b02e3
            public const int clear_button = 2131428067;
            
            // aapt resource value: 0x7f0b02e4
            public const int clearable_edit_text = 2131428068;
            
            // aapt resource value: 0x7f0b02e5
            public const int clickBtn = 2131428069;
            
            // aapt resource value: 0x7f0b02e6
            public const int closeiv = 2131428070;
            
            // aapt resource value: 0x7f0b02e7
            public const int cmtListBtn = 2131428071;
            
            // aapt resource value: 0x7f0b02e8
            public const int com_code_layout = 2131428072;
            
            // aapt resource value: 0x7f0b02e9
            public const int com_glr_layout = 2131428073;
            
            // aapt resource value: 0x7f0b02ea
            public const int com_jgh_layout = 2131428074;
            
            // aapt resource value: 0x7f0b02eb
            public const int com_name_layout = 2131428075;
            
            // aapt resource value: 0x7f0b02ec
            public const int com_qy_layout = 2131428076;
            
            // aapt resource value: 0x7f0b02ed
            public const int commonhead_btnHome = 2131428077;
            
            // aapt resource value: 0x7f0b02ee
            public const int CommonheadRightButton = 2131428078;
            
            // aapt resource value: 0x7f0b02ef
            public const int commonheadTitle = 2131428079;
            
            // aapt resource value: 0x7f0b02f0
            public const int commonLoginBtn = 2131428080;
            
            // aapt resource value: 0x7f0b02f1
            public const int companyName = 2131428081;
            
            // aapt resource value: 0x7f0b02f2
            public const int contact_container = 2131428082;
            
            // aapt resource value: 0x7f0b02f3
            public const int Contact_List_Layout = 2131428083;
            
            // aapt resource value: 0x7f0b02f4
            public const int contact_progress = 2131428084;
            
            // aapt resource value: 0x7f0b02f5
            public const int contact_rep_list = 2131428085;
            
            // aapt resource value: 0x7f0b02f6
            public const int ContactChoceBottomScroll = 2131428086;
            
            // aapt resource value: 0x7f0b02f7
            public const int contactCHomeBtn = 2131428087;
            
            // aapt resource value: 0x7f0b02f8
            public const int contactListView = 2131428088;
            
            // aapt resource value: 0x7f0b02f9
            public const int ContactPic = 2131428089;
            
            // aapt resource value: 0x7f0b02fa
            public const int contacts_container = 2131428090;
            
            // aapt resource value: 0x7f0b02fb
            public const int ContactSelectedBottom = 2131428091;
            
            // aapt resource value: 0x7f0b02fc
            public const int ContactSelectedPager = 2131428092;
            
            // aapt resource value: 0x7f0b02fd
            public const int ContactSelectOk = 2131428093;
            
            // aapt resource value: 0x7f0b02fe
            public const int contactsviewPager = 2131428094;
            
            // aapt resource value: 0x7f0b02ff
            public const int Content = 2131428095;
            
            // aapt resource value: 0x7f0b0300
            public const int content_createdt = 2131428096;
            
            // aapt resource value: 0x7f0b0301
            public const int content_desc = 2131428097;
            
            // aapt resource value: 0x7f0b0302
            public const int content_div_img = 2131428098;
            
            // aapt resource value: 0x7f0b0303
            public const int content_title = 2131428099;
            
            // aapt resource value: 0x7f0b0304
            public const int ContentContainer = 2131428100;
            
            // aapt resource value: 0x7f0b0305
            public const int CurCode = 2131428101;
            
            // aapt resource value: 0x7f0b0306
            public const int current_list = 2131428102;
            
            // aapt resource value: 0x7f0b0307
            public const int customForwarding = 2131428103;
            
            // aapt resource value: 0x7f0b0308
            public const int customForwarding1 = 2131428104;
            
            // aapt resource value: 0x7f0b0309
            public const int DataListView = 2131428105;
            
            // aapt resource value: 0x7f0b030a
            public const int dataText = 2131428106;
            
            // aapt resource value: 0x7f0b030b
            public const int delImg = 2131428107;
            
            // aapt resource value: 0x7f0b030c
            public const int DescText = 2131428108;
            
            // aapt resource value: 0x7f0b030d
            public const int DetailLayout = 2131428109;
            
            // aapt resource value: 0x7f0b030e
            public const int DetailText = 2131428110;
            
            // aapt resource value: 0x7f0b030f
            public const int detial = 2131428111;
            
            // aapt resource value: 0x7f0b0310
            public const int DevState = 2131428112;
            
            // aapt resource value: 0x7f0b0311
            public const int disc_list = 2131428113;
            
            // aapt resource value: 0x7f0b0312
            public const int DMA = 2131428114;
            
            // aapt resource value: 0x7f0b0313
            public const int draftList = 2131428115;
            
            // aapt resource value: 0x7f0b0314
            public const int drop_down_list_header_arrow = 2131428116;
            
            // aapt resource value: 0x7f0b0315
            public const int drop_down_list_header_hint_text_view = 2131428117;
            
            // aapt resource value: 0x7f0b0316
            public const int dw_content = 2131428118;
            
            // aapt resource value: 0x7f0b0317
            public const int edit_layout12_r = 2131428119;
            
            // aapt resource value: 0x7f0b0318
            public const int editText1 = 2131428120;
            
            // aapt resource value: 0x7f0b0319
            public const int element_header_pic = 2131428121;
            
            // aapt resource value: 0x7f0b031a
            public const int element_user_name = 2131428122;
            
            // aapt resource value: 0x7f0b031b
            public const int element_user_remarkname = 2131428123;
            
            // aapt resource value: 0x7f0b031c
            public const int empty_item = 2131428124;
            
            // aapt resource value: 0x7f0b031d
            public const int emptyText = 2131428125;
            
            // aapt resource value: 0x7f0b031e
            public const int EmptyView = 2131428126;
            
            // aapt resource value: 0x7f0b031f
            public const int emptyViewText = 2131428127;
            
            // aapt resource value: 0x7f0b0320
            public const int error_up_button = 2131428128;
            
            // aapt resource value: 0x7f0b0321
            public const int ErrorHomeBtn = 2131428129;
            
            // aapt resource value: 0x7f0b0322
            public const int EwmLayout = 2131428130;
            
            // aapt resource value: 0x7f0b0323
            public const int exlist_contact = 2131428131;
            
            // aapt resource value: 0x7f0b0324
            public const int expandableListView = 2131428132;
            
            // aapt resource value: 0x7f0b0325
            public const int faieldTipText = 2131428133;
            
            // aapt resource value: 0x7f0b0326
            public const int FavBtn = 2131428134;
            
            // aapt resource value: 0x7f0b0327
            public const int FinalNameText = 2131428135;
            
            // aapt resource value: 0x7f0b0328
            public const int first = 2131428136;
            
            // aapt resource value: 0x7f0b0329
            public const int fm_text = 2131428137;
            
            // aapt resource value: 0x7f0b032a
            public const int FollowBtn = 2131428138;
            
            // aapt resource value: 0x7f0b032b
            public const int FooterBtn = 2131428139;
            
            // aapt resource value: 0x7f0b032c
            public const int forward_source_view = 2131428140;
            
            // aapt resource value: 0x7f0b032d
            public const int forwardingViewStub = 2131428141;
            
            // aapt resource value: 0x7f0b032e
            public const int forword_content = 2131428142;
            
            // aapt resource value: 0x7f0b032f
            public const int forword_stub = 2131428143;
            
            // aapt resource value: 0x7f0b0330
            public const int ForwordContainer = 2131428144;
            
            // aapt resource value: 0x7f0b0331
            public const int forwordDesc = 2131428145;
            
            // aapt resource value: 0x7f0b0332
            public const int forwordIcon = 2131428146;
            
            // aapt resource value: 0x7f0b0333
            public const int forwordRoot = 2131428147;
            
            // aapt resource value: 0x7f0b0334
            public const int forwordTitle = 2131428148;
            
            // aapt resource value: 0x7f0b0335
            public const int fqr_layout = 2131428149;
            
            // aapt resource value: 0x7f0b0336
            public const int framelayout = 2131428150;
            
            // aapt resource value: 0x7f0b0337
            public const int frameLayout_Voice = 2131428151;
            
            // aapt resource value: 0x7f0b0338
            public const int fresh_imgbtn = 2131428152;
            
            // aapt resource value: 0x7f0b0339
            public const int GridPop_Cancle = 2131428153;
            
            // aapt resource value: 0x7f0b033a
            public const int gridView1 = 2131428154;
            
            // aapt resource value: 0x7f0b033b
            public const int group_details_businessClassArrow = 2131428155;
            
            // aapt resource value: 0x7f0b033c
            public const int group_details_checkBox = 2131428156;
            
            // aapt resource value: 0x7f0b033d
            public const int group_details_erweimaLayout = 2131428157;
            
            // aapt resource value: 0x7f0b033e
            public const int group_details_ewmCodeLabel = 2131428158;
            
            // aapt resource value: 0x7f0b033f
            public const int group_details_fenleiContent = 2131428159;
            
            // aapt resource value: 0x7f0b0340
            public const int group_details_fenleiLayout = 2131428160;
            
            // aapt resource value: 0x7f0b0341
            public const int group_details_headerTitle = 2131428161;
            
            // aapt resource value: 0x7f0b0342
            public const int group_details_homeButton = 2131428162;
            
            // aapt resource value: 0x7f0b0343
            public const int group_details_otherPerson = 2131428163;
            
            // aapt resource value: 0x7f0b0344
            public const int group_details_yxjLayout = 2131428164;
            
            // aapt resource value: 0x7f0b0345
            public const int group_details_yxjr = 2131428165;
            
            // aapt resource value: 0x7f0b0346
            public const int group_details_zuhaoLabel = 2131428166;
            
            // aapt resource value: 0x7f0b0347
            public const int group_details_zumingArrow = 2131428167;
            
            // aapt resource value: 0x7f0b0348
            public const int group_details_zumingContent = 2131428168;
            
            // aapt resource value: 0x7f0b0349
            public const int group_details_zumingLabel = 2131428169;
            
            // aapt resource value: 0x7f0b034a
            public const int group_details_zumingLayout = 2131428170;
            
            // aapt resource value: 0x7f0b034b
            public const int group_details_zuzhong = 2131428171;
            
            // aapt resource value: 0x7f0b034c
            public const int group_details_zuzhongContent = 2131428172;
            
            // aapt resource value: 0x7f0b034d
            public const int group_manager_line_arrow = 2131428173;
            
            // aapt resource value: 0x7f0b034e
            public const int group_manager_line_content = 2131428174;
            
            // aapt resource value: 0x7f0b034f
            public const int group_manager_line_label = 2131428175;
            
            // aapt resource value: 0x7f0b0350
            public const int group_manager_line_root = 2131428176;
            
            // aapt resource value: 0x7f0b0351
            public const int GroupName = 2131428177;
            
            // aapt resource value: 0x7f0b0352
            public const int groupNameTxt = 2131428178;
            
            // aapt resource value: 0x7f0b0353
            public const int GSGridItemImg = 2131428179;
            
            // aapt resource value: 0x7f0b0354
            public const int half_layout = 2131428180;
            
            // aapt resource value: 0x7f0b0355
            public const int HandlBtn = 2131428181;
            
            // aapt resource value: 0x7f0b0356
            public const int handle = 2131428182;
            
            // aapt resource value: 0x7f0b0357
            public const int handle_container = 2131428183;
            
            // aapt resource value: 0x7f0b0358
            public const int head = 2131428184;
            
            // aapt resource value: 0x7f0b0359
            public const int head_arrowImageView = 2131428185;
            
            // aapt resource value: 0x7f0b035a
            public const int head_back_btn = 2131428186;
            
            // aapt resource value: 0x7f0b035b
            public const int head_lastUpdatedTextView = 2131428187;
            
            // aapt resource value: 0x7f0b035c
            public const int head_progressBar = 2131428188;
            
            // aapt resource value: 0x7f0b035d
            public const int head_submit_btn = 2131428189;
            
            // aapt resource value: 0x7f0b035e
            public const int head_tipsTextView = 2131428190;
            
            // aapt resource value: 0x7f0b035f
            public const int head_title = 2131428191;
            
            // aapt resource value: 0x7f0b0360
            public const int headEmptyView = 2131428192;
            
            // aapt resource value: 0x7f0b0361
            public const int Header = 2131428193;
            
            // aapt resource value: 0x7f0b0362
            public const int header_title = 2131428194;
            
            // aapt resource value: 0x7f0b0363
            public const int Header_Txt_UserName = 2131428195;
            
            // aapt resource value: 0x7f0b0364
            public const int headerBackBtn = 2131428196;
            
            // aapt resource value: 0x7f0b0365
            public const int HeaderLayout = 2131428197;
            
            // aapt resource value: 0x7f0b0366
            public const int headerNav = 2131428198;
            
            // aapt resource value: 0x7f0b0367
            public const int headerText = 2131428199;
            
            // aapt resource value: 0x7f0b0368
            public const int headerTextView = 2131428200;
            
            // aapt resource value: 0x7f0b0369
            public const int headList = 2131428201;
            
            // aapt resource value: 0x7f0b036a
            public const int HeadTitle = 2131428202;
            
            // aapt resource value: 0x7f0b036b
            public const int home_btn = 2131428203;
            
            // aapt resource value: 0x7f0b036c
            public const int home_btn_back_img = 2131428204;
            
            // aapt resource value: 0x7f0b036d
            public const int home_btn_icon = 2131428205;
            
            // aapt resource value: 0x7f0b036e
            public const int homeback = 2131428206;
            
            // aapt resource value: 0x7f0b036f
            public const int homebar = 2131428207;
            
            // aapt resource value: 0x7f0b0370
            public const int HomeBtn = 2131428208;
            
            // aapt resource value: 0x7f0b0371
            public const int homebtn = 2131428209;
            
            // aapt resource value: 0x7f0b0372
            public const int homeBttoun = 2131428210;
            
            // aapt resource value: 0x7f0b0373
            public const int HomeButton = 2131428211;
            
            // aapt resource value: 0x7f0b0374
            public const int hometitle = 2131428212;
            
            // aapt resource value: 0x7f0b0375
            public const int ib_homeup = 2131428213;
            
            // aapt resource value: 0x7f0b0376
            public const int image = 2131428214;
            
            // aapt resource value: 0x7f0b0377
            public const int image_read_flag = 2131428215;
            
            // aapt resource value: 0x7f0b0378
            public const int imageMore = 2131428216;
            
            // aapt resource value: 0x7f0b0379
            public const int ImageView2 = 2131428217;
            
            // aapt resource value: 0x7f0b037a
            public const int imageView_Voice = 2131428218;
            
            // aapt resource value: 0x7f0b037b
            public const int imageViewFroward = 2131428219;
            
            // aapt resource value: 0x7f0b037c
            public const int ImageViewHeadPic = 2131428220;
            
            // aapt resource value: 0x7f0b037d
            public const int img_back = 2131428221;
            
            // aapt resource value: 0x7f0b037e
            public const int img_cpyImg = 2131428222;
            
            // aapt resource value: 0x7f0b037f
            public const int img_right_arrow = 2131428223;
            
            // aapt resource value: 0x7f0b0380
            public const int ImgAttempGrid = 2131428224;
            
            // aapt resource value: 0x7f0b0381
            public const int imgClose = 2131428225;
            
            // aapt resource value: 0x7f0b0382
            public const int Index_Layout = 2131428226;
            
            // aapt resource value: 0x7f0b0383
            public const int indexTip = 2131428227;
            
            // aapt resource value: 0x7f0b0384
            public const int indicator_Btn = 2131428228;
            
            // aapt resource value: 0x7f0b0385
            public const int indicator_datetime = 2131428229;
            
            // aapt resource value: 0x7f0b0386
            public const int info_content = 2131428230;
            
            // aapt resource value: 0x7f0b0387
            public const int info_content_desc = 2131428231;
            
            // aapt resource value: 0x7f0b0388
            public const int info_content_title = 2131428232;
            
            // aapt resource value: 0x7f0b0389
            public const int infoBtnRoot = 2131428233;
            
            // aapt resource value: 0x7f0b038a
            public const int infocontent_Content = 2131428234;
            
            // aapt resource value: 0x7f0b038b
            public const int informationAboutGetCode = 2131428235;
            
            // aapt resource value: 0x7f0b038c
            public const int InfoTypeText = 2131428236;
            
            // aapt resource value: 0x7f0b038d
            public const int inImgGridView = 2131428237;
            
            // aapt resource value: 0x7f0b038e
            public const int input_layout1 = 2131428238;
            
            // aapt resource value: 0x7f0b038f
            public const int input_layout2 = 2131428239;
            
            // aapt resource value: 0x7f0b0390
            public const int input_text2 = 2131428240;
            
            // aapt resource value: 0x7f0b0391
            public const int InputText = 2131428241;
            
            // aapt resource value: 0x7f0b0392
            public const int item_image = 2131428242;
            
            // aapt resource value: 0x7f0b0393
            public const int item_img = 2131428243;
            
            // aapt resource value: 0x7f0b0394
            public const int item_name = 2131428244;
            
            // aapt resource value: 0x7f0b0395
            public const int ItemViewActionBtn = 2131428245;
            
            // aapt resource value: 0x7f0b0396
            public const int iv_code = 2131428246;
            
            // aapt resource value: 0x7f0b0397
            public const int iv_com_head = 2131428247;
            
            // aapt resource value: 0x7f0b0398
            public const int iv_com_name_click = 2131428248;
            
            // aapt resource value: 0x7f0b0399
            public const int iv_fqr_click = 2131428249;
            
            // aapt resource value: 0x7f0b039a
            public const int iv_jgh_click = 2131428250;
            
            // aapt resource value: 0x7f0b039b
            public const int iv_my_collect_tp = 2131428251;
            
            // aapt resource value: 0x7f0b039c
            public const int iv_qy_click = 2131428252;
            
            // aapt resource value: 0x7f0b039d
            public const int joinunioncompany_emptyview = 2131428253;
            
            // aapt resource value: 0x7f0b039e
            public const int joinunioncompany_home = 2131428254;
            
            // aapt resource value: 0x7f0b039f
            public const int joinunioncompany_item_logo = 2131428255;
            
            // aapt resource value: 0x7f0b03a0
            public const int joinunioncompany_item_Title1 = 2131428256;
            
            // aapt resource value: 0x7f0b03a1
            public const int joinunioncompany_item_Title2 = 2131428257;
            
            // aapt resource value: 0x7f0b03a2
            public const int joinunioncompany_list = 2131428258;
            
            // aapt resource value: 0x7f0b03a3
            public const int joinunioncompany_loading = 2131428259;
            
            // aapt resource value: 0x7f0b03a4
            public const int joinunioncompany_loadmore = 2131428260;
            
            // aapt resource value: 0x7f0b03a5
            public const int label_2 = 2131428261;
            
            // aapt resource value: 0x7f0b03a6
            public const int label_text2 = 2131428262;
            
            // aapt resource value: 0x7f0b03a7
            public const int layout = 2131428263;
            
            // aapt resource value: 0x7f0b03a8
            public const int Layout1_Title = 2131428264;
            
            // aapt resource value: 0x7f0b03a9
            public const int Layout1_Util = 2131428265;
            
            // aapt resource value: 0x7f0b03aa
            public const int LayoutFooterJoinSchoolBtn = 2131428266;
            
            // aapt resource value: 0x7f0b03ab
            public const int lcell_pm_container = 2131428267;
            
            // aapt resource value: 0x7f0b03ac
            public const int lcell_pm_date = 2131428268;
            
            // aapt resource value: 0x7f0b03ad
            public const int lcell_pm_mt_content = 2131428269;
            
            // aapt resource value: 0x7f0b03ae
            public const int lcell_pm_mt_date = 2131428270;
            
            // aapt resource value: 0x7f0b03af
            public const int lcell_pm_mt_image = 2131428271;
            
            // aapt resource value: 0x7f0b03b0
            public const int lcell_pm_mt_sublayout = 2131428272;
            
            // aapt resource value: 0x7f0b03b1
            public const int lcell_pm_st_date = 2131428273;
            
            // aapt resource value: 0x7f0b03b2
            public const int lcell_pm_st_htmlcontent = 2131428274;
            
            // aapt resource value: 0x7f0b03b3
            public const int lcell_pm_user = 2131428275;
            
            // aapt resource value: 0x7f0b03b4
            public const int lcell_pmmtsub_content = 2131428276;
            
            // aapt resource value: 0x7f0b03b5
            public const int lcell_pmmtsub_image = 2131428277;
            
            // aapt resource value: 0x7f0b03b6
            public const int lcell_pmmtsub_layout = 2131428278;
            
            // aapt resource value: 0x7f0b03b7
            public const int leftBtn = 2131428279;
            
            // aapt resource value: 0x7f0b03b8
            public const int lin_white = 2131428280;
            
            // aapt resource value: 0x7f0b03b9
            public const int list_empty_view = 2131428281;
            
            // aapt resource value: 0x7f0b03ba
            public const int list_header_progressbar = 2131428282;
            
            // aapt resource value: 0x7f0b03bb
            public const int list_pop = 2131428283;
            
            // aapt resource value: 0x7f0b03bc
            public const int list_pop_list_root = 2131428284;
            
            // aapt resource value: 0x7f0b03bd
            public const int list_pop_root = 2131428285;
            
            // aapt resource value: 0x7f0b03be
            public const int listview = 2131428286;
            
            // aapt resource value: 0x7f0b03bf
            public const int listView1 = 2131428287;
            
            // aapt resource value: 0x7f0b03c0
            public const int listview_footer_content = 2131428288;
            
            // aapt resource value: 0x7f0b03c1
            public const int listview_footer_hint_textview = 2131428289;
            
            // aapt resource value: 0x7f0b03c2
            public const int listview_footer_progressbar = 2131428290;
            
            // aapt resource value: 0x7f0b03c3
            public const int ListView_main = 2131428291;
            
            // aapt resource value: 0x7f0b03c4
            public const int ll_edit_linshi_wordnum = 2131428292;
            
            // aapt resource value: 0x7f0b03c5
            public const int ll_edit_tonghzhi_detail = 2131428293;
            
            // aapt resource value: 0x7f0b03c6
            public const int ll_edit_tonghzhi_select_people = 2131428294;
            
            // aapt resource value: 0x7f0b03c7
            public const int ll_edit_tonghzhi_select_team = 2131428295;
            
            // aapt resource value: 0x7f0b03c8
            public const int ll_edit_tonghzhi_select_team_bt = 2131428296;
            
            // aapt resource value: 0x7f0b03c9
            public const int ll_point_group = 2131428297;
            
            // aapt resource value: 0x7f0b03ca
            public const int load = 2131428298;
            
            // aapt resource value: 0x7f0b03cb
            public const int loading_view_content = 2131428299;
            
            // aapt resource value: 0x7f0b03cc
            public const int LoadingBar = 2131428300;
            
            // aapt resource value: 0x7f0b03cd
            public const int LocalImage_Img = 2131428301;
            
            // aapt resource value: 0x7f0b03ce
            public const int LocalImage_Tag = 2131428302;
            
            // aapt resource value: 0x7f0b03cf
            public const int LocalImage_Text = 2131428303;
            
            // aapt resource value: 0x7f0b03d0
            public const int m_btn_back = 2131428304;
            
            // aapt resource value: 0x7f0b03d1
            public const int m_gly_layout = 2131428305;
            
            // aapt resource value: 0x7f0b03d2
            public const int m_header_menu_view = 2131428306;
            
            // aapt resource value: 0x7f0b03d3
            public const int menu_err_txt = 2131428307;
            
            // aapt resource value: 0x7f0b03d4
            public const int menu_icon_img = 2131428308;
            
            // aapt resource value: 0x7f0b03d5
            public const int menu_name_txt = 2131428309;
            
            // aapt resource value: 0x7f0b03d6
            public const int menu_new_img = 2131428310;
            
            // aapt resource value: 0x7f0b03d7
            public const int MenuButton = 2131428311;
            
            // aapt resource value: 0x7f0b03d8
            public const int mine_draft = 2131428312;
            
            // aapt resource value: 0x7f0b03d9
            public const int mine_logintv = 2131428313;
            
            // aapt resource value: 0x7f0b03da
            public const int minea_appvers = 2131428314;
            
            // aapt resource value: 0x7f0b03db
            public const int minea_clause = 2131428315;
            
            // aapt resource value: 0x7f0b03dc
            public const int minea_cleamsglay = 2131428316;
            
            // aapt resource value: 0x7f0b03dd
            public const int minea_clearalllay = 2131428317;
            
            // aapt resource value: 0x7f0b03de
            public const int minea_clearpiclay = 2131428318;
            
            // aapt resource value: 0x7f0b03df
            public const int minea_help = 2131428319;
            
            // aapt resource value: 0x7f0b03e0
            public const int minea_icon = 2131428320;
            
            // aapt resource value: 0x7f0b03e1
            public const int minea_insight_copyright = 2131428321;
            
            // aapt resource value: 0x7f0b03e2
            public const int minea_leaveunretext = 2131428322;
            
            // aapt resource value: 0x7f0b03e3
            public const int minea_name = 2131428323;
            
            // aapt resource value: 0x7f0b03e4
            public const int minea_rl = 2131428324;
            
            // aapt resource value: 0x7f0b03e5
            public const int minea_selvadex_cpogright = 2131428325;
            
            // aapt resource value: 0x7f0b03e6
            public const int minea_share = 2131428326;
            
            // aapt resource value: 0x7f0b03e7
            public const int minea_uxcode = 2131428327;
            
            // aapt resource value: 0x7f0b03e8
            public const int minea_uxicon = 2131428328;
            
            // aapt resource value: 0x7f0b03e9
            public const int minea_vc = 2131428329;
            
            // aapt resource value: 0x7f0b03ea
            public const int minead_passwordtext = 2131428330;
            
            // aapt resource value: 0x7f0b03eb
            public const int minead_ucodelayout = 2131428331;
            
            // aapt resource value: 0x7f0b03ec
            public const int minead_ucodetext = 2131428332;
            
            // aapt resource value: 0x7f0b03ed
            public const int minead_yinsitext = 2131428333;
            
            // aapt resource value: 0x7f0b03ee
            public const int minedetailalterepsd = 2131428334;
            
            // aapt resource value: 0x7f0b03ef
            public const int minedetailalterpsd_edit3 = 2131428335;
            
            // aapt resource value: 0x7f0b03f0
            public const int minedetailalterpsd_homeBtn = 2131428336;
            
            // aapt resource value: 0x7f0b03f1
            public const int minedetailalterpsd_newpsd = 2131428337;
            
            // aapt resource value: 0x7f0b03f2
            public const int minedetailalterpsd_newpsd2 = 2131428338;
            
            // aapt resource value: 0x7f0b03f3
            public const int minedetailalterpsd_okBtn = 2131428339;
            
            // aapt resource value: 0x7f0b03f4
            public const int minedetailalterpsd_oldpsd = 2131428340;
            
            // aapt resource value: 0x7f0b03f5
            public const int minedetailyinsi_Findme = 2131428341;
            
            // aapt resource value: 0x7f0b03f6
            public const int minedetailyinsi_findme_layout = 2131428342;
            
            // aapt resource value: 0x7f0b03f7
            public const int minedetailyinsi_homeBtn = 2131428343;
            
            // aapt resource value: 0x7f0b03f8
            public const int minedetailyinsi_okBtn = 2131428344;
            
            // aapt resource value: 0x7f0b03f9
            public const int minedetailyinsi_recommend = 2131428345;
            
            // aapt resource value: 0x7f0b03fa
            public const int minedetailyinsi_recommend_layout = 2131428346;
            
            // aapt resource value: 0x7f0b03fb
            public const int minehead_rl = 2131428347;
            
            // aapt resource value: 0x7f0b03fc
            public const int MineMsgSetting_DndPromptFrame = 2131428348;
            
            // aapt resource value: 0x7f0b03fd
            public const int MineMsgSetting_Home = 2131428349;
            
            // aapt resource value: 0x7f0b03fe
            public const int MineMsgSetting_PushAllowCheck = 2131428350;
            
            // aapt resource value: 0x7f0b03ff
            public const int MineMsgSetting_PushAllowFrame = 2131428351;
            
            // aapt resource value: 0x7f0b0400
            public const int MineMsgSetting_PushTimeFrame = 2131428352;
            
            // aapt resource value: 0x7f0b0401
            public const int MineMsgSetting_Save = 2131428353;
            
            // aapt resource value: 0x7f0b0402
            public const int MineMsgSetting_ShareLocationCheck = 2131428354;
            
            // aapt resource value: 0x7f0b0403
            public const int MineMsgSetting_ShareLocationFrame = 2131428355;
            
            // aapt resource value: 0x7f0b0404
            public const int MineMsgSetting_VibrateAllowCheck = 2131428356;
            
            // aapt resource value: 0x7f0b0405
            public const int MineMsgSetting_VibrateAllowFrame = 2131428357;
            
            // aapt resource value: 0x7f0b0406
            public const int MineMsgSetting_VoiceAllowCheck = 2131428358;
            
            // aapt resource value: 0x7f0b0407
            public const int MineMsgSetting_VoiceAllowFrame = 2131428359;
            
            // aapt resource value: 0x7f0b0408
            public const int MineMsgSettingTime_AllDayCheck = 2131428360;
            
            // aapt resource value: 0x7f0b0409
            public const int MineMsgSettingTime_AllDayFrame = 2131428361;
            
            // aapt resource value: 0x7f0b040a
            public const int MineMsgSettingTime_EndTextView = 2131428362;
            
            // aapt resource value: 0x7f0b040b
            public const int MineMsgSettingTime_EndTimeFrame = 2131428363;
            
            // aapt resource value: 0x7f0b040c
            public const int MineMsgSettingTime_Home = 2131428364;
            
            // aapt resource value: 0x7f0b040d
            public const int MineMsgSettingTime_StartTextView = 2131428365;
            
            // aapt resource value: 0x7f0b040e
            public const int MineMsgSettingTime_StartTimeFrame = 2131428366;
            
            // aapt resource value: 0x7f0b040f
            public const int mines_aboutlayout = 2131428367;
            
            // aapt resource value: 0x7f0b0410
            public const int mines_clearalllayout = 2131428368;
            
            // aapt resource value: 0x7f0b0411
            public const int mines_collectionlayout = 2131428369;
            
            // aapt resource value: 0x7f0b0412
            public const int mines_jifenlayout = 2131428370;
            
            // aapt resource value: 0x7f0b0413
            public const int mines_leaverlayout = 2131428371;
            
            // aapt resource value: 0x7f0b0414
            public const int mines_push = 2131428372;
            
            // aapt resource value: 0x7f0b0415
            public const int mines_rolelayout = 2131428373;
            
            // aapt resource value: 0x7f0b0416
            public const int minesettingaccount_codebtn = 2131428374;
            
            // aapt resource value: 0x7f0b0417
            public const int minesettingaccount_qrimg = 2131428375;
            
            // aapt resource value: 0x7f0b0418
            public const int MIS_BackBtn = 2131428376;
            
            // aapt resource value: 0x7f0b0419
            public const int MIS_LinearLayout = 2131428377;
            
            // aapt resource value: 0x7f0b041a
            public const int MISBottomSelectedGridView = 2131428378;
            
            // aapt resource value: 0x7f0b041b
            public const int MISContentLayout = 2131428379;
            
            // aapt resource value: 0x7f0b041c
            public const int MISGridFragmentGridview = 2131428380;
            
            // aapt resource value: 0x7f0b041d
            public const int mListView1 = 2131428381;
            
            // aapt resource value: 0x7f0b041e
            public const int Mobile_et = 2131428382;
            
            // aapt resource value: 0x7f0b041f
            public const int ModifyStringEdit = 2131428383;
            
            // aapt resource value: 0x7f0b0420
            public const int ModifyStringTip = 2131428384;
            
            // aapt resource value: 0x7f0b0421
            public const int More_Btn = 2131428385;
            
            // aapt resource value: 0x7f0b0422
            public const int MoreBtn = 2131428386;
            
            // aapt resource value: 0x7f0b0423
            public const int moreFooterLay = 2131428387;
            
            // aapt resource value: 0x7f0b0424
            public const int MPDescText = 2131428388;
            
            // aapt resource value: 0x7f0b0425
            public const int MpDetailLayout = 2131428389;
            
            // aapt resource value: 0x7f0b0426
            public const int mpMenuRadioGroup = 2131428390;
            
            // aapt resource value: 0x7f0b0427
            public const int my_more_category = 2131428391;
            
            // aapt resource value: 0x7f0b0428
            public const int my_more_content = 2131428392;
            
            // aapt resource value: 0x7f0b0429
            public const int my_more_faces = 2131428393;
            
            // aapt resource value: 0x7f0b042a
            public const int my_more_faces1 = 2131428394;
            
            // aapt resource value: 0x7f0b042b
            public const int my_more_file = 2131428395;
            
            // aapt resource value: 0x7f0b042c
            public const int my_more_setting = 2131428396;
            
            // aapt resource value: 0x7f0b042d
            public const int Name_et = 2131428397;
            
            // aapt resource value: 0x7f0b042e
            public const int NameText = 2131428398;
            
            // aapt resource value: 0x7f0b042f
            public const int NameTitle = 2131428399;
            
            // aapt resource value: 0x7f0b0430
            public const int NewPerson_Tip3 = 2131428400;
            
            // aapt resource value: 0x7f0b0431
            public const int NewPerson_title = 2131428401;
            
            // aapt resource value: 0x7f0b0432
            public const int NewPerson_Value3 = 2131428402;
            
            // aapt resource value: 0x7f0b0433
            public const int NextButton = 2131428403;
            
            // aapt resource value: 0x7f0b0434
            public const int NF_FriendIcon = 2131428404;
            
            // aapt resource value: 0x7f0b0435
            public const int NF_FriendName = 2131428405;
            
            // aapt resource value: 0x7f0b0436
            public const int NF_Msg = 2131428406;
            
            // aapt resource value: 0x7f0b0437
            public const int noSearchResult = 2131428407;
            
            // aapt resource value: 0x7f0b0438
            public const int note_post_body_text = 2131428408;
            
            // aapt resource value: 0x7f0b0439
            public const int note_talk_head_send_btn = 2131428409;
            
            // aapt resource value: 0x7f0b043a
            public const int note_talk_head_username_text = 2131428410;
            
            // aapt resource value: 0x7f0b043b
            public const int notify_ads_close = 2131428411;
            
            // aapt resource value: 0x7f0b043c
            public const int notify_ads_icon = 2131428412;
            
            // aapt resource value: 0x7f0b043d
            public const int notify_ads_text = 2131428413;
            
            // aapt resource value: 0x7f0b043e
            public const int number = 2131428414;
            
            // aapt resource value: 0x7f0b043f
            public const int of_mp_dropdown_list_view = 2131428415;
            
            // aapt resource value: 0x7f0b0440
            public const int of_mp_empty = 2131428416;
            
            // aapt resource value: 0x7f0b0441
            public const int OkBtn = 2131428417;
            
            // aapt resource value: 0x7f0b0442
            public const int other_container = 2131428418;
            
            // aapt resource value: 0x7f0b0443
            public const int otherBttoun = 2131428419;
            
            // aapt resource value: 0x7f0b0444
            public const int otherinfo = 2131428420;
            
            // aapt resource value: 0x7f0b0445
            public const int OtherRoleTag = 2131428421;
            
            // aapt resource value: 0x7f0b0446
            public const int overlay = 2131428422;
            
            // aapt resource value: 0x7f0b0447
            public const int PageListView = 2131428423;
            
            // aapt resource value: 0x7f0b0448
            public const int pager = 2131428424;
            
            // aapt resource value: 0x7f0b0449
            public const int phonefriend_list_loading = 2131428425;
            
            // aapt resource value: 0x7f0b044a
            public const int PhoText = 2131428426;
            
            // aapt resource value: 0x7f0b044b
            public const int photoScanContent = 2131428427;
            
            // aapt resource value: 0x7f0b044c
            public const int pm_right_avata = 2131428428;
            
            // aapt resource value: 0x7f0b044d
            public const int pm_right_container = 2131428429;
            
            // aapt resource value: 0x7f0b044e
            public const int pm_right_sending_progress = 2131428430;
            
            // aapt resource value: 0x7f0b044f
            public const int pm_right_status_indicator = 2131428431;
            
            // aapt resource value: 0x7f0b0450
            public const int pm_right_warning_datetime = 2131428432;
            
            // aapt resource value: 0x7f0b0451
            public const int pm_thum_base_icon = 2131428433;
            
            // aapt resource value: 0x7f0b0452
            public const int pop_edit = 2131428434;
            
            // aapt resource value: 0x7f0b0453
            public const int pop_edit_header_layout = 2131428435;
            
            // aapt resource value: 0x7f0b0454
            public const int PostalCode_et = 2131428436;
            
            // aapt resource value: 0x7f0b0455
            public const int qr_img = 2131428437;
            
            // aapt resource value: 0x7f0b0456
            public const int qr_tip = 2131428438;
            
            // aapt resource value: 0x7f0b0457
            public const int R_AttachGridView = 2131428439;
            
            // aapt resource value: 0x7f0b0458
            public const int R_ContentExText = 2131428440;
            
            // aapt resource value: 0x7f0b0459
            public const int R_DateText = 2131428441;
            
            // aapt resource value: 0x7f0b045a
            public const int R_HeaderImg = 2131428442;
            
            // aapt resource value: 0x7f0b045b
            public const int R_UserNameText = 2131428443;
            
            // aapt resource value: 0x7f0b045c
            public const int RadioButton01 = 2131428444;
            
            // aapt resource value: 0x7f0b045d
            public const int RadioButton02 = 2131428445;
            
            // aapt resource value: 0x7f0b045e
            public const int RadioGroupAssociate = 2131428446;
            
            // aapt resource value: 0x7f0b045f
            public const int raiseCpyName = 2131428447;
            
            // aapt resource value: 0x7f0b0460
            public const int rbIdFemale = 2131428448;
            
            // aapt resource value: 0x7f0b0461
            public const int rbIdMale = 2131428449;
            
            // aapt resource value: 0x7f0b0462
            public const int rcd_content = 2131428450;
            
            // aapt resource value: 0x7f0b0463
            public const int rcd_date = 2131428451;
            
            // aapt resource value: 0x7f0b0464
            public const int rcd_head_pic = 2131428452;
            
            // aapt resource value: 0x7f0b0465
            public const int rcd_tag = 2131428453;
            
            // aapt resource value: 0x7f0b0466
            public const int rcd_title = 2131428454;
            
            // aapt resource value: 0x7f0b0467
            public const int realnameTxt = 2131428455;
            
            // aapt resource value: 0x7f0b0468
            public const int receiceListBtn = 2131428456;
            
            // aapt resource value: 0x7f0b0469
            public const int ReceiveDscText = 2131428457;
            
            // aapt resource value: 0x7f0b046a
            public const int recording_tip = 2131428458;
            
            // aapt resource value: 0x7f0b046b
            public const int refuse = 2131428459;
            
            // aapt resource value: 0x7f0b046c
            public const int RegionText = 2131428460;
            
            // aapt resource value: 0x7f0b046d
            public const int RelatedParentList_PersonName = 2131428461;
            
            // aapt resource value: 0x7f0b046e
            public const int RelatedParentList_RelatedTitle = 2131428462;
            
            // aapt resource value: 0x7f0b046f
            public const int RelatedParentList_RoleName = 2131428463;
            
            // aapt resource value: 0x7f0b0470
            public const int RelativeLayout1 = 2131428464;
            
            // aapt resource value: 0x7f0b0471
            public const int RemarkName = 2131428465;
            
            // aapt resource value: 0x7f0b0472
            public const int ReplyBtn = 2131428466;
            
            // aapt resource value: 0x7f0b0473
            public const int ResetCodeBtn = 2131428467;
            
            // aapt resource value: 0x7f0b0474
            public const int reviceDesc = 2131428468;
            
            // aapt resource value: 0x7f0b0475
            public const int right_text = 2131428469;
            
            // aapt resource value: 0x7f0b0476
            public const int rightarrow = 2131428470;
            
            // aapt resource value: 0x7f0b0477
            public const int rightBtn = 2131428471;
            
            // aapt resource value: 0x7f0b0478
            public const int rightll = 2131428472;
            
            // aapt resource value: 0x7f0b0479
            public const int rightTxt = 2131428473;
            
            // aapt resource value: 0x7f0b047a
            public const int rl_edit_parent_message = 2131428474;
            
            // aapt resource value: 0x7f0b047b
            public const int rl_minor = 2131428475;
            
            // aapt resource value: 0x7f0b047c
            public const int rl_my_collect_content_fxz = 2131428476;
            
            // aapt resource value: 0x7f0b047d
            public const int rl_tongzhi_detail_con = 2131428477;
            
            // aapt resource value: 0x7f0b047e
            public const int root_content = 2131428478;
            
            // aapt resource value: 0x7f0b047f
            public const int roundAvatarItem = 2131428479;
            
            // aapt resource value: 0x7f0b0480
            public const int scanFrame = 2131428480;
            
            // aapt resource value: 0x7f0b0481
            public const int SeachAdd_Done = 2131428481;
            
            // aapt resource value: 0x7f0b0482
            public const int SeachAdd_Layout1 = 2131428482;
            
            // aapt resource value: 0x7f0b0483
            public const int SeachAdd_Layout2 = 2131428483;
            
            // aapt resource value: 0x7f0b0484
            public const int SeachAdd_Layout3 = 2131428484;
            
            // aapt resource value: 0x7f0b0485
            public const int SeachAdd_Tip1 = 2131428485;
            
            // aapt resource value: 0x7f0b0486
            public const int SeachAdd_value1 = 2131428486;
            
            // aapt resource value: 0x7f0b0487
            public const int search = 2131428487;
            
            // aapt resource value: 0x7f0b0488
            public const int search_input = 2131428488;
            
            // aapt resource value: 0x7f0b0489
            public const int search_list = 2131428489;
            
            // aapt resource value: 0x7f0b048a
            public const int SearchBtn = 2131428490;
            
            // aapt resource value: 0x7f0b048b
            public const int SearchBtnLayout = 2131428491;
            
            // aapt resource value: 0x7f0b048c
            public const int searchfriendR = 2131428492;
            
            // aapt resource value: 0x7f0b048d
            public const int searchOk = 2131428493;
            
            // aapt resource value: 0x7f0b048e
            public const int see_detail = 2131428494;
            
            // aapt resource value: 0x7f0b048f
            public const int SelectedCheck = 2131428495;
            
            // aapt resource value: 0x7f0b0490
            public const int selectedChkBox = 2131428496;
            
            // aapt resource value: 0x7f0b0491
            public const int selectRegion_homeBtn = 2131428497;
            
            // aapt resource value: 0x7f0b0492
            public const int selectRegion_list = 2131428498;
            
            // aapt resource value: 0x7f0b0493
            public const int selectRegion_txt = 2131428499;
            
            // aapt resource value: 0x7f0b0494
            public const int selectServer_loading = 2131428500;
            
            // aapt resource value: 0x7f0b0495
            public const int selectViewStub = 2131428501;
            
            // aapt resource value: 0x7f0b0496
            public const int send_btn = 2131428502;
            
            // aapt resource value: 0x7f0b0497
            public const int SendContentText = 2131428503;
            
            // aapt resource value: 0x7f0b0498
            public const int SendPmBtn = 2131428504;
            
            // aapt resource value: 0x7f0b0499
            public const int SendTimeText = 2131428505;
            
            // aapt resource value: 0x7f0b049a
            public const int session_container = 2131428506;
            
            // aapt resource value: 0x7f0b049b
            public const int session_directorys = 2131428507;
            
            // aapt resource value: 0x7f0b049c
            public const int session_Header = 2131428508;
            
            // aapt resource value: 0x7f0b049d
            public const int session_more = 2131428509;
            
            // aapt resource value: 0x7f0b049e
            public const int session_MPTitle = 2131428510;
            
            // aapt resource value: 0x7f0b049f
            public const int session_search = 2131428511;
            
            // aapt resource value: 0x7f0b04a0
            public const int shareActionImage = 2131428512;
            
            // aapt resource value: 0x7f0b04a1
            public const int shareActionText = 2131428513;
            
            // aapt resource value: 0x7f0b04a2
            public const int sib_btnIcon = 2131428514;
            
            // aapt resource value: 0x7f0b04a3
            public const int slide_img = 2131428515;
            
            // aapt resource value: 0x7f0b04a4
            public const int srt_tView = 2131428516;
            
            // aapt resource value: 0x7f0b04a5
            public const int subcontent = 2131428517;
            
            // aapt resource value: 0x7f0b04a6
            public const int surfaceView = 2131428518;
            
            // aapt resource value: 0x7f0b04a7
            public const int svContent = 2131428519;
            
            // aapt resource value: 0x7f0b04a8
            public const int t_desc = 2131428520;
            
            // aapt resource value: 0x7f0b04a9
            public const int t_root = 2131428521;
            
            // aapt resource value: 0x7f0b04aa
            public const int t_thumimg = 2131428522;
            
            // aapt resource value: 0x7f0b04ab
            public const int t_title = 2131428523;
            
            // aapt resource value: 0x7f0b04ac
            public const int tag = 2131428524;
            
            // aapt resource value: 0x7f0b04ad
            public const int tempWidthAckor = 2131428525;
            
            // aapt resource value: 0x7f0b04ae
            public const int text_content = 2131428526;
            
            // aapt resource value: 0x7f0b04af
            public const int TextView_empty = 2131428527;
            
            // aapt resource value: 0x7f0b04b0
            public const int textview_mid = 2131428528;
            
            // aapt resource value: 0x7f0b04b1
            public const int TextView_name = 2131428529;
            
            // aapt resource value: 0x7f0b04b2
            public const int TextView_title = 2131428530;
            
            // aapt resource value: 0x7f0b04b3
            public const int textView_Volume = 2131428531;
            
            // aapt resource value: 0x7f0b04b4
            public const int textViewCenter = 2131428532;
            
            // aapt resource value: 0x7f0b04b5
            public const int textViewDesc = 2131428533;
            
            // aapt resource value: 0x7f0b04b6
            public const int textViewLeft = 2131428534;
            
            // aapt resource value: 0x7f0b04b7
            public const int textViewLeft_ID = 2131428535;
            
            // aapt resource value: 0x7f0b04b8
            public const int textViewMore = 2131428536;
            
            // aapt resource value: 0x7f0b04b9
            public const int TextViewName = 2131428537;
            
            // aapt resource value: 0x7f0b04ba
            public const int TextViewNickName = 2131428538;
            
            // aapt resource value: 0x7f0b04bb
            public const int this_addBtn = 2131428539;
            
            // aapt resource value: 0x7f0b04bc
            public const int thum_img = 2131428540;
            
            // aapt resource value: 0x7f0b04bd
            public const int thumb_img = 2131428541;
            
            // aapt resource value: 0x7f0b04be
            public const int thumbimg = 2131428542;
            
            // aapt resource value: 0x7f0b04bf
            public const int tip_lv = 2131428543;
            
            // aapt resource value: 0x7f0b04c0
            public const int Tip_Tv = 2131428544;
            
            // aapt resource value: 0x7f0b04c1
            public const int tips_img = 2131428545;
            
            // aapt resource value: 0x7f0b04c2
            public const int tips_root = 2131428546;
            
            // aapt resource value: 0x7f0b04c3
            public const int tips_text = 2131428547;
            
            // aapt resource value: 0x7f0b04c4
            public const int Title = 2131428548;
            
            // aapt resource value: 0x7f0b04c5
            public const int title_text = 2131428549;
            
            // aapt resource value: 0x7f0b04c6
            public const int TitleName = 2131428550;
            
            // aapt resource value: 0x7f0b04c7
            public const int TitleTv = 2131428551;
            
            // aapt resource value: 0x7f0b04c8
            public const int TitleTxt = 2131428552;
            
            // aapt resource value: 0x7f0b04c9
            public const int titleTxt = 2131428553;
            
            // aapt resource value: 0x7f0b04ca
            public const int tongzhi_add_people = 2131428554;
            
            // aapt resource value: 0x7f0b04cb
            public const int Top_Title_MP = 2131428555;
            
            // aapt resource value: 0x7f0b04cc
            public const int topRightBtn = 2131428556;
            
            // aapt resource value: 0x7f0b04cd
            public const int tv_bottomText = 2131428557;
            
            // aapt resource value: 0x7f0b04ce
            public const int tv_com_name = 2131428558;
            
            // aapt resource value: 0x7f0b04cf
            public const int tv_conner_item = 2131428559;
            
            // aapt resource value: 0x7f0b04d0
            public const int tv_fqr = 2131428560;
            
            // aapt resource value: 0x7f0b04d1
            public const int tv_home_new = 2131428561;
            
            // aapt resource value: 0x7f0b04d2
            public const int tv_home_title = 2131428562;
            
            // aapt resource value: 0x7f0b04d3
            public const int tv_jgh = 2131428563;
            
            // aapt resource value: 0x7f0b04d4
            public const int tv_list_item = 2131428564;
            
            // aapt resource value: 0x7f0b04d5
            public const int tv_my_collect_ms = 2131428565;
            
            // aapt resource value: 0x7f0b04d6
            public const int tv_my_collect_title = 2131428566;
            
            // aapt resource value: 0x7f0b04d7
            public const int tv_qy = 2131428567;
            
            // aapt resource value: 0x7f0b04d8
            public const int tv_title = 2131428568;
            
            // aapt resource value: 0x7f0b04d9
            public const int tv_titleheader_text = 2131428569;
            
            // aapt resource value: 0x7f0b04da
            public const int tvCode = 2131428570;
            
            // aapt resource value: 0x7f0b04db
            public const int tvDevState = 2131428571;
            
            // aapt resource value: 0x7f0b04dc
            public const int tvgroupname = 2131428572;
            
            // aapt resource value: 0x7f0b04dd
            public const int tvInputCode = 2131428573;
            
            // aapt resource value: 0x7f0b04de
            public const int tvname1 = 2131428574;
            
            // aapt resource value: 0x7f0b04df
            public const int tvname2 = 2131428575;
            
            // aapt resource value: 0x7f0b04e0
            public const int tvRemarkName = 2131428576;
            
            // aapt resource value: 0x7f0b04e1
            public const int tvTopTitle = 2131428577;
            
            // aapt resource value: 0x7f0b04e2
            public const int txt = 2131428578;
            
            // aapt resource value: 0x7f0b04e3
            public const int txt_cpyname = 2131428579;
            
            // aapt resource value: 0x7f0b04e4
            public const int txt_empty = 2131428580;
            
            // aapt resource value: 0x7f0b04e5
            public const int txt_header_title = 2131428581;
            
            // aapt resource value: 0x7f0b04e6
            public const int txt_list_index = 2131428582;
            
            // aapt resource value: 0x7f0b04e7
            public const int txt_tagname = 2131428583;
            
            // aapt resource value: 0x7f0b04e8
            public const int tz_layout2 = 2131428584;
            
            // aapt resource value: 0x7f0b04e9
            public const int uc_btn_common = 2131428585;
            
            // aapt resource value: 0x7f0b04ea
            public const int unionNameInput = 2131428586;
            
            // aapt resource value: 0x7f0b04eb
            public const int upbutton = 2131428587;
            
            // aapt resource value: 0x7f0b04ec
            public const int UserHeadImg = 2131428588;
            
            // aapt resource value: 0x7f0b04ed
            public const int UXBrower_back_LinearLayout = 2131428589;
            
            // aapt resource value: 0x7f0b04ee
            public const int UXBrower_Close_Btn = 2131428590;
            
            // aapt resource value: 0x7f0b04ef
            public const int UXBrower_FreshPage_Btn = 2131428591;
            
            // aapt resource value: 0x7f0b04f0
            public const int UXBrower_HomePage_Btn = 2131428592;
            
            // aapt resource value: 0x7f0b04f1
            public const int UXBrower_Inner_View = 2131428593;
            
            // aapt resource value: 0x7f0b04f2
            public const int UXBrower_More_LinearLayout = 2131428594;
            
            // aapt resource value: 0x7f0b04f3
            public const int UXBrower_morePage_Btn = 2131428595;
            
            // aapt resource value: 0x7f0b04f4
            public const int UxCodeText = 2131428596;
            
            // aapt resource value: 0x7f0b04f5
            public const int uxGV = 2131428597;
            
            // aapt resource value: 0x7f0b04f6
            public const int videolayout = 2131428598;
            
            // aapt resource value: 0x7f0b04f7
            public const int videoView = 2131428599;
            
            // aapt resource value: 0x7f0b04f8
            public const int viewPager = 2131428600;
            
            // aapt resource value: 0x7f0b04f9
            public const int voice_loading = 2131428601;
            
            // aapt resource value: 0x7f0b04fa
            public const int WriteTextView = 2131428602;
            
            // aapt resource value: 0x7f0b04fb
            public const int xm_input = 2131428603;
            
            // aapt resource value: 0x7f0b04fc
            public const int xm_label = 2131428604;
            
            // aapt resource value: 0x7f0b04fd
            public const int ZanBtn = 2131428605;
            
            // aapt resource value: 0x7f0b04fe
            public const int ZanRecord_HeaderImg = 2131428606;
            
            // aapt resource value: 0x7f0b04ff
            public const int ZanRecord_ReceiveTime = 2131428607;
            
            // aapt resource value: 0x7f0b0500
            public const int ZanRecord_UserName = 2131428608;
            
            // aapt resource value: 0x7f0b0501
            public const int zj_input = 2131428609;
            
            // aapt resource value: 0x7f0b0502
            public const int zj_label = 2131428610;
            
            // aapt resource value: 0x7f0b0503
            public const int contactTab = 2131428611;
            
            // aapt resource value: 0x7f0b0504
            public const int discoverTab = 2131428612;
            
            // aapt resource value: 0x7f0b0505
            public const int mineTab = 2131428613;
            
            // aapt resource value: 0x7f0b0506
            public const int sessionTab = 2131428614;
            
            static Id() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Id() {
            }
        }
        
        /// <summary>
        ///  Resource Designer 
        /// </summary>
        public class Layout {
            
            // aapt resource value: 0x7f030000
            public const int a_common_btn = 2130903040;
            
            // aapt resource value: 0x7f030001
            public const int a_dap_listview_activity = 2130903041;
            
            // aapt resource value: 0x7f030002
            public const int a_expandable_emptyable_listview_activity = 2130903042;
            
            // aapt resource value: 0x7f030003
            public const int a_header_layout = 2130903043;
            
            // aapt resource value: 0x7f030004
            public const int a_header_layout_with_morebtn = 2130903044;
            
            // aapt resource value: 0x7f030005
            public const int a_img_2textview_layout = 2130903045;
            
            // aapt resource value: 0x7f030006
            public const int a_listview_activity = 2130903046;
            
            // aapt resource value: 0x7f030007
            public const int a_listview_with_empty_view_activity = 2130903047;
            
            // aapt resource value: 0x7f030008
            public const int a_loading_error_activity = 2130903048;
            
            // aapt resource value: 0x7f030009
            public const int a_popwin_search_layout = 2130903049;
            
            // aapt resource value: 0x7f03000a
            public const int a_search_list_activity = 2130903050;
            
            // aapt resource value: 0x7f03000b
            public const int a_search_popwin_layout = 2130903051;
            
            // aapt resource value: 0x7f03000c
            public const int a_view_input_layout = 2130903052;
            
            // aapt resource value: 0x7f03000d
            public const int a_view_searchbar_layout = 2130903053;
            
            // aapt resource value: 0x7f03000e
            public const int activity_contact = 2130903054;
            
            // aapt resource value: 0x7f03000f
            public const int activity_contact_detail = 2130903055;
            
            // aapt resource value: 0x7f030010
            public const int activity_dingyue_contact = 2130903056;
            
            // aapt resource value: 0x7f030011
            public const int activity_discover = 2130903057;
            
            // aapt resource value: 0x7f030012
            public const int activity_dy_category = 2130903058;
            
            // aapt resource value: 0x7f030013
            public const int activity_info_list = 2130903059;
            
            // aapt resource value: 0x7f030014
            public const int activity_info_send = 2130903060;
            
            // aapt resource value: 0x7f030015
            public const int activity_mine = 2130903061;
            
            // aapt resource value: 0x7f030016
            public const int activity_session = 2130903062;
            
            // aapt resource value: 0x7f030017
            public const int adapter_discover = 2130903063;
            
            // aapt resource value: 0x7f030018
            public const int adapter_menu_img_2text = 2130903064;
            
            // aapt resource value: 0x7f030019
            public const int adapter_session = 2130903065;
            
            // aapt resource value: 0x7f03001a
            public const int adapter_three_tv = 2130903066;
            
            // aapt resource value: 0x7f03001b
            public const int addfriend_byphone_activity = 2130903067;
            
            // aapt resource value: 0x7f03001c
            public const int AddressAddButton = 2130903068;
            
            // aapt resource value: 0x7f03001d
            public const int AddStringLayout = 2130903069;
            
            // aapt resource value: 0x7f03001e
            public const int AdsHeadContentView = 2130903070;
            
            // aapt resource value: 0x7f03001f
            public const int AFTypeSelectLayout = 2130903071;
            
            // aapt resource value: 0x7f030020
            public const int AssociateByCodeLayout = 2130903072;
            
            // aapt resource value: 0x7f030021
            public const int AssociateByIdentityLayout = 2130903073;
            
            // aapt resource value: 0x7f030022
            public const int AssociateCodeViewLayout = 2130903074;
            
            // aapt resource value: 0x7f030023
            public const int AssociateInputActivity = 2130903075;
            
            // aapt resource value: 0x7f030024
            public const int AssociateLayout = 2130903076;
            
            // aapt resource value: 0x7f030025
            public const int AssociateListAdapter = 2130903077;
            
            // aapt resource value: 0x7f030026
            public const int AssociateListLayout = 2130903078;
            
            // aapt resource value: 0x7f030027
            public const int AssociateNotFind = 2130903079;
            
            // aapt resource value: 0x7f030028
            public const int AssociateTypeLayout = 2130903080;
            
            // aapt resource value: 0x7f030029
            public const int CarHome = 2130903081;
            
            // aapt resource value: 0x7f03002a
            public const int CarTitleAdapter = 2130903082;
            
            // aapt resource value: 0x7f03002b
            public const int common_detail_line = 2130903083;
            
            // aapt resource value: 0x7f03002c
            public const int common_menu_text = 2130903084;
            
            // aapt resource value: 0x7f03002d
            public const int CommonBtn = 2130903085;
            
            // aapt resource value: 0x7f03002e
            public const int CommonLineMenu = 2130903086;
            
            // aapt resource value: 0x7f03002f
            public const int CommonLineText = 2130903087;
            
            // aapt resource value: 0x7f030030
            public const int contact_add_new_person_2group = 2130903088;
            
            // aapt resource value: 0x7f030031
            public const int contact_company_fragment = 2130903089;
            
            // aapt resource value: 0x7f030032
            public const int contact_fragment_content = 2130903090;
            
            // aapt resource value: 0x7f030033
            public const int contact_group_create_activity = 2130903091;
            
            // aapt resource value: 0x7f030034
            public const int contact_group_fragment = 2130903092;
            
            // aapt resource value: 0x7f030035
            public const int contact_group_manager_activity = 2130903093;
            
            // aapt resource value: 0x7f030036
            public const int contact_handle_group_activity = 2130903094;
            
            // aapt resource value: 0x7f030037
            public const int contact_person_fragment = 2130903095;
            
            // aapt resource value: 0x7f030038
            public const int contact_union_school_headerview = 2130903096;
            
            // aapt resource value: 0x7f030039
            public const int ContactGroupRadioButton = 2130903097;
            
            // aapt resource value: 0x7f03003a
            public const int ContactGroupScrolleItem = 2130903098;
            
            // aapt resource value: 0x7f03003b
            public const int ContactGroupTab = 2130903099;
            
            // aapt resource value: 0x7f03003c
            public const int ContactHeaderListAdapter = 2130903100;
            
            // aapt resource value: 0x7f03003d
            public const int ContactLabelGroupView = 2130903101;
            
            // aapt resource value: 0x7f03003e
            public const int ContactListGroupView = 2130903102;
            
            // aapt resource value: 0x7f03003f
            public const int ContactSelectBottomItem = 2130903103;
            
            // aapt resource value: 0x7f030040
            public const int ContactSelectFragmentLayout = 2130903104;
            
            // aapt resource value: 0x7f030041
            public const int ContactSelectLayout = 2130903105;
            
            // aapt resource value: 0x7f030042
            public const int ContactSelectListChildView = 2130903106;
            
            // aapt resource value: 0x7f030043
            public const int DefaultMenuAdapterLayout = 2130903107;
            
            // aapt resource value: 0x7f030044
            public const int drop_down_list_net_header = 2130903108;
            
            // aapt resource value: 0x7f030045
            public const int drop_dowun_list_footer = 2130903109;
            
            // aapt resource value: 0x7f030046
            public const int drop_dowun_list_header = 2130903110;
            
            // aapt resource value: 0x7f030047
            public const int edittext_clearable = 2130903111;
            
            // aapt resource value: 0x7f030048
            public const int errorView = 2130903112;
            
            // aapt resource value: 0x7f030049
            public const int ExpandableListLayout = 2130903113;
            
            // aapt resource value: 0x7f03004a
            public const int friends_validation_item = 2130903114;
            
            // aapt resource value: 0x7f03004b
            public const int gridview_activity = 2130903115;
            
            // aapt resource value: 0x7f03004c
            public const int GuidActivityLayout = 2130903116;
            
            // aapt resource value: 0x7f03004d
            public const int GuidPage = 2130903117;
            
            // aapt resource value: 0x7f03004e
            public const int HomeActivityLayout = 2130903118;
            
            // aapt resource value: 0x7f03004f
            public const int HomeBtn = 2130903119;
            
            // aapt resource value: 0x7f030050
            public const int image_handle_layout = 2130903120;
            
            // aapt resource value: 0x7f030051
            public const int InfoDetailPopLayout = 2130903121;
            
            // aapt resource value: 0x7f030052
            public const int InnerBrowserLayout = 2130903122;
            
            // aapt resource value: 0x7f030053
            public const int item_carousel = 2130903123;
            
            // aapt resource value: 0x7f030054
            public const int item_carousel_default = 2130903124;
            
            // aapt resource value: 0x7f030055
            public const int layout_app_header = 2130903125;
            
            // aapt resource value: 0x7f030056
            public const int layout_app_header2 = 2130903126;
            
            // aapt resource value: 0x7f030057
            public const int layout_froword_content = 2130903127;
            
            // aapt resource value: 0x7f030058
            public const int layout_listview_empty = 2130903128;
            
            // aapt resource value: 0x7f030059
            public const int layout_session_header = 2130903129;
            
            // aapt resource value: 0x7f03005a
            public const int ListLayout = 2130903130;
            
            // aapt resource value: 0x7f03005b
            public const int LoadingLayout = 2130903131;
            
            // aapt resource value: 0x7f03005c
            public const int LoginLayout = 2130903132;
            
            // aapt resource value: 0x7f03005d
            public const int Main = 2130903133;
            
            // aapt resource value: 0x7f03005e
            public const int message_dialog_input_layout = 2130903134;
            
            // aapt resource value: 0x7f03005f
            public const int message_dialog_layout = 2130903135;
            
            // aapt resource value: 0x7f030060
            public const int message_icon_layout = 2130903136;
            
            // aapt resource value: 0x7f030061
            public const int message_progress_layout = 2130903137;
            
            // aapt resource value: 0x7f030062
            public const int message_text_layout = 2130903138;
            
            // aapt resource value: 0x7f030063
            public const int mine_detail_yinsi_activity = 2130903139;
            
            // aapt resource value: 0x7f030064
            public const int MineAboutUXLayout = 2130903140;
            
            // aapt resource value: 0x7f030065
            public const int MineAdrAdapter = 2130903141;
            
            // aapt resource value: 0x7f030066
            public const int MineAdrAlterLayout = 2130903142;
            
            // aapt resource value: 0x7f030067
            public const int MineAdrListLayout = 2130903143;
            
            // aapt resource value: 0x7f030068
            public const int MineClearCache = 2130903144;
            
            // aapt resource value: 0x7f030069
            public const int MineDetailAccAndPsdLayout = 2130903145;
            
            // aapt resource value: 0x7f03006a
            public const int MineDetailActivityLayout = 2130903146;
            
            // aapt resource value: 0x7f03006b
            public const int MineDetailAlterPsdLayout = 2130903147;
            
            // aapt resource value: 0x7f03006c
            public const int MineDetailAlterUserCode = 2130903148;
            
            // aapt resource value: 0x7f03006d
            public const int MineDetailInputNo = 2130903149;
            
            // aapt resource value: 0x7f03006e
            public const int MineMsgSettingLayout = 2130903150;
            
            // aapt resource value: 0x7f03006f
            public const int MineMsgSettingPromptLayout = 2130903151;
            
            // aapt resource value: 0x7f030070
            public const int MineMsgSettingPushTimeLayout = 2130903152;
            
            // aapt resource value: 0x7f030071
            public const int MineParentManagerAdapter = 2130903153;
            
            // aapt resource value: 0x7f030072
            public const int MineQRCodeLayout = 2130903154;
            
            // aapt resource value: 0x7f030073
            public const int MineRoleManagerAdapter = 2130903155;
            
            // aapt resource value: 0x7f030074
            public const int MineRoleManagerAddParent = 2130903156;
            
            // aapt resource value: 0x7f030075
            public const int MineRoleManagerLayout = 2130903157;
            
            // aapt resource value: 0x7f030076
            public const int MineRoleTempActivity = 2130903158;
            
            // aapt resource value: 0x7f030077
            public const int MISBottomGridAdapter = 2130903159;
            
            // aapt resource value: 0x7f030078
            public const int MISelectLayout = 2130903160;
            
            // aapt resource value: 0x7f030079
            public const int MISGridFragmentAdapter = 2130903161;
            
            // aapt resource value: 0x7f03007a
            public const int MISGridFragmentLayout = 2130903162;
            
            // aapt resource value: 0x7f03007b
            public const int MISListAdapter = 2130903163;
            
            // aapt resource value: 0x7f03007c
            public const int MISListFragmentLayout = 2130903164;
            
            // aapt resource value: 0x7f03007d
            public const int mobile_contacts_adater = 2130903165;
            
            // aapt resource value: 0x7f03007e
            public const int mp_popup_adapter = 2130903166;
            
            // aapt resource value: 0x7f03007f
            public const int mp_popup_layout = 2130903167;
            
            // aapt resource value: 0x7f030080
            public const int PhotoBrowerActivityLayout = 2130903168;
            
            // aapt resource value: 0x7f030081
            public const int PhotoBrowerPopLayout = 2130903169;
            
            // aapt resource value: 0x7f030082
            public const int PhotoBrowerPopListAdapter = 2130903170;
            
            // aapt resource value: 0x7f030083
            public const int PhotoScanPopLayout = 2130903171;
            
            // aapt resource value: 0x7f030084
            public const int PMActivityLayout = 2130903172;
            
            // aapt resource value: 0x7f030085
            public const int PMBottomEmojiLayout = 2130903173;
            
            // aapt resource value: 0x7f030086
            public const int PMBottomGridAdapter = 2130903174;
            
            // aapt resource value: 0x7f030087
            public const int PMBottomLayout = 2130903175;
            
            // aapt resource value: 0x7f030088
            public const int PMContentImage = 2130903176;
            
            // aapt resource value: 0x7f030089
            public const int PMContentLeftVoice = 2130903177;
            
            // aapt resource value: 0x7f03008a
            public const int PMContentRightVoice = 2130903178;
            
            // aapt resource value: 0x7f03008b
            public const int PMContentText = 2130903179;
            
            // aapt resource value: 0x7f03008c
            public const int PMContentThum = 2130903180;
            
            // aapt resource value: 0x7f03008d
            public const int PMContentVideo = 2130903181;
            
            // aapt resource value: 0x7f03008e
            public const int PMInfoContentLayout = 2130903182;
            
            // aapt resource value: 0x7f03008f
            public const int PMLeftContainer = 2130903183;
            
            // aapt resource value: 0x7f030090
            public const int pmmiddle_multy_container = 2130903184;
            
            // aapt resource value: 0x7f030091
            public const int pmmiddle_multy_subcontent = 2130903185;
            
            // aapt resource value: 0x7f030092
            public const int pmmiddle_single_container = 2130903186;
            
            // aapt resource value: 0x7f030093
            public const int pmmiddle_web_html = 2130903187;
            
            // aapt resource value: 0x7f030094
            public const int PMRightContainer = 2130903188;
            
            // aapt resource value: 0x7f030095
            public const int PMVideoRecordLayout = 2130903189;
            
            // aapt resource value: 0x7f030096
            public const int PopBottomAdapter = 2130903190;
            
            // aapt resource value: 0x7f030097
            public const int PopBottomLayout = 2130903191;
            
            // aapt resource value: 0x7f030098
            public const int PopHalfLayout = 2130903192;
            
            // aapt resource value: 0x7f030099
            public const int qrcode_activity_layout = 2130903193;
            
            // aapt resource value: 0x7f03009a
            public const int qrcode_layout = 2130903194;
            
            // aapt resource value: 0x7f03009b
            public const int RegionLayout = 2130903195;
            
            // aapt resource value: 0x7f03009c
            public const int RelatedParentListAdapter = 2130903196;
            
            // aapt resource value: 0x7f03009d
            public const int RelatedParentPopList = 2130903197;
            
            // aapt resource value: 0x7f03009e
            public const int SchoolListAdapter = 2130903198;
            
            // aapt resource value: 0x7f03009f
            public const int search_popwin_layout = 2130903199;
            
            // aapt resource value: 0x7f0300a0
            public const int SearchInstitutionLayout = 2130903200;
            
            // aapt resource value: 0x7f0300a1
            public const int SearchLayout = 2130903201;
            
            // aapt resource value: 0x7f0300a2
            public const int shareGridView = 2130903202;
            
            // aapt resource value: 0x7f0300a3
            public const int ShareItemAdapter = 2130903203;
            
            // aapt resource value: 0x7f0300a4
            public const int ShareLayout = 2130903204;
            
            // aapt resource value: 0x7f0300a5
            public const int SingleTextAdapterLayout = 2130903205;
            
            // aapt resource value: 0x7f0300a6
            public const int SingleTextDefaultAdapter = 2130903206;
            
            // aapt resource value: 0x7f0300a7
            public const int SingleTextDefaultAdapter2 = 2130903207;
            
            // aapt resource value: 0x7f0300a8
            public const int SingleTextDefaultAdapter3 = 2130903208;
            
            // aapt resource value: 0x7f0300a9
            public const int TextContentLayout = 2130903209;
            
            // aapt resource value: 0x7f0300aa
            public const int unapproved_adapter_item = 2130903210;
            
            // aapt resource value: 0x7f0300ab
            public const int union_company_detail = 2130903211;
            
            // aapt resource value: 0x7f0300ac
            public const int UnionCreateLayout = 2130903212;
            
            // aapt resource value: 0x7f0300ad
            public const int UserGetCodeLayout = 2130903213;
            
            // aapt resource value: 0x7f0300ae
            public const int UserInputPhoNoLayout = 2130903214;
            
            // aapt resource value: 0x7f0300af
            public const int UserRCDLayout = 2130903215;
            
            // aapt resource value: 0x7f0300b0
            public const int UserRegistLayout = 2130903216;
            
            // aapt resource value: 0x7f0300b1
            public const int UserSetPsdLayout = 2130903217;
            
            // aapt resource value: 0x7f0300b2
            public const int UxInfoDetailAdapterTip = 2130903218;
            
            // aapt resource value: 0x7f0300b3
            public const int UxInfoDetailContentLayout = 2130903219;
            
            // aapt resource value: 0x7f0300b4
            public const int UxInfoDetailLayout = 2130903220;
            
            // aapt resource value: 0x7f0300b5
            public const int UxInfoDetailSubListFragment = 2130903221;
            
            // aapt resource value: 0x7f0300b6
            public const int UxInfoImageLayout = 2130903222;
            
            // aapt resource value: 0x7f0300b7
            public const int UxInfoListAdapter = 2130903223;
            
            // aapt resource value: 0x7f0300b8
            public const int UxInfoReplyAdapterLayout = 2130903224;
            
            // aapt resource value: 0x7f0300b9
            public const int UxInfoReplyLayout = 2130903225;
            
            // aapt resource value: 0x7f0300ba
            public const int UxInfoSendFailedLayout = 2130903226;
            
            // aapt resource value: 0x7f0300bb
            public const int UxInfoZanAdapterLayout = 2130903227;
            
            // aapt resource value: 0x7f0300bc
            public const int view_common_btn = 2130903228;
            
            // aapt resource value: 0x7f0300bd
            public const int view_mp_category_menu = 2130903229;
            
            // aapt resource value: 0x7f0300be
            public const int VoiceRecordTipDialog = 2130903230;
            
            // aapt resource value: 0x7f0300bf
            public const int ZiXingOverlay = 2130903231;
            
            // aapt resource value: 0x7f0300c0
            public const int ZiXingResultHandle = 2130903232;
            
            // aapt resource value: 0x7f0300c1
            public const int zxingscanneractivitylayout = 2130903233;
            
            // aapt resource value: 0x7f0300c2
            public const int zxingscannerfragmentlayout = 2130903234;
            
            // aapt resource value: 0x7f0300c3
            public const int A10BocForRechPanel = 2130903235;
            
            // aapt resource value: 0x7f0300c4
            public const int account_item = 2130903236;
            
            // aapt resource value: 0x7f0300c5
            public const int activity_mine_parent_manager = 2130903237;
            
            // aapt resource value: 0x7f0300c6
            public const int activity_photo_browser = 2130903238;
            
            // aapt resource value: 0x7f0300c7
            public const int AddByPhone = 2130903239;
            
            // aapt resource value: 0x7f0300c8
            public const int AddFriendsList = 2130903240;
            
            // aapt resource value: 0x7f0300c9
            public const int AddNewPerson2Group = 2130903241;
            
            // aapt resource value: 0x7f0300ca
            public const int AddParent = 2130903242;
            
            // aapt resource value: 0x7f0300cb
            public const int AFTypeSelect = 2130903243;
            
            // aapt resource value: 0x7f0300cc
            public const int alertpage_nodata = 2130903244;
            
            // aapt resource value: 0x7f0300cd
            public const int ApplyHeigerOrgFooter = 2130903245;
            
            // aapt resource value: 0x7f0300ce
            public const int AssociateByCode = 2130903246;
            
            // aapt resource value: 0x7f0300cf
            public const int AssociateByIdentity = 2130903247;
            
            // aapt resource value: 0x7f0300d0
            public const int AssociateInputLayout = 2130903248;
            
            // aapt resource value: 0x7f0300d1
            public const int AssociateLay = 2130903249;
            
            // aapt resource value: 0x7f0300d2
            public const int AssociateListLay = 2130903250;
            
            // aapt resource value: 0x7f0300d3
            public const int back_in = 2130903251;
            
            // aapt resource value: 0x7f0300d4
            public const int back_out = 2130903252;
            
            // aapt resource value: 0x7f0300d5
            public const int bottom_dialog_layout = 2130903253;
            
            // aapt resource value: 0x7f0300d6
            public const int BottomMutiPage = 2130903254;
            
            // aapt resource value: 0x7f0300d7
            public const int C10PNListItem = 2130903255;
            
            // aapt resource value: 0x7f0300d8
            public const int C10PNListPage = 2130903256;
            
            // aapt resource value: 0x7f0300d9
            public const int Car_Float_Img = 2130903257;
            
            // aapt resource value: 0x7f0300da
            public const int carousel_ad_item = 2130903258;
            
            // aapt resource value: 0x7f0300db
            public const int CheckBox_listitem = 2130903259;
            
            // aapt resource value: 0x7f0300dc
            public const int circle_contactslayout = 2130903260;
            
            // aapt resource value: 0x7f0300dd
            public const int city_contact_or_child_tab_frament = 2130903261;
            
            // aapt resource value: 0x7f0300de
            public const int city_contact_or_group_child_item = 2130903262;
            
            // aapt resource value: 0x7f0300df
            public const int city_contact_or_group_group_item = 2130903263;
            
            // aapt resource value: 0x7f0300e0
            public const int ClearableEditText = 2130903264;
            
            // aapt resource value: 0x7f0300e1
            public const int ClickLayout = 2130903265;
            
            // aapt resource value: 0x7f0300e2
            public const int CodeBarcodeLayout = 2130903266;
            
            // aapt resource value: 0x7f0300e3
            public const int CollectionLayout = 2130903267;
            
            // aapt resource value: 0x7f0300e4
            public const int Common_list = 2130903268;
            
            // aapt resource value: 0x7f0300e5
            public const int conner_text_item = 2130903269;
            
            // aapt resource value: 0x7f0300e6
            public const int contact_group_item = 2130903270;
            
            // aapt resource value: 0x7f0300e7
            public const int contact_ip_text_normal = 2130903271;
            
            // aapt resource value: 0x7f0300e8
            public const int contact_list_item = 2130903272;
            
            // aapt resource value: 0x7f0300e9
            public const int ContactAddBySearchActivity = 2130903273;
            
            // aapt resource value: 0x7f0300ea
            public const int ContactAddMobileNo = 2130903274;
            
            // aapt resource value: 0x7f0300eb
            public const int ContactAddPersonActivity = 2130903275;
            
            // aapt resource value: 0x7f0300ec
            public const int ContactBottomControl_Image = 2130903276;
            
            // aapt resource value: 0x7f0300ed
            public const int ContactCommonPage = 2130903277;
            
            // aapt resource value: 0x7f0300ee
            public const int ContactGroup = 2130903278;
            
            // aapt resource value: 0x7f0300ef
            public const int ContactGrpMemberActivity_ResultItem = 2130903279;
            
            // aapt resource value: 0x7f0300f0
            public const int contactlist_layout = 2130903280;
            
            // aapt resource value: 0x7f0300f1
            public const int ContactManager = 2130903281;
            
            // aapt resource value: 0x7f0300f2
            public const int contactnormalgrp = 2130903282;
            
            // aapt resource value: 0x7f0300f3
            public const int contactuserlay = 2130903283;
            
            // aapt resource value: 0x7f0300f4
            public const int CreateUnionCompany = 2130903284;
            
            // aapt resource value: 0x7f0300f5
            public const int DefaultListItem = 2130903285;
            
            // aapt resource value: 0x7f0300f6
            public const int detail_activity = 2130903286;
            
            // aapt resource value: 0x7f0300f7
            public const int DingYueContact = 2130903287;
            
            // aapt resource value: 0x7f0300f8
            public const int DiscoverViews = 2130903288;
            
            // aapt resource value: 0x7f0300f9
            public const int DiscoverViews_Item = 2130903289;
            
            // aapt resource value: 0x7f0300fa
            public const int DraftBoxLayout = 2130903290;
            
            // aapt resource value: 0x7f0300fb
            public const int dy_ser_list_view = 2130903291;
            
            // aapt resource value: 0x7f0300fc
            public const int dy_ser_list_view_tag = 2130903292;
            
            // aapt resource value: 0x7f0300fd
            public const int ela_scroview_head = 2130903293;
            
            // aapt resource value: 0x7f0300fe
            public const int err_view = 2130903294;
            
            // aapt resource value: 0x7f0300ff
            public const int ErrorLayout = 2130903295;
            
            // aapt resource value: 0x7f030100
            public const int footer_simple_btn = 2130903296;
            
            // aapt resource value: 0x7f030101
            public const int friend_to_find_list_item = 2130903297;
            
            // aapt resource value: 0x7f030102
            public const int GeneralFooterView = 2130903298;
            
            // aapt resource value: 0x7f030103
            public const int GetCode = 2130903299;
            
            // aapt resource value: 0x7f030104
            public const int gridview_iterm = 2130903300;
            
            // aapt resource value: 0x7f030105
            public const int GridViewActivity = 2130903301;
            
            // aapt resource value: 0x7f030106
            public const int group_details = 2130903302;
            
            // aapt resource value: 0x7f030107
            public const int group_manager_line = 2130903303;
            
            // aapt resource value: 0x7f030108
            public const int group_self_defined = 2130903304;
            
            // aapt resource value: 0x7f030109
            public const int HomeREButtom = 2130903305;
            
            // aapt resource value: 0x7f03010a
            public const int info = 2130903306;
            
            // aapt resource value: 0x7f03010b
            public const int info_detail = 2130903307;
            
            // aapt resource value: 0x7f03010c
            public const int info_detail_content = 2130903308;
            
            // aapt resource value: 0x7f03010d
            public const int inforeply = 2130903309;
            
            // aapt resource value: 0x7f03010e
            public const int InfoSendLayout = 2130903310;
            
            // aapt resource value: 0x7f03010f
            public const int JoinUnionCompanyLayout = 2130903311;
            
            // aapt resource value: 0x7f030110
            public const int JoinUnionCompanyListItem = 2130903312;
            
            // aapt resource value: 0x7f030111
            public const int layout_info_detail_contact_item = 2130903313;
            
            // aapt resource value: 0x7f030112
            public const int layout_info_detail_reply_item = 2130903314;
            
            // aapt resource value: 0x7f030113
            public const int LayoutFooters = 2130903315;
            
            // aapt resource value: 0x7f030114
            public const int LayoutForUxInnerBrowse = 2130903316;
            
            // aapt resource value: 0x7f030115
            public const int LCell_IconText = 2130903317;
            
            // aapt resource value: 0x7f030116
            public const int LCell_PM_Left = 2130903318;
            
            // aapt resource value: 0x7f030117
            public const int LCell_PM_Middle_Html = 2130903319;
            
            // aapt resource value: 0x7f030118
            public const int LCell_PM_Middle_Multy = 2130903320;
            
            // aapt resource value: 0x7f030119
            public const int LCell_PM_Middle_Multy_sub = 2130903321;
            
            // aapt resource value: 0x7f03011a
            public const int LCell_PM_Middle_Single = 2130903322;
            
            // aapt resource value: 0x7f03011b
            public const int LCell_PM_Right = 2130903323;
            
            // aapt resource value: 0x7f03011c
            public const int Leave = 2130903324;
            
            // aapt resource value: 0x7f03011d
            public const int ListFooterLayout = 2130903325;
            
            // aapt resource value: 0x7f03011e
            public const int ListHeaderLayout = 2130903326;
            
            // aapt resource value: 0x7f03011f
            public const int ListHeaderTextView = 2130903327;
            
            // aapt resource value: 0x7f030120
            public const int ListItemXBao2 = 2130903328;
            
            // aapt resource value: 0x7f030121
            public const int ListPopLayout = 2130903329;
            
            // aapt resource value: 0x7f030122
            public const int loading_view = 2130903330;
            
            // aapt resource value: 0x7f030123
            public const int mine_about_ux = 2130903331;
            
            // aapt resource value: 0x7f030124
            public const int mine_activity_clearcache = 2130903332;
            
            // aapt resource value: 0x7f030125
            public const int mine_address_list_item = 2130903333;
            
            // aapt resource value: 0x7f030126
            public const int mine_detail_of_account_psd = 2130903334;
            
            // aapt resource value: 0x7f030127
            public const int mine_layout = 2130903335;
            
            // aapt resource value: 0x7f030128
            public const int mine_msg_setting = 2130903336;
            
            // aapt resource value: 0x7f030129
            public const int mine_msg_setting_time = 2130903337;
            
            // aapt resource value: 0x7f03012a
            public const int MineAdrAlter = 2130903338;
            
            // aapt resource value: 0x7f03012b
            public const int MineAdrList = 2130903339;
            
            // aapt resource value: 0x7f03012c
            public const int MineDetail = 2130903340;
            
            // aapt resource value: 0x7f03012d
            public const int MineDetailAlterPsdFrom = 2130903341;
            
            // aapt resource value: 0x7f03012e
            public const int MineDetailAlterPSFrom = 2130903342;
            
            // aapt resource value: 0x7f03012f
            public const int MineDetailYinSi = 2130903343;
            
            // aapt resource value: 0x7f030130
            public const int MineParentManagerItemView = 2130903344;
            
            // aapt resource value: 0x7f030131
            public const int MineRoleManager = 2130903345;
            
            // aapt resource value: 0x7f030132
            public const int MineRoleManagerItemView = 2130903346;
            
            // aapt resource value: 0x7f030133
            public const int mis_gridview_item = 2130903347;
            
            // aapt resource value: 0x7f030134
            public const int mis_list_item = 2130903348;
            
            // aapt resource value: 0x7f030135
            public const int MISGridFragment = 2130903349;
            
            // aapt resource value: 0x7f030136
            public const int MISSelectGridItem = 2130903350;
            
            // aapt resource value: 0x7f030137
            public const int ModifyString = 2130903351;
            
            // aapt resource value: 0x7f030138
            public const int MP_Search = 2130903352;
            
            // aapt resource value: 0x7f030139
            public const int MPPanel = 2130903353;
            
            // aapt resource value: 0x7f03013a
            public const int MultiImageItem = 2130903354;
            
            // aapt resource value: 0x7f03013b
            public const int MyDetailGetCodeLayout = 2130903355;
            
            // aapt resource value: 0x7f03013c
            public const int MyDetailInputPhoLayout = 2130903356;
            
            // aapt resource value: 0x7f03013d
            public const int MyList = 2130903357;
            
            // aapt resource value: 0x7f03013e
            public const int NewFriend = 2130903358;
            
            // aapt resource value: 0x7f03013f
            public const int NewFriendItemView = 2130903359;
            
            // aapt resource value: 0x7f030140
            public const int NotificationActivity = 2130903360;
            
            // aapt resource value: 0x7f030141
            public const int notify_ads = 2130903361;
            
            // aapt resource value: 0x7f030142
            public const int OperationFailedTipView = 2130903362;
            
            // aapt resource value: 0x7f030143
            public const int PageErrorContentView = 2130903363;
            
            // aapt resource value: 0x7f030144
            public const int PhoneContactList = 2130903364;
            
            // aapt resource value: 0x7f030145
            public const int PhoneContractItem = 2130903365;
            
            // aapt resource value: 0x7f030146
            public const int PhoNo = 2130903366;
            
            // aapt resource value: 0x7f030147
            public const int pm_createview_botton = 2130903367;
            
            // aapt resource value: 0x7f030148
            public const int pm_image_layout = 2130903368;
            
            // aapt resource value: 0x7f030149
            public const int pm_listview_item_infocontent = 2130903369;
            
            // aapt resource value: 0x7f03014a
            public const int pm_listview_item_textcontent = 2130903370;
            
            // aapt resource value: 0x7f03014b
            public const int pm_listview_item_videocontent = 2130903371;
            
            // aapt resource value: 0x7f03014c
            public const int pm_listview_item_voicecontent_left = 2130903372;
            
            // aapt resource value: 0x7f03014d
            public const int pm_listview_item_voicecontent_right = 2130903373;
            
            // aapt resource value: 0x7f03014e
            public const int PM_MPGridItem = 2130903374;
            
            // aapt resource value: 0x7f03014f
            public const int pm_with_thum_pic = 2130903375;
            
            // aapt resource value: 0x7f030150
            public const int QRCodeLayout = 2130903376;
            
            // aapt resource value: 0x7f030151
            public const int QRResultHandlerViews = 2130903377;
            
            // aapt resource value: 0x7f030152
            public const int rcd_mainlist_adapter = 2130903378;
            
            // aapt resource value: 0x7f030153
            public const int recordvoice = 2130903379;
            
            // aapt resource value: 0x7f030154
            public const int RelatedParentListItem = 2130903380;
            
            // aapt resource value: 0x7f030155
            public const int Relationship_SearchSchoolLayout = 2130903381;
            
            // aapt resource value: 0x7f030156
            public const int role_temp = 2130903382;
            
            // aapt resource value: 0x7f030157
            public const int rolemanager_contact_adapter_single_img_btn = 2130903383;
            
            // aapt resource value: 0x7f030158
            public const int SchoolItemLayout = 2130903384;
            
            // aapt resource value: 0x7f030159
            public const int SearchFriend = 2130903385;
            
            // aapt resource value: 0x7f03015a
            public const int SearchListBackLayout = 2130903386;
            
            // aapt resource value: 0x7f03015b
            public const int select_region = 2130903387;
            
            // aapt resource value: 0x7f03015c
            public const int select_region_item = 2130903388;
            
            // aapt resource value: 0x7f03015d
            public const int SelectBankLayout = 2130903389;
            
            // aapt resource value: 0x7f03015e
            public const int SelectCompanyRaiseLayout = 2130903390;
            
            // aapt resource value: 0x7f03015f
            public const int Session_Activity = 2130903391;
            
            // aapt resource value: 0x7f030160
            public const int SettingInfoItemView = 2130903392;
            
            // aapt resource value: 0x7f030161
            public const int SimpleListItemLayout = 2130903393;
            
            // aapt resource value: 0x7f030162
            public const int single_textview_item = 2130903394;
            
            // aapt resource value: 0x7f030163
            public const int single_textview_item2 = 2130903395;
            
            // aapt resource value: 0x7f030164
            public const int SingleIconButton = 2130903396;
            
            // aapt resource value: 0x7f030165
            public const int SingleRowText = 2130903397;
            
            // aapt resource value: 0x7f030166
            public const int SingleTextAdapter3 = 2130903398;
            
            // aapt resource value: 0x7f030167
            public const int su_gridview_item = 2130903399;
            
            // aapt resource value: 0x7f030168
            public const int su_layout_share_gridview = 2130903400;
            
            // aapt resource value: 0x7f030169
            public const int su_share = 2130903401;
            
            // aapt resource value: 0x7f03016a
            public const int TipDialog_Two = 2130903402;
            
            // aapt resource value: 0x7f03016b
            public const int TipDialog_Two_Input = 2130903403;
            
            // aapt resource value: 0x7f03016c
            public const int tips_view = 2130903404;
            
            // aapt resource value: 0x7f03016d
            public const int ToolTip_Icon = 2130903405;
            
            // aapt resource value: 0x7f03016e
            public const int ToolTip_Progress = 2130903406;
            
            // aapt resource value: 0x7f03016f
            public const int ToolTip_Text = 2130903407;
            
            // aapt resource value: 0x7f030170
            public const int UnionCompanyDetailLayout = 2130903408;
            
            // aapt resource value: 0x7f030171
            public const int video_diaglog = 2130903409;
            
            // aapt resource value: 0x7f030172
            public const int view_image_scan = 2130903410;
            
            // aapt resource value: 0x7f030173
            public const int view_list_contact = 2130903411;
            
            // aapt resource value: 0x7f030174
            public const int xReportTypeLayout = 2130903412;
            
            // aapt resource value: 0x7f030175
            public const int zxing_overlay = 2130903413;
            
            // aapt resource value: 0x7f030176
            public const int info_send_forword = 2130903414;
            
            // aapt resource value: 0x7f030177
            public const int share_forword = 2130903415;
            
            static Layout() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Layout() {
            }
        }
        
        /// <summary>
        ///  Resource Designer 
        /// </summary>
        public class Mipmap {
            
            // aapt resource value: 0x7f0c0000
            public const int ContactCreateDelBtn = 2131492864;
            
            // aapt resource value: 0x7f0c0001
            public const int ends_scan = 2131492865;
            
            // aapt resource value: 0x7f0c0002
            public const int new_flag = 2131492866;
            
            static Mipmap() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Mipmap() {
            }
        }
        
        /// <summary>
        ///  Resource Designer 
        /// </summary>
        public class Raw {
            
            // aapt resource value: 0x7f050000
            public const int qrcode_found = 2131034112;
            
            // aapt resource value: 0x7f050001
            public const int qrcode = 2131034113;
            
            static Raw() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Raw() {
            }
        }
        
        /// <summary>
        ///  字符串资源类
        /// </summary>
        public class String {
            
            // aapt resource value: 0x7f090000
            public const int ApplicationName = 2131296256;
            
            // aapt resource value: 0x7f09000c
            public const int ProtocolHeader = 2131296268;
            
            // aapt resource value: 0x7f090009
            public const int aboutUX = 2131296265;
            
            // aapt resource value: 0x7f090038
            public const int active_input_phone_infomation = 2131296312;
            
            // aapt resource value: 0x7f0900af
            public const int add_by_phonefriend_title = 2131296431;
            
            // aapt resource value: 0x7f090015
            public const int add_union_company_str = 2131296277;
            
            // aapt resource value: 0x7f09008c
            public const int all_day_str = 2131296396;
            
            // aapt resource value: 0x7f09009f
            public const int associate_code_type = 2131296415;
            
            // aapt resource value: 0x7f09009e
            public const int associate_identity_type = 2131296414;
            
            // aapt resource value: 0x7f09009d
            public const int associate_mobile_type = 2131296413;
            
            // aapt resource value: 0x7f090099
            public const int associate_title = 2131296409;
            
            // aapt resource value: 0x7f09009a
            public const int associate_type1 = 2131296410;
            
            // aapt resource value: 0x7f09009b
            public const int associate_type2 = 2131296411;
            
            // aapt resource value: 0x7f09009c
            public const int associate_type3 = 2131296412;
            
            // aapt resource value: 0x7f090024
            public const int back_str = 2131296292;
            
            // aapt resource value: 0x7f090023
            public const int cancel = 2131296291;
            
            // aapt resource value: 0x7f0900a6
            public const int class_id_str = 2131296422;
            
            // aapt resource value: 0x7f090073
            public const int clear_all_cache = 2131296371;
            
            // aapt resource value: 0x7f090071
            public const int clear_msg_cache = 2131296369;
            
            // aapt resource value: 0x7f090072
            public const int clear_pic_cache = 2131296370;
            
            // aapt resource value: 0x7f090036
            public const int code_text_str = 2131296310;
            
            // aapt resource value: 0x7f090035
            public const int code_title_str = 2131296309;
            
            // aapt resource value: 0x7f09005d
            public const int collect_str = 2131296349;
            
            // aapt resource value: 0x7f090027
            public const int common_msg_nosdcard = 2131296295;
            
            // aapt resource value: 0x7f090010
            public const int company_head_str = 2131296272;
            
            // aapt resource value: 0x7f090011
            public const int company_name_str = 2131296273;
            
            // aapt resource value: 0x7f090048
            public const int confirm_psd_hint_str = 2131296328;
            
            // aapt resource value: 0x7f090047
            public const int confirm_psd_str = 2131296327;
            
            // aapt resource value: 0x7f090097
            public const int contact_detail_add_black_str = 2131296407;
            
            // aapt resource value: 0x7f090094
            public const int contact_detail_add_friend_str = 2131296404;
            
            // aapt resource value: 0x7f090092
            public const int contact_detail_alter_name_str = 2131296402;
            
            // aapt resource value: 0x7f090095
            public const int contact_detail_del_friend_str = 2131296405;
            
            // aapt resource value: 0x7f090098
            public const int contact_detail_remove_black_str = 2131296408;
            
            // aapt resource value: 0x7f090096
            public const int contact_detail_send_card_str = 2131296406;
            
            // aapt resource value: 0x7f090093
            public const int contact_detail_set_group_str = 2131296403;
            
            // aapt resource value: 0x7f090091
            public const int contact_detail_title_str = 2131296401;
            
            // aapt resource value: 0x7f090067
            public const int contact_title_str = 2131296359;
            
            // aapt resource value: 0x7f090016
            public const int create_company_menustr = 2131296278;
            
            // aapt resource value: 0x7f09001a
            public const int create_group_menustr = 2131296282;
            
            // aapt resource value: 0x7f09000f
            public const int create_union_company_str = 2131296271;
            
            // aapt resource value: 0x7f090064
            public const int drop_down_list_footer_default_text = 2131296356;
            
            // aapt resource value: 0x7f090066
            public const int drop_down_list_footer_no_more_text = 2131296358;
            
            // aapt resource value: 0x7f090065
            public const int drop_down_list_footer_release_text = 2131296357;
            
            // aapt resource value: 0x7f09005f
            public const int drop_down_list_header_default_text = 2131296351;
            
            // aapt resource value: 0x7f090061
            public const int drop_down_list_header_loading_text = 2131296353;
            
            // aapt resource value: 0x7f090063
            public const int drop_down_list_header_netexception_text = 2131296355;
            
            // aapt resource value: 0x7f090060
            public const int drop_down_list_header_release_text = 2131296352;
            
            // aapt resource value: 0x7f090062
            public const int drop_down_list_header_update_by = 2131296354;
            
            // aapt resource value: 0x7f09001e
            public const int empty_loading_str = 2131296286;
            
            // aapt resource value: 0x7f09008e
            public const int end_time_str = 2131296398;
            
            // aapt resource value: 0x7f09002f
            public const int find_psd_string = 2131296303;
            
            // aapt resource value: 0x7f090005
            public const int findpsd_input_phone_infomation = 2131296261;
            
            // aapt resource value: 0x7f090020
            public const int fresh = 2131296288;
            
            // aapt resource value: 0x7f090039
            public const int get_code_infomation1 = 2131296313;
            
            // aapt resource value: 0x7f09003a
            public const int get_code_infomation2 = 2131296314;
            
            // aapt resource value: 0x7f090034
            public const int get_code_str = 2131296308;
            
            // aapt resource value: 0x7f0900a9
            public const int gongzhonghao = 2131296425;
            
            // aapt resource value: 0x7f0900aa
            public const int gongzhonghao_tip = 2131296426;
            
            // aapt resource value: 0x7f09000d
            public const int guid_begin_str = 2131296269;
            
            // aapt resource value: 0x7f0900a2
            public const int id_card_str = 2131296418;
            
            // aapt resource value: 0x7f09004e
            public const int identity_label_string1 = 2131296334;
            
            // aapt resource value: 0x7f09004f
            public const int identity_label_string2 = 2131296335;
            
            // aapt resource value: 0x7f090050
            public const int identity_label_string3 = 2131296336;
            
            // aapt resource value: 0x7f090055
            public const int info_detail_menu_str1 = 2131296341;
            
            // aapt resource value: 0x7f090056
            public const int info_detail_menu_str2 = 2131296342;
            
            // aapt resource value: 0x7f090057
            public const int info_detail_menu_str3 = 2131296343;
            
            // aapt resource value: 0x7f09005a
            public const int info_reply_title = 2131296346;
            
            // aapt resource value: 0x7f090058
            public const int info_search_pop_hint = 2131296344;
            
            // aapt resource value: 0x7f090059
            public const int info_send_title = 2131296345;
            
            // aapt resource value: 0x7f0900a8
            public const int input_class_code_tip = 2131296424;
            
            // aapt resource value: 0x7f0900a7
            public const int input_class_id_tip = 2131296423;
            
            // aapt resource value: 0x7f090031
            public const int input_code_str = 2131296305;
            
            // aapt resource value: 0x7f0900a5
            public const int input_code_tip = 2131296421;
            
            // aapt resource value: 0x7f0900a4
            public const int input_id_no_tip = 2131296420;
            
            // aapt resource value: 0x7f0900a3
            public const int input_staff_name_tip = 2131296419;
            
            // aapt resource value: 0x7f090018
            public const int invite_company_menustr = 2131296280;
            
            // aapt resource value: 0x7f090017
            public const int join_company_menustr = 2131296279;
            
            // aapt resource value: 0x7f0900b0
            public const int leida = 2131296432;
            
            // aapt resource value: 0x7f0900b1
            public const int leida_tip = 2131296433;
            
            // aapt resource value: 0x7f09002e
            public const int login_act_text = 2131296302;
            
            // aapt resource value: 0x7f09000b
            public const int login_edit_hint1 = 2131296267;
            
            // aapt resource value: 0x7f09002a
            public const int login_edit_hint2 = 2131296298;
            
            // aapt resource value: 0x7f09002d
            public const int login_forget_psd_hint1 = 2131296301;
            
            // aapt resource value: 0x7f09002c
            public const int login_froget_psd_text = 2131296300;
            
            // aapt resource value: 0x7f09002b
            public const int login_regist_acc_text = 2131296299;
            
            // aapt resource value: 0x7f090028
            public const int login_text1 = 2131296296;
            
            // aapt resource value: 0x7f090029
            public const int login_text2 = 2131296297;
            
            // aapt resource value: 0x7f0900b2
            public const int mianduimian = 2131296434;
            
            // aapt resource value: 0x7f0900b3
            public const int mianduimian_tip = 2131296435;
            
            // aapt resource value: 0x7f090090
            public const int mine_about_btn_str = 2131296400;
            
            // aapt resource value: 0x7f09007d
            public const int mine_detail_alter_psd_str = 2131296381;
            
            // aapt resource value: 0x7f090076
            public const int mine_detail_label1 = 2131296374;
            
            // aapt resource value: 0x7f090077
            public const int mine_detail_label2 = 2131296375;
            
            // aapt resource value: 0x7f090078
            public const int mine_detail_label3 = 2131296376;
            
            // aapt resource value: 0x7f090079
            public const int mine_detail_label4 = 2131296377;
            
            // aapt resource value: 0x7f09007a
            public const int mine_detail_label5 = 2131296378;
            
            // aapt resource value: 0x7f09007b
            public const int mine_detail_label6 = 2131296379;
            
            // aapt resource value: 0x7f09007c
            public const int mine_detail_label7 = 2131296380;
            
            // aapt resource value: 0x7f09007e
            public const int mine_detail_modify_pho_title = 2131296382;
            
            // aapt resource value: 0x7f090075
            public const int mine_detail_title = 2131296373;
            
            // aapt resource value: 0x7f090008
            public const int mine_detail_uxcode_str = 2131296264;
            
            // aapt resource value: 0x7f090007
            public const int mine_menu_about_ux_str = 2131296263;
            
            // aapt resource value: 0x7f09006a
            public const int mine_menu_acc_manager_str = 2131296362;
            
            // aapt resource value: 0x7f090070
            public const int mine_menu_clear_cache_str = 2131296368;
            
            // aapt resource value: 0x7f09006e
            public const int mine_menu_collection_str = 2131296366;
            
            // aapt resource value: 0x7f090074
            public const int mine_menu_exit_str = 2131296372;
            
            // aapt resource value: 0x7f09006c
            public const int mine_menu_msg_settting_str = 2131296364;
            
            // aapt resource value: 0x7f09006f
            public const int mine_menu_my_draft_str = 2131296367;
            
            // aapt resource value: 0x7f09006d
            public const int mine_menu_my_leave_str = 2131296365;
            
            // aapt resource value: 0x7f09006b
            public const int mine_menu_role_manager_str = 2131296363;
            
            // aapt resource value: 0x7f09008b
            public const int mine_msg_push_time_setting_title = 2131296395;
            
            // aapt resource value: 0x7f090083
            public const int mine_msg_setting_label1 = 2131296387;
            
            // aapt resource value: 0x7f090084
            public const int mine_msg_setting_label2 = 2131296388;
            
            // aapt resource value: 0x7f090085
            public const int mine_msg_setting_label3 = 2131296389;
            
            // aapt resource value: 0x7f090086
            public const int mine_msg_setting_label4 = 2131296390;
            
            // aapt resource value: 0x7f090087
            public const int mine_msg_setting_label5 = 2131296391;
            
            // aapt resource value: 0x7f090088
            public const int mine_msg_setting_label6 = 2131296392;
            
            // aapt resource value: 0x7f090089
            public const int mine_msg_setting_label7 = 2131296393;
            
            // aapt resource value: 0x7f09008a
            public const int mine_msg_setting_label8 = 2131296394;
            
            // aapt resource value: 0x7f09008f
            public const int mine_msg_setting_prompt_title = 2131296399;
            
            // aapt resource value: 0x7f090082
            public const int mine_msg_setting_title = 2131296386;
            
            // aapt resource value: 0x7f090069
            public const int mine_title_str = 2131296361;
            
            // aapt resource value: 0x7f090081
            public const int modify_check_code = 2131296385;
            
            // aapt resource value: 0x7f09007f
            public const int modify_pho_input_curpsd = 2131296383;
            
            // aapt resource value: 0x7f090080
            public const int modify_psd_label = 2131296384;
            
            // aapt resource value: 0x7f090044
            public const int name_hint_str = 2131296324;
            
            // aapt resource value: 0x7f090043
            public const int name_str = 2131296323;
            
            // aapt resource value: 0x7f090030
            public const int next_step_str = 2131296304;
            
            // aapt resource value: 0x7f09001b
            public const int no_auth_requests_tipstr = 2131296283;
            
            // aapt resource value: 0x7f09001d
            public const int no_select_company_tipstr = 2131296285;
            
            // aapt resource value: 0x7f09001c
            public const int no_unioncompany_tipstr = 2131296284;
            
            // aapt resource value: 0x7f090021
            public const int ok = 2131296289;
            
            // aapt resource value: 0x7f090037
            public const int phone_no_str = 2131296311;
            
            // aapt resource value: 0x7f0900ad
            public const int phonefriend = 2131296429;
            
            // aapt resource value: 0x7f0900ae
            public const int phonefriend_tip = 2131296430;
            
            // aapt resource value: 0x7f09004d
            public const int pm_voice_input_str = 2131296333;
            
            // aapt resource value: 0x7f0900b4
            public const int pro_company_pridelio = 2131296436;
            
            // aapt resource value: 0x7f0900b5
            public const int pro_company_zenbefen = 2131296437;
            
            // aapt resource value: 0x7f0900b6
            public const int provision_text = 2131296438;
            
            // aapt resource value: 0x7f090046
            public const int psd_hint_str = 2131296326;
            
            // aapt resource value: 0x7f090045
            public const int psd_str = 2131296325;
            
            // aapt resource value: 0x7f090052
            public const int racode_mycode = 2131296338;
            
            // aapt resource value: 0x7f090053
            public const int racode_tip = 2131296339;
            
            // aapt resource value: 0x7f090051
            public const int racode_title = 2131296337;
            
            // aapt resource value: 0x7f090012
            public const int raise_company_str = 2131296274;
            
            // aapt resource value: 0x7f090032
            public const int reget_code_str = 2131296306;
            
            // aapt resource value: 0x7f090033
            public const int reget_code_str_ing = 2131296307;
            
            // aapt resource value: 0x7f09004c
            public const int region_str = 2131296332;
            
            // aapt resource value: 0x7f090006
            public const int regist_infomation = 2131296262;
            
            // aapt resource value: 0x7f090004
            public const int regist_input_phone_infomation = 2131296260;
            
            // aapt resource value: 0x7f090041
            public const int regist_title_str = 2131296321;
            
            // aapt resource value: 0x7f09005c
            public const int reply_str = 2131296348;
            
            // aapt resource value: 0x7f0900ab
            public const int saoyisao = 2131296427;
            
            // aapt resource value: 0x7f0900ac
            public const int saoyisao_tip = 2131296428;
            
            // aapt resource value: 0x7f090022
            public const int save = 2131296290;
            
            // aapt resource value: 0x7f0900a0
            public const int school_name_str = 2131296416;
            
            // aapt resource value: 0x7f09001f
            public const int search_empty_str = 2131296287;
            
            // aapt resource value: 0x7f090026
            public const int search_str = 2131296294;
            
            // aapt resource value: 0x7f090013
            public const int select_raise_company_str = 2131296275;
            
            // aapt resource value: 0x7f090025
            public const int send_str = 2131296293;
            
            // aapt resource value: 0x7f09003d
            public const int set_psd_hint1 = 2131296317;
            
            // aapt resource value: 0x7f09003f
            public const int set_psd_hint2 = 2131296319;
            
            // aapt resource value: 0x7f090040
            public const int set_psd_infomation = 2131296320;
            
            // aapt resource value: 0x7f09003c
            public const int set_psd_str1 = 2131296316;
            
            // aapt resource value: 0x7f09003e
            public const int set_psd_str2 = 2131296318;
            
            // aapt resource value: 0x7f09003b
            public const int set_psd_title = 2131296315;
            
            // aapt resource value: 0x7f09004b
            public const int sex_femail = 2131296331;
            
            // aapt resource value: 0x7f09004a
            public const int sex_mail = 2131296330;
            
            // aapt resource value: 0x7f090049
            public const int sex_str = 2131296329;
            
            // aapt resource value: 0x7f090068
            public const int sms_invite_str = 2131296360;
            
            // aapt resource value: 0x7f0900a1
            public const int staff_name_str = 2131296417;
            
            // aapt resource value: 0x7f09008d
            public const int start_time_str = 2131296397;
            
            // aapt resource value: 0x7f090002
            public const int tip001 = 2131296258;
            
            // aapt resource value: 0x7f090003
            public const int tip002 = 2131296259;
            
            // aapt resource value: 0x7f090001
            public const int toolbarMenu1 = 2131296257;
            
            // aapt resource value: 0x7f090042
            public const int uc_code_hint_str = 2131296322;
            
            // aapt resource value: 0x7f09000a
            public const int uc_code_str = 2131296266;
            
            // aapt resource value: 0x7f09005e
            public const int uncollect_str = 2131296350;
            
            // aapt resource value: 0x7f090014
            public const int union_company_list_str = 2131296276;
            
            // aapt resource value: 0x7f09000e
            public const int union_company_str = 2131296270;
            
            // aapt resource value: 0x7f090019
            public const int union_deltail_menustr = 2131296281;
            
            // aapt resource value: 0x7f090054
            public const int userfriend_verfy_str = 2131296340;
            
            // aapt resource value: 0x7f09005b
            public const int zan_str = 2131296347;
            
            // aapt resource value: 0x7f0900b7
            public const int add = 2131296439;
            
            // aapt resource value: 0x7f0900b8
            public const int add_to_blacklist_str = 2131296440;
            
            // aapt resource value: 0x7f0900b9
            public const int AddressList = 2131296441;
            
            // aapt resource value: 0x7f0900ba
            public const int alter_group_item_str = 2131296442;
            
            // aapt resource value: 0x7f0900bb
            public const int alter_remark_name = 2131296443;
            
            // aapt resource value: 0x7f0900bc
            public const int backto = 2131296444;
            
            // aapt resource value: 0x7f0900bd
            public const int base_description = 2131296445;
            
            // aapt resource value: 0x7f0900be
            public const int btnRegetCode = 2131296446;
            
            // aapt resource value: 0x7f0900bf
            public const int Collection = 2131296447;
            
            // aapt resource value: 0x7f0900c0
            public const int common_empty = 2131296448;
            
            // aapt resource value: 0x7f0900c1
            public const int default_menu_addphonecontact = 2131296449;
            
            // aapt resource value: 0x7f0900c2
            public const int default_menu_asynccontact = 2131296450;
            
            // aapt resource value: 0x7f0900c3
            public const int DraftBox = 2131296451;
            
            // aapt resource value: 0x7f0900c4
            public const int errorTipInitView = 2131296452;
            
            // aapt resource value: 0x7f0900c5
            public const int getCodeInfomationFirstText = 2131296453;
            
            // aapt resource value: 0x7f0900c6
            public const int getCodeInfomationLastText = 2131296454;
            
            // aapt resource value: 0x7f0900c7
            public const int groupManager = 2131296455;
            
            // aapt resource value: 0x7f0900c8
            public const int inputPhoNoLoginInfoText = 2131296456;
            
            // aapt resource value: 0x7f0900c9
            public const int inputPhoNoRegistInfoText = 2131296457;
            
            // aapt resource value: 0x7f0900ca
            public const int JoinUnion = 2131296458;
            
            // aapt resource value: 0x7f0900cb
            public const int label_about = 2131296459;
            
            // aapt resource value: 0x7f0900cc
            public const int LeaveTitle = 2131296460;
            
            // aapt resource value: 0x7f0900cd
            public const int listview_header_hint_normal = 2131296461;
            
            // aapt resource value: 0x7f0900ce
            public const int listview_header_hint_ready = 2131296462;
            
            // aapt resource value: 0x7f0900cf
            public const int listview_header_hint_refreshing = 2131296463;
            
            // aapt resource value: 0x7f0900d0
            public const int LoadListEmpty = 2131296464;
            
            // aapt resource value: 0x7f0900d1
            public const int mine_user_relation = 2131296465;
            
            // aapt resource value: 0x7f0900d2
            public const int NewUnion = 2131296466;
            
            // aapt resource value: 0x7f0900d3
            public const int popItem_AddUnionCpy = 2131296467;
            
            // aapt resource value: 0x7f0900d4
            public const int product_name = 2131296468;
            
            // aapt resource value: 0x7f0900d5
            public const int pull_to_refresh_footer_pull_label = 2131296469;
            
            // aapt resource value: 0x7f0900d6
            public const int pull_to_refresh_footer_release_label = 2131296470;
            
            // aapt resource value: 0x7f0900d7
            public const int pull_to_refresh_footer_release_no_more = 2131296471;
            
            // aapt resource value: 0x7f0900d8
            public const int remove_from_blacklist_str = 2131296472;
            
            // aapt resource value: 0x7f0900d9
            public const int resendMsg = 2131296473;
            
            // aapt resource value: 0x7f0900da
            public const int retryAfter = 2131296474;
            
            // aapt resource value: 0x7f0900db
            public const int retryGet = 2131296475;
            
            // aapt resource value: 0x7f0900dc
            public const int role_manage = 2131296476;
            
            // aapt resource value: 0x7f0900dd
            public const int search_none_data = 2131296477;
            
            // aapt resource value: 0x7f0900de
            public const int Setting_DndPromptStr = 2131296478;
            
            // aapt resource value: 0x7f0900df
            public const int title_choice_group = 2131296479;
            
            // aapt resource value: 0x7f0900e0
            public const int tvRetrieveUserPassword = 2131296480;
            
            // aapt resource value: 0x7f0900e1
            public const int tvUserRegist = 2131296481;
            
            // aapt resource value: 0x7f0900e2
            public const int UserSetPsdTitle = 2131296482;
            
            // aapt resource value: 0x7f0900e3
            public const int vfcodeInputTip = 2131296483;
            
            // aapt resource value: 0x7f0900e4
            public const int vfcodesend = 2131296484;
            
            static String() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private String() {
            }
        }
        
        /// <summary>
        ///  Resource Designer 
        /// </summary>
        public class Style {
            
            // aapt resource value: 0x7f0a000b
            public const int AppDefaultAddMoreBtnStyle = 2131361803;
            
            // aapt resource value: 0x7f0a0012
            public const int AppDefaultListStyle = 2131361810;
            
            // aapt resource value: 0x7f0a0015
            public const int AppDefaultSearchBtnStyle = 2131361813;
            
            // aapt resource value: 0x7f0a0013
            public const int AppDefaultTransptDividerListStyle = 2131361811;
            
            // aapt resource value: 0x7f0a000d
            public const int AppSHRightBtnStyle = 2131361805;
            
            // aapt resource value: 0x7f0a0011
            public const int AppSHRightBtnWithTextStyle = 2131361809;
            
            // aapt resource value: 0x7f0a0002
            public const int AppSHStyle = 2131361794;
            
            // aapt resource value: 0x7f0a000c
            public const int AppSHTitleStyle = 2131361804;
            
            // aapt resource value: 0x7f0a0001
            public const int AppStartLoad = 2131361793;
            
            // aapt resource value: 0x7f0a0000
            public const int AppStartLoadTranslucent = 2131361792;
            
            // aapt resource value: 0x7f0a0035
            public const int FadeAnim = 2131361845;
            
            // aapt resource value: 0x7f0a002f
            public const int HomeMenuItemRootStyle = 2131361839;
            
            // aapt resource value: 0x7f0a002e
            public const int HomeMenuItemStyle = 2131361838;
            
            // aapt resource value: 0x7f0a0030
            public const int HomeMenuTipContainerStyle = 2131361840;
            
            // aapt resource value: 0x7f0a0031
            public const int HomeMenuTipStyle = 2131361841;
            
            // aapt resource value: 0x7f0a0039
            public const int InfoSendBottomBtnStyle = 2131361849;
            
            // aapt resource value: 0x7f0a003a
            public const int InnerBrowserBottomBtnStyle = 2131361850;
            
            // aapt resource value: 0x7f0a0036
            public const int MineDetaiText = 2131361846;
            
            // aapt resource value: 0x7f0a0038
            public const int MineSelfInfoContentStyle = 2131361848;
            
            // aapt resource value: 0x7f0a0037
            public const int MineSelfInfoTextStyle = 2131361847;
            
            // aapt resource value: 0x7f0a0042
            public const int OrderNumtextStyle = 2131361858;
            
            // aapt resource value: 0x7f0a0034
            public const int PullUpAlphaAnim = 2131361844;
            
            // aapt resource value: 0x7f0a0033
            public const int TranslucentDialog = 2131361843;
            
            // aapt resource value: 0x7f0a0032
            public const int TransparentDialog = 2131361842;
            
            // aapt resource value: 0x7f0a003d
            public const int add_friend_type_line_style = 2131361853;
            
            // aapt resource value: 0x7f0a003e
            public const int add_friend_type_linear_style = 2131361854;
            
            // aapt resource value: 0x7f0a003f
            public const int add_friend_type_title_style = 2131361855;
            
            // aapt resource value: 0x7f0a000f
            public const int app_default_listview_style = 2131361807;
            
            // aapt resource value: 0x7f0a0016
            public const int app_relative_right_btn_style = 2131361814;
            
            // aapt resource value: 0x7f0a003c
            public const int associate_type_text_style = 2131361852;
            
            // aapt resource value: 0x7f0a003b
            public const int contact_detail_text_style = 2131361851;
            
            // aapt resource value: 0x7f0a0041
            public const int contact_group_handle_right_value = 2131361857;
            
            // aapt resource value: 0x7f0a0007
            public const int default_head_right_addbtn = 2131361799;
            
            // aapt resource value: 0x7f0a0009
            public const int default_head_right_morebtn = 2131361801;
            
            // aapt resource value: 0x7f0a0006
            public const int default_head_right_view = 2131361798;
            
            // aapt resource value: 0x7f0a0010
            public const int empty_textview_style = 2131361808;
            
            // aapt resource value: 0x7f0a0021
            public const int find_psd_tip_style = 2131361825;
            
            // aapt resource value: 0x7f0a0027
            public const int group_sep_transparent_style = 2131361831;
            
            // aapt resource value: 0x7f0a0005
            public const int head_right = 2131361797;
            
            // aapt resource value: 0x7f0a0008
            public const int head_right_combtn = 2131361800;
            
            // aapt resource value: 0x7f0a0003
            public const int head_style = 2131361795;
            
            // aapt resource value: 0x7f0a0004
            public const int head_title_style = 2131361796;
            
            // aapt resource value: 0x7f0a000e
            public const int header_right_imgbtn_style = 2131361806;
            
            // aapt resource value: 0x7f0a001f
            public const int info_detail_bottom_btn_style = 2131361823;
            
            // aapt resource value: 0x7f0a0020
            public const int info_detail_sep_line_style = 2131361824;
            
            // aapt resource value: 0x7f0a001e
            public const int line_linear_style = 2131361822;
            
            // aapt resource value: 0x7f0a000a
            public const int list_no_style = 2131361802;
            
            // aapt resource value: 0x7f0a0019
            public const int login_button_style = 2131361817;
            
            // aapt resource value: 0x7f0a0018
            public const int login_edit_style = 2131361816;
            
            // aapt resource value: 0x7f0a0017
            public const int login_text_style = 2131361815;
            
            // aapt resource value: 0x7f0a002b
            public const int mine_detail_line_style = 2131361835;
            
            // aapt resource value: 0x7f0a002c
            public const int mine_detail_text_style = 2131361836;
            
            // aapt resource value: 0x7f0a002d
            public const int mine_detail_value_text_style = 2131361837;
            
            // aapt resource value: 0x7f0a0026
            public const int mine_line_border_style = 2131361830;
            
            // aapt resource value: 0x7f0a0023
            public const int mine_line_img_style = 2131361827;
            
            // aapt resource value: 0x7f0a0022
            public const int mine_line_style = 2131361826;
            
            // aapt resource value: 0x7f0a0024
            public const int mine_line_title_style = 2131361828;
            
            // aapt resource value: 0x7f0a0025
            public const int mine_line_title_style2 = 2131361829;
            
            // aapt resource value: 0x7f0a002a
            public const int mine_msg_setting_checkbox_style = 2131361834;
            
            // aapt resource value: 0x7f0a0028
            public const int mine_msg_setting_line_style = 2131361832;
            
            // aapt resource value: 0x7f0a0029
            public const int mine_msg_setting_text_style = 2131361833;
            
            // aapt resource value: 0x7f0a0014
            public const int right_direction_arrow_style = 2131361812;
            
            // aapt resource value: 0x7f0a001b
            public const int three_content_layout_style = 2131361819;
            
            // aapt resource value: 0x7f0a001a
            public const int three_infomation_text_style = 2131361818;
            
            // aapt resource value: 0x7f0a001c
            public const int weight_1_text_style = 2131361820;
            
            // aapt resource value: 0x7f0a001d
            public const int weight_3_edit_style = 2131361821;
            
            // aapt resource value: 0x7f0a0040
            public const int wrap_tip_text_style = 2131361856;
            
            // aapt resource value: 0x7f0a0043
            public const int AnimBottom = 2131361859;
            
            // aapt resource value: 0x7f0a0044
            public const int BottomDialog = 2131361860;
            
            // aapt resource value: 0x7f0a0045
            public const int loadingDialog = 2131361861;
            
            // aapt resource value: 0x7f0a0046
            public const int PopupAnimation = 2131361862;
            
            // aapt resource value: 0x7f0a0047
            public const int PopupAnimationFadeInOut = 2131361863;
            
            // aapt resource value: 0x7f0a0048
            public const int RecordVoiceDialog = 2131361864;
            
            // aapt resource value: 0x7f0a0049
            public const int SelectAngleDialog = 2131361865;
            
            // aapt resource value: 0x7f0a004a
            public const int toolTipAnimHold = 2131361866;
            
            // aapt resource value: 0x7f0a004b
            public const int toolTipDialog = 2131361867;
            
            static Style() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Style() {
            }
        }
        
        /// <summary>
        ///  Resource Designer 
        /// </summary>
        public class Styleable {
            
            public static int[] ClearableEditText = new int[] {
                    16842766,
                    16842901,
                    16842904,
                    16842964,
                    16843087,
                    16843088,
                    16843100,
                    16843296,
                    2130771983};

            // aapt resource value: 3
            public const int ClearableEditText_android_background = 3;

            // aapt resource value: 0
            public const int ClearableEditText_android_enabled = 0;

            // aapt resource value: 5
            public const int ClearableEditText_android_hint = 5;

            // aapt resource value: 7
            public const int ClearableEditText_android_inputType = 7;

            // aapt resource value: 6
            public const int ClearableEditText_android_password = 6;

            // aapt resource value: 4
            public const int ClearableEditText_android_text = 4;

            // aapt resource value: 2
            public const int ClearableEditText_android_textColor = 2;

            // aapt resource value: 1
            public const int ClearableEditText_android_textSize = 1;
            
            // aapt resource value: 8
            public const int ClearableEditText_canBeEdited = 8;

            /// <summary>
            ///  Attributes that can be used with a RoundImageView.
            ///  
            ///  Includes the following attributes:
            ///  
            ///  <table>
            ///  <colgroup align="left" />
            ///  <colgroup align="left" />
            ///  <tr>
            ///  <th>Attribute</th>
            ///  <th>Description</th>
            ///  </tr>
            ///  <tr>
            ///  <td><code>borderRadius</code></td>
            ///  <td></td>
            ///  </tr>
            ///  <tr>
            ///  <td><code>type</code></td>
            ///  <td></td>
            ///  </tr>
            ///  </table>
            ///  @see #RoundImageView_borderRadius
            ///  @see #RoundImageView_type
            /// </summary>
            public static int[] RoundImageView = new int[] {
                    2130771981,
                    2130771982};

            // aapt resource value: 0
            public const int RoundImageView_borderRadius = 0;

            // aapt resource value: 1
            public const int RoundImageView_type = 1;

            /// <summary>
            ///  Attributes that can be used with a drop_down_list.
            ///  
            ///  Includes the following attributes:
            ///  
            ///  <table>
            ///  <colgroup align="left" />
            ///  <colgroup align="left" />
            ///  <tr>
            ///  <th>Attribute</th>
            ///  <th>Description</th>
            ///  </tr>
            ///  <tr>
            ///  <td><code>dropRefreshEnable</code></td>
            ///  <td></td>
            ///  </tr>
            ///  <tr>
            ///  <td><code>isAutoHideFooter</code></td>
            ///  <td></td>
            ///  </tr>
            ///  <tr>
            ///  <td><code>isAutoUpdateRefreshTime</code></td>
            ///  <td></td>
            ///  </tr>
            ///  <tr>
            ///  <td><code>isNetException</code></td>
            ///  <td></td>
            ///  </tr>
            ///  <tr>
            ///  <td><code>pullLoadEnale</code></td>
            ///  <td></td>
            ///  </tr>
            ///  </table>
            ///  @see #drop_down_list_attrs_dropRefreshEnable
            ///  @see #drop_down_list_attrs_isAutoHideFooter
            ///  @see #drop_down_list_attrs_isAutoUpdateRefreshTime
            ///  @see #drop_down_list_attrs_isNetException
            ///  @see #drop_down_list_attrs_pullLoadEnale
            /// </summary>
            public static int[] drop_down_list_attrs = new int[] {
                    2130771968,
                    2130771969,
                    2130771970,
                    2130771971,
                    2130771972};

            // aapt resource value: 1
            public const int drop_down_list_attrs_dropRefreshEnable = 1;

            // aapt resource value: 4
            public const int drop_down_list_attrs_isAutoHideFooter = 4;

            // aapt resource value: 2
            public const int drop_down_list_attrs_isAutoUpdateRefreshTime = 2;

            // aapt resource value: 3
            public const int drop_down_list_attrs_isNetException = 3;

            // aapt resource value: 0
            public const int drop_down_list_attrs_pullLoadEnale = 0;

            /// <summary>
            ///  Attributes that can be used with a homeBtnAttrs.
            ///  
            ///  Includes the following attributes:
            ///  
            ///  <table>
            ///  <colgroup align="left" />
            ///  <colgroup align="left" />
            ///  <tr>
            ///  <th>Attribute</th>
            ///  <th>Description</th>
            ///  </tr>
            ///  <tr>
            ///  <td><code>iconVisibility</code></td>
            ///  <td></td>
            ///  </tr>
            ///  <tr>
            ///  <td><code>newText</code></td>
            ///  <td></td>
            ///  </tr>
            ///  <tr>
            ///  <td><code>newTextColor</code></td>
            ///  <td></td>
            ///  </tr>
            ///  <tr>
            ///  <td><code>newTextSize</code></td>
            ///  <td></td>
            ///  </tr>
            ///  <tr>
            ///  <td><code>newTextVisibility</code></td>
            ///  <td></td>
            ///  </tr>
            ///  <tr>
            ///  <td><code>titleSize</code></td>
            ///  <td></td>
            ///  </tr>
            ///  <tr>
            ///  <td><code>titleText</code></td>
            ///  <td></td>
            ///  </tr>
            ///  <tr>
            ///  <td><code>titleTextColor</code></td>
            ///  <td></td>
            ///  </tr>
            ///  </table>
            ///  @see #homeBtnAttrs_iconVisibility
            ///  @see #homeBtnAttrs_newText
            ///  @see #homeBtnAttrs_newTextColor
            ///  @see #homeBtnAttrs_newTextSize
            ///  @see #homeBtnAttrs_newTextVisibility
            ///  @see #homeBtnAttrs_titleSize
            ///  @see #homeBtnAttrs_titleText
            ///  @see #homeBtnAttrs_titleTextColor
            /// </summary>
            public static int[] homeBtnAttrs = new int[] {
                    2130771973,
                    2130771974,
                    2130771975,
                    2130771976,
                    2130771977,
                    2130771978,
                    2130771979,
                    2130771980};

            // aapt resource value: 7
            public const int homeBtnAttrs_iconVisibility = 7;

            // aapt resource value: 5
            public const int homeBtnAttrs_newText = 5;

            // aapt resource value: 4
            public const int homeBtnAttrs_newTextColor = 4;

            // aapt resource value: 3
            public const int homeBtnAttrs_newTextSize = 3;

            // aapt resource value: 6
            public const int homeBtnAttrs_newTextVisibility = 6;

            // aapt resource value: 0
            public const int homeBtnAttrs_titleSize = 0;

            // aapt resource value: 2
            public const int homeBtnAttrs_titleText = 2;

            // aapt resource value: 1
            public const int homeBtnAttrs_titleTextColor = 1;
            
            // aapt resource value: 7
            public const int homeBtnAttrs_hb_icon_visiable = 7;
            
            // aapt resource value: 5
            public const int homeBtnAttrs_hb_new_hint_txt = 5;
            
            // aapt resource value: 4
            public const int homeBtnAttrs_hb_new_text_color = 4;
            
            // aapt resource value: 3
            public const int homeBtnAttrs_hb_new_textsize = 3;
            
            // aapt resource value: 6
            public const int homeBtnAttrs_hb_new_txt_visiable = 6;
            
            // aapt resource value: 2
            public const int homeBtnAttrs_hb_title = 2;
            
            // aapt resource value: 1
            public const int homeBtnAttrs_hb_title_text_color = 1;
            
            // aapt resource value: 0
            public const int homeBtnAttrs_hb_title_textsize = 0;
            
            static Styleable() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Styleable() {
            }
        }
    }
}
#pragma warning restore 1591
