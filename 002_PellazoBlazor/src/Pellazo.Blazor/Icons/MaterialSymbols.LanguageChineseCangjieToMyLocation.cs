/*
 * Exposes 425 read-only string properties, each returning one fixed lowercase,
 * underscore-separated identifier, from "language_chinese_cangjie" at the start to "my_location"
 * at the end. The class keeps no fields and no other state, so reading any property has no side
 * effect, needs no earlier call and gives the same result in any order. Every property is just a
 * getter over a string literal, and the text it returns is all that differs between them. The
 * declarations run in ascending ordinal order of their returned strings, and that order, not the
 * PascalCase name, decides where a new entry belongs.
 */
namespace Pellazo.Blazor.Icons {
	public partial class MaterialSymbols : IIconSet {
		/// <summary>
		/// The returned text is the property name split at each capital into lowercase words joined
		/// by underscores: LanguageChineseCangjie becomes "language", "chinese", "cangjie" and so
		/// "language_chinese_cangjie". Later entries show the split is not fully mechanical, so a
		/// new property has to copy its exact string rather than derive it from the name.
		/// </summary>
		public string LanguageChineseCangjie { get { return "language_chinese_cangjie"; } }

		public string LanguageChineseDayi { get { return "language_chinese_dayi"; } }

		/// <summary>
		/// LanguageChinesePinyin returns "language_chinese_pinyin" while LanguagePinyin further
		/// down returns "language_pinyin"; these are two distinct strings, not aliases, so neither
		/// can replace the other.
		/// </summary>
		public string LanguageChinesePinyin { get { return "language_chinese_pinyin"; } }

		public string LanguageChineseQuick { get { return "language_chinese_quick"; } }

		public string LanguageChineseWubi { get { return "language_chinese_wubi"; } }

		public string LanguageFrench { get { return "language_french"; } }

		public string LanguageGbEnglish { get { return "language_gb_english"; } }

		public string LanguageInternational { get { return "language_international"; } }

		public string LanguageJapaneseKana { get { return "language_japanese_kana"; } }

		public string LanguageKoreanLatin { get { return "language_korean_latin"; } }

		public string LanguagePinyin { get { return "language_pinyin"; } }

		public string LanguageSpanish { get { return "language_spanish"; } }

		/// <summary>
		/// "language_us" is a prefix of the two strings that follow, "language_us_colemak" and
		/// "language_us_dvorak". A match on a prefix would confuse them, so only exact string
		/// comparison tells these three apart.
		/// </summary>
		public string LanguageUs { get { return "language_us"; } }

		public string LanguageUsColemak { get { return "language_us_colemak"; } }

		public string LanguageUsDvorak { get { return "language_us_dvorak"; } }

		/// <summary>
		/// "laps" sorts after "language_us_dvorak" because its third letter 'p' comes after 'n',
		/// even though it is a much shorter string.
		/// </summary>
		public string Laps { get { return "laps"; } }

		public string Laptop { get { return "laptop"; } }

		public string LaptopCar { get { return "laptop_car"; } }

		public string LaptopChromebook { get { return "laptop_chromebook"; } }

		public string LaptopMac { get { return "laptop_mac"; } }

		public string LaptopWindows { get { return "laptop_windows"; } }

		public string LassoSelect { get { return "lasso_select"; } }

		public string LastPage { get { return "last_page"; } }

		public string Launch { get { return "launch"; } }

		public string Laundry { get { return "laundry"; } }

		public string Layers { get { return "layers"; } }

		public string LayersClear { get { return "layers_clear"; } }

		/// <summary>
		/// Lda returns its own name in lowercase, "lda", a single segment with no underscore, since
		/// the name holds only one capital.
		/// </summary>
		public string Lda { get { return "lda"; } }

		public string Leaderboard { get { return "leaderboard"; } }

		public string LeakAdd { get { return "leak_add"; } }

		public string LeakRemove { get { return "leak_remove"; } }

		public string LeftClick { get { return "left_click"; } }

		public string LeftPanelClose { get { return "left_panel_close"; } }

		public string LeftPanelOpen { get { return "left_panel_open"; } }

		public string LegendToggle { get { return "legend_toggle"; } }

		public string Lens { get { return "lens"; } }

		public string LensBlur { get { return "lens_blur"; } }

		public string LetterSwitch { get { return "letter_switch"; } }

		public string LibraryAdd { get { return "library_add"; } }

		public string LibraryAddCheck { get { return "library_add_check"; } }

		public string LibraryBooks { get { return "library_books"; } }

		public string LibraryMusic { get { return "library_music"; } }

		public string License { get { return "license"; } }

		public string LiftToTalk { get { return "lift_to_talk"; } }

		public string Light { get { return "light"; } }

		public string LightGroup { get { return "light_group"; } }

		/// <summary>
		/// A trailing digit becomes its own segment: LightGroup2 gives "light_group_2", not
		/// "light_group2". Lightbulb2, Link2, Man2 to Man4 and MenuBook2 follow the same rule.
		/// </summary>
		public string LightGroup2 { get { return "light_group_2"; } }

		public string LightMode { get { return "light_mode"; } }

		public string LightModeAuto { get { return "light_mode_auto"; } }

		public string LightOff { get { return "light_off"; } }

		/// <summary>
		/// Lightbulb returns "lightbulb" as one word, not "light_bulb". It follows "light_off"
		/// because in ordinal order '_' (0x5F) comes before 'b' (0x62), so every "light_" string
		/// sorts ahead of it.
		/// </summary>
		public string Lightbulb { get { return "lightbulb"; } }

		public string Lightbulb2 { get { return "lightbulb_2"; } }

		public string LightbulbCircle { get { return "lightbulb_circle"; } }

		public string LightbulbOutline { get { return "lightbulb_outline"; } }

		public string LightningStand { get { return "lightning_stand"; } }

		/// <summary>
		/// Lightstrip is another single word, "lightstrip", and sorts after "lightning_stand"
		/// because at the sixth character 's' comes after 'n'.
		/// </summary>
		public string Lightstrip { get { return "lightstrip"; } }

		public string LineAxis { get { return "line_axis"; } }

		public string LineCurve { get { return "line_curve"; } }

		public string LineEnd { get { return "line_end"; } }

		public string LineEndArrow { get { return "line_end_arrow"; } }

		public string LineEndArrowNotch { get { return "line_end_arrow_notch"; } }

		public string LineEndCircle { get { return "line_end_circle"; } }

		public string LineEndDiamond { get { return "line_end_diamond"; } }

		public string LineEndSquare { get { return "line_end_square"; } }

		public string LineStart { get { return "line_start"; } }

		public string LineStartArrow { get { return "line_start_arrow"; } }

		public string LineStartArrowNotch { get { return "line_start_arrow_notch"; } }

		public string LineStartCircle { get { return "line_start_circle"; } }

		public string LineStartDiamond { get { return "line_start_diamond"; } }

		public string LineStartSquare { get { return "line_start_square"; } }

		public string LineStyle { get { return "line_style"; } }

		public string LineWeight { get { return "line_weight"; } }

		/// <summary>
		/// LinearScale sits after LineWeight: comparing "line_weight" with "linear_scale", the
		/// fifth characters are '_' and 'a', and underscore sorts first, so all "line_" strings
		/// come before "linear_scale".
		/// </summary>
		public string LinearScale { get { return "linear_scale"; } }

		public string Link { get { return "link"; } }

		public string Link2 { get { return "link_2"; } }

		public string LinkOff { get { return "link_off"; } }

		public string LinkedCamera { get { return "linked_camera"; } }

		public string LinkedServices { get { return "linked_services"; } }

		public string Lips { get { return "lips"; } }

		public string Liquor { get { return "liquor"; } }

		/// <summary>
		/// "list", "list_alt", "list_alt_add", "list_alt_check" and "list_arrow" all start with
		/// "list", and "lists" comes after them only because 's' sorts after '_'.
		/// </summary>
		public string List { get { return "list"; } }

		public string ListAlt { get { return "list_alt"; } }

		public string ListAltAdd { get { return "list_alt_add"; } }

		public string ListAltCheck { get { return "list_alt_check"; } }

		public string ListArrow { get { return "list_arrow"; } }

		public string Lists { get { return "lists"; } }

		public string LiveHelp { get { return "live_help"; } }

		public string LiveTv { get { return "live_tv"; } }

		public string Living { get { return "living"; } }

		public string LocalActivity { get { return "local_activity"; } }

		public string LocalAirport { get { return "local_airport"; } }

		public string LocalAtm { get { return "local_atm"; } }

		public string LocalBar { get { return "local_bar"; } }

		public string LocalCafe { get { return "local_cafe"; } }

		public string LocalCarWash { get { return "local_car_wash"; } }

		public string LocalConvenienceStore { get { return "local_convenience_store"; } }

		public string LocalDining { get { return "local_dining"; } }

		public string LocalDrink { get { return "local_drink"; } }

		public string LocalFireDepartment { get { return "local_fire_department"; } }

		public string LocalFlorist { get { return "local_florist"; } }

		public string LocalGasStation { get { return "local_gas_station"; } }

		public string LocalGroceryStore { get { return "local_grocery_store"; } }

		public string LocalHospital { get { return "local_hospital"; } }

		public string LocalHotel { get { return "local_hotel"; } }

		public string LocalLaundryService { get { return "local_laundry_service"; } }

		public string LocalLibrary { get { return "local_library"; } }

		public string LocalMall { get { return "local_mall"; } }

		public string LocalMovies { get { return "local_movies"; } }

		public string LocalOffer { get { return "local_offer"; } }

		public string LocalParking { get { return "local_parking"; } }

		public string LocalPharmacy { get { return "local_pharmacy"; } }

		public string LocalPhone { get { return "local_phone"; } }

		public string LocalPizza { get { return "local_pizza"; } }

		public string LocalPlay { get { return "local_play"; } }

		public string LocalPolice { get { return "local_police"; } }

		public string LocalPostOffice { get { return "local_post_office"; } }

		public string LocalPrintshop { get { return "local_printshop"; } }

		public string LocalSee { get { return "local_see"; } }

		public string LocalShipping { get { return "local_shipping"; } }

		public string LocalTaxi { get { return "local_taxi"; } }

		/// <summary>
		/// LocationAutomation follows LocalTaxi: "local_taxi" and "location_automation" first
		/// differ at the fifth character, 'l' against 't', so all "local_" strings come first.
		/// </summary>
		public string LocationAutomation { get { return "location_automation"; } }

		public string LocationAway { get { return "location_away"; } }

		public string LocationChip { get { return "location_chip"; } }

		public string LocationCity { get { return "location_city"; } }

		public string LocationDisabled { get { return "location_disabled"; } }

		public string LocationHome { get { return "location_home"; } }

		public string LocationOff { get { return "location_off"; } }

		public string LocationOn { get { return "location_on"; } }

		public string LocationPin { get { return "location_pin"; } }

		public string LocationSearching { get { return "location_searching"; } }

		/// <summary>
		/// "locator_tag" comes after the "location_" group because, after the shared "locat", 'o'
		/// sorts after 'i'.
		/// </summary>
		public string LocatorTag { get { return "locator_tag"; } }

		public string Lock { get { return "lock"; } }

		public string LockClock { get { return "lock_clock"; } }

		public string LockOpen { get { return "lock_open"; } }

		public string LockOpenCircle { get { return "lock_open_circle"; } }

		public string LockOpenRight { get { return "lock_open_right"; } }

		public string LockOutline { get { return "lock_outline"; } }

		public string LockPerson { get { return "lock_person"; } }

		public string LockReset { get { return "lock_reset"; } }

		public string Login { get { return "login"; } }

		public string LogoDev { get { return "logo_dev"; } }

		public string Logout { get { return "logout"; } }

		/// <summary>
		/// Looks returns plain "looks" with no numeric suffix, while the numbered forms below use a
		/// separate digit segment and the first two use words.
		/// </summary>
		public string Looks { get { return "looks"; } }

		/// <summary>
		/// Looks3 to Looks6 return "looks_3" to "looks_6", while LooksOne and LooksTwo spell their
		/// numbers out as "looks_one" and "looks_two". Because digits sort before lowercase
		/// letters, the four numbered strings come ahead of the two spelled ones.
		/// </summary>
		public string Looks3 { get { return "looks_3"; } }

		public string Looks4 { get { return "looks_4"; } }

		public string Looks5 { get { return "looks_5"; } }

		public string Looks6 { get { return "looks_6"; } }

		public string LooksOne { get { return "looks_one"; } }

		public string LooksTwo { get { return "looks_two"; } }

		public string Loop { get { return "loop"; } }

		public string Loupe { get { return "loupe"; } }

		public string LowDensity { get { return "low_density"; } }

		public string LowPriority { get { return "low_priority"; } }

		/// <summary>
		/// Lowercase returns "lowercase" as one word. It follows "low_priority" because '_' sorts
		/// before 'e'.
		/// </summary>
		public string Lowercase { get { return "lowercase"; } }

		public string Loyalty { get { return "loyalty"; } }

		/// <summary>
		/// In LteMobiledata the "Mobiledata" part stays one segment: the string is
		/// "lte_mobiledata", not "lte_mobile_data", so the capital-split rule does not hold here.
		/// </summary>
		public string LteMobiledata { get { return "lte_mobiledata"; } }

		public string LteMobiledataBadge { get { return "lte_mobiledata_badge"; } }

		public string LtePlusMobiledata { get { return "lte_plus_mobiledata"; } }

		public string LtePlusMobiledataBadge { get { return "lte_plus_mobiledata_badge"; } }

		public string Luggage { get { return "luggage"; } }

		public string LunchDining { get { return "lunch_dining"; } }

		public string Lyrics { get { return "lyrics"; } }

		public string MacroAuto { get { return "macro_auto"; } }

		public string MacroOff { get { return "macro_off"; } }

		public string MagicButton { get { return "magic_button"; } }

		public string MagicExchange { get { return "magic_exchange"; } }

		public string MagicTether { get { return "magic_tether"; } }

		public string MagnificationLarge { get { return "magnification_large"; } }

		public string MagnificationSmall { get { return "magnification_small"; } }

		public string MagnifyDocked { get { return "magnify_docked"; } }

		public string MagnifyFullscreen { get { return "magnify_fullscreen"; } }

		public string Mail { get { return "mail"; } }

		public string MailAsterisk { get { return "mail_asterisk"; } }

		public string MailLock { get { return "mail_lock"; } }

		public string MailOff { get { return "mail_off"; } }

		public string MailOutline { get { return "mail_outline"; } }

		public string MailShield { get { return "mail_shield"; } }

		public string Male { get { return "male"; } }

		public string Man { get { return "man"; } }

		public string Man2 { get { return "man_2"; } }

		public string Man3 { get { return "man_3"; } }

		public string Man4 { get { return "man_4"; } }

		public string ManageAccounts { get { return "manage_accounts"; } }

		public string ManageHistory { get { return "manage_history"; } }

		public string ManageSearch { get { return "manage_search"; } }

		public string Manga { get { return "manga"; } }

		public string Manufacturing { get { return "manufacturing"; } }

		public string Map { get { return "map"; } }

		public string MapPinHeart { get { return "map_pin_heart"; } }

		public string MapPinReview { get { return "map_pin_review"; } }

		public string MapSearch { get { return "map_search"; } }

		public string MapsHomeWork { get { return "maps_home_work"; } }

		public string MapsUgc { get { return "maps_ugc"; } }

		public string Margin { get { return "margin"; } }

		public string MarkAsUnread { get { return "mark_as_unread"; } }

		public string MarkChatRead { get { return "mark_chat_read"; } }

		public string MarkChatUnread { get { return "mark_chat_unread"; } }

		public string MarkEmailRead { get { return "mark_email_read"; } }

		public string MarkEmailUnread { get { return "mark_email_unread"; } }

		public string MarkUnreadChatAlt { get { return "mark_unread_chat_alt"; } }

		public string Markdown { get { return "markdown"; } }

		public string MarkdownCopy { get { return "markdown_copy"; } }

		public string MarkdownPaste { get { return "markdown_paste"; } }

		/// <summary>
		/// Markunread returns "markunread" without underscores, unlike MarkAsUnread's
		/// "mark_as_unread". It sorts after "markdown_paste" because 'u' comes after 'd'.
		/// </summary>
		public string Markunread { get { return "markunread"; } }

		/// <summary>
		/// MarkunreadMailbox returns "markunread_mailbox", so only the second capital starts a new
		/// segment.
		/// </summary>
		public string MarkunreadMailbox { get { return "markunread_mailbox"; } }

		public string MaskedTransitions { get { return "masked_transitions"; } }

		public string MaskedTransitionsAdd { get { return "masked_transitions_add"; } }

		public string Masks { get { return "masks"; } }

		public string Massage { get { return "massage"; } }

		public string MatchCase { get { return "match_case"; } }

		public string MatchCaseOff { get { return "match_case_off"; } }

		public string MatchWord { get { return "match_word"; } }

		public string Matter { get { return "matter"; } }

		public string Maximize { get { return "maximize"; } }

		public string MealDinner { get { return "meal_dinner"; } }

		public string MealLunch { get { return "meal_lunch"; } }

		public string MeasuringTape { get { return "measuring_tape"; } }

		public string MediaBluetoothOff { get { return "media_bluetooth_off"; } }

		public string MediaBluetoothOn { get { return "media_bluetooth_on"; } }

		public string MediaLink { get { return "media_link"; } }

		public string MediaOutput { get { return "media_output"; } }

		public string MediaOutputOff { get { return "media_output_off"; } }

		/// <summary>
		/// "mediation" follows the "media_" strings because, after "media", '_' sorts before 't'.
		/// </summary>
		public string Mediation { get { return "mediation"; } }

		public string MedicalInformation { get { return "medical_information"; } }

		public string MedicalMask { get { return "medical_mask"; } }

		public string MedicalServices { get { return "medical_services"; } }

		/// <summary>
		/// "medication" follows "medical_services" because, after the shared "medica", 'l' sorts
		/// before 't'.
		/// </summary>
		public string Medication { get { return "medication"; } }

		public string MedicationLiquid { get { return "medication_liquid"; } }

		public string MeetingRoom { get { return "meeting_room"; } }

		public string Memory { get { return "memory"; } }

		public string MemoryAlt { get { return "memory_alt"; } }

		public string MenstrualHealth { get { return "menstrual_health"; } }

		public string Menu { get { return "menu"; } }

		public string MenuBook { get { return "menu_book"; } }

		public string MenuBook2 { get { return "menu_book_2"; } }

		public string MenuOpen { get { return "menu_open"; } }

		public string Merge { get { return "merge"; } }

		public string MergeType { get { return "merge_type"; } }

		public string Message { get { return "message"; } }

		public string Metabolism { get { return "metabolism"; } }

		public string Metro { get { return "metro"; } }

		public string MfgNestYaleLock { get { return "mfg_nest_yale_lock"; } }

		public string Mic { get { return "mic"; } }

		public string MicAlert { get { return "mic_alert"; } }

		public string MicDouble { get { return "mic_double"; } }

		public string MicExternalOff { get { return "mic_external_off"; } }

		public string MicExternalOn { get { return "mic_external_on"; } }

		public string MicGear { get { return "mic_gear"; } }

		public string MicNone { get { return "mic_none"; } }

		public string MicOff { get { return "mic_off"; } }

		public string Microbiology { get { return "microbiology"; } }

		public string Microwave { get { return "microwave"; } }

		public string MicrowaveGen { get { return "microwave_gen"; } }

		public string MilitaryTech { get { return "military_tech"; } }

		public string Mimo { get { return "mimo"; } }

		public string MimoDisconnect { get { return "mimo_disconnect"; } }

		public string Mindfulness { get { return "mindfulness"; } }

		public string Minimize { get { return "minimize"; } }

		public string MinorCrash { get { return "minor_crash"; } }

		/// <summary>
		/// Mintmark returns "mintmark" as one segment. It follows "minor_crash" because 't' sorts
		/// after 'o' at the fourth character.
		/// </summary>
		public string Mintmark { get { return "mintmark"; } }

		public string MissedVideoCall { get { return "missed_video_call"; } }

		public string MissedVideoCallFilled { get { return "missed_video_call_filled"; } }

		public string MissingController { get { return "missing_controller"; } }

		public string Mist { get { return "mist"; } }

		public string Mitre { get { return "mitre"; } }

		public string MixtureMed { get { return "mixture_med"; } }

		/// <summary>
		/// Mms returns "mms", its name in lowercase, with no split.
		/// </summary>
		public string Mms { get { return "mms"; } }

		public string Mobile { get { return "mobile"; } }

		public string Mobile2 { get { return "mobile_2"; } }

		public string Mobile3 { get { return "mobile_3"; } }

		public string MobileAlert { get { return "mobile_alert"; } }

		public string MobileArrowDown { get { return "mobile_arrow_down"; } }

		public string MobileArrowRight { get { return "mobile_arrow_right"; } }

		public string MobileArrowUpRight { get { return "mobile_arrow_up_right"; } }

		public string MobileBlock { get { return "mobile_block"; } }

		public string MobileCamera { get { return "mobile_camera"; } }

		public string MobileCameraFront { get { return "mobile_camera_front"; } }

		public string MobileCameraRear { get { return "mobile_camera_rear"; } }

		public string MobileCancel { get { return "mobile_cancel"; } }

		public string MobileCast { get { return "mobile_cast"; } }

		public string MobileCharge { get { return "mobile_charge"; } }

		public string MobileChat { get { return "mobile_chat"; } }

		public string MobileCheck { get { return "mobile_check"; } }

		public string MobileCode { get { return "mobile_code"; } }

		public string MobileDock { get { return "mobile_dock"; } }

		public string MobileDots { get { return "mobile_dots"; } }

		public string MobileFriendly { get { return "mobile_friendly"; } }

		public string MobileGear { get { return "mobile_gear"; } }

		public string MobileHand { get { return "mobile_hand"; } }

		public string MobileHandLeft { get { return "mobile_hand_left"; } }

		public string MobileHandLeftOff { get { return "mobile_hand_left_off"; } }

		public string MobileHandOff { get { return "mobile_hand_off"; } }

		public string MobileInfo { get { return "mobile_info"; } }

		public string MobileLandscape { get { return "mobile_landscape"; } }

		public string MobileLayout { get { return "mobile_layout"; } }

		public string MobileLockLandscape { get { return "mobile_lock_landscape"; } }

		public string MobileLockPortrait { get { return "mobile_lock_portrait"; } }

		public string MobileLoupe { get { return "mobile_loupe"; } }

		public string MobileMenu { get { return "mobile_menu"; } }

		public string MobileOff { get { return "mobile_off"; } }

		public string MobileQuestion { get { return "mobile_question"; } }

		public string MobileRotate { get { return "mobile_rotate"; } }

		public string MobileRotateLock { get { return "mobile_rotate_lock"; } }

		public string MobileScreenShare { get { return "mobile_screen_share"; } }

		/// <summary>
		/// MobileScreensaver follows MobileScreenShare because "mobile_screen_share" has '_' where
		/// "mobile_screensaver" has 's', and underscore sorts first.
		/// </summary>
		public string MobileScreensaver { get { return "mobile_screensaver"; } }

		public string MobileSensorHi { get { return "mobile_sensor_hi"; } }

		public string MobileSensorLo { get { return "mobile_sensor_lo"; } }

		public string MobileShare { get { return "mobile_share"; } }

		public string MobileShareStack { get { return "mobile_share_stack"; } }

		public string MobileSound { get { return "mobile_sound"; } }

		public string MobileSound2 { get { return "mobile_sound_2"; } }

		public string MobileSoundOff { get { return "mobile_sound_off"; } }

		public string MobileSpeaker { get { return "mobile_speaker"; } }

		public string MobileText { get { return "mobile_text"; } }

		public string MobileText2 { get { return "mobile_text_2"; } }

		public string MobileTheft { get { return "mobile_theft"; } }

		public string MobileTicket { get { return "mobile_ticket"; } }

		public string MobileUnlock { get { return "mobile_unlock"; } }

		public string MobileVibrate { get { return "mobile_vibrate"; } }

		public string MobileWrench { get { return "mobile_wrench"; } }

		/// <summary>
		/// The MobiledataArrows and MobiledataOff strings come after the whole "mobile_" group:
		/// "mobiledata_arrows" has 'd' where those have '_', and 'd' sorts later.
		/// </summary>
		public string MobiledataArrows { get { return "mobiledata_arrows"; } }

		public string MobiledataOff { get { return "mobiledata_off"; } }

		public string Mode { get { return "mode"; } }

		public string ModeComment { get { return "mode_comment"; } }

		public string ModeCool { get { return "mode_cool"; } }

		public string ModeCoolOff { get { return "mode_cool_off"; } }

		public string ModeDual { get { return "mode_dual"; } }

		public string ModeEdit { get { return "mode_edit"; } }

		public string ModeEditOutline { get { return "mode_edit_outline"; } }

		public string ModeFan { get { return "mode_fan"; } }

		public string ModeFan2 { get { return "mode_fan_2"; } }

		public string ModeFanOff { get { return "mode_fan_off"; } }

		public string ModeHeat { get { return "mode_heat"; } }

		public string ModeHeatCool { get { return "mode_heat_cool"; } }

		public string ModeHeatOff { get { return "mode_heat_off"; } }

		public string ModeNight { get { return "mode_night"; } }

		public string ModeOfTravel { get { return "mode_of_travel"; } }

		public string ModeOffOn { get { return "mode_off_on"; } }

		public string ModeStandby { get { return "mode_standby"; } }

		/// <summary>
		/// ModelTraining follows ModeStandby because "mode_standby" has '_' where "model_training"
		/// has 'l'. Modeling then follows ModelTraining because "model_" beats "modeli" at the
		/// sixth character.
		/// </summary>
		public string ModelTraining { get { return "model_training"; } }

		public string Modeling { get { return "modeling"; } }

		public string MonetizationOn { get { return "monetization_on"; } }

		public string Money { get { return "money"; } }

		public string MoneyBag { get { return "money_bag"; } }

		public string MoneyOff { get { return "money_off"; } }

		/// <summary>
		/// MoneyOffCsred extends "money_off" with one more segment, "money_off_csred", so it
		/// directly follows "money_off".
		/// </summary>
		public string MoneyOffCsred { get { return "money_off_csred"; } }

		public string MoneyRange { get { return "money_range"; } }

		/// <summary>
		/// Inside MaterialSymbols the simple name Monitor binds to this string property before any
		/// imported type, so a member of this class that needs the threading type of the same name
		/// has to qualify it with its namespace.
		/// </summary>
		public string Monitor { get { return "monitor"; } }

		public string MonitorHeart { get { return "monitor_heart"; } }

		public string MonitorWeight { get { return "monitor_weight"; } }

		public string MonitorWeightGain { get { return "monitor_weight_gain"; } }

		public string MonitorWeightLoss { get { return "monitor_weight_loss"; } }

		/// <summary>
		/// Monitoring returns "monitoring" and comes after the "monitor_" strings because '_' sorts
		/// before 'i'.
		/// </summary>
		public string Monitoring { get { return "monitoring"; } }

		public string MonochromePhotos { get { return "monochrome_photos"; } }

		public string Monorail { get { return "monorail"; } }

		public string Mood { get { return "mood"; } }

		public string MoodBad { get { return "mood_bad"; } }

		public string MoodHeart { get { return "mood_heart"; } }

		public string MoonStars { get { return "moon_stars"; } }

		public string Mop { get { return "mop"; } }

		public string Moped { get { return "moped"; } }

		public string MopedPackage { get { return "moped_package"; } }

		/// <summary>
		/// "more" is a prefix of the five "more_" strings after it. As an exact match it stays
		/// distinct from "more_horiz" and "more_vert".
		/// </summary>
		public string More { get { return "more"; } }

		public string MoreDown { get { return "more_down"; } }

		public string MoreHoriz { get { return "more_horiz"; } }

		public string MoreTime { get { return "more_time"; } }

		public string MoreUp { get { return "more_up"; } }

		public string MoreVert { get { return "more_vert"; } }

		public string Mosque { get { return "mosque"; } }

		public string MotionBlur { get { return "motion_blur"; } }

		public string MotionMode { get { return "motion_mode"; } }

		public string MotionPhotosAuto { get { return "motion_photos_auto"; } }

		public string MotionPhotosOff { get { return "motion_photos_off"; } }

		public string MotionPhotosOn { get { return "motion_photos_on"; } }

		public string MotionPhotosPause { get { return "motion_photos_pause"; } }

		public string MotionPhotosPaused { get { return "motion_photos_paused"; } }

		public string MotionPlay { get { return "motion_play"; } }

		public string MotionSensorActive { get { return "motion_sensor_active"; } }

		public string MotionSensorAlert { get { return "motion_sensor_alert"; } }

		public string MotionSensorIdle { get { return "motion_sensor_idle"; } }

		public string MotionSensorUrgent { get { return "motion_sensor_urgent"; } }

		public string Motorcycle { get { return "motorcycle"; } }

		public string MountainFlag { get { return "mountain_flag"; } }

		public string MountainSteam { get { return "mountain_steam"; } }

		public string Mouse { get { return "mouse"; } }

		public string MouseLock { get { return "mouse_lock"; } }

		public string MouseLockOff { get { return "mouse_lock_off"; } }

		public string Move { get { return "move"; } }

		public string MoveDown { get { return "move_down"; } }

		public string MoveGroup { get { return "move_group"; } }

		public string MoveItem { get { return "move_item"; } }

		public string MoveLocation { get { return "move_location"; } }

		public string MoveSelectionDown { get { return "move_selection_down"; } }

		public string MoveSelectionLeft { get { return "move_selection_left"; } }

		public string MoveSelectionRight { get { return "move_selection_right"; } }

		public string MoveSelectionUp { get { return "move_selection_up"; } }

		public string MoveToInbox { get { return "move_to_inbox"; } }

		public string MoveUp { get { return "move_up"; } }

		/// <summary>
		/// MovedLocation follows MoveUp: "move_up" and "moved_location" differ at the fifth
		/// character, '_' against 'd', so all "move_" strings come first.
		/// </summary>
		public string MovedLocation { get { return "moved_location"; } }

		public string Movie { get { return "movie"; } }

		public string MovieCreation { get { return "movie_creation"; } }

		public string MovieEdit { get { return "movie_edit"; } }

		public string MovieEditOff { get { return "movie_edit_off"; } }

		public string MovieFilter { get { return "movie_filter"; } }

		public string MovieInfo { get { return "movie_info"; } }

		public string MovieOff { get { return "movie_off"; } }

		public string MovieSpeaker { get { return "movie_speaker"; } }

		public string Moving { get { return "moving"; } }

		public string MovingBeds { get { return "moving_beds"; } }

		public string MovingMinistry { get { return "moving_ministry"; } }

		/// <summary>
		/// Mp returns "mp", its name in lowercase. It follows "moving_ministry" because 'p' sorts
		/// after 'o'.
		/// </summary>
		public string Mp { get { return "mp"; } }

		public string Multicooker { get { return "multicooker"; } }

		public string MultilineChart { get { return "multiline_chart"; } }

		public string MultimodalHandEye { get { return "multimodal_hand_eye"; } }

		public string MultipleAirports { get { return "multiple_airports"; } }

		public string MultipleStop { get { return "multiple_stop"; } }

		public string Museum { get { return "museum"; } }

		public string MusicCast { get { return "music_cast"; } }

		public string MusicHistory { get { return "music_history"; } }

		public string MusicNote { get { return "music_note"; } }

		public string MusicNote2 { get { return "music_note_2"; } }

		public string MusicNoteAdd { get { return "music_note_add"; } }

		public string MusicOff { get { return "music_off"; } }

		public string MusicVideo { get { return "music_video"; } }

		/// <summary>
		/// "my_location" is the highest string in this run, so a new property whose string sorts
		/// after it goes below this one.
		/// </summary>
		public string MyLocation { get { return "my_location"; } }
	}
}
