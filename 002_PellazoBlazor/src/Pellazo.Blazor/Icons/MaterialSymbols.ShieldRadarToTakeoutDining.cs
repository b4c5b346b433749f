/*
 * Maps PascalCase C# property names to lowercase, underscore-separated icon identifier strings,
 * one read-only property per icon, from "shield_radar" to "takeout_dining". Each getter is an
 * expression body that returns a string literal, so the class has no fields, no shared state and
 * no required call order; reading a property only needs a MaterialSymbols instance. The entries
 * are sorted by ordinal comparison of their string values, where digits sort before the underscore
 * and the underscore sorts before lowercase letters. Callers get the string, not the name, and the
 * name-to-string conversion has irregular cases, so each literal has to be checked on its own.
 */
namespace Pellazo.Blazor.Icons;

public partial class MaterialSymbols : IIconSet   {

    /// <summary>
    /// Every property here follows the same shape, "=&gt; literal", which creates a getter with no
    /// backing field. String literals are interned, so repeated reads return the same string
    /// instance and allocate nothing. The literal is the whole contract: renaming the property
    /// breaks callers that use the C# name, while editing the literal changes the identifier every
    /// caller receives.
    /// </summary>
    public string ShieldRadar => "shield_radar";

    public string ShieldToggle => "shield_toggle";

    public string ShieldWatch => "shield_watch";

    public string ShieldWithHeart => "shield_with_heart";

    public string ShieldWithHouse => "shield_with_house";

    /// <summary>
    /// "shift" is listed before "shift_lock" because a string sorts before any longer string that
    /// starts with it. New entries should be inserted where their literal falls in ordinal order,
    /// not where their C# name would fall.
    /// </summary>
    public string Shift => "shift";

    public string ShiftLock => "shift_lock";

    public string ShiftLockOff => "shift_lock_off";

    public string ShoeCleats => "shoe_cleats";

    public string Shop => "shop";

    /// <summary>
    /// Shop2 and ShopTwo return different strings, "shop_2" and "shop_two", so neither can be
    /// merged into the other. "shop_2" comes first because the digit '2' has a lower code than 't'.
    /// </summary>
    public string Shop2 => "shop_2";

    public string ShopTwo => "shop_two";

    public string ShoppingBag => "shopping_bag";

    public string ShoppingBagSpeed => "shopping_bag_speed";

    public string ShoppingBasket => "shopping_basket";

    public string ShoppingCart => "shopping_cart";

    public string ShoppingCartCheckout => "shopping_cart_checkout";

    public string ShoppingCartOff => "shopping_cart_off";

    /// <summary>
    /// This name does not split into words: Shoppingmode returns "shoppingmode" with no underscore,
    /// although PascalCase rules would give "shopping_mode". It follows "shopping_cart_off" because
    /// '_' sorts below 'm'.
    /// </summary>
    public string Shoppingmode => "shoppingmode";

    public string ShortStay => "short_stay";

    public string ShortText => "short_text";

    public string Shortcut => "shortcut";

    public string ShowChart => "show_chart";

    public string Shower => "shower";

    public string Shuffle => "shuffle";

    public string ShuffleOn => "shuffle_on";

    public string ShutterSpeed => "shutter_speed";

    public string ShutterSpeedAdd => "shutter_speed_add";

    public string ShutterSpeedMinus => "shutter_speed_minus";

    public string Sick => "sick";

    public string SideNavigation => "side_navigation";

    public string SignLanguage => "sign_language";

    public string SignLanguage2 => "sign_language_2";

    public string SignLanguageOff => "sign_language_off";

    /// <summary>
    /// Here a digit becomes its own underscore-separated segment. SignalCellular0Bar gives
    /// "signal_cellular" + "_0" + "_bar" = "signal_cellular_0_bar". The 0 to 4 bar entries are
    /// therefore ordered by that digit.
    /// </summary>
    public string SignalCellular0Bar => "signal_cellular_0_bar";

    public string SignalCellular1Bar => "signal_cellular_1_bar";

    public string SignalCellular2Bar => "signal_cellular_2_bar";

    public string SignalCellular3Bar => "signal_cellular_3_bar";

    public string SignalCellular4Bar => "signal_cellular_4_bar";

    public string SignalCellularAdd => "signal_cellular_add";

    public string SignalCellularAlt => "signal_cellular_alt";

    public string SignalCellularAlt1Bar => "signal_cellular_alt_1_bar";

    public string SignalCellularAlt2Bar => "signal_cellular_alt_2_bar";

    public string SignalCellularAltOff => "signal_cellular_alt_off";

    public string SignalCellularConnectedNoInternet0Bar => "signal_cellular_connected_no_internet_0_bar";

    public string SignalCellularConnectedNoInternet4Bar => "signal_cellular_connected_no_internet_4_bar";

    public string SignalCellularNoSim => "signal_cellular_no_sim";

    /// <summary>
    /// "nodata" stays one segment, matching the property name SignalCellularNodata, whose 'd' is
    /// lowercase. It sorts after "signal_cellular_no_sim" because 'd' is above '_'.
    /// </summary>
    public string SignalCellularNodata => "signal_cellular_nodata";

    public string SignalCellularNull => "signal_cellular_null";

    public string SignalCellularOff => "signal_cellular_off";

    public string SignalCellularPause => "signal_cellular_pause";

    public string SignalDisconnected => "signal_disconnected";

    public string SignalWifi0Bar => "signal_wifi_0_bar";

    public string SignalWifi4Bar => "signal_wifi_4_bar";

    public string SignalWifi4BarLock => "signal_wifi_4_bar_lock";

    public string SignalWifiBad => "signal_wifi_bad";

    /// <summary>
    /// Unlike SignalWifi4Bar, this literal ends at the digit with no "_bar" suffix:
    /// "signal_wifi_connected_no_internet_4". So the suffix cannot be assumed from the neighbouring
    /// entries.
    /// </summary>
    public string SignalWifiConnectedNoInternet4 => "signal_wifi_connected_no_internet_4";

    public string SignalWifiOff => "signal_wifi_off";

    public string SignalWifiStatusbar4Bar => "signal_wifi_statusbar_4_bar";

    public string SignalWifiStatusbarNotConnected => "signal_wifi_statusbar_not_connected";

    public string SignalWifiStatusbarNull => "signal_wifi_statusbar_null";

    /// <summary>
    /// "signature" follows every "signal_..." entry. At the sixth character 't' is above 'l', so
    /// all the signal strings come first.
    /// </summary>
    public string Signature => "signature";

    public string Signpost => "signpost";

    public string SimCard => "sim_card";

    public string SimCardAlert => "sim_card_alert";

    public string SimCardDownload => "sim_card_download";

    public string Simulation => "simulation";

    /// <summary>
    /// "single_arrow" and "single_bed" come before "sip". At the third character, 'n' sorts below
    /// 'p'.
    /// </summary>
    public string SingleArrow => "single_arrow";

    public string SingleBed => "single_bed";

    public string Sip => "sip";

    public string Siren => "siren";

    public string SirenCheck => "siren_check";

    public string SirenOpen => "siren_open";

    public string SirenQuestion => "siren_question";

    public string Skateboarding => "skateboarding";

    public string Skeleton => "skeleton";

    public string Skillet => "skillet";

    public string SkilletCooktop => "skillet_cooktop";

    public string SkipNext => "skip_next";

    public string SkipPrevious => "skip_previous";

    public string Skull => "skull";

    public string SkullList => "skull_list";

    public string SlabSerif => "slab_serif";

    public string Sledding => "sledding";

    public string Sleep => "sleep";

    public string SleepScore => "sleep_score";

    public string SlideLibrary => "slide_library";

    public string Sliders => "sliders";

    public string Slideshow => "slideshow";

    public string SlowMotionVideo => "slow_motion_video";

    /// <summary>
    /// All the "smart_..." literals come before "smartphone" because '_' (0x5F) is below 'p'
    /// (0x70). An entry whose name continues a word, like Smartphone, sorts after the
    /// underscore-separated family that shares its prefix.
    /// </summary>
    public string SmartButton => "smart_button";

    public string SmartCardReader => "smart_card_reader";

    public string SmartCardReaderOff => "smart_card_reader_off";

    public string SmartDisplay => "smart_display";

    public string SmartOutlet => "smart_outlet";

    public string SmartScreen => "smart_screen";

    public string SmartToy => "smart_toy";

    public string Smartphone => "smartphone";

    public string SmartphoneCamera => "smartphone_camera";

    /// <summary>
    /// "smb_share" is placed after "smartphone_camera" because the second letter 'b' is above 'a'.
    /// The acronym is kept as one lowercase segment.
    /// </summary>
    public string SmbShare => "smb_share";

    public string SmokeFree => "smoke_free";

    public string SmokingRooms => "smoking_rooms";

    public string Sms => "sms";

    public string SmsFailed => "sms_failed";

    public string Snail => "snail";

    public string SnippetFolder => "snippet_folder";

    public string Snooze => "snooze";

    public string Snowboarding => "snowboarding";

    public string Snowflake => "snowflake";

    public string Snowing => "snowing";

    public string SnowingHeavy => "snowing_heavy";

    public string Snowmobile => "snowmobile";

    public string Snowshoeing => "snowshoeing";

    public string Soap => "soap";

    public string Soba => "soba";

    public string SocialDistance => "social_distance";

    public string SocialLeaderboard => "social_leaderboard";

    public string SolarPower => "solar_power";

    public string SoloDining => "solo_dining";

    public string Sort => "sort";

    /// <summary>
    /// "sort_by_alpha" comes before "sos". The comparison stops at the third character, where 'r'
    /// is below 's', and the string lengths play no part.
    /// </summary>
    public string SortByAlpha => "sort_by_alpha";

    public string Sos => "sos";

    public string SoundDetectionDogBarking => "sound_detection_dog_barking";

    public string SoundDetectionGlassBreak => "sound_detection_glass_break";

    public string SoundDetectionLoudSound => "sound_detection_loud_sound";

    public string SoundSampler => "sound_sampler";

    public string Soundbar => "soundbar";

    public string SoupKitchen => "soup_kitchen";

    public string Source => "source";

    public string SourceEnvironment => "source_environment";

    public string SourceNotes => "source_notes";

    public string South => "south";

    public string SouthAmerica => "south_america";

    public string SouthEast => "south_east";

    public string SouthWest => "south_west";

    public string Spa => "spa";

    public string SpaceBar => "space_bar";

    public string SpaceDashboard => "space_dashboard";

    public string SpaceDashboard2 => "space_dashboard_2";

    public string SpatialAudio => "spatial_audio";

    public string SpatialAudioOff => "spatial_audio_off";

    public string SpatialSpeaker => "spatial_speaker";

    public string SpatialTracking => "spatial_tracking";

    public string Speaker => "speaker";

    public string Speaker2 => "speaker_2";

    public string SpeakerGroup => "speaker_group";

    public string SpeakerNotes => "speaker_notes";

    public string SpeakerNotesOff => "speaker_notes_off";

    public string SpeakerPhone => "speaker_phone";

    public string SpecialCharacter => "special_character";

    public string SpecificGravity => "specific_gravity";

    public string SpeechToText => "speech_to_text";

    public string Speed => "speed";

    /// <summary>
    /// Each digit becomes its own segment and the decimal point is dropped. Speed025 gives
    /// "speed_0_25", where "0" and "25" read as the two sides of 0.25. Speed02x gives "speed_0_2x",
    /// with the 'x' kept on the last digit group.
    /// </summary>
    public string Speed025 => "speed_0_25";

    public string Speed02x => "speed_0_2x";

    public string Speed05 => "speed_0_5";

    public string Speed05x => "speed_0_5x";

    public string Speed075 => "speed_0_75";

    public string Speed07x => "speed_0_7x";

    /// <summary>
    /// In ordinal order, "speed_1_2" comes before "speed_1_25" because it is a prefix of it.
    /// "speed_1_25" comes before "speed_1_2x" because '5' is below 'x'. Sorting these by numeric
    /// value would put them in a different order.
    /// </summary>
    public string Speed12 => "speed_1_2";

    public string Speed125 => "speed_1_25";

    public string Speed12x => "speed_1_2x";

    public string Speed15 => "speed_1_5";

    public string Speed15x => "speed_1_5x";

    public string Speed175 => "speed_1_75";

    public string Speed17x => "speed_1_7x";

    /// <summary>
    /// "speed_2" sorts before "speed_2x" as its prefix. "speed_4" sorts before "speed_camera"
    /// because digits are below letters.
    /// </summary>
    public string Speed2 => "speed_2";

    public string Speed2x => "speed_2x";

    public string Speed3 => "speed_3";

    public string Speed4 => "speed_4";

    public string SpeedCamera => "speed_camera";

    public string Spellcheck => "spellcheck";

    public string SplitScene => "split_scene";

    public string SplitScene2 => "split_scene_2";

    public string SplitSceneDown => "split_scene_down";

    public string SplitSceneLeft => "split_scene_left";

    public string SplitSceneRight => "split_scene_right";

    public string SplitSceneUp => "split_scene_up";

    public string Splitscreen => "splitscreen";

    public string SplitscreenAdd => "splitscreen_add";

    public string SplitscreenBottom => "splitscreen_bottom";

    public string SplitscreenLandscape => "splitscreen_landscape";

    public string SplitscreenLandscapeAdd => "splitscreen_landscape_add";

    public string SplitscreenLeft => "splitscreen_left";

    public string SplitscreenPortrait => "splitscreen_portrait";

    public string SplitscreenRight => "splitscreen_right";

    public string SplitscreenTop => "splitscreen_top";

    public string SplitscreenVerticalAdd => "splitscreen_vertical_add";

    /// <summary>
    /// No underscore is added before the digit here: Spo2 gives "spo2", while Stat0 gives "stat_0".
    /// Because '2' is below 'k', "spo2" comes before "spoke".
    /// </summary>
    public string Spo2 => "spo2";

    public string Spoke => "spoke";

    public string Sports => "sports";

    public string SportsAndOutdoors => "sports_and_outdoors";

    public string SportsBar => "sports_bar";

    public string SportsBaseball => "sports_baseball";

    public string SportsBasketball => "sports_basketball";

    public string SportsCricket => "sports_cricket";

    public string SportsEsports => "sports_esports";

    public string SportsFootball => "sports_football";

    public string SportsGolf => "sports_golf";

    public string SportsGymnastics => "sports_gymnastics";

    public string SportsHandball => "sports_handball";

    public string SportsHockey => "sports_hockey";

    public string SportsKabaddi => "sports_kabaddi";

    public string SportsMartialArts => "sports_martial_arts";

    public string SportsMma => "sports_mma";

    public string SportsMotorsports => "sports_motorsports";

    public string SportsRugby => "sports_rugby";

    public string SportsScore => "sports_score";

    public string SportsSoccer => "sports_soccer";

    public string SportsTennis => "sports_tennis";

    public string SportsVolleyball => "sports_volleyball";

    public string Sprinkler => "sprinkler";

    public string Sprint => "sprint";

    public string Sql => "sql";

    public string Square => "square";

    public string SquareCircle => "square_circle";

    public string SquareDot => "square_dot";

    public string SquareFoot => "square_foot";

    public string SsidChart => "ssid_chart";

    public string Stack => "stack";

    public string StackGroup => "stack_group";

    public string StackHexagon => "stack_hexagon";

    public string StackOff => "stack_off";

    public string StackStar => "stack_star";

    /// <summary>
    /// "stacked_..." follows "stack_star" because '_' is below 'e'. "stacks" follows the stacked
    /// entries because 'e' is below 's'.
    /// </summary>
    public string StackedBarChart => "stacked_bar_chart";

    public string StackedEmail => "stacked_email";

    public string StackedInbox => "stacked_inbox";

    public string StackedLineChart => "stacked_line_chart";

    public string Stacks => "stacks";

    public string StadiaController => "stadia_controller";

    public string Stadium => "stadium";

    public string Stairs => "stairs";

    public string Stairs2 => "stairs_2";

    public string Star => "star";

    public string StarBorder => "star_border";

    /// <summary>
    /// The digits stay attached in this literal: StarBorderPurple500 gives "star_border_purple500",
    /// not "purple_500". It comes straight after "star_border", which is its prefix.
    /// </summary>
    public string StarBorderPurple500 => "star_border_purple500";

    public string StarHalf => "star_half";

    public string StarOutline => "star_outline";

    public string StarPurple500 => "star_purple500";

    public string StarRate => "star_rate";

    public string StarRateHalf => "star_rate_half";

    public string StarShine => "star_shine";

    public string Stars => "stars";

    public string Stars2 => "stars_2";

    public string Start => "start";

    /// <summary>
    /// Stat0 to Stat3 give "stat_0" to "stat_3". StatMinus1 gives "stat_minus_1", with the sign
    /// written as a word because an identifier cannot hold '-'. The minus entries follow "stat_3"
    /// because '3' is below 'm'.
    /// </summary>
    public string Stat0 => "stat_0";

    public string Stat1 => "stat_1";

    public string Stat2 => "stat_2";

    public string Stat3 => "stat_3";

    public string StatMinus1 => "stat_minus_1";

    public string StatMinus2 => "stat_minus_2";

    public string StatMinus3 => "stat_minus_3";

    public string StayCurrentLandscape => "stay_current_landscape";

    public string StayCurrentPortrait => "stay_current_portrait";

    public string StayPrimaryLandscape => "stay_primary_landscape";

    public string StayPrimaryPortrait => "stay_primary_portrait";

    public string SteeringWheelHeat => "steering_wheel_heat";

    public string Step => "step";

    public string StepInto => "step_into";

    public string StepOut => "step_out";

    public string StepOver => "step_over";

    public string Steppers => "steppers";

    public string Steps => "steps";

    public string Stethoscope => "stethoscope";

    public string StethoscopeArrow => "stethoscope_arrow";

    public string StethoscopeCheck => "stethoscope_check";

    public string Sticker => "sticker";

    public string StickerAdd => "sticker_add";

    public string StickyNote => "sticky_note";

    public string StickyNote2 => "sticky_note_2";

    public string StockMedia => "stock_media";

    public string Stockpot => "stockpot";

    public string Stop => "stop";

    public string StopCircle => "stop_circle";

    public string StopScreenShare => "stop_screen_share";

    public string Storage => "storage";

    public string Store => "store";

    /// <summary>
    /// "store_mall_directory" sorts before "storefront" because '_' is below 'f'. This is the same
    /// rule that puts "smart_toy" before "smartphone".
    /// </summary>
    public string StoreMallDirectory => "store_mall_directory";

    public string Storefront => "storefront";

    public string Storm => "storm";

    public string Straight => "straight";

    public string Straighten => "straighten";

    public string Strategy => "strategy";

    public string Stream => "stream";

    public string StreamApps => "stream_apps";

    public string Streetview => "streetview";

    public string StressManagement => "stress_management";

    /// <summary>
    /// The trailing single letter gets its own segment: StrikethroughS gives "strikethrough_s".
    /// </summary>
    public string StrikethroughS => "strikethrough_s";

    public string StrokeFull => "stroke_full";

    public string StrokePartial => "stroke_partial";

    public string Stroller => "stroller";

    public string Style => "style";

    public string Styler => "styler";

    public string Stylus => "stylus";

    public string StylusBrush => "stylus_brush";

    public string StylusFountainPen => "stylus_fountain_pen";

    public string StylusHighlighter => "stylus_highlighter";

    public string StylusLaserPointer => "stylus_laser_pointer";

    public string StylusNote => "stylus_note";

    public string StylusPen => "stylus_pen";

    public string StylusPencil => "stylus_pencil";

    public string SubdirectoryArrowLeft => "subdirectory_arrow_left";

    public string SubdirectoryArrowRight => "subdirectory_arrow_right";

    public string Subheader => "subheader";

    public string Subject => "subject";

    public string Subscript => "subscript";

    public string Subscriptions => "subscriptions";

    public string Subtitles => "subtitles";

    public string SubtitlesGear => "subtitles_gear";

    public string SubtitlesOff => "subtitles_off";

    public string Subway => "subway";

    public string SubwayWalk => "subway_walk";

    public string Subwoofer => "subwoofer";

    public string Summarize => "summarize";

    public string Sunny => "sunny";

    public string SunnySnowing => "sunny_snowing";

    public string Superscript => "superscript";

    public string SupervisedUserCircle => "supervised_user_circle";

    public string SupervisedUserCircleOff => "supervised_user_circle_off";

    public string SupervisorAccount => "supervisor_account";

    public string Support => "support";

    public string SupportAgent => "support_agent";

    public string Surfing => "surfing";

    public string Surgical => "surgical";

    public string SurroundSound => "surround_sound";

    public string SwapCalls => "swap_calls";

    public string SwapDrivingApps => "swap_driving_apps";

    public string SwapDrivingAppsWheel => "swap_driving_apps_wheel";

    /// <summary>
    /// Both the name and the literal use the short form "horiz" here. SwapHorizontalCircle spells
    /// out "horizontal", so the two entries cannot be told apart by a shared stem.
    /// </summary>
    public string SwapHoriz => "swap_horiz";

    public string SwapHorizontalCircle => "swap_horizontal_circle";

    public string SwapVert => "swap_vert";

    public string SwapVerticalCircle => "swap_vertical_circle";

    public string Sweep => "sweep";

    public string Swipe => "swipe";

    public string SwipeDown => "swipe_down";

    public string SwipeDownAlt => "swipe_down_alt";

    public string SwipeLeft => "swipe_left";

    public string SwipeLeft2 => "swipe_left_2";

    public string SwipeLeftAlt => "swipe_left_alt";

    public string SwipeRight => "swipe_right";

    public string SwipeRight2 => "swipe_right_2";

    public string SwipeRightAlt => "swipe_right_alt";

    public string SwipeUp => "swipe_up";

    public string SwipeUpAlt => "swipe_up_alt";

    public string SwipeVertical => "swipe_vertical";

    public string Switch => "switch";

    public string SwitchAccess => "switch_access";

    public string SwitchAccess2 => "switch_access_2";

    public string SwitchAccess3 => "switch_access_3";

    public string SwitchAccessShortcut => "switch_access_shortcut";

    public string SwitchAccessShortcutAdd => "switch_access_shortcut_add";

    public string SwitchAccount => "switch_account";

    public string SwitchCamera => "switch_camera";

    public string SwitchLeft => "switch_left";

    public string SwitchOff => "switch_off";

    public string SwitchRight => "switch_right";

    public string SwitchVideo => "switch_video";

    /// <summary>
    /// "switches" follows all "switch_..." literals because '_' is below 'e'. "sword_rose" then
    /// follows because 'o' is above 'i'.
    /// </summary>
    public string Switches => "switches";

    public string SwordRose => "sword_rose";

    public string Swords => "swords";

    public string Symptoms => "symptoms";

    public string Synagogue => "synagogue";

    public string Sync => "sync";

    public string SyncAlt => "sync_alt";

    public string SyncArrowDown => "sync_arrow_down";

    public string SyncArrowUp => "sync_arrow_up";

    public string SyncDesktop => "sync_desktop";

    public string SyncDisabled => "sync_disabled";

    public string SyncLock => "sync_lock";

    public string SyncProblem => "sync_problem";

    public string SyncSavedLocally => "sync_saved_locally";

    public string SyncSavedLocallyOff => "sync_saved_locally_off";

    public string Syringe => "syringe";

    public string SystemSecurityUpdate => "system_security_update";

    public string SystemSecurityUpdateGood => "system_security_update_good";

    public string SystemSecurityUpdateWarning => "system_security_update_warning";

    public string SystemUpdate => "system_update";

    public string SystemUpdateAlt => "system_update_alt";

    /// <summary>
    /// "tab" starts a family that runs to "tab_unselected". "table" comes after it because '_' is
    /// below 'l', and "tablet" comes after "table_view" for the same reason.
    /// </summary>
    public string Tab => "tab";

    public string TabClose => "tab_close";

    public string TabCloseInactive => "tab_close_inactive";

    public string TabCloseRight => "tab_close_right";

    public string TabDuplicate => "tab_duplicate";

    public string TabGroup => "tab_group";

    public string TabInactive => "tab_inactive";

    public string TabMove => "tab_move";

    public string TabNewRight => "tab_new_right";

    public string TabRecent => "tab_recent";

    public string TabSearch => "tab_search";

    public string TabUnselected => "tab_unselected";

    public string Table => "table";

    public string TableBar => "table_bar";

    public string TableChart => "table_chart";

    public string TableChartView => "table_chart_view";

    public string TableConvert => "table_convert";

    public string TableEdit => "table_edit";

    public string TableEye => "table_eye";

    public string TableLamp => "table_lamp";

    public string TableLarge => "table_large";

    public string TableRestaurant => "table_restaurant";

    public string TableRows => "table_rows";

    public string TableRowsNarrow => "table_rows_narrow";

    public string TableSign => "table_sign";

    public string TableView => "table_view";

    public string Tablet => "tablet";

    public string TabletAndroid => "tablet_android";

    public string TabletCamera => "tablet_camera";

    public string TabletMac => "tablet_mac";

    public string Tabs => "tabs";

    public string Tactic => "tactic";

    public string Tag => "tag";

    public string TagFaces => "tag_faces";

    /// <summary>
    /// This is the last literal in the order. A new identifier belongs here only if it compares
    /// greater than "takeout_dining" ordinally. Otherwise it is placed where its literal falls, and
    /// a new C# name must not clash with an existing property name.
    /// </summary>
    public string TakeoutDining => "takeout_dining";
}
