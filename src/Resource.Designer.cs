[assembly: Android.Runtime.ResourceDesignerAttribute("BrainWorkout.Resource", IsApplication = true)]

namespace BrainWorkout {
    public partial class Resource {
        
        public partial class Drawable {
            
            // aapt resource value: 0x7F020000
            public const int a1 = 2130837504;
            
            // aapt resource value: 0x7F020001
            public const int a2 = 2130837505;
            
            // aapt resource value: 0x7F020002
            public const int a3 = 2130837506;
            
            // aapt resource value: 0x7F020003
            public const int a4 = 2130837507;
            
            // aapt resource value: 0x7F020004
            public const int a5 = 2130837508;
            
            // aapt resource value: 0x7F020005
            public const int a6 = 2130837509;
            
            // aapt resource value: 0x7F020006
            public const int a7 = 2130837510;
            
            // aapt resource value: 0x7F020007
            public const int a8 = 2130837511;
            
            // aapt resource value: 0x7F020008
            public const int a9 = 2130837512;
            
            // aapt resource value: 0x7F020009
            public const int a10 = 2130837513;
            
            // aapt resource value: 0x7F02000A
            public const int a11 = 2130837514;
            
            // aapt resource value: 0x7F02000B
            public const int a12 = 2130837515;
            
            // aapt resource value: 0x7F02000C
            public const int a13 = 2130837516;
            
            // aapt resource value: 0x7F02000D
            public const int a14 = 2130837517;
            
            // aapt resource value: 0x7F02000E
            public const int a15 = 2130837518;
            
            // aapt resource value: 0x7F02000F
            public const int a16 = 2130837519;
            
            // aapt resource value: 0x7F020010
            public const int a17 = 2130837520;
            
            // aapt resource value: 0x7F020011
            public const int a18 = 2130837521;
            
            // aapt resource value: 0x7F020012
            public const int a19 = 2130837522;
            
            // aapt resource value: 0x7F020013
            public const int a20 = 2130837523;
            
            // aapt resource value: 0x7F020014
            public const int a21 = 2130837524;
            
            // aapt resource value: 0x7F020015
            public const int AvatarItemBackground = 2130837525;
            
            // aapt resource value: 0x7F020016
            public const int CircleAnimationBlue = 2130837526;
            
            // aapt resource value: 0x7F020017
            public const int CircleAnimationGray = 2130837527;
            
            // aapt resource value: 0x7F020018
            public const int CircleAnimationGreen = 2130837528;
            
            // aapt resource value: 0x7F020019
            public const int CircleAnimationRed = 2130837529;
            
            // aapt resource value: 0x7F02001A
            public const int e1 = 2130837530;
            
            // aapt resource value: 0x7F02001B
            public const int e2 = 2130837531;
            
            // aapt resource value: 0x7F02001C
            public const int e3 = 2130837532;
            
            // aapt resource value: 0x7F02001D
            public const int e4 = 2130837533;
            
            // aapt resource value: 0x7F02001E
            public const int e5 = 2130837534;
            
            // aapt resource value: 0x7F02001F
            public const int e6 = 2130837535;
            
            // aapt resource value: 0x7F020020
            public const int e7 = 2130837536;
            
            // aapt resource value: 0x7F020021
            public const int e8 = 2130837537;
            
            // aapt resource value: 0x7F020022
            public const int e9 = 2130837538;
            
            // aapt resource value: 0x7F020023
            public const int e10 = 2130837539;
            
            // aapt resource value: 0x7F020024
            public const int e11 = 2130837540;
            
            // aapt resource value: 0x7F020025
            public const int e12 = 2130837541;
            
            // aapt resource value: 0x7F020026
            public const int e13 = 2130837542;
            
            // aapt resource value: 0x7F020027
            public const int e14 = 2130837543;
            
            // aapt resource value: 0x7F020028
            public const int e15 = 2130837544;
            
            // aapt resource value: 0x7F020029
            public const int e16 = 2130837545;
            
            // aapt resource value: 0x7F02002A
            public const int e17 = 2130837546;
            
            // aapt resource value: 0x7F02002B
            public const int e18 = 2130837547;
            
            // aapt resource value: 0x7F02002C
            public const int e19 = 2130837548;
            
            // aapt resource value: 0x7F02002D
            public const int e20 = 2130837549;
            
            // aapt resource value: 0x7F02002E
            public const int e21 = 2130837550;
            
            // aapt resource value: 0x7F02002F
            public const int e22 = 2130837551;
            
            // aapt resource value: 0x7F020030
            public const int e23 = 2130837552;
            
            // aapt resource value: 0x7F020031
            public const int e24 = 2130837553;
            
            // aapt resource value: 0x7F020032
            public const int e25 = 2130837554;
            
            // aapt resource value: 0x7F020033
            public const int e26 = 2130837555;
            
            // aapt resource value: 0x7F020034
            public const int roundborder = 2130837556;
            
            // aapt resource value: 0x7F020035
            public const int roundcolor = 2130837557;
            
            static Drawable() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Drawable() {
            }
        }
        
        public partial class Id {
            
            // aapt resource value: 0x7F080000
            public const int imageitem_image = 2131230720;
            
            // aapt resource value: 0x7F080001
            public const int imageitem_relative = 2131230721;
            
            // aapt resource value: 0x7F080002
            public const int imgAvatar = 2131230722;
            
            // aapt resource value: 0x7F080003
            public const int imgCircle = 2131230723;
            
            // aapt resource value: 0x7F080004
            public const int imgProfile = 2131230724;
            
            // aapt resource value: 0x7F080005
            public const int imWelcome_TutorialControl = 2131230725;
            
            // aapt resource value: 0x7F080006
            public const int inputAnswer = 2131230726;
            
            // aapt resource value: 0x7F080007
            public const int inputLastName = 2131230727;
            
            // aapt resource value: 0x7F080008
            public const int inputName = 2131230728;
            
            // aapt resource value: 0x7F080009
            public const int liAlert = 2131230729;
            
            // aapt resource value: 0x7F08000A
            public const int liMain_TutorialControl = 2131230730;
            
            // aapt resource value: 0x7F08000B
            public const int ListAvatar = 2131230731;
            
            // aapt resource value: 0x7F08000C
            public const int liWelcome_TutorialControl = 2131230732;
            
            // aapt resource value: 0x7F08000D
            public const int messagebox_linear = 2131230733;
            
            // aapt resource value: 0x7F08000E
            public const int msg = 2131230734;
            
            // aapt resource value: 0x7F08000F
            public const int reAccount = 2131230735;
            
            // aapt resource value: 0x7F080010
            public const int reAj = 2131230736;
            
            // aapt resource value: 0x7F080011
            public const int reAvatar = 2131230737;
            
            // aapt resource value: 0x7F080012
            public const int reButton_TutorialControl_Back = 2131230738;
            
            // aapt resource value: 0x7F080013
            public const int reButton_TutorialControl_English = 2131230739;
            
            // aapt resource value: 0x7F080014
            public const int reButton_TutorialControl_Persian = 2131230740;
            
            // aapt resource value: 0x7F080015
            public const int reCircle = 2131230741;
            
            // aapt resource value: 0x7F080016
            public const int reCirclePic = 2131230742;
            
            // aapt resource value: 0x7F080017
            public const int reConfirm = 2131230743;
            
            // aapt resource value: 0x7F080018
            public const int reFesgheli = 2131230744;
            
            // aapt resource value: 0x7F080019
            public const int reFesgheliControl = 2131230745;
            
            // aapt resource value: 0x7F08001A
            public const int reFesgheliText = 2131230746;
            
            // aapt resource value: 0x7F08001B
            public const int reItem = 2131230747;
            
            // aapt resource value: 0x7F08001C
            public const int reMain = 2131230748;
            
            // aapt resource value: 0x7F08001D
            public const int rePlayGame = 2131230749;
            
            // aapt resource value: 0x7F08001E
            public const int reStop = 2131230750;
            
            // aapt resource value: 0x7F08001F
            public const int reTutorial = 2131230751;
            
            // aapt resource value: 0x7F080020
            public const int reTutorialControl = 2131230752;
            
            // aapt resource value: 0x7F080021
            public const int rwHart = 2131230753;
            
            // aapt resource value: 0x7F080022
            public const int signup_avatar_image = 2131230754;
            
            // aapt resource value: 0x7F080023
            public const int signup_back_relative = 2131230755;
            
            // aapt resource value: 0x7F080024
            public const int signup_lastname_et = 2131230756;
            
            // aapt resource value: 0x7F080025
            public const int signup_list_linear = 2131230757;
            
            // aapt resource value: 0x7F080026
            public const int signup_name_et = 2131230758;
            
            // aapt resource value: 0x7F080027
            public const int signup_save_relative = 2131230759;
            
            // aapt resource value: 0x7F080028
            public const int tbMessage = 2131230760;
            
            // aapt resource value: 0x7F080029
            public const int tvAccount_TutorialControl = 2131230761;
            
            // aapt resource value: 0x7F08002A
            public const int tvAlert = 2131230762;
            
            // aapt resource value: 0x7F08002B
            public const int tvFrom_TutorialControl = 2131230763;
            
            // aapt resource value: 0x7F08002C
            public const int tvHU_TutorialControl = 2131230764;
            
            // aapt resource value: 0x7F08002D
            public const int tvIntro_TutorialControl = 2131230765;
            
            // aapt resource value: 0x7F08002E
            public const int tvLevel = 2131230766;
            
            // aapt resource value: 0x7F08002F
            public const int tvPlayGame_TutorialControl = 2131230767;
            
            // aapt resource value: 0x7F080030
            public const int tvQuestion = 2131230768;
            
            // aapt resource value: 0x7F080031
            public const int tvTimer = 2131230769;
            
            // aapt resource value: 0x7F080032
            public const int tvTutorial_TutorialControl = 2131230770;
            
            // aapt resource value: 0x7F080033
            public const int tvWelcome_TutorialControl = 2131230771;
            
            static Id() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Id() {
            }
        }
        
        public partial class Layout {
            
            // aapt resource value: 0x7F030000
            public const int Account_Activity = 2130903040;
            
            // aapt resource value: 0x7F030001
            public const int activity_signup = 2130903041;
            
            // aapt resource value: 0x7F030002
            public const int AnimationCircleItem = 2130903042;
            
            // aapt resource value: 0x7F030003
            public const int AvatarItem = 2130903043;
            
            // aapt resource value: 0x7F030004
            public const int AvatarItemBackgroundAnimation = 2130903044;
            
            // aapt resource value: 0x7F030005
            public const int Game_Activity = 2130903045;
            
            // aapt resource value: 0x7F030006
            public const int heart_animation = 2130903046;
            
            // aapt resource value: 0x7F030007
            public const int Home_Activity = 2130903047;
            
            // aapt resource value: 0x7F030008
            public const int imageItem = 2130903048;
            
            static Layout() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Layout() {
            }
        }
        
        public partial class Style {
            
            // aapt resource value: 0x7F0B0000
            public const int AppTheme = 2131427328;
            
            static Style() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Style() {
            }
        }
    }
}
