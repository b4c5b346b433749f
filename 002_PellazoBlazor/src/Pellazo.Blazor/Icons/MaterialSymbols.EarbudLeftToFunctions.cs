namespace Pellazo.Blazor.Icons;

/// <summary>
/// Represents the "Material Symbols" icon set.
/// </summary>
public partial class MaterialSymbols : IIconSet
{
    /// <summary>
    /// earbud_left
    /// </summary>
    public string EarbudLeft => "earbud_left";

    /// <summary>
    /// earbud_right
    /// </summary>
    public string EarbudRight => "earbud_right";

    /// <summary>
    /// earbuds
    /// </summary>
    public string Earbuds => "earbuds";

    /// <summary>
    /// earbuds_2
    /// </summary>
    public string Earbuds2 => "earbuds_2";

    /// <summary>
    /// earbuds_battery
    /// </summary>
    public string EarbudsBattery => "earbuds_battery";

    /// <summary>
    /// early_on
    /// </summary>
    public string EarlyOn => "early_on";

    /// <summary>
    /// earthquake
    /// </summary>
    public string Earthquake => "earthquake";

    /// <summary>
    /// east
    /// </summary>
    public string East => "east";

    /// <summary>
    /// ecg
    /// </summary>
    public string Ecg => "ecg";

    /// <summary>
    /// ecg_heart
    /// </summary>
    public string EcgHeart => "ecg_heart";

    /// <summary>
    /// eco
    /// </summary>
    public string Eco => "eco";

    /// <summary>
    /// eda
    /// </summary>
    public string Eda => "eda";

    /// <summary>
    /// edgesensor_high
    /// </summary>
    public string EdgesensorHigh => "edgesensor_high";

    /// <summary>
    /// edgesensor_low
    /// </summary>
    public string EdgesensorLow => "edgesensor_low";

    /// <summary>
    /// edit
    /// </summary>
    public string Edit => "edit";

    /// <summary>
    /// edit_arrow_down
    /// </summary>
    public string EditArrowDown => "edit_arrow_down";

    /// <summary>
    /// edit_arrow_up
    /// </summary>
    public string EditArrowUp => "edit_arrow_up";

    /// <summary>
    /// edit_attributes
    /// </summary>
    public string EditAttributes => "edit_attributes";

    /// <summary>
    /// edit_audio
    /// </summary>
    public string EditAudio => "edit_audio";

    /// <summary>
    /// edit_calendar
    /// </summary>
    public string EditCalendar => "edit_calendar";

    /// <summary>
    /// edit_document
    /// </summary>
    public string EditDocument => "edit_document";

    /// <summary>
    /// edit_location
    /// </summary>
    public string EditLocation => "edit_location";

    /// <summary>
    /// edit_location_alt
    /// </summary>
    public string EditLocationAlt => "edit_location_alt";

    /// <summary>
    /// edit_note
    /// </summary>
    public string EditNote => "edit_note";

    /// <summary>
    /// edit_notifications
    /// </summary>
    public string EditNotifications => "edit_notifications";

    /// <summary>
    /// edit_off
    /// </summary>
    public string EditOff => "edit_off";

    /// <summary>
    /// edit_road
    /// </summary>
    public string EditRoad => "edit_road";

    /// <summary>
    /// edit_square
    /// </summary>
    public string EditSquare => "edit_square";

    /// <summary>
    /// editor_choice
    /// </summary>
    public string EditorChoice => "editor_choice";

    /// <summary>
    /// egg
    /// </summary>
    public string Egg => "egg";

    /// <summary>
    /// egg_alt
    /// </summary>
    public string EggAlt => "egg_alt";

    /// <summary>
    /// eject
    /// </summary>
    public string Eject => "eject";

    /// <summary>
    /// elderly
    /// </summary>
    public string Elderly => "elderly";

    /// <summary>
    /// elderly_woman
    /// </summary>
    public string ElderlyWoman => "elderly_woman";

    /// <summary>
    /// electric_bike
    /// </summary>
    public string ElectricBike => "electric_bike";

    /// <summary>
    /// electric_bolt
    /// </summary>
    public string ElectricBolt => "electric_bolt";

    /// <summary>
    /// electric_car
    /// </summary>
    public string ElectricCar => "electric_car";

    /// <summary>
    /// electric_meter
    /// </summary>
    public string ElectricMeter => "electric_meter";

    /// <summary>
    /// electric_moped
    /// </summary>
    public string ElectricMoped => "electric_moped";

    /// <summary>
    /// electric_rickshaw
    /// </summary>
    public string ElectricRickshaw => "electric_rickshaw";

    /// <summary>
    /// electric_scooter
    /// </summary>
    public string ElectricScooter => "electric_scooter";

    /// <summary>
    /// electrical_services
    /// </summary>
    public string ElectricalServices => "electrical_services";

    /// <summary>
    /// elevation
    /// </summary>
    public string Elevation => "elevation";

    /// <summary>
    /// elevator
    /// </summary>
    public string Elevator => "elevator";

    /// <summary>
    /// email
    /// </summary>
    public string Email => "email";

    /// <summary>
    /// emergency
    /// </summary>
    public string Emergency => "emergency";

    /// <summary>
    /// emergency_heat
    /// </summary>
    public string EmergencyHeat => "emergency_heat";

    /// <summary>
    /// emergency_heat_2
    /// </summary>
    public string EmergencyHeat2 => "emergency_heat_2";

    /// <summary>
    /// emergency_home
    /// </summary>
    public string EmergencyHome => "emergency_home";

    /// <summary>
    /// emergency_recording
    /// </summary>
    public string EmergencyRecording => "emergency_recording";

    /// <summary>
    /// emergency_share
    /// </summary>
    public string EmergencyShare => "emergency_share";

    /// <summary>
    /// emergency_share_off
    /// </summary>
    public string EmergencyShareOff => "emergency_share_off";

    /// <summary>
    /// emoji_emotions
    /// </summary>
    public string EmojiEmotions => "emoji_emotions";

    /// <summary>
    /// emoji_events
    /// </summary>
    public string EmojiEvents => "emoji_events";

    /// <summary>
    /// emoji_flags
    /// </summary>
    public string EmojiFlags => "emoji_flags";

    /// <summary>
    /// emoji_food_beverage
    /// </summary>
    public string EmojiFoodBeverage => "emoji_food_beverage";

    /// <summary>
    /// emoji_language
    /// </summary>
    public string EmojiLanguage => "emoji_language";

    /// <summary>
    /// emoji_nature
    /// </summary>
    public string EmojiNature => "emoji_nature";

    /// <summary>
    /// emoji_objects
    /// </summary>
    public string EmojiObjects => "emoji_objects";

    /// <summary>
    /// emoji_people
    /// </summary>
    public string EmojiPeople => "emoji_people";

    /// <summary>
    /// emoji_symbols
    /// </summary>
    public string EmojiSymbols => "emoji_symbols";

    /// <summary>
    /// emoji_transportation
    /// </summary>
    public string EmojiTransportation => "emoji_transportation";

    /// <summary>
    /// emoticon
    /// </summary>
    public string Emoticon => "emoticon";

    /// <summary>
    /// empty_dashboard
    /// </summary>
    public string EmptyDashboard => "empty_dashboard";

    /// <summary>
    /// enable
    /// </summary>
    public string Enable => "enable";

    /// <summary>
    /// encrypted
    /// </summary>
    public string Encrypted => "encrypted";

    /// <summary>
    /// encrypted_add
    /// </summary>
    public string EncryptedAdd => "encrypted_add";

    /// <summary>
    /// encrypted_add_circle
    /// </summary>
    public string EncryptedAddCircle => "encrypted_add_circle";

    /// <summary>
    /// encrypted_minus_circle
    /// </summary>
    public string EncryptedMinusCircle => "encrypted_minus_circle";

    /// <summary>
    /// encrypted_off
    /// </summary>
    public string EncryptedOff => "encrypted_off";

    /// <summary>
    /// endocrinology
    /// </summary>
    public string Endocrinology => "endocrinology";

    /// <summary>
    /// energy
    /// </summary>
    public string Energy => "energy";

    /// <summary>
    /// energy_program_saving
    /// </summary>
    public string EnergyProgramSaving => "energy_program_saving";

    /// <summary>
    /// energy_program_time_used
    /// </summary>
    public string EnergyProgramTimeUsed => "energy_program_time_used";

    /// <summary>
    /// energy_savings_leaf
    /// </summary>
    public string EnergySavingsLeaf => "energy_savings_leaf";

    /// <summary>
    /// engineering
    /// </summary>
    public string Engineering => "engineering";

    /// <summary>
    /// enhanced_encryption
    /// </summary>
    public string EnhancedEncryption => "enhanced_encryption";

    /// <summary>
    /// ent
    /// </summary>
    public string Ent => "ent";

    /// <summary>
    /// enterprise
    /// </summary>
    public string Enterprise => "enterprise";

    /// <summary>
    /// enterprise_off
    /// </summary>
    public string EnterpriseOff => "enterprise_off";

    /// <summary>
    /// equal
    /// </summary>
    public string Equal => "equal";

    /// <summary>
    /// equalizer
    /// </summary>
    public string Equalizer => "equalizer";

    /// <summary>
    /// eraser_size_1
    /// </summary>
    public string EraserSize1 => "eraser_size_1";

    /// <summary>
    /// eraser_size_2
    /// </summary>
    public string EraserSize2 => "eraser_size_2";

    /// <summary>
    /// eraser_size_3
    /// </summary>
    public string EraserSize3 => "eraser_size_3";

    /// <summary>
    /// eraser_size_4
    /// </summary>
    public string EraserSize4 => "eraser_size_4";

    /// <summary>
    /// eraser_size_5
    /// </summary>
    public string EraserSize5 => "eraser_size_5";

    /// <summary>
    /// error
    /// </summary>
    public string Error => "error";

    /// <summary>
    /// error_circle_rounded
    /// </summary>
    public string ErrorCircleRounded => "error_circle_rounded";

    /// <summary>
    /// error_med
    /// </summary>
    public string ErrorMed => "error_med";

    /// <summary>
    /// error_outline
    /// </summary>
    public string ErrorOutline => "error_outline";

    /// <summary>
    /// escalator
    /// </summary>
    public string Escalator => "escalator";

    /// <summary>
    /// escalator_warning
    /// </summary>
    public string EscalatorWarning => "escalator_warning";

    /// <summary>
    /// euro
    /// </summary>
    public string Euro => "euro";

    /// <summary>
    /// euro_symbol
    /// </summary>
    public string EuroSymbol => "euro_symbol";

    /// <summary>
    /// ev_charger
    /// </summary>
    public string EvCharger => "ev_charger";

    /// <summary>
    /// ev_mobiledata_badge
    /// </summary>
    public string EvMobiledataBadge => "ev_mobiledata_badge";

    /// <summary>
    /// ev_shadow
    /// </summary>
    public string EvShadow => "ev_shadow";

    /// <summary>
    /// ev_shadow_add
    /// </summary>
    public string EvShadowAdd => "ev_shadow_add";

    /// <summary>
    /// ev_shadow_minus
    /// </summary>
    public string EvShadowMinus => "ev_shadow_minus";

    /// <summary>
    /// ev_station
    /// </summary>
    public string EvStation => "ev_station";

    /// <summary>
    /// event
    /// </summary>
    public string Event => "event";

    /// <summary>
    /// event_available
    /// </summary>
    public string EventAvailable => "event_available";

    /// <summary>
    /// event_busy
    /// </summary>
    public string EventBusy => "event_busy";

    /// <summary>
    /// event_list
    /// </summary>
    public string EventList => "event_list";

    /// <summary>
    /// event_note
    /// </summary>
    public string EventNote => "event_note";

    /// <summary>
    /// event_repeat
    /// </summary>
    public string EventRepeat => "event_repeat";

    /// <summary>
    /// event_seat
    /// </summary>
    public string EventSeat => "event_seat";

    /// <summary>
    /// event_upcoming
    /// </summary>
    public string EventUpcoming => "event_upcoming";

    /// <summary>
    /// exclamation
    /// </summary>
    public string Exclamation => "exclamation";

    /// <summary>
    /// exercise
    /// </summary>
    public string Exercise => "exercise";

    /// <summary>
    /// exit_to_app
    /// </summary>
    public string ExitToApp => "exit_to_app";

    /// <summary>
    /// expand
    /// </summary>
    public string Expand => "expand";

    /// <summary>
    /// expand_all
    /// </summary>
    public string ExpandAll => "expand_all";

    /// <summary>
    /// expand_circle_down
    /// </summary>
    public string ExpandCircleDown => "expand_circle_down";

    /// <summary>
    /// expand_circle_right
    /// </summary>
    public string ExpandCircleRight => "expand_circle_right";

    /// <summary>
    /// expand_circle_up
    /// </summary>
    public string ExpandCircleUp => "expand_circle_up";

    /// <summary>
    /// expand_content
    /// </summary>
    public string ExpandContent => "expand_content";

    /// <summary>
    /// expand_less
    /// </summary>
    public string ExpandLess => "expand_less";

    /// <summary>
    /// expand_more
    /// </summary>
    public string ExpandMore => "expand_more";

    /// <summary>
    /// expansion_panels
    /// </summary>
    public string ExpansionPanels => "expansion_panels";

    /// <summary>
    /// expension_panels
    /// </summary>
    public string ExpensionPanels => "expension_panels";

    /// <summary>
    /// experiment
    /// </summary>
    public string Experiment => "experiment";

    /// <summary>
    /// explicit
    /// </summary>
    public string Explicit => "explicit";

    /// <summary>
    /// explore
    /// </summary>
    public string Explore => "explore";

    /// <summary>
    /// explore_nearby
    /// </summary>
    public string ExploreNearby => "explore_nearby";

    /// <summary>
    /// explore_off
    /// </summary>
    public string ExploreOff => "explore_off";

    /// <summary>
    /// explosion
    /// </summary>
    public string Explosion => "explosion";

    /// <summary>
    /// export_notes
    /// </summary>
    public string ExportNotes => "export_notes";

    /// <summary>
    /// exposure
    /// </summary>
    public string Exposure => "exposure";

    /// <summary>
    /// exposure_neg_1
    /// </summary>
    public string ExposureNeg1 => "exposure_neg_1";

    /// <summary>
    /// exposure_neg_2
    /// </summary>
    public string ExposureNeg2 => "exposure_neg_2";

    /// <summary>
    /// exposure_plus_1
    /// </summary>
    public string ExposurePlus1 => "exposure_plus_1";

    /// <summary>
    /// exposure_plus_2
    /// </summary>
    public string ExposurePlus2 => "exposure_plus_2";

    /// <summary>
    /// exposure_zero
    /// </summary>
    public string ExposureZero => "exposure_zero";

    /// <summary>
    /// extension
    /// </summary>
    public string Extension => "extension";

    /// <summary>
    /// extension_off
    /// </summary>
    public string ExtensionOff => "extension_off";

    /// <summary>
    /// eye_tracking
    /// </summary>
    public string EyeTracking => "eye_tracking";

    /// <summary>
    /// eyebrow
    /// </summary>
    public string Eyebrow => "eyebrow";

    /// <summary>
    /// eyeglasses
    /// </summary>
    public string Eyeglasses => "eyeglasses";

    /// <summary>
    /// eyeglasses_2
    /// </summary>
    public string Eyeglasses2 => "eyeglasses_2";

    /// <summary>
    /// eyeglasses_2_sound
    /// </summary>
    public string Eyeglasses2Sound => "eyeglasses_2_sound";

    /// <summary>
    /// eyeglasses_3
    /// </summary>
    public string Eyeglasses3 => "eyeglasses_3";

    /// <summary>
    /// face
    /// </summary>
    public string Face => "face";

    /// <summary>
    /// face_2
    /// </summary>
    public string Face2 => "face_2";

    /// <summary>
    /// face_3
    /// </summary>
    public string Face3 => "face_3";

    /// <summary>
    /// face_4
    /// </summary>
    public string Face4 => "face_4";

    /// <summary>
    /// face_5
    /// </summary>
    public string Face5 => "face_5";

    /// <summary>
    /// face_6
    /// </summary>
    public string Face6 => "face_6";

    /// <summary>
    /// face_down
    /// </summary>
    public string FaceDown => "face_down";

    /// <summary>
    /// face_left
    /// </summary>
    public string FaceLeft => "face_left";

    /// <summary>
    /// face_nod
    /// </summary>
    public string FaceNod => "face_nod";

    /// <summary>
    /// face_retouching_natural
    /// </summary>
    public string FaceRetouchingNatural => "face_retouching_natural";

    /// <summary>
    /// face_retouching_off
    /// </summary>
    public string FaceRetouchingOff => "face_retouching_off";

    /// <summary>
    /// face_right
    /// </summary>
    public string FaceRight => "face_right";

    /// <summary>
    /// face_shake
    /// </summary>
    public string FaceShake => "face_shake";

    /// <summary>
    /// face_unlock
    /// </summary>
    public string FaceUnlock => "face_unlock";

    /// <summary>
    /// face_up
    /// </summary>
    public string FaceUp => "face_up";

    /// <summary>
    /// fact_check
    /// </summary>
    public string FactCheck => "fact_check";

    /// <summary>
    /// factory
    /// </summary>
    public string Factory => "factory";

    /// <summary>
    /// falling
    /// </summary>
    public string Falling => "falling";

    /// <summary>
    /// familiar_face_and_zone
    /// </summary>
    public string FamiliarFaceAndZone => "familiar_face_and_zone";

    /// <summary>
    /// family_group
    /// </summary>
    public string FamilyGroup => "family_group";

    /// <summary>
    /// family_history
    /// </summary>
    public string FamilyHistory => "family_history";

    /// <summary>
    /// family_home
    /// </summary>
    public string FamilyHome => "family_home";

    /// <summary>
    /// family_link
    /// </summary>
    public string FamilyLink => "family_link";

    /// <summary>
    /// family_restroom
    /// </summary>
    public string FamilyRestroom => "family_restroom";

    /// <summary>
    /// family_star
    /// </summary>
    public string FamilyStar => "family_star";

    /// <summary>
    /// fan_focus
    /// </summary>
    public string FanFocus => "fan_focus";

    /// <summary>
    /// fan_indirect
    /// </summary>
    public string FanIndirect => "fan_indirect";

    /// <summary>
    /// farsight_digital
    /// </summary>
    public string FarsightDigital => "farsight_digital";

    /// <summary>
    /// fast_forward
    /// </summary>
    public string FastForward => "fast_forward";

    /// <summary>
    /// fast_rewind
    /// </summary>
    public string FastRewind => "fast_rewind";

    /// <summary>
    /// fastfood
    /// </summary>
    public string Fastfood => "fastfood";

    /// <summary>
    /// faucet
    /// </summary>
    public string Faucet => "faucet";

    /// <summary>
    /// favorite
    /// </summary>
    public string Favorite => "favorite";

    /// <summary>
    /// favorite_border
    /// </summary>
    public string FavoriteBorder => "favorite_border";

    /// <summary>
    /// fax
    /// </summary>
    public string Fax => "fax";

    /// <summary>
    /// feature_search
    /// </summary>
    public string FeatureSearch => "feature_search";

    /// <summary>
    /// featured_play_list
    /// </summary>
    public string FeaturedPlayList => "featured_play_list";

    /// <summary>
    /// featured_seasonal_and_gifts
    /// </summary>
    public string FeaturedSeasonalAndGifts => "featured_seasonal_and_gifts";

    /// <summary>
    /// featured_video
    /// </summary>
    public string FeaturedVideo => "featured_video";

    /// <summary>
    /// feed
    /// </summary>
    public string Feed => "feed";

    /// <summary>
    /// feedback
    /// </summary>
    public string Feedback => "feedback";

    /// <summary>
    /// female
    /// </summary>
    public string Female => "female";

    /// <summary>
    /// femur
    /// </summary>
    public string Femur => "femur";

    /// <summary>
    /// femur_alt
    /// </summary>
    public string FemurAlt => "femur_alt";

    /// <summary>
    /// fence
    /// </summary>
    public string Fence => "fence";

    /// <summary>
    /// fertile
    /// </summary>
    public string Fertile => "fertile";

    /// <summary>
    /// festival
    /// </summary>
    public string Festival => "festival";

    /// <summary>
    /// fiber_dvr
    /// </summary>
    public string FiberDvr => "fiber_dvr";

    /// <summary>
    /// fiber_manual_record
    /// </summary>
    public string FiberManualRecord => "fiber_manual_record";

    /// <summary>
    /// fiber_new
    /// </summary>
    public string FiberNew => "fiber_new";

    /// <summary>
    /// fiber_pin
    /// </summary>
    public string FiberPin => "fiber_pin";

    /// <summary>
    /// fiber_smart_record
    /// </summary>
    public string FiberSmartRecord => "fiber_smart_record";

    /// <summary>
    /// file_copy
    /// </summary>
    public string FileCopy => "file_copy";

    /// <summary>
    /// file_copy_off
    /// </summary>
    public string FileCopyOff => "file_copy_off";

    /// <summary>
    /// file_download
    /// </summary>
    public string FileDownload => "file_download";

    /// <summary>
    /// file_download_done
    /// </summary>
    public string FileDownloadDone => "file_download_done";

    /// <summary>
    /// file_download_off
    /// </summary>
    public string FileDownloadOff => "file_download_off";

    /// <summary>
    /// file_export
    /// </summary>
    public string FileExport => "file_export";

    /// <summary>
    /// file_json
    /// </summary>
    public string FileJson => "file_json";

    /// <summary>
    /// file_map
    /// </summary>
    public string FileMap => "file_map";

    /// <summary>
    /// file_map_stack
    /// </summary>
    public string FileMapStack => "file_map_stack";

    /// <summary>
    /// file_open
    /// </summary>
    public string FileOpen => "file_open";

    /// <summary>
    /// file_png
    /// </summary>
    public string FilePng => "file_png";

    /// <summary>
    /// file_present
    /// </summary>
    public string FilePresent => "file_present";

    /// <summary>
    /// file_save
    /// </summary>
    public string FileSave => "file_save";

    /// <summary>
    /// file_save_off
    /// </summary>
    public string FileSaveOff => "file_save_off";

    /// <summary>
    /// file_upload
    /// </summary>
    public string FileUpload => "file_upload";

    /// <summary>
    /// file_upload_off
    /// </summary>
    public string FileUploadOff => "file_upload_off";

    /// <summary>
    /// files
    /// </summary>
    public string Files => "files";

    /// <summary>
    /// filter
    /// </summary>
    public string Filter => "filter";

    /// <summary>
    /// filter_1
    /// </summary>
    public string Filter1 => "filter_1";

    /// <summary>
    /// filter_2
    /// </summary>
    public string Filter2 => "filter_2";

    /// <summary>
    /// filter_3
    /// </summary>
    public string Filter3 => "filter_3";

    /// <summary>
    /// filter_4
    /// </summary>
    public string Filter4 => "filter_4";

    /// <summary>
    /// filter_5
    /// </summary>
    public string Filter5 => "filter_5";

    /// <summary>
    /// filter_6
    /// </summary>
    public string Filter6 => "filter_6";

    /// <summary>
    /// filter_7
    /// </summary>
    public string Filter7 => "filter_7";

    /// <summary>
    /// filter_8
    /// </summary>
    public string Filter8 => "filter_8";

    /// <summary>
    /// filter_9
    /// </summary>
    public string Filter9 => "filter_9";

    /// <summary>
    /// filter_9_plus
    /// </summary>
    public string Filter9Plus => "filter_9_plus";

    /// <summary>
    /// filter_alt
    /// </summary>
    public string FilterAlt => "filter_alt";

    /// <summary>
    /// filter_alt_off
    /// </summary>
    public string FilterAltOff => "filter_alt_off";

    /// <summary>
    /// filter_arrow_right
    /// </summary>
    public string FilterArrowRight => "filter_arrow_right";

    /// <summary>
    /// filter_b_and_w
    /// </summary>
    public string FilterBAndW => "filter_b_and_w";

    /// <summary>
    /// filter_center_focus
    /// </summary>
    public string FilterCenterFocus => "filter_center_focus";

    /// <summary>
    /// filter_drama
    /// </summary>
    public string FilterDrama => "filter_drama";

    /// <summary>
    /// filter_frames
    /// </summary>
    public string FilterFrames => "filter_frames";

    /// <summary>
    /// filter_hdr
    /// </summary>
    public string FilterHdr => "filter_hdr";

    /// <summary>
    /// filter_list
    /// </summary>
    public string FilterList => "filter_list";

    /// <summary>
    /// filter_list_alt
    /// </summary>
    public string FilterListAlt => "filter_list_alt";

    /// <summary>
    /// filter_list_off
    /// </summary>
    public string FilterListOff => "filter_list_off";

    /// <summary>
    /// filter_none
    /// </summary>
    public string FilterNone => "filter_none";

    /// <summary>
    /// filter_retrolux
    /// </summary>
    public string FilterRetrolux => "filter_retrolux";

    /// <summary>
    /// filter_tilt_shift
    /// </summary>
    public string FilterTiltShift => "filter_tilt_shift";

    /// <summary>
    /// filter_vintage
    /// </summary>
    public string FilterVintage => "filter_vintage";

    /// <summary>
    /// finance
    /// </summary>
    public string Finance => "finance";

    /// <summary>
    /// finance_chip
    /// </summary>
    public string FinanceChip => "finance_chip";

    /// <summary>
    /// finance_mode
    /// </summary>
    public string FinanceMode => "finance_mode";

    /// <summary>
    /// find_in_page
    /// </summary>
    public string FindInPage => "find_in_page";

    /// <summary>
    /// find_replace
    /// </summary>
    public string FindReplace => "find_replace";

    /// <summary>
    /// fingerprint
    /// </summary>
    public string Fingerprint => "fingerprint";

    /// <summary>
    /// fingerprint_off
    /// </summary>
    public string FingerprintOff => "fingerprint_off";

    /// <summary>
    /// fire_check
    /// </summary>
    public string FireCheck => "fire_check";

    /// <summary>
    /// fire_extinguisher
    /// </summary>
    public string FireExtinguisher => "fire_extinguisher";

    /// <summary>
    /// fire_hydrant
    /// </summary>
    public string FireHydrant => "fire_hydrant";

    /// <summary>
    /// fire_truck
    /// </summary>
    public string FireTruck => "fire_truck";

    /// <summary>
    /// fireplace
    /// </summary>
    public string Fireplace => "fireplace";

    /// <summary>
    /// first_page
    /// </summary>
    public string FirstPage => "first_page";

    /// <summary>
    /// fit_page
    /// </summary>
    public string FitPage => "fit_page";

    /// <summary>
    /// fit_page_height
    /// </summary>
    public string FitPageHeight => "fit_page_height";

    /// <summary>
    /// fit_page_width
    /// </summary>
    public string FitPageWidth => "fit_page_width";

    /// <summary>
    /// fit_screen
    /// </summary>
    public string FitScreen => "fit_screen";

    /// <summary>
    /// fit_width
    /// </summary>
    public string FitWidth => "fit_width";

    /// <summary>
    /// fitness_center
    /// </summary>
    public string FitnessCenter => "fitness_center";

    /// <summary>
    /// fitness_tracker
    /// </summary>
    public string FitnessTracker => "fitness_tracker";

    /// <summary>
    /// fitness_trackers
    /// </summary>
    public string FitnessTrackers => "fitness_trackers";

    /// <summary>
    /// flag
    /// </summary>
    public string Flag => "flag";

    /// <summary>
    /// flag_2
    /// </summary>
    public string Flag2 => "flag_2";

    /// <summary>
    /// flag_check
    /// </summary>
    public string FlagCheck => "flag_check";

    /// <summary>
    /// flag_circle
    /// </summary>
    public string FlagCircle => "flag_circle";

    /// <summary>
    /// flag_filled
    /// </summary>
    public string FlagFilled => "flag_filled";

    /// <summary>
    /// flaky
    /// </summary>
    public string Flaky => "flaky";

    /// <summary>
    /// flare
    /// </summary>
    public string Flare => "flare";

    /// <summary>
    /// flash_auto
    /// </summary>
    public string FlashAuto => "flash_auto";

    /// <summary>
    /// flash_off
    /// </summary>
    public string FlashOff => "flash_off";

    /// <summary>
    /// flash_on
    /// </summary>
    public string FlashOn => "flash_on";

    /// <summary>
    /// flashlight_off
    /// </summary>
    public string FlashlightOff => "flashlight_off";

    /// <summary>
    /// flashlight_on
    /// </summary>
    public string FlashlightOn => "flashlight_on";

    /// <summary>
    /// flatware
    /// </summary>
    public string Flatware => "flatware";

    /// <summary>
    /// flex_direction
    /// </summary>
    public string FlexDirection => "flex_direction";

    /// <summary>
    /// flex_no_wrap
    /// </summary>
    public string FlexNoWrap => "flex_no_wrap";

    /// <summary>
    /// flex_wrap
    /// </summary>
    public string FlexWrap => "flex_wrap";

    /// <summary>
    /// flight
    /// </summary>
    public string Flight => "flight";

    /// <summary>
    /// flight_class
    /// </summary>
    public string FlightClass => "flight_class";

    /// <summary>
    /// flight_land
    /// </summary>
    public string FlightLand => "flight_land";

    /// <summary>
    /// flight_takeoff
    /// </summary>
    public string FlightTakeoff => "flight_takeoff";

    /// <summary>
    /// flights_and_hotels
    /// </summary>
    public string FlightsAndHotels => "flights_and_hotels";

    /// <summary>
    /// flightsmode
    /// </summary>
    public string Flightsmode => "flightsmode";

    /// <summary>
    /// flip
    /// </summary>
    public string Flip => "flip";

    /// <summary>
    /// flip_camera_android
    /// </summary>
    public string FlipCameraAndroid => "flip_camera_android";

    /// <summary>
    /// flip_camera_ios
    /// </summary>
    public string FlipCameraIos => "flip_camera_ios";

    /// <summary>
    /// flip_to_back
    /// </summary>
    public string FlipToBack => "flip_to_back";

    /// <summary>
    /// flip_to_front
    /// </summary>
    public string FlipToFront => "flip_to_front";

    /// <summary>
    /// float_landscape_2
    /// </summary>
    public string FloatLandscape2 => "float_landscape_2";

    /// <summary>
    /// float_portrait_2
    /// </summary>
    public string FloatPortrait2 => "float_portrait_2";

    /// <summary>
    /// flood
    /// </summary>
    public string Flood => "flood";

    /// <summary>
    /// floor
    /// </summary>
    public string Floor => "floor";

    /// <summary>
    /// floor_lamp
    /// </summary>
    public string FloorLamp => "floor_lamp";

    /// <summary>
    /// flourescent
    /// </summary>
    public string Flourescent => "flourescent";

    /// <summary>
    /// flowchart
    /// </summary>
    public string Flowchart => "flowchart";

    /// <summary>
    /// flowsheet
    /// </summary>
    public string Flowsheet => "flowsheet";

    /// <summary>
    /// fluid
    /// </summary>
    public string Fluid => "fluid";

    /// <summary>
    /// fluid_balance
    /// </summary>
    public string FluidBalance => "fluid_balance";

    /// <summary>
    /// fluid_med
    /// </summary>
    public string FluidMed => "fluid_med";

    /// <summary>
    /// fluorescent
    /// </summary>
    public string Fluorescent => "fluorescent";

    /// <summary>
    /// flutter
    /// </summary>
    public string Flutter => "flutter";

    /// <summary>
    /// flutter_dash
    /// </summary>
    public string FlutterDash => "flutter_dash";

    /// <summary>
    /// flyover
    /// </summary>
    public string Flyover => "flyover";

    /// <summary>
    /// fmd_bad
    /// </summary>
    public string FmdBad => "fmd_bad";

    /// <summary>
    /// fmd_good
    /// </summary>
    public string FmdGood => "fmd_good";

    /// <summary>
    /// foggy
    /// </summary>
    public string Foggy => "foggy";

    /// <summary>
    /// folded_hands
    /// </summary>
    public string FoldedHands => "folded_hands";

    /// <summary>
    /// folder
    /// </summary>
    public string Folder => "folder";

    /// <summary>
    /// folder_check
    /// </summary>
    public string FolderCheck => "folder_check";

    /// <summary>
    /// folder_check_2
    /// </summary>
    public string FolderCheck2 => "folder_check_2";

    /// <summary>
    /// folder_code
    /// </summary>
    public string FolderCode => "folder_code";

    /// <summary>
    /// folder_copy
    /// </summary>
    public string FolderCopy => "folder_copy";

    /// <summary>
    /// folder_data
    /// </summary>
    public string FolderData => "folder_data";

    /// <summary>
    /// folder_delete
    /// </summary>
    public string FolderDelete => "folder_delete";

    /// <summary>
    /// folder_eye
    /// </summary>
    public string FolderEye => "folder_eye";

    /// <summary>
    /// folder_info
    /// </summary>
    public string FolderInfo => "folder_info";

    /// <summary>
    /// folder_limited
    /// </summary>
    public string FolderLimited => "folder_limited";

    /// <summary>
    /// folder_managed
    /// </summary>
    public string FolderManaged => "folder_managed";

    /// <summary>
    /// folder_match
    /// </summary>
    public string FolderMatch => "folder_match";

    /// <summary>
    /// folder_off
    /// </summary>
    public string FolderOff => "folder_off";

    /// <summary>
    /// folder_open
    /// </summary>
    public string FolderOpen => "folder_open";

    /// <summary>
    /// folder_shared
    /// </summary>
    public string FolderShared => "folder_shared";

    /// <summary>
    /// folder_special
    /// </summary>
    public string FolderSpecial => "folder_special";

    /// <summary>
    /// folder_supervised
    /// </summary>
    public string FolderSupervised => "folder_supervised";

    /// <summary>
    /// folder_zip
    /// </summary>
    public string FolderZip => "folder_zip";

    /// <summary>
    /// follow_the_signs
    /// </summary>
    public string FollowTheSigns => "follow_the_signs";

    /// <summary>
    /// font_download
    /// </summary>
    public string FontDownload => "font_download";

    /// <summary>
    /// font_download_off
    /// </summary>
    public string FontDownloadOff => "font_download_off";

    /// <summary>
    /// food_bank
    /// </summary>
    public string FoodBank => "food_bank";

    /// <summary>
    /// foot_bones
    /// </summary>
    public string FootBones => "foot_bones";

    /// <summary>
    /// footprint
    /// </summary>
    public string Footprint => "footprint";

    /// <summary>
    /// for_you
    /// </summary>
    public string ForYou => "for_you";

    /// <summary>
    /// forest
    /// </summary>
    public string Forest => "forest";

    /// <summary>
    /// fork_chart
    /// </summary>
    public string ForkChart => "fork_chart";

    /// <summary>
    /// fork_left
    /// </summary>
    public string ForkLeft => "fork_left";

    /// <summary>
    /// fork_right
    /// </summary>
    public string ForkRight => "fork_right";

    /// <summary>
    /// fork_spoon
    /// </summary>
    public string ForkSpoon => "fork_spoon";

    /// <summary>
    /// forklift
    /// </summary>
    public string Forklift => "forklift";

    /// <summary>
    /// format_align_center
    /// </summary>
    public string FormatAlignCenter => "format_align_center";

    /// <summary>
    /// format_align_justify
    /// </summary>
    public string FormatAlignJustify => "format_align_justify";

    /// <summary>
    /// format_align_left
    /// </summary>
    public string FormatAlignLeft => "format_align_left";

    /// <summary>
    /// format_align_right
    /// </summary>
    public string FormatAlignRight => "format_align_right";

    /// <summary>
    /// format_bold
    /// </summary>
    public string FormatBold => "format_bold";

    /// <summary>
    /// format_clear
    /// </summary>
    public string FormatClear => "format_clear";

    /// <summary>
    /// format_color_fill
    /// </summary>
    public string FormatColorFill => "format_color_fill";

    /// <summary>
    /// format_color_reset
    /// </summary>
    public string FormatColorReset => "format_color_reset";

    /// <summary>
    /// format_color_text
    /// </summary>
    public string FormatColorText => "format_color_text";

    /// <summary>
    /// format_h1
    /// </summary>
    public string FormatH1 => "format_h1";

    /// <summary>
    /// format_h2
    /// </summary>
    public string FormatH2 => "format_h2";

    /// <summary>
    /// format_h3
    /// </summary>
    public string FormatH3 => "format_h3";

    /// <summary>
    /// format_h4
    /// </summary>
    public string FormatH4 => "format_h4";

    /// <summary>
    /// format_h5
    /// </summary>
    public string FormatH5 => "format_h5";

    /// <summary>
    /// format_h6
    /// </summary>
    public string FormatH6 => "format_h6";

    /// <summary>
    /// format_image_back
    /// </summary>
    public string FormatImageBack => "format_image_back";

    /// <summary>
    /// format_image_break_left
    /// </summary>
    public string FormatImageBreakLeft => "format_image_break_left";

    /// <summary>
    /// format_image_break_right
    /// </summary>
    public string FormatImageBreakRight => "format_image_break_right";

    /// <summary>
    /// format_image_front
    /// </summary>
    public string FormatImageFront => "format_image_front";

    /// <summary>
    /// format_image_inline_left
    /// </summary>
    public string FormatImageInlineLeft => "format_image_inline_left";

    /// <summary>
    /// format_image_inline_right
    /// </summary>
    public string FormatImageInlineRight => "format_image_inline_right";

    /// <summary>
    /// format_image_left
    /// </summary>
    public string FormatImageLeft => "format_image_left";

    /// <summary>
    /// format_image_right
    /// </summary>
    public string FormatImageRight => "format_image_right";

    /// <summary>
    /// format_indent_decrease
    /// </summary>
    public string FormatIndentDecrease => "format_indent_decrease";

    /// <summary>
    /// format_indent_increase
    /// </summary>
    public string FormatIndentIncrease => "format_indent_increase";

    /// <summary>
    /// format_ink_highlighter
    /// </summary>
    public string FormatInkHighlighter => "format_ink_highlighter";

    /// <summary>
    /// format_italic
    /// </summary>
    public string FormatItalic => "format_italic";

    /// <summary>
    /// format_letter_spacing
    /// </summary>
    public string FormatLetterSpacing => "format_letter_spacing";

    /// <summary>
    /// format_letter_spacing_2
    /// </summary>
    public string FormatLetterSpacing2 => "format_letter_spacing_2";

    /// <summary>
    /// format_letter_spacing_standard
    /// </summary>
    public string FormatLetterSpacingStandard => "format_letter_spacing_standard";

    /// <summary>
    /// format_letter_spacing_wide
    /// </summary>
    public string FormatLetterSpacingWide => "format_letter_spacing_wide";

    /// <summary>
    /// format_letter_spacing_wider
    /// </summary>
    public string FormatLetterSpacingWider => "format_letter_spacing_wider";

    /// <summary>
    /// format_line_spacing
    /// </summary>
    public string FormatLineSpacing => "format_line_spacing";

    /// <summary>
    /// format_list_bulleted
    /// </summary>
    public string FormatListBulleted => "format_list_bulleted";

    /// <summary>
    /// format_list_bulleted_add
    /// </summary>
    public string FormatListBulletedAdd => "format_list_bulleted_add";

    /// <summary>
    /// format_list_numbered
    /// </summary>
    public string FormatListNumbered => "format_list_numbered";

    /// <summary>
    /// format_list_numbered_rtl
    /// </summary>
    public string FormatListNumberedRtl => "format_list_numbered_rtl";

    /// <summary>
    /// format_overline
    /// </summary>
    public string FormatOverline => "format_overline";

    /// <summary>
    /// format_paint
    /// </summary>
    public string FormatPaint => "format_paint";

    /// <summary>
    /// format_paint_off
    /// </summary>
    public string FormatPaintOff => "format_paint_off";

    /// <summary>
    /// format_paragraph
    /// </summary>
    public string FormatParagraph => "format_paragraph";

    /// <summary>
    /// format_quote
    /// </summary>
    public string FormatQuote => "format_quote";

    /// <summary>
    /// format_quote_off
    /// </summary>
    public string FormatQuoteOff => "format_quote_off";

    /// <summary>
    /// format_shapes
    /// </summary>
    public string FormatShapes => "format_shapes";

    /// <summary>
    /// format_size
    /// </summary>
    public string FormatSize => "format_size";

    /// <summary>
    /// format_strikethrough
    /// </summary>
    public string FormatStrikethrough => "format_strikethrough";

    /// <summary>
    /// format_text_clip
    /// </summary>
    public string FormatTextClip => "format_text_clip";

    /// <summary>
    /// format_text_overflow
    /// </summary>
    public string FormatTextOverflow => "format_text_overflow";

    /// <summary>
    /// format_text_wrap
    /// </summary>
    public string FormatTextWrap => "format_text_wrap";

    /// <summary>
    /// format_textdirection_l_to_r
    /// </summary>
    public string FormatTextdirectionLToR => "format_textdirection_l_to_r";

    /// <summary>
    /// format_textdirection_r_to_l
    /// </summary>
    public string FormatTextdirectionRToL => "format_textdirection_r_to_l";

    /// <summary>
    /// format_textdirection_vertical
    /// </summary>
    public string FormatTextdirectionVertical => "format_textdirection_vertical";

    /// <summary>
    /// format_underlined
    /// </summary>
    public string FormatUnderlined => "format_underlined";

    /// <summary>
    /// format_underlined_squiggle
    /// </summary>
    public string FormatUnderlinedSquiggle => "format_underlined_squiggle";

    /// <summary>
    /// forms_add_on
    /// </summary>
    public string FormsAddOn => "forms_add_on";

    /// <summary>
    /// forms_apps_script
    /// </summary>
    public string FormsAppsScript => "forms_apps_script";

    /// <summary>
    /// fort
    /// </summary>
    public string Fort => "fort";

    /// <summary>
    /// forum
    /// </summary>
    public string Forum => "forum";

    /// <summary>
    /// forward
    /// </summary>
    public string Forward => "forward";

    /// <summary>
    /// forward_10
    /// </summary>
    public string Forward10 => "forward_10";

    /// <summary>
    /// forward_30
    /// </summary>
    public string Forward30 => "forward_30";

    /// <summary>
    /// forward_5
    /// </summary>
    public string Forward5 => "forward_5";

    /// <summary>
    /// forward_circle
    /// </summary>
    public string ForwardCircle => "forward_circle";

    /// <summary>
    /// forward_media
    /// </summary>
    public string ForwardMedia => "forward_media";

    /// <summary>
    /// forward_to_inbox
    /// </summary>
    public string ForwardToInbox => "forward_to_inbox";

    /// <summary>
    /// foundation
    /// </summary>
    public string Foundation => "foundation";

    /// <summary>
    /// fragrance
    /// </summary>
    public string Fragrance => "fragrance";

    /// <summary>
    /// frame_bug
    /// </summary>
    public string FrameBug => "frame_bug";

    /// <summary>
    /// frame_exclamation
    /// </summary>
    public string FrameExclamation => "frame_exclamation";

    /// <summary>
    /// frame_inspect
    /// </summary>
    public string FrameInspect => "frame_inspect";

    /// <summary>
    /// frame_person
    /// </summary>
    public string FramePerson => "frame_person";

    /// <summary>
    /// frame_person_mic
    /// </summary>
    public string FramePersonMic => "frame_person_mic";

    /// <summary>
    /// frame_person_off
    /// </summary>
    public string FramePersonOff => "frame_person_off";

    /// <summary>
    /// frame_reload
    /// </summary>
    public string FrameReload => "frame_reload";

    /// <summary>
    /// frame_source
    /// </summary>
    public string FrameSource => "frame_source";

    /// <summary>
    /// free_breakfast
    /// </summary>
    public string FreeBreakfast => "free_breakfast";

    /// <summary>
    /// free_cancellation
    /// </summary>
    public string FreeCancellation => "free_cancellation";

    /// <summary>
    /// front_hand
    /// </summary>
    public string FrontHand => "front_hand";

    /// <summary>
    /// front_loader
    /// </summary>
    public string FrontLoader => "front_loader";

    /// <summary>
    /// full_coverage
    /// </summary>
    public string FullCoverage => "full_coverage";

    /// <summary>
    /// full_hd
    /// </summary>
    public string FullHd => "full_hd";

    /// <summary>
    /// full_stacked_bar_chart
    /// </summary>
    public string FullStackedBarChart => "full_stacked_bar_chart";

    /// <summary>
    /// fullscreen
    /// </summary>
    public string Fullscreen => "fullscreen";

    /// <summary>
    /// fullscreen_exit
    /// </summary>
    public string FullscreenExit => "fullscreen_exit";

    /// <summary>
    /// fullscreen_portrait
    /// </summary>
    public string FullscreenPortrait => "fullscreen_portrait";

    /// <summary>
    /// function
    /// </summary>
    public string Function => "function";

    /// <summary>
    /// functions
    /// </summary>
    public string Functions => "functions";
}
