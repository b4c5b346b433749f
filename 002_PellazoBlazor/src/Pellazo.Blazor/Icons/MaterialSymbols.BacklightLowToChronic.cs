/*
 * Maps PascalCase property names to lowercase snake_case icon identifier strings, one public
 * get-only auto-property per icon, running from backlight_low to chronic. Each value is set by an
 * initializer when a MaterialSymbols object is built and cannot be reassigned afterwards, so
 * reading a property has no side effects and needs no call order. Entries are kept in ordinal
 * order of their string values, not of their property names. The name-to-string conversion is not
 * always reversible, so the string is the value that matters and has to be copied exactly.
 */
namespace Pellazo.Blazor.Icons;
public partial class MaterialSymbols : IIconSet
{
/// <summary>
/// Each capitalized word of the name becomes one lowercase segment, and segments are joined by
/// underscores, so BacklightLow gives "backlight" and "low", hence "backlight_low". The
/// compiler-generated backing field is read-only and is filled by the initializer before any
/// constructor body runs, so no code path can see it unset.
/// </summary>
public string BacklightLow { get; } = "backlight_low";

		/// <summary>
		/// A name with only one capital letter yields a single segment with no underscore, as here.
		/// </summary>
		public string Backpack { get; } = "backpack";

		public string Backspace { get; } = "backspace";

		public string Backup { get; } = "backup";

		/// <summary>
		/// Sits after Backup because "backup" is a prefix of "backup_table", and under ordinal
		/// ordering a shorter prefix always sorts first.
		/// </summary>
		public string BackupTable { get; } = "backup_table";

		public string Badge { get; } = "badge";

		/// <summary>
		/// Three capitalized words give three segments. The order of the words in the name is the
		/// order of the segments in the string.
		/// </summary>
		public string BadgeCriticalBattery { get; } = "badge_critical_battery";

		public string Badminton { get; } = "badminton";

		public string BakeryDining { get; } = "bakery_dining";

		public string Balance { get; } = "balance";

		public string Balcony { get; } = "balcony";

		public string Ballot { get; } = "ballot";

		public string BarChart { get; } = "bar_chart";

		/// <summary>
		/// A digit in the name becomes its own segment: BarChart4Bars gives "bar", "chart", "4",
		/// "bars", so "bar_chart_4_bars". It sorts after "bar_chart" because that string is its
		/// prefix.
		/// </summary>
		public string BarChart4Bars { get; } = "bar_chart_4_bars";

		public string BarChartOff { get; } = "bar_chart_off";

		public string Barcode { get; } = "barcode";

		public string BarcodeReader { get; } = "barcode_reader";

		public string BarcodeScanner { get; } = "barcode_scanner";

		public string Barefoot { get; } = "barefoot";

		public string BatchPrediction { get; } = "batch_prediction";

		public string BathBedrock { get; } = "bath_bedrock";

		public string BathOutdoor { get; } = "bath_outdoor";

		public string BathPrivate { get; } = "bath_private";

		public string BathPublicLarge { get; } = "bath_public_large";

		public string BathSoak { get; } = "bath_soak";

		public string Bathroom { get; } = "bathroom";

		public string Bathtub { get; } = "bathtub";

		/// <summary>
		/// Digits are ordered by character code, not by numeric value. "battery_20" comes before
		/// "battery_2_bar" because '0' (48) is below '_' (95), so Battery20 sits between
		/// Battery1Bar and Battery2Bar. A new entry must be placed by comparing its string one
		/// character at a time.
		/// </summary>
		public string Battery0Bar { get; } = "battery_0_bar";

		public string Battery1Bar { get; } = "battery_1_bar";

		/// <summary>
		/// A run of digits stays one segment, so Battery20 gives "battery_20", not "battery_2_0".
		/// Compare BatteryCharging202 further down, where a run is split.
		/// </summary>
		public string Battery20 { get; } = "battery_20";

		public string Battery2Bar { get; } = "battery_2_bar";

		public string Battery30 { get; } = "battery_30";

		public string Battery3Bar { get; } = "battery_3_bar";

		public string Battery4Bar { get; } = "battery_4_bar";

		public string Battery50 { get; } = "battery_50";

		public string Battery5Bar { get; } = "battery_5_bar";

		public string Battery60 { get; } = "battery_60";

		public string Battery6Bar { get; } = "battery_6_bar";

		public string Battery80 { get; } = "battery_80";

		public string Battery90 { get; } = "battery_90";

		public string BatteryAlert { get; } = "battery_alert";

		/// <summary>
		/// Each step of this numbered series is a separate property holding its own literal.
		/// Nothing computes "battery_android_" plus a number, so a step with no property here
		/// cannot be reached through this class.
		/// </summary>
		public string BatteryAndroid0 { get; } = "battery_android_0";

		public string BatteryAndroid1 { get; } = "battery_android_1";

		public string BatteryAndroid2 { get; } = "battery_android_2";

		public string BatteryAndroid3 { get; } = "battery_android_3";

		public string BatteryAndroid4 { get; } = "battery_android_4";

		public string BatteryAndroid5 { get; } = "battery_android_5";

		public string BatteryAndroid6 { get; } = "battery_android_6";

		public string BatteryAndroidAlert { get; } = "battery_android_alert";

		public string BatteryAndroidBolt { get; } = "battery_android_bolt";

		/// <summary>
		/// The "battery_android_frame_" entries sit between "battery_android_bolt" and
		/// "battery_android_full". "frame" sorts after "bolt" ('f' after 'b') and before "full"
		/// ('r' before 'u').
		/// </summary>
		public string BatteryAndroidFrame1 { get; } = "battery_android_frame_1";

		public string BatteryAndroidFrame2 { get; } = "battery_android_frame_2";

		public string BatteryAndroidFrame3 { get; } = "battery_android_frame_3";

		public string BatteryAndroidFrame4 { get; } = "battery_android_frame_4";

		public string BatteryAndroidFrame5 { get; } = "battery_android_frame_5";

		public string BatteryAndroidFrame6 { get; } = "battery_android_frame_6";

		public string BatteryAndroidFrameAlert { get; } = "battery_android_frame_alert";

		public string BatteryAndroidFrameBolt { get; } = "battery_android_frame_bolt";

		public string BatteryAndroidFrameFull { get; } = "battery_android_frame_full";

		public string BatteryAndroidFramePlus { get; } = "battery_android_frame_plus";

		public string BatteryAndroidFrameQuestion { get; } = "battery_android_frame_question";

		public string BatteryAndroidFrameShare { get; } = "battery_android_frame_share";

		public string BatteryAndroidFrameShield { get; } = "battery_android_frame_shield";

		public string BatteryAndroidFull { get; } = "battery_android_full";

		public string BatteryAndroidPlus { get; } = "battery_android_plus";

		public string BatteryAndroidQuestion { get; } = "battery_android_question";

		public string BatteryAndroidShare { get; } = "battery_android_share";

		public string BatteryAndroidShield { get; } = "battery_android_shield";

		public string BatteryChange { get; } = "battery_change";

		public string BatteryCharging20 { get; } = "battery_charging_20";

		/// <summary>
		/// The digit run 202 in the name maps to "20_2" in the string, so the name alone cannot
		/// tell whether the value is "202" or "20_2". When adding a similar entry, copy the exact
		/// string rather than deriving it from the property name.
		/// </summary>
		public string BatteryCharging202 { get; } = "battery_charging_20_2";

		public string BatteryCharging30 { get; } = "battery_charging_30";

		public string BatteryCharging302 { get; } = "battery_charging_30_2";

		public string BatteryCharging50 { get; } = "battery_charging_50";

		public string BatteryCharging502 { get; } = "battery_charging_50_2";

		public string BatteryCharging60 { get; } = "battery_charging_60";

		public string BatteryCharging602 { get; } = "battery_charging_60_2";

		public string BatteryCharging80 { get; } = "battery_charging_80";

		public string BatteryCharging802 { get; } = "battery_charging_80_2";

		public string BatteryCharging90 { get; } = "battery_charging_90";

		/// <summary>
		/// "battery_charging_full" sorts after every numbered "battery_charging_" entry because
		/// each digit's character code is below 'f'.
		/// </summary>
		public string BatteryChargingFull { get; } = "battery_charging_full";

		public string BatteryChargingFull2 { get; } = "battery_charging_full_2";

		public string BatteryError { get; } = "battery_error";

		public string BatteryFull { get; } = "battery_full";

		public string BatteryFullAlt { get; } = "battery_full_alt";

		/// <summary>
		/// The segments "000", "050" and "075" are text, and their leading zeros are part of the
		/// value. They compare by character, giving "battery_horiz_000" &lt; "battery_horiz_050"
		/// &lt; "battery_horiz_075".
		/// </summary>
		public string BatteryHoriz000 { get; } = "battery_horiz_000";

		public string BatteryHoriz050 { get; } = "battery_horiz_050";

		public string BatteryHoriz075 { get; } = "battery_horiz_075";

		public string BatteryLow { get; } = "battery_low";

		public string BatteryPlus { get; } = "battery_plus";

		public string BatteryProfile { get; } = "battery_profile";

		public string BatterySaver { get; } = "battery_saver";

		public string BatteryShare { get; } = "battery_share";

		public string BatteryStatusGood { get; } = "battery_status_good";

		public string BatteryStd { get; } = "battery_std";

		public string BatteryUnknown { get; } = "battery_unknown";

		/// <summary>
		/// Leading zeros are kept here as well. "005" sorts before "020" because '0' is below '2'
		/// at the second character.
		/// </summary>
		public string BatteryVert005 { get; } = "battery_vert_005";

		public string BatteryVert020 { get; } = "battery_vert_020";

		public string BatteryVert050 { get; } = "battery_vert_050";

		/// <summary>
		/// "battery_very_low" follows "battery_vert_050" because the two strings first differ at
		/// 't' against 'y', and 't' sorts first.
		/// </summary>
		public string BatteryVeryLow { get; } = "battery_very_low";

		public string BeachAccess { get; } = "beach_access";

		public string Bed { get; } = "bed";

		public string BedroomBaby { get; } = "bedroom_baby";

		public string BedroomChild { get; } = "bedroom_child";

		public string BedroomParent { get; } = "bedroom_parent";

		public string Bedtime { get; } = "bedtime";

		public string BedtimeOff { get; } = "bedtime_off";

		/// <summary>
		/// One capital letter means one segment, so Beenhere stays "beenhere". To get an underscore
		/// in the string, the name needs a capital at that point.
		/// </summary>
		public string Beenhere { get; } = "beenhere";

		public string BeerMeal { get; } = "beer_meal";

		public string Bento { get; } = "bento";

		public string Bia { get; } = "bia";

		public string BidLandscape { get; } = "bid_landscape";

		public string BidLandscapeDisabled { get; } = "bid_landscape_disabled";

		public string BigtopUpdates { get; } = "bigtop_updates";

		public string BikeDock { get; } = "bike_dock";

		public string BikeLane { get; } = "bike_lane";

		public string BikeScooter { get; } = "bike_scooter";

		public string Biotech { get; } = "biotech";

		public string Blanket { get; } = "blanket";

		public string Blender { get; } = "blender";

		public string Blind { get; } = "blind";

		public string Blinds { get; } = "blinds";

		/// <summary>
		/// Blinds2 gives "blinds_2". "blinds_2_closed" sorts before "blinds_closed" because '2' is
		/// below 'c'.
		/// </summary>
		public string Blinds2 { get; } = "blinds_2";

		public string Blinds2Closed { get; } = "blinds_2_closed";

		public string BlindsClosed { get; } = "blinds_closed";

		public string Block { get; } = "block";

		public string BloodPressure { get; } = "blood_pressure";

		/// <summary>
		/// "blood_pressure" sorts before "bloodtype" because '_' (95) is below 't' (116), even
		/// though Bloodtype is one word in the name.
		/// </summary>
		public string Bloodtype { get; } = "bloodtype";

		public string Bluetooth { get; } = "bluetooth";

		public string BluetoothAudio { get; } = "bluetooth_audio";

		public string BluetoothConnected { get; } = "bluetooth_connected";

		public string BluetoothDisabled { get; } = "bluetooth_disabled";

		public string BluetoothDrive { get; } = "bluetooth_drive";

		public string BluetoothSearching { get; } = "bluetooth_searching";

		public string BlurCircular { get; } = "blur_circular";

		public string BlurLinear { get; } = "blur_linear";

		public string BlurMedium { get; } = "blur_medium";

		public string BlurOff { get; } = "blur_off";

		/// <summary>
		/// The values are plain string literals, so a misspelled or wrongly separated value still
		/// compiles. Only the string's exact characters distinguish, for example, "blur_on" from
		/// "blur_off".
		/// </summary>
		public string BlurOn { get; } = "blur_on";

		public string BlurShort { get; } = "blur_short";

		public string BoatBus { get; } = "boat_bus";

		public string BoatRailway { get; } = "boat_railway";

		public string BodyFat { get; } = "body_fat";

		public string BodySystem { get; } = "body_system";

		public string Bolt { get; } = "bolt";

		public string BoltBoost { get; } = "bolt_boost";

		public string Bomb { get; } = "bomb";

		public string Book { get; } = "book";

		public string Book2 { get; } = "book_2";

		public string Book3 { get; } = "book_3";

		public string Book4 { get; } = "book_4";

		public string Book5 { get; } = "book_5";

		public string Book6 { get; } = "book_6";

		public string BookOnline { get; } = "book_online";

		public string BookRibbon { get; } = "book_ribbon";

		/// <summary>
		/// The "bookmark_" entries all come before "bookmarks", because '_' is below 's' at the
		/// first differing character.
		/// </summary>
		public string Bookmark { get; } = "bookmark";

		public string BookmarkAdd { get; } = "bookmark_add";

		public string BookmarkAdded { get; } = "bookmark_added";

		public string BookmarkBag { get; } = "bookmark_bag";

		public string BookmarkBorder { get; } = "bookmark_border";

		public string BookmarkCheck { get; } = "bookmark_check";

		public string BookmarkFlag { get; } = "bookmark_flag";

		public string BookmarkHeart { get; } = "bookmark_heart";

		public string BookmarkManager { get; } = "bookmark_manager";

		public string BookmarkRemove { get; } = "bookmark_remove";

		public string BookmarkStacks { get; } = "bookmark_stacks";

		public string BookmarkStar { get; } = "bookmark_star";

		public string Bookmarks { get; } = "bookmarks";

		public string BooksMoviesAndMusic { get; } = "books_movies_and_music";

		/// <summary>
		/// The "border_" entries follow "books_movies_and_music" because "bor" sorts after "boo"
		/// ('r' after 'o').
		/// </summary>
		public string BorderAll { get; } = "border_all";

		public string BorderBottom { get; } = "border_bottom";

		public string BorderClear { get; } = "border_clear";

		public string BorderColor { get; } = "border_color";

		public string BorderHorizontal { get; } = "border_horizontal";

		public string BorderInner { get; } = "border_inner";

		public string BorderLeft { get; } = "border_left";

		public string BorderOuter { get; } = "border_outer";

		public string BorderRight { get; } = "border_right";

		public string BorderStyle { get; } = "border_style";

		public string BorderTop { get; } = "border_top";

		public string BorderVertical { get; } = "border_vertical";

		public string Borg { get; } = "borg";

		public string BottomAppBar { get; } = "bottom_app_bar";

		public string BottomDrawer { get; } = "bottom_drawer";

		public string BottomNavigation { get; } = "bottom_navigation";

		public string BottomPanelClose { get; } = "bottom_panel_close";

		public string BottomPanelOpen { get; } = "bottom_panel_open";

		public string BottomRightClick { get; } = "bottom_right_click";

		public string BottomSheets { get; } = "bottom_sheets";

		/// <summary>
		/// "box_edit" sorts before "boy" because 'x' is below 'y' at the third character, so Boy
		/// follows every "box_" entry.
		/// </summary>
		public string Box { get; } = "box";

		public string BoxAdd { get; } = "box_add";

		public string BoxEdit { get; } = "box_edit";

		public string Boy { get; } = "boy";

		public string BrandAwareness { get; } = "brand_awareness";

		public string BrandFamily { get; } = "brand_family";

		public string BrandingWatermark { get; } = "branding_watermark";

		public string BreakfastDining { get; } = "breakfast_dining";

		public string BreakingNews { get; } = "breaking_news";

		/// <summary>
		/// A trailing digit is a segment of its own: BreakingNewsAlt1 gives "breaking_news_alt_1".
		/// </summary>
		public string BreakingNewsAlt1 { get; } = "breaking_news_alt_1";

		public string Breastfeeding { get; } = "breastfeeding";

		public string Brick { get; } = "brick";

		public string BriefcaseMeal { get; } = "briefcase_meal";

		/// <summary>
		/// These seven numbered entries sort in numeric order only because each number is a single
		/// digit. A two-digit number would sort by character code, as in the battery entries above.
		/// </summary>
		public string Brightness1 { get; } = "brightness_1";

		public string Brightness2 { get; } = "brightness_2";

		public string Brightness3 { get; } = "brightness_3";

		public string Brightness4 { get; } = "brightness_4";

		public string Brightness5 { get; } = "brightness_5";

		public string Brightness6 { get; } = "brightness_6";

		public string Brightness7 { get; } = "brightness_7";

		public string BrightnessAlert { get; } = "brightness_alert";

		public string BrightnessAuto { get; } = "brightness_auto";

		public string BrightnessEmpty { get; } = "brightness_empty";

		public string BrightnessHigh { get; } = "brightness_high";

		public string BrightnessLow { get; } = "brightness_low";

		public string BrightnessMedium { get; } = "brightness_medium";

		/// <summary>
		/// An abbreviation written with one capital letter becomes one lowercase segment, so the
		/// "Ip" at the end of the name gives "ip".
		/// </summary>
		public string BringYourOwnIp { get; } = "bring_your_own_ip";

		public string BroadcastOnHome { get; } = "broadcast_on_home";

		public string BroadcastOnPersonal { get; } = "broadcast_on_personal";

		public string BrokenImage { get; } = "broken_image";

		public string Browse { get; } = "browse";

		public string BrowseActivity { get; } = "browse_activity";

		public string BrowseGallery { get; } = "browse_gallery";

		public string BrowserNotSupported { get; } = "browser_not_supported";

		public string BrowserUpdated { get; } = "browser_updated";

		public string BrunchDining { get; } = "brunch_dining";

		public string Brush { get; } = "brush";

		public string Bubble { get; } = "bubble";

		public string BubbleChart { get; } = "bubble_chart";

		public string Bubbles { get; } = "bubbles";

		public string BucketCheck { get; } = "bucket_check";

		public string BugReport { get; } = "bug_report";

		public string Build { get; } = "build";

		public string BuildCircle { get; } = "build_circle";

		public string Bungalow { get; } = "bungalow";

		public string BurstMode { get; } = "burst_mode";

		public string BusAlert { get; } = "bus_alert";

		public string BusMapPin { get; } = "bus_map_pin";

		public string BusRailway { get; } = "bus_railway";

		/// <summary>
		/// "business" precedes "business_center" as its prefix. "business_chip" and
		/// "business_messages" follow by their first differing letter.
		/// </summary>
		public string Business { get; } = "business";

		public string BusinessCenter { get; } = "business_center";

		public string BusinessChip { get; } = "business_chip";

		public string BusinessMessages { get; } = "business_messages";

		/// <summary>
		/// "buttons_alt" is the last "b" value. The next entry, "cabin", starts the "c" values.
		/// </summary>
		public string ButtonsAlt { get; } = "buttons_alt";

		public string Cabin { get; } = "cabin";

		public string Cable { get; } = "cable";

		public string CableCar { get; } = "cable_car";

		public string Cached { get; } = "cached";

		public string Cadence { get; } = "cadence";

		public string Cake { get; } = "cake";

		public string CakeAdd { get; } = "cake_add";

		public string Calculate { get; } = "calculate";

		public string CalendarAddOn { get; } = "calendar_add_on";

		public string CalendarAppsScript { get; } = "calendar_apps_script";

		public string CalendarCheck { get; } = "calendar_check";

		public string CalendarClock { get; } = "calendar_clock";

		public string CalendarLock { get; } = "calendar_lock";

		public string CalendarMeal { get; } = "calendar_meal";

		public string CalendarMeal2 { get; } = "calendar_meal_2";

		public string CalendarMonth { get; } = "calendar_month";

		public string CalendarToday { get; } = "calendar_today";

		public string CalendarViewDay { get; } = "calendar_view_day";

		public string CalendarViewMonth { get; } = "calendar_view_month";

		public string CalendarViewWeek { get; } = "calendar_view_week";

		public string Call { get; } = "call";

		public string CallEnd { get; } = "call_end";

		public string CallEndAlt { get; } = "call_end_alt";

		public string CallLog { get; } = "call_log";

		public string CallMade { get; } = "call_made";

		public string CallMerge { get; } = "call_merge";

		public string CallMissed { get; } = "call_missed";

		public string CallMissedOutgoing { get; } = "call_missed_outgoing";

		public string CallQuality { get; } = "call_quality";

		public string CallReceived { get; } = "call_received";

		public string CallSplit { get; } = "call_split";

		public string CallToAction { get; } = "call_to_action";

		public string Camera { get; } = "camera";

		public string CameraAlt { get; } = "camera_alt";

		public string CameraEnhance { get; } = "camera_enhance";

		public string CameraFront { get; } = "camera_front";

		public string CameraIndoor { get; } = "camera_indoor";

		public string CameraOutdoor { get; } = "camera_outdoor";

		public string CameraRear { get; } = "camera_rear";

		public string CameraRoll { get; } = "camera_roll";

		public string CameraVideo { get; } = "camera_video";

		/// <summary>
		/// Cameraswitch has one capital letter, so its value is the single segment "cameraswitch".
		/// It sorts after every "camera_" entry because '_' is below 's'.
		/// </summary>
		public string Cameraswitch { get; } = "cameraswitch";

		public string Campaign { get; } = "campaign";

		public string Camping { get; } = "camping";

		public string Cancel { get; } = "cancel";

		public string CancelPresentation { get; } = "cancel_presentation";

		public string CancelScheduleSend { get; } = "cancel_schedule_send";

		public string Candle { get; } = "candle";

		public string CandlestickChart { get; } = "candlestick_chart";

		public string Cannabis { get; } = "cannabis";

		public string CaptivePortal { get; } = "captive_portal";

		public string Capture { get; } = "capture";

		public string CarCrash { get; } = "car_crash";

		public string CarDefrostLeft { get; } = "car_defrost_left";

		public string CarDefrostLowLeft { get; } = "car_defrost_low_left";

		public string CarDefrostLowRight { get; } = "car_defrost_low_right";

		public string CarDefrostMidLeft { get; } = "car_defrost_mid_left";

		/// <summary>
		/// In these car entries, the order of the position words is part of the value.
		/// CarDefrostMidLowLeft gives "car_defrost_mid_low_left" and CarFanLowMidLeft gives
		/// "car_fan_low_mid_left". Reordering words to match a neighbour changes the value.
		/// </summary>
		public string CarDefrostMidLowLeft { get; } = "car_defrost_mid_low_left";

		public string CarDefrostMidLowRight { get; } = "car_defrost_mid_low_right";

		public string CarDefrostMidRight { get; } = "car_defrost_mid_right";

		public string CarDefrostRight { get; } = "car_defrost_right";

		public string CarFanLowLeft { get; } = "car_fan_low_left";

		public string CarFanLowMidLeft { get; } = "car_fan_low_mid_left";

		public string CarFanLowRight { get; } = "car_fan_low_right";

		public string CarFanMidLeft { get; } = "car_fan_mid_left";

		public string CarFanMidLowRight { get; } = "car_fan_mid_low_right";

		public string CarFanMidRight { get; } = "car_fan_mid_right";

		public string CarFanRecirculate { get; } = "car_fan_recirculate";

		/// <summary>
		/// A trailing 2 becomes its own segment, and "car_fan_recirculate_2" sorts right after
		/// "car_fan_recirculate", which is its prefix.
		/// </summary>
		public string CarFanRecirculate2 { get; } = "car_fan_recirculate_2";

		public string CarGear { get; } = "car_gear";

		public string CarLock { get; } = "car_lock";

		public string CarMirrorHeat { get; } = "car_mirror_heat";

		public string CarRental { get; } = "car_rental";

		public string CarRepair { get; } = "car_repair";

		public string CarTag { get; } = "car_tag";

		public string CardGiftcard { get; } = "card_giftcard";

		public string CardMembership { get; } = "card_membership";

		public string CardTravel { get; } = "card_travel";

		public string CardioLoad { get; } = "cardio_load";

		public string Cardiology { get; } = "cardiology";

		public string Cards { get; } = "cards";

		public string CardsStack { get; } = "cards_stack";

		public string CardsStar { get; } = "cards_star";

		public string Carpenter { get; } = "carpenter";

		public string CarryOnBag { get; } = "carry_on_bag";

		public string CarryOnBagChecked { get; } = "carry_on_bag_checked";

		public string CarryOnBagInactive { get; } = "carry_on_bag_inactive";

		public string CarryOnBagQuestion { get; } = "carry_on_bag_question";

		public string Cases { get; } = "cases";

		public string Casino { get; } = "casino";

		public string Cast { get; } = "cast";

		public string CastConnected { get; } = "cast_connected";

		public string CastForEducation { get; } = "cast_for_education";

		public string CastPause { get; } = "cast_pause";

		public string CastWarning { get; } = "cast_warning";

		public string Castle { get; } = "castle";

		public string Category { get; } = "category";

		public string CategorySearch { get; } = "category_search";

		public string Celebration { get; } = "celebration";

		public string CellMerge { get; } = "cell_merge";

		public string CellTower { get; } = "cell_tower";

		public string CellWifi { get; } = "cell_wifi";

		public string CenterFocusStrong { get; } = "center_focus_strong";

		public string CenterFocusWeak { get; } = "center_focus_weak";

		public string Chair { get; } = "chair";

		public string ChairAlt { get; } = "chair_alt";

		public string ChairCounter { get; } = "chair_counter";

		public string ChairFireplace { get; } = "chair_fireplace";

		public string ChairUmbrella { get; } = "chair_umbrella";

		public string Chalet { get; } = "chalet";

		public string ChangeCircle { get; } = "change_circle";

		public string ChangeHistory { get; } = "change_history";

		public string Charger { get; } = "charger";

		public string ChargingStation { get; } = "charging_station";

		public string ChartData { get; } = "chart_data";

		public string Chat { get; } = "chat";

		public string ChatAddOn { get; } = "chat_add_on";

		public string ChatAppsScript { get; } = "chat_apps_script";

		public string ChatBubble { get; } = "chat_bubble";

		public string ChatBubbleOff { get; } = "chat_bubble_off";

		public string ChatBubbleOutline { get; } = "chat_bubble_outline";

		public string ChatDashed { get; } = "chat_dashed";

		public string ChatError { get; } = "chat_error";

		public string ChatInfo { get; } = "chat_info";

		public string ChatPasteGo { get; } = "chat_paste_go";

		public string ChatPasteGo2 { get; } = "chat_paste_go_2";

		/// <summary>
		/// "check_small" and the other "check_" entries come before "checkbook" because '_' (95) is
		/// below 'b' (98).
		/// </summary>
		public string Check { get; } = "check";

		public string CheckAlert { get; } = "check_alert";

		public string CheckBox { get; } = "check_box";

		public string CheckBoxOutlineBlank { get; } = "check_box_outline_blank";

		public string CheckCircle { get; } = "check_circle";

		public string CheckCircleFilled { get; } = "check_circle_filled";

		public string CheckCircleOutline { get; } = "check_circle_outline";

		public string CheckCircleUnread { get; } = "check_circle_unread";

		/// <summary>
		/// "check_in_out" sorts before "check_indeterminate_small". After "check_in" the next
		/// characters are '_' and 'd', and '_' is lower.
		/// </summary>
		public string CheckInOut { get; } = "check_in_out";

		public string CheckIndeterminateSmall { get; } = "check_indeterminate_small";

		public string CheckSmall { get; } = "check_small";

		public string Checkbook { get; } = "checkbook";

		public string CheckedBag { get; } = "checked_bag";

		public string CheckedBagQuestion { get; } = "checked_bag_question";

		public string Checklist { get; } = "checklist";

		/// <summary>
		/// The abbreviation "Rtl" follows the one-capital rule and becomes the single segment
		/// "rtl".
		/// </summary>
		public string ChecklistRtl { get; } = "checklist_rtl";

		public string Checkroom { get; } = "checkroom";

		public string Cheer { get; } = "cheer";

		public string ChefHat { get; } = "chef_hat";

		public string Chess { get; } = "chess";

		public string ChessBishop { get; } = "chess_bishop";

		public string ChessBishop2 { get; } = "chess_bishop_2";

		public string ChessKing { get; } = "chess_king";

		public string ChessKing2 { get; } = "chess_king_2";

		public string ChessKnight { get; } = "chess_knight";

		public string ChessPawn { get; } = "chess_pawn";

		public string ChessPawn2 { get; } = "chess_pawn_2";

		public string ChessQueen { get; } = "chess_queen";

		public string ChessRook { get; } = "chess_rook";

		public string ChevronBackward { get; } = "chevron_backward";

		public string ChevronForward { get; } = "chevron_forward";

		public string ChevronLeft { get; } = "chevron_left";

		/// <summary>
		/// "chevron_left" sorts before "chevron_line_up" because, after "chevron_l", 'e' is below
		/// 'i'. That places ChevronLineUp between ChevronLeft and ChevronRight.
		/// </summary>
		public string ChevronLineUp { get; } = "chevron_line_up";

		public string ChevronRight { get; } = "chevron_right";

		public string ChildCare { get; } = "child_care";

		public string ChildFriendly { get; } = "child_friendly";

		public string ChildHat { get; } = "child_hat";

		public string ChipExtraction { get; } = "chip_extraction";

		/// <summary>
		/// "chip_extraction" sorts before "chips" because '_' is below 's', even though both begin
		/// with "chip".
		/// </summary>
		public string Chips { get; } = "chips";

		public string ChromeReaderMode { get; } = "chrome_reader_mode";

		public string Chromecast2 { get; } = "chromecast_2";

		public string ChromecastDevice { get; } = "chromecast_device";

		/// <summary>
		/// "chronic" follows "chromecast_device" because 'n' sorts after 'm'. It is the last value
		/// in this list, so any new value that sorts after it does not belong in this list.
		/// </summary>
		public string Chronic { get; } = "chronic";
}
