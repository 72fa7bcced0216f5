#pragma warning disable 1591
[assembly: global::Android.Runtime.ResourceDesignerAttribute("FlightInfo.Android.Obvino.Resource", IsApplication=true)]

namespace FlightInfo.Android.Obvino {
	
	
	/// <summary>
	///  Wrapper class for all application resources
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
			global::FacebookMonoDroid.Resource.String.library_name = global::FlightInfo.Android.Obvino.Resource.String.library_name;
		}
		
		public partial class Attribute {
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		/// <summary>
		///  Color resources
		/// </summary>
		public partial class Color {
			
			// aapt resource value: 0x7f070008
			public const int flightMounting = 2131165192;
			
			// aapt resource value: 0x7f070006
			public const int lightgraycolor = 2131165190;
			
			// aapt resource value: 0x7f070001
			public const int mainbluecolor = 2131165185;
			
			// aapt resource value: 0x7f070004
			public const int maindarkgraycolor = 2131165188;
			
			// aapt resource value: 0x7f070000
			public const int maintitlecolor = 2131165184;
			
			// aapt resource value: 0x7f070007
			public const int red_status_color = 2131165191;
			
			// aapt resource value: 0x7f070002
			public const int secondbluecolor = 2131165186;
			
			// aapt resource value: 0x7f070005
			public const int seconddarkgraycolor = 2131165189;
			
			// aapt resource value: 0x7f070003
			public const int thirdbluecolor = 2131165187;

			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public partial class Dimension {
			
			// aapt resource value: 0x7f050000
			public const int from_dimens = 2131034112;

			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		/// <summary>
		///  Graphical resources
		/// </summary>
		public partial class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int airlinesactive = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int airlinesnormal = 2130837505;
			
			// aapt resource value: 0x7f02001c
			public const int alert_arrow_main_b = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int alert_arrow_main_g = 2130837533;
			
			// aapt resource value: 0x7f020002
			public const int arrivalsactive = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int arrivalsnormal = 2130837507;
			
			// aapt resource value: 0x7f02001e
			public const int BusinessLogo = 2130837534;
			
			// aapt resource value: 0x7f020004
			public const int call_icon = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int cell_shape = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int departureactive = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int departurenormal = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int emailshare = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int HeaderBg = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int Icon = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int info_01 = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int InfoButton = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int InfoPlane = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int InfoPlaneShort = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int InitialAirline = 2130837519;
			
			// aapt resource value: 0x7f02001f
			public const int list_background = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int list_background_lam = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int noLogoBg = 2130837537;
			
			// aapt resource value: 0x7f020010
			public const int offer1 = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int offer2 = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int offer3 = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int offersnormal = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int offerssactive = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int PointLocation = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int sharefacebook = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int smsshare = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int social__facebook = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int splash = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int twittershare = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int web_icon = 2130837531;

			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f080001
			public const int AirlineImageView = 2131230721;
			
			// aapt resource value: 0x7f080000
			public const int AirlineItemContainer = 2131230720;
			
			// aapt resource value: 0x7f080002
			public const int AirlineNameTextView = 2131230722;
			
			// aapt resource value: 0x7f080003
			public const int CallAirlineImageButton = 2131230723;
			
			// aapt resource value: 0x7f080048
			public const int OfferItemContainer = 2131230792;
			
			// aapt resource value: 0x7f080004
			public const int WebAirlineImageButton = 2131230724;
			
			// aapt resource value: 0x7f080021
			public const int airlineDetailsTextView = 2131230753;
			
			// aapt resource value: 0x7f080050
			public const int airlineOfferTextView = 2131230800;
			
			// aapt resource value: 0x7f08000d
			public const int airline_header_ariv = 2131230733;
			
			// aapt resource value: 0x7f080012
			public const int airline_header_dept = 2131230738;
			
			// aapt resource value: 0x7f08000b
			public const int arraivalStatus = 2131230731;
			
			// aapt resource value: 0x7f08000c
			public const int arrivalHeaderLayout = 2131230732;
			
			// aapt resource value: 0x7f080005
			public const int arrivalItemLayout = 2131230725;
			
			// aapt resource value: 0x7f08001d
			public const int arrivalSwipeRefresh = 2131230749;
			
			// aapt resource value: 0x7f080046
			public const int buttonAirline = 2131230790;
			
			// aapt resource value: 0x7f080045
			public const int buttonArriv = 2131230789;
			
			// aapt resource value: 0x7f080044
			public const int buttonDept = 2131230788;
			
			// aapt resource value: 0x7f080042
			public const int buttonInfo = 2131230786;
			
			// aapt resource value: 0x7f080047
			public const int buttonOffer = 2131230791;
			
			// aapt resource value: 0x7f080052
			public const int containerLayout = 2131230802;
			
			// aapt resource value: 0x7f080023
			public const int dateDetailsTextView = 2131230755;
			
			// aapt resource value: 0x7f080022
			public const int date_detail_static = 2131230754;
			
			// aapt resource value: 0x7f080031
			public const int departingCountingDetailsTextView = 2131230769;
			
			// aapt resource value: 0x7f080030
			public const int departing_in_detail_static = 2131230768;
			
			// aapt resource value: 0x7f08001e
			public const int departureFragLayout = 2131230750;
			
			// aapt resource value: 0x7f080011
			public const int departureHeaderLayout = 2131230737;
			
			// aapt resource value: 0x7f080016
			public const int departureItemLayout = 2131230742;
			
			// aapt resource value: 0x7f08001c
			public const int departureStatus = 2131230748;
			
			// aapt resource value: 0x7f080038
			public const int description_info_tv = 2131230776;
			
			// aapt resource value: 0x7f080008
			public const int destinationArrivalsTextView = 2131230728;
			
			// aapt resource value: 0x7f080019
			public const int destinationDepartureTextView = 2131230745;
			
			// aapt resource value: 0x7f080034
			public const int emailButton = 2131230772;
			
			// aapt resource value: 0x7f08003d
			public const int emailButtonInfo = 2131230781;
			
			// aapt resource value: 0x7f08002d
			public const int estDetailsTextView = 2131230765;
			
			// aapt resource value: 0x7f08002c
			public const int est_detail_static = 2131230764;
			
			// aapt resource value: 0x7f080032
			public const int fbShareButton = 2131230770;
			
			// aapt resource value: 0x7f08003b
			public const int fbShareButtonInfo = 2131230779;
			
			// aapt resource value: 0x7f080009
			public const int flightNumberArrivalsTextView = 2131230729;
			
			// aapt resource value: 0x7f08001a
			public const int flightNumberDepartureTextView = 2131230746;
			
			// aapt resource value: 0x7f080025
			public const int flightNumberDetailsTextView = 2131230757;
			
			// aapt resource value: 0x7f080024
			public const int flight_no_detail_static = 2131230756;
			
			// aapt resource value: 0x7f08000e
			public const int flight_no_header_ariv = 2131230734;
			
			// aapt resource value: 0x7f080013
			public const int flight_no_header_dept = 2131230739;
			
			// aapt resource value: 0x7f080027
			public const int fromDetailsTextView = 2131230759;
			
			// aapt resource value: 0x7f08004a
			public const int fromOfferTextView = 2131230794;
			
			// aapt resource value: 0x7f080026
			public const int from_detail_static = 2131230758;
			
			// aapt resource value: 0x7f080049
			public const int from_offer_static = 2131230793;
			
			// aapt resource value: 0x7f080053
			public const int imgAirlineLogo = 2131230803;
			
			// aapt resource value: 0x7f080054
			public const int imgAlertIcon = 2131230804;
			
			// aapt resource value: 0x7f080055
			public const int imgEmailIcon = 2131230805;
			
			// aapt resource value: 0x7f080056
			public const int imgFacebookIcom = 2131230806;
			
			// aapt resource value: 0x7f080057
			public const int imgFlyLink = 2131230807;
			
			// aapt resource value: 0x7f080058
			public const int imgSmsIcon = 2131230808;
			
			// aapt resource value: 0x7f080059
			public const int imgTwitterIcon = 2131230809;
			
			// aapt resource value: 0x7f080039
			public const int infoEmailText = 2131230777;
			
			// aapt resource value: 0x7f08005a
			public const int ivCall = 2131230810;
			
			// aapt resource value: 0x7f08005b
			public const int ivLogo = 2131230811;
			
			// aapt resource value: 0x7f08005c
			public const int ivWeb = 2131230812;
			
			// aapt resource value: 0x7f080040
			public const int linearLayout2 = 2131230784;
			
			// aapt resource value: 0x7f080006
			public const int logoArrivalsImageView = 2131230726;
			
			// aapt resource value: 0x7f080017
			public const int logoDeparturesImageView = 2131230743;
			
			// aapt resource value: 0x7f080020
			public const int logoDetailsImageView = 2131230752;
			
			// aapt resource value: 0x7f080043
			public const int mainFragmentPlace = 2131230787;
			
			// aapt resource value: 0x7f08004b
			public const int priceOfferIV = 2131230795;
			
			// aapt resource value: 0x7f08004c
			public const int priceTextView = 2131230796;
			
			// aapt resource value: 0x7f08004e
			public const int price_image = 2131230798;
			
			// aapt resource value: 0x7f08003f
			public const int progressBarInfo = 2131230783;
			
			// aapt resource value: 0x7f080036
			public const int progressBarMore = 2131230774;
			
			// aapt resource value: 0x7f08005d
			public const int progressMore = 2131230813;
			
			// aapt resource value: 0x7f08002a
			public const int schedule_detail_static = 2131230762;
			
			// aapt resource value: 0x7f08000a
			public const int scheduledArrivalsTextView = 2131230730;
			
			// aapt resource value: 0x7f08001b
			public const int scheduledDepartureTextView = 2131230747;
			
			// aapt resource value: 0x7f08002b
			public const int scheduledDetailsTextView = 2131230763;
			
			// aapt resource value: 0x7f080035
			public const int smsButton = 2131230773;
			
			// aapt resource value: 0x7f08003e
			public const int smsButtonInfo = 2131230782;
			
			// aapt resource value: 0x7f08002f
			public const int statusDetailsTextView = 2131230767;
			
			// aapt resource value: 0x7f08002e
			public const int status_detail_static = 2131230766;
			
			// aapt resource value: 0x7f080010
			public const int status_header_ariv = 2131230736;
			
			// aapt resource value: 0x7f080015
			public const int status_header_dept = 2131230741;
			
			// aapt resource value: 0x7f08005e
			public const int swTick = 2131230814;
			
			// aapt resource value: 0x7f08001f
			public const int swipe1 = 2131230751;
			
			// aapt resource value: 0x7f08005f
			public const int swipeRefreshLayoutD = 2131230815;
			
			// aapt resource value: 0x7f080041
			public const int textView1 = 2131230785;
			
			// aapt resource value: 0x7f08000f
			public const int time_header_ariv = 2131230735;
			
			// aapt resource value: 0x7f080014
			public const int time_header_dept = 2131230740;
			
			// aapt resource value: 0x7f080029
			public const int toDetailsTextView = 2131230761;
			
			// aapt resource value: 0x7f08004f
			public const int toOfferTextView = 2131230799;
			
			// aapt resource value: 0x7f080028
			public const int to_detail_static = 2131230760;
			
			// aapt resource value: 0x7f08004d
			public const int to_offer_static = 2131230797;
			
			// aapt resource value: 0x7f080060
			public const int tvAirline = 2131230816;
			
			// aapt resource value: 0x7f080061
			public const int tvAirlineName = 2131230817;
			
			// aapt resource value: 0x7f080062
			public const int tvArrivalStatus = 2131230818;
			
			// aapt resource value: 0x7f080063
			public const int tvBGHeadline = 2131230819;
			
			// aapt resource value: 0x7f080064
			public const int tvDateCreated = 2131230820;
			
			// aapt resource value: 0x7f080065
			public const int tvDepartsFrom = 2131230821;
			
			// aapt resource value: 0x7f080066
			public const int tvDepartureStatus = 2131230822;
			
			// aapt resource value: 0x7f080067
			public const int tvDestination = 2131230823;
			
			// aapt resource value: 0x7f080068
			public const int tvDestinationTextView = 2131230824;
			
			// aapt resource value: 0x7f080069
			public const int tvDetailsEstimated = 2131230825;
			
			// aapt resource value: 0x7f08006a
			public const int tvDetailsSchedule = 2131230826;
			
			// aapt resource value: 0x7f08006b
			public const int tvDetailsTo = 2131230827;
			
			// aapt resource value: 0x7f08006c
			public const int tvEsTime = 2131230828;
			
			// aapt resource value: 0x7f08006d
			public const int tvFlightNumber = 2131230829;
			
			// aapt resource value: 0x7f08006e
			public const int tvFlightNumberHeadline = 2131230830;
			
			// aapt resource value: 0x7f08006f
			public const int tvFlightNumberTextView = 2131230831;
			
			// aapt resource value: 0x7f080070
			public const int tvFlightTime = 2131230832;
			
			// aapt resource value: 0x7f080071
			public const int tvFromPRN = 2131230833;
			
			// aapt resource value: 0x7f080072
			public const int tvHeadline = 2131230834;
			
			// aapt resource value: 0x7f080073
			public const int tvHeadlineCounter = 2131230835;
			
			// aapt resource value: 0x7f080074
			public const int tvHeadlineFrom = 2131230836;
			
			// aapt resource value: 0x7f080075
			public const int tvHeadlineTo = 2131230837;
			
			// aapt resource value: 0x7f080076
			public const int tvLandsAt = 2131230838;
			
			// aapt resource value: 0x7f080077
			public const int tvOrigin = 2131230839;
			
			// aapt resource value: 0x7f080078
			public const int tvPrice = 2131230840;
			
			// aapt resource value: 0x7f080079
			public const int tvScheduledTime = 2131230841;
			
			// aapt resource value: 0x7f08007a
			public const int tvStatus = 2131230842;
			
			// aapt resource value: 0x7f08007b
			public const int tvStatusHeadline = 2131230843;
			
			// aapt resource value: 0x7f08007c
			public const int tvStatusTextView = 2131230844;
			
			// aapt resource value: 0x7f08007d
			public const int tvTimeCounter = 2131230845;
			
			// aapt resource value: 0x7f08007e
			public const int tvTimeTextView = 2131230846;
			
			// aapt resource value: 0x7f08007f
			public const int tvTo = 2131230847;
			
			// aapt resource value: 0x7f080018
			public const int tv_destinaction_static = 2131230744;
			
			// aapt resource value: 0x7f080007
			public const int tv_to_destinaction = 2131230727;
			
			// aapt resource value: 0x7f080033
			public const int twitterButton = 2131230771;
			
			// aapt resource value: 0x7f08003c
			public const int twitterButtonInfo = 2131230780;
			
			// aapt resource value: 0x7f080037
			public const int version_info_tv = 2131230775;
			
			// aapt resource value: 0x7f08003a
			public const int webInfoText = 2131230778;
			
			// aapt resource value: 0x7f080051
			public const int webOffers = 2131230801;

			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f030000
			public const int AirlineItemLayout = 2130903040;
			
			// aapt resource value: 0x7f03000d
			public const int Airlines = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int AirlinesItem = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int ArrivalItem = 2130903055;
			
			// aapt resource value: 0x7f030001
			public const int ArrivalItemLayout = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int ArrivallHeaderLayout = 2130903042;
			
			// aapt resource value: 0x7f030010
			public const int Arrivals = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int ArrivalsTitle = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int DepartureFragment = 2130903058;
			
			// aapt resource value: 0x7f030003
			public const int DepartureHeaderLayout = 2130903043;
			
			// aapt resource value: 0x7f030013
			public const int DepartureItem = 2130903059;
			
			// aapt resource value: 0x7f030004
			public const int DepartureItemLayout = 2130903044;
			
			// aapt resource value: 0x7f030014
			public const int DepartureTitles = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int DetailsListViewItem = 2130903061;
			
			// aapt resource value: 0x7f030005
			public const int fragAirline = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int fragAriv = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int fragDept = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int fragDetails = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int fragInfo = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int fragOffers = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int Main = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int OfferItemLayout = 2130903052;
			
			// aapt resource value: 0x7f030016
			public const int OfferListItem = 2130903062;

			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f040001
			public const int ApplicationName = 2130968577;
			
			// aapt resource value: 0x7f040006
			public const int DataServiceUrl = 2130968582;
			
			// aapt resource value: 0x7f040002
			public const int NoInternetMessage = 2130968578;
			
			// aapt resource value: 0x7f040007
			public const int No_Internet = 2130968583;
			
			// aapt resource value: 0x7f040005
			public const int app_id = 2130968581;
			
			// aapt resource value: 0x7f040003
			public const int infoPageText = 2130968579;
			
			// aapt resource value: 0x7f040000
			public const int library_name = 2130968576;
			
			// aapt resource value: 0x7f040008
			public const int noInternetConnectionText = 2130968584;
			
			// aapt resource value: 0x7f040004
			public const int status_update = 2130968580;

			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public partial class Style {
			
			// aapt resource value: 0x7f060000
			public const int Theme_Splash = 2131099648;

			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
