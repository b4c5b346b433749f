/*
 * Maps each PascalCase property of MaterialSymbols to a fixed lowercase, underscore-separated
 * name, from playlist_add_circle up to shield_question. No property takes input, reads or writes a
 * field, or calls another member. Properties can therefore be read in any order and any number of
 * times, and each read of a given property yields an equal string. A caller holding a
 * MaterialSymbols instance reads a property and gets back its literal. Every getter is a single
 * return statement with no branches, and the class is declared as implementing IIconSet.
 */
using Microsoft.AspNetCore.Components;
using System.Collections.Generic;

namespace Pellazo.Blazor.Icons;

public partial class MaterialSymbols : IIconSet
{
    /// <summary>
    /// The returned name follows from the property name: each capital letter starts a new segment,
    /// segments are lowercased and joined with underscores. So Playlist|Add|Circle becomes
    /// playlist_add_circle. The properties are listed in ordinal order of those returned values
    /// rather than of the property names. A new property placed by its value keeps that order.
    /// </summary>
    public string PlaylistAddCircle
    {
        get
        {
            // The $ prefix adds nothing here because the literal holds no braces, so the getter
            // returns exactly the characters shown. If a returned name ever needed a literal
            // brace, it would have to be doubled, as {{ or }}, or it would be read as an
            // interpolation hole.
            return $"playlist_add_circle";
        }
    }
    /// <summary>
    /// Like every property in this list, this is an instance member with only a getter. A caller
    /// needs a MaterialSymbols instance to read it, and no code can assign it a different value.
    /// </summary>
    public string PlaylistPlay
    {
        get
        {
            return $"playlist_play";
        }
    }
    /// <summary>
    /// The property name and the returned literal are not linked by any code. Renaming the property
    /// breaks callers that refer to it by name but leaves the string unchanged. Editing the literal
    /// silently changes the value every caller receives, with no check that the new text matches
    /// the naming rule.
    /// </summary>
    public string PlaylistRemove
    {
        get
        {
            return $"playlist_remove";
        }
    }
    public string PlugConnect
    {
        get
        {
            return $"plug_connect";
        }
    }
    public string Plumbing
    {
        get
        {
            return $"plumbing";
        }
    }
    /// <summary>
    /// The word One stays a word segment, so PlusOne yields plus_one. Digits are handled
    /// differently, as the QrCode2 entries show.
    /// </summary>
    public string PlusOne
    {
        get
        {
            return $"plus_one";
        }
    }
    public string Podcasts
    {
        get
        {
            return $"podcasts";
        }
    }
    public string Podiatry
    {
        get
        {
            return $"podiatry";
        }
    }
    public string Podium
    {
        get
        {
            return $"podium";
        }
    }
    public string PointOfSale
    {
        get
        {
            return $"point_of_sale";
        }
    }
    public string PointScan
    {
        get
        {
            return $"point_scan";
        }
    }
    public string PokerChip
    {
        get
        {
            return $"poker_chip";
        }
    }
    public string Policy
    {
        get
        {
            return $"policy";
        }
    }
    public string PolicyAlert
    {
        get
        {
            return $"policy_alert";
        }
    }
    public string Poll
    {
        get
        {
            return $"poll";
        }
    }
    public string Polyline
    {
        get
        {
            return $"polyline";
        }
    }
    public string Polymer
    {
        get
        {
            return $"polymer";
        }
    }
    public string Pool
    {
        get
        {
            return $"pool";
        }
    }
    public string PortableWifiOff
    {
        get
        {
            return $"portable_wifi_off";
        }
    }
    public string Portrait
    {
        get
        {
            return $"portrait";
        }
    }
    /// <summary>
    /// Three words give three segments: Position|Bottom|Left becomes position_bottom_left.
    /// PositionBottomRight follows it because left sorts before right.
    /// </summary>
    public string PositionBottomLeft
    {
        get
        {
            return $"position_bottom_left";
        }
    }
    public string PositionBottomRight
    {
        get
        {
            return $"position_bottom_right";
        }
    }
    public string PositionTopRight
    {
        get
        {
            return $"position_top_right";
        }
    }
    public string Post
    {
        get
        {
            return $"post";
        }
    }
    public string PostAdd
    {
        get
        {
            return $"post_add";
        }
    }
    public string PottedPlant
    {
        get
        {
            return $"potted_plant";
        }
    }
    public string Power
    {
        get
        {
            return $"power";
        }
    }
    public string PowerInput
    {
        get
        {
            return $"power_input";
        }
    }
    public string PowerOff
    {
        get
        {
            return $"power_off";
        }
    }
    /// <summary>
    /// PowerRounded comes after PowerOff because power_off sorts before power_rounded, comparing o
    /// with r.
    /// </summary>
    public string PowerRounded
    {
        get
        {
            return $"power_rounded";
        }
    }
    public string PowerSettingsCircle
    {
        get
        {
            return $"power_settings_circle";
        }
    }
    /// <summary>
    /// PowerSettingsCircle precedes this entry because power_settings_circle sorts before
    /// power_settings_new, comparing c with n.
    /// </summary>
    public string PowerSettingsNew
    {
        get
        {
            return $"power_settings_new";
        }
    }
    public string PrayerTimes
    {
        get
        {
            return $"prayer_times";
        }
    }
    public string PrecisionManufacturing
    {
        get
        {
            return $"precision_manufacturing";
        }
    }
    public string Pregnancy
    {
        get
        {
            return $"pregnancy";
        }
    }
    public string PregnantWoman
    {
        get
        {
            return $"pregnant_woman";
        }
    }
    public string Preliminary
    {
        get
        {
            return $"preliminary";
        }
    }
    public string Prescriptions
    {
        get
        {
            return $"prescriptions";
        }
    }
    public string PresentToAll
    {
        get
        {
            return $"present_to_all";
        }
    }
    public string Preview
    {
        get
        {
            return $"preview";
        }
    }
    public string PreviewOff
    {
        get
        {
            return $"preview_off";
        }
    }
    public string PriceChange
    {
        get
        {
            return $"price_change";
        }
    }
    public string PriceCheck
    {
        get
        {
            return $"price_check";
        }
    }
    public string Print
    {
        get
        {
            return $"print";
        }
    }
    public string PrintAdd
    {
        get
        {
            return $"print_add";
        }
    }
    public string PrintConnect
    {
        get
        {
            return $"print_connect";
        }
    }
    public string PrintDisabled
    {
        get
        {
            return $"print_disabled";
        }
    }
    public string PrintError
    {
        get
        {
            return $"print_error";
        }
    }
    public string PrintLock
    {
        get
        {
            return $"print_lock";
        }
    }
    public string Priority
    {
        get
        {
            return $"priority";
        }
    }
    public string PriorityHigh
    {
        get
        {
            return $"priority_high";
        }
    }
    public string Privacy
    {
        get
        {
            return $"privacy";
        }
    }
    public string PrivacyTip
    {
        get
        {
            return $"privacy_tip";
        }
    }
    public string PrivateConnectivity
    {
        get
        {
            return $"private_connectivity";
        }
    }
    public string Problem
    {
        get
        {
            return $"problem";
        }
    }
    public string Procedure
    {
        get
        {
            return $"procedure";
        }
    }
    public string ProcessChart
    {
        get
        {
            return $"process_chart";
        }
    }
    /// <summary>
    /// Production|Quantity|Limits becomes production_quantity_limits. It sorts before productivity
    /// because, after the shared prefix producti, o comes before v.
    /// </summary>
    public string ProductionQuantityLimits
    {
        get
        {
            return $"production_quantity_limits";
        }
    }
    public string Productivity
    {
        get
        {
            return $"productivity";
        }
    }
    public string ProgressActivity
    {
        get
        {
            return $"progress_activity";
        }
    }
    public string PromptSuggestion
    {
        get
        {
            return $"prompt_suggestion";
        }
    }
    public string Propane
    {
        get
        {
            return $"propane";
        }
    }
    public string PropaneTank
    {
        get
        {
            return $"propane_tank";
        }
    }
    public string Psychiatry
    {
        get
        {
            return $"psychiatry";
        }
    }
    public string Psychology
    {
        get
        {
            return $"psychology";
        }
    }
    public string PsychologyAlt
    {
        get
        {
            return $"psychology_alt";
        }
    }
    /// <summary>
    /// The name Public is a legal identifier even though public is a C# keyword, because keywords
    /// are case sensitive. The returned value is the lowercase word public.
    /// </summary>
    public string Public
    {
        get
        {
            return $"public";
        }
    }
    public string PublicOff
    {
        get
        {
            return $"public_off";
        }
    }
    public string Publish
    {
        get
        {
            return $"publish";
        }
    }
    public string PublishedWithChanges
    {
        get
        {
            return $"published_with_changes";
        }
    }
    public string Pulmonology
    {
        get
        {
            return $"pulmonology";
        }
    }
    public string PulseAlert
    {
        get
        {
            return $"pulse_alert";
        }
    }
    public string PunchClock
    {
        get
        {
            return $"punch_clock";
        }
    }
    public string PushPin
    {
        get
        {
            return $"push_pin";
        }
    }
    public string QrCode
    {
        get
        {
            return $"qr_code";
        }
    }
    /// <summary>
    /// A trailing digit becomes its own segment: Qr|Code|2 gives qr_code_2, not qr_code2.
    /// </summary>
    public string QrCode2
    {
        get
        {
            return $"qr_code_2";
        }
    }
    /// <summary>
    /// A digit in the middle of the name is also split off on both sides: Qr|Code|2|Add gives
    /// qr_code_2_add. It therefore sorts right after qr_code_2.
    /// </summary>
    public string QrCode2Add
    {
        get
        {
            return $"qr_code_2_add";
        }
    }
    public string QrCodeScanner
    {
        get
        {
            return $"qr_code_scanner";
        }
    }
    public string QueryBuilder
    {
        get
        {
            return $"query_builder";
        }
    }
    public string QueryStats
    {
        get
        {
            return $"query_stats";
        }
    }
    public string QuestionAnswer
    {
        get
        {
            return $"question_answer";
        }
    }
    public string QuestionExchange
    {
        get
        {
            return $"question_exchange";
        }
    }
    public string QuestionMark
    {
        get
        {
            return $"question_mark";
        }
    }
    public string Queue
    {
        get
        {
            return $"queue";
        }
    }
    public string QueueMusic
    {
        get
        {
            return $"queue_music";
        }
    }
    public string QueuePlayNext
    {
        get
        {
            return $"queue_play_next";
        }
    }
    public string QuickPhrases
    {
        get
        {
            return $"quick_phrases";
        }
    }
    public string QuickReference
    {
        get
        {
            return $"quick_reference";
        }
    }
    public string QuickReferenceAll
    {
        get
        {
            return $"quick_reference_all";
        }
    }
    public string QuickReorder
    {
        get
        {
            return $"quick_reorder";
        }
    }
    /// <summary>
    /// The name has no inner capital, so it is one segment and the value has no underscore:
    /// quickreply. It follows QuickReorder because, after the shared quick, the underscore in
    /// quick_reorder sorts before the r of quickreply.
    /// </summary>
    public string Quickreply
    {
        get
        {
            return $"quickreply";
        }
    }
    public string QuietTime
    {
        get
        {
            return $"quiet_time";
        }
    }
    public string QuietTimeActive
    {
        get
        {
            return $"quiet_time_active";
        }
    }
    public string Quiz
    {
        get
        {
            return $"quiz";
        }
    }
    /// <summary>
    /// The single leading capital R is a segment of its own, giving r_mobiledata. It sorts before
    /// radar because the underscore, code 0x5F, precedes lowercase a, code 0x61.
    /// </summary>
    public string RMobiledata
    {
        get
        {
            return $"r_mobiledata";
        }
    }
    public string Radar
    {
        get
        {
            return $"radar";
        }
    }
    public string Radio
    {
        get
        {
            return $"radio";
        }
    }
    public string RadioButtonChecked
    {
        get
        {
            return $"radio_button_checked";
        }
    }
    public string RadioButtonPartial
    {
        get
        {
            return $"radio_button_partial";
        }
    }
    public string RadioButtonUnchecked
    {
        get
        {
            return $"radio_button_unchecked";
        }
    }
    public string Radiology
    {
        get
        {
            return $"radiology";
        }
    }
    public string RailwayAlert
    {
        get
        {
            return $"railway_alert";
        }
    }
    /// <summary>
    /// As with QrCode2, the trailing 2 is split into its own segment, giving railway_alert_2
    /// directly after railway_alert.
    /// </summary>
    public string RailwayAlert2
    {
        get
        {
            return $"railway_alert_2";
        }
    }
    public string Rainy
    {
        get
        {
            return $"rainy";
        }
    }
    public string RainyHeavy
    {
        get
        {
            return $"rainy_heavy";
        }
    }
    public string RainyLight
    {
        get
        {
            return $"rainy_light";
        }
    }
    public string RainySnow
    {
        get
        {
            return $"rainy_snow";
        }
    }
    public string RamenDining
    {
        get
        {
            return $"ramen_dining";
        }
    }
    public string RampLeft
    {
        get
        {
            return $"ramp_left";
        }
    }
    public string RampRight
    {
        get
        {
            return $"ramp_right";
        }
    }
    public string RangeHood
    {
        get
        {
            return $"range_hood";
        }
    }
    public string RateReview
    {
        get
        {
            return $"rate_review";
        }
    }
    /// <summary>
    /// Rtl is written with one capital, so it forms a single segment and the value ends in rtl.
    /// Writing it as RTL would not match the one-capital-per-segment pattern used throughout.
    /// </summary>
    public string RateReviewRtl
    {
        get
        {
            return $"rate_review_rtl";
        }
    }
    public string Raven
    {
        get
        {
            return $"raven";
        }
    }
    public string RawOff
    {
        get
        {
            return $"raw_off";
        }
    }
    public string RawOn
    {
        get
        {
            return $"raw_on";
        }
    }
    /// <summary>
    /// ReadMore comes before ReadinessScore because, after the shared read, the underscore in
    /// read_more sorts before the i in readiness_score.
    /// </summary>
    public string ReadMore
    {
        get
        {
            return $"read_more";
        }
    }
    public string ReadinessScore
    {
        get
        {
            return $"readiness_score";
        }
    }
    public string RealEstateAgent
    {
        get
        {
            return $"real_estate_agent";
        }
    }
    public string RearCamera
    {
        get
        {
            return $"rear_camera";
        }
    }
    public string Rebase
    {
        get
        {
            return $"rebase";
        }
    }
    public string RebaseEdit
    {
        get
        {
            return $"rebase_edit";
        }
    }
    public string Receipt
    {
        get
        {
            return $"receipt";
        }
    }
    public string ReceiptLong
    {
        get
        {
            return $"receipt_long";
        }
    }
    public string ReceiptLongOff
    {
        get
        {
            return $"receipt_long_off";
        }
    }
    public string RecentActors
    {
        get
        {
            return $"recent_actors";
        }
    }
    public string RecentPatient
    {
        get
        {
            return $"recent_patient";
        }
    }
    /// <summary>
    /// Recenter follows RecentPatient because recent_patient and recenter share recent, and the
    /// underscore sorts before e.
    /// </summary>
    public string Recenter
    {
        get
        {
            return $"recenter";
        }
    }
    public string Recommend
    {
        get
        {
            return $"recommend";
        }
    }
    public string RecordVoiceOver
    {
        get
        {
            return $"record_voice_over";
        }
    }
    public string Rectangle
    {
        get
        {
            return $"rectangle";
        }
    }
    public string RectangleAdd
    {
        get
        {
            return $"rectangle_add";
        }
    }
    public string Recycling
    {
        get
        {
            return $"recycling";
        }
    }
    public string Redeem
    {
        get
        {
            return $"redeem";
        }
    }
    public string Redo
    {
        get
        {
            return $"redo";
        }
    }
    public string ReduceCapacity
    {
        get
        {
            return $"reduce_capacity";
        }
    }
    public string Refresh
    {
        get
        {
            return $"refresh";
        }
    }
    public string RegularExpression
    {
        get
        {
            return $"regular_expression";
        }
    }
    public string Relax
    {
        get
        {
            return $"relax";
        }
    }
    public string ReleaseAlert
    {
        get
        {
            return $"release_alert";
        }
    }
    public string RememberMe
    {
        get
        {
            return $"remember_me";
        }
    }
    public string Reminder
    {
        get
        {
            return $"reminder";
        }
    }
    public string RemindersAlt
    {
        get
        {
            return $"reminders_alt";
        }
    }
    public string RemoteGen
    {
        get
        {
            return $"remote_gen";
        }
    }
    public string Remove
    {
        get
        {
            return $"remove";
        }
    }
    public string RemoveCircle
    {
        get
        {
            return $"remove_circle";
        }
    }
    public string RemoveCircleOutline
    {
        get
        {
            return $"remove_circle_outline";
        }
    }
    public string RemoveDone
    {
        get
        {
            return $"remove_done";
        }
    }
    public string RemoveFromQueue
    {
        get
        {
            return $"remove_from_queue";
        }
    }
    public string RemoveModerator
    {
        get
        {
            return $"remove_moderator";
        }
    }
    public string RemoveRedEye
    {
        get
        {
            return $"remove_red_eye";
        }
    }
    public string RemoveRoad
    {
        get
        {
            return $"remove_road";
        }
    }
    public string RemoveSelection
    {
        get
        {
            return $"remove_selection";
        }
    }
    public string RemoveShoppingCart
    {
        get
        {
            return $"remove_shopping_cart";
        }
    }
    public string ReopenWindow
    {
        get
        {
            return $"reopen_window";
        }
    }
    public string Reorder
    {
        get
        {
            return $"reorder";
        }
    }
    public string Repartition
    {
        get
        {
            return $"repartition";
        }
    }
    public string Repeat
    {
        get
        {
            return $"repeat";
        }
    }
    public string RepeatOn
    {
        get
        {
            return $"repeat_on";
        }
    }
    public string RepeatOne
    {
        get
        {
            return $"repeat_one";
        }
    }
    public string RepeatOneOn
    {
        get
        {
            return $"repeat_one_on";
        }
    }
    public string ReplaceAudio
    {
        get
        {
            return $"replace_audio";
        }
    }
    public string ReplaceImage
    {
        get
        {
            return $"replace_image";
        }
    }
    public string ReplaceVideo
    {
        get
        {
            return $"replace_video";
        }
    }
    public string Replay
    {
        get
        {
            return $"replay";
        }
    }
    /// <summary>
    /// A run of digits stays one segment, so Replay10 gives replay_10, not replay_1_0.
    /// </summary>
    public string Replay10
    {
        get
        {
            return $"replay_10";
        }
    }
    /// <summary>
    /// replay_30 follows replay_10 because the comparison is by character: 1 comes before 3.
    /// </summary>
    public string Replay30
    {
        get
        {
            return $"replay_30";
        }
    }
    /// <summary>
    /// Replay5 comes after Replay10 and Replay30 even though 5 is the smallest number. Ordinal
    /// comparison of replay_5 against replay_10 and replay_30 looks at 5 against 1 and 3 first.
    /// </summary>
    public string Replay5
    {
        get
        {
            return $"replay_5";
        }
    }
    public string ReplayCircleFilled
    {
        get
        {
            return $"replay_circle_filled";
        }
    }
    public string Reply
    {
        get
        {
            return $"reply";
        }
    }
    public string ReplyAll
    {
        get
        {
            return $"reply_all";
        }
    }
    public string Report
    {
        get
        {
            return $"report";
        }
    }
    public string ReportGmailerrorred
    {
        get
        {
            return $"report_gmailerrorred";
        }
    }
    public string ReportOff
    {
        get
        {
            return $"report_off";
        }
    }
    public string ReportProblem
    {
        get
        {
            return $"report_problem";
        }
    }
    public string RequestPage
    {
        get
        {
            return $"request_page";
        }
    }
    public string RequestQuote
    {
        get
        {
            return $"request_quote";
        }
    }
    public string ResetBrightness
    {
        get
        {
            return $"reset_brightness";
        }
    }
    public string ResetColors
    {
        get
        {
            return $"reset_colors";
        }
    }
    public string ResetExposure
    {
        get
        {
            return $"reset_exposure";
        }
    }
    public string ResetFocus
    {
        get
        {
            return $"reset_focus";
        }
    }
    public string ResetImage
    {
        get
        {
            return $"reset_image";
        }
    }
    public string ResetIso
    {
        get
        {
            return $"reset_iso";
        }
    }
    public string ResetSettings
    {
        get
        {
            return $"reset_settings";
        }
    }
    public string ResetShadow
    {
        get
        {
            return $"reset_shadow";
        }
    }
    public string ResetShutterSpeed
    {
        get
        {
            return $"reset_shutter_speed";
        }
    }
    public string ResetTv
    {
        get
        {
            return $"reset_tv";
        }
    }
    public string ResetWhiteBalance
    {
        get
        {
            return $"reset_white_balance";
        }
    }
    public string ResetWrench
    {
        get
        {
            return $"reset_wrench";
        }
    }
    public string Resize
    {
        get
        {
            return $"resize";
        }
    }
    public string ResizeWindow
    {
        get
        {
            return $"resize_window";
        }
    }
    public string RespiratoryRate
    {
        get
        {
            return $"respiratory_rate";
        }
    }
    public string ResponsiveLayout
    {
        get
        {
            return $"responsive_layout";
        }
    }
    public string RestArea
    {
        get
        {
            return $"rest_area";
        }
    }
    public string RestartAlt
    {
        get
        {
            return $"restart_alt";
        }
    }
    public string Restaurant
    {
        get
        {
            return $"restaurant";
        }
    }
    public string RestaurantMenu
    {
        get
        {
            return $"restaurant_menu";
        }
    }
    public string Restore
    {
        get
        {
            return $"restore";
        }
    }
    public string RestoreFromTrash
    {
        get
        {
            return $"restore_from_trash";
        }
    }
    public string RestorePage
    {
        get
        {
            return $"restore_page";
        }
    }
    public string Resume
    {
        get
        {
            return $"resume";
        }
    }
    public string Reviews
    {
        get
        {
            return $"reviews";
        }
    }
    public string RewardedAds
    {
        get
        {
            return $"rewarded_ads";
        }
    }
    public string Rheumatology
    {
        get
        {
            return $"rheumatology";
        }
    }
    public string RibCage
    {
        get
        {
            return $"rib_cage";
        }
    }
    public string RiceBowl
    {
        get
        {
            return $"rice_bowl";
        }
    }
    public string RightClick
    {
        get
        {
            return $"right_click";
        }
    }
    public string RightPanelClose
    {
        get
        {
            return $"right_panel_close";
        }
    }
    public string RightPanelOpen
    {
        get
        {
            return $"right_panel_open";
        }
    }
    public string RingVolume
    {
        get
        {
            return $"ring_volume";
        }
    }
    public string RingVolumeFilled
    {
        get
        {
            return $"ring_volume_filled";
        }
    }
    public string Ripples
    {
        get
        {
            return $"ripples";
        }
    }
    public string Road
    {
        get
        {
            return $"road";
        }
    }
    public string Robot
    {
        get
        {
            return $"robot";
        }
    }
    /// <summary>
    /// The trailing digit again becomes a separate segment, so Robot2 gives robot_2 right after
    /// robot.
    /// </summary>
    public string Robot2
    {
        get
        {
            return $"robot_2";
        }
    }
    public string Rocket
    {
        get
        {
            return $"rocket";
        }
    }
    public string RocketLaunch
    {
        get
        {
            return $"rocket_launch";
        }
    }
    public string RollerShades
    {
        get
        {
            return $"roller_shades";
        }
    }
    public string RollerShadesClosed
    {
        get
        {
            return $"roller_shades_closed";
        }
    }
    public string RollerSkating
    {
        get
        {
            return $"roller_skating";
        }
    }
    public string Roofing
    {
        get
        {
            return $"roofing";
        }
    }
    public string Room
    {
        get
        {
            return $"room";
        }
    }
    public string RoomPreferences
    {
        get
        {
            return $"room_preferences";
        }
    }
    public string RoomService
    {
        get
        {
            return $"room_service";
        }
    }
    /// <summary>
    /// The number stays one segment between words, so Rotate|90|Degrees|Ccw gives
    /// rotate_90_degrees_ccw. The Cw variant follows because ccw sorts before cw.
    /// </summary>
    public string Rotate90DegreesCcw
    {
        get
        {
            return $"rotate_90_degrees_ccw";
        }
    }
    public string Rotate90DegreesCw
    {
        get
        {
            return $"rotate_90_degrees_cw";
        }
    }
    /// <summary>
    /// RotateAuto follows the two Rotate90 entries because rotate_90 and rotate_auto differ at 9
    /// against a, and digits sort before lowercase letters.
    /// </summary>
    public string RotateAuto
    {
        get
        {
            return $"rotate_auto";
        }
    }
    public string RotateLeft
    {
        get
        {
            return $"rotate_left";
        }
    }
    public string RotateRight
    {
        get
        {
            return $"rotate_right";
        }
    }
    public string RoundaboutLeft
    {
        get
        {
            return $"roundabout_left";
        }
    }
    public string RoundaboutRight
    {
        get
        {
            return $"roundabout_right";
        }
    }
    public string RoundedCorner
    {
        get
        {
            return $"rounded_corner";
        }
    }
    public string Route
    {
        get
        {
            return $"route";
        }
    }
    public string Router
    {
        get
        {
            return $"router";
        }
    }
    public string RouterOff
    {
        get
        {
            return $"router_off";
        }
    }
    public string Routine
    {
        get
        {
            return $"routine";
        }
    }
    public string Rowing
    {
        get
        {
            return $"rowing";
        }
    }
    public string RssFeed
    {
        get
        {
            return $"rss_feed";
        }
    }
    /// <summary>
    /// Rsvp has only one capital, so it is a single segment: rsvp. Rtt below works the same way.
    /// </summary>
    public string Rsvp
    {
        get
        {
            return $"rsvp";
        }
    }
    public string Rtt
    {
        get
        {
            return $"rtt";
        }
    }
    public string Rubric
    {
        get
        {
            return $"rubric";
        }
    }
    public string Rule
    {
        get
        {
            return $"rule";
        }
    }
    public string RuleFolder
    {
        get
        {
            return $"rule_folder";
        }
    }
    public string RuleSettings
    {
        get
        {
            return $"rule_settings";
        }
    }
    public string RunCircle
    {
        get
        {
            return $"run_circle";
        }
    }
    public string RunningWithErrors
    {
        get
        {
            return $"running_with_errors";
        }
    }
    public string RvHookup
    {
        get
        {
            return $"rv_hookup";
        }
    }
    public string SafetyCheck
    {
        get
        {
            return $"safety_check";
        }
    }
    public string SafetyCheckOff
    {
        get
        {
            return $"safety_check_off";
        }
    }
    public string SafetyDivider
    {
        get
        {
            return $"safety_divider";
        }
    }
    public string Sailing
    {
        get
        {
            return $"sailing";
        }
    }
    public string Salinity
    {
        get
        {
            return $"salinity";
        }
    }
    public string Sanitizer
    {
        get
        {
            return $"sanitizer";
        }
    }
    public string Satellite
    {
        get
        {
            return $"satellite";
        }
    }
    public string SatelliteAlt
    {
        get
        {
            return $"satellite_alt";
        }
    }
    public string Sauna
    {
        get
        {
            return $"sauna";
        }
    }
    public string Save
    {
        get
        {
            return $"save";
        }
    }
    public string SaveAlt
    {
        get
        {
            return $"save_alt";
        }
    }
    public string SaveAs
    {
        get
        {
            return $"save_as";
        }
    }
    public string SaveClock
    {
        get
        {
            return $"save_clock";
        }
    }
    /// <summary>
    /// SavedSearch follows SaveClock because save_clock and saved_search share save, and the
    /// underscore sorts before d.
    /// </summary>
    public string SavedSearch
    {
        get
        {
            return $"saved_search";
        }
    }
    public string Savings
    {
        get
        {
            return $"savings";
        }
    }
    public string Scale
    {
        get
        {
            return $"scale";
        }
    }
    public string Scan
    {
        get
        {
            return $"scan";
        }
    }
    public string ScanDelete
    {
        get
        {
            return $"scan_delete";
        }
    }
    public string Scanner
    {
        get
        {
            return $"scanner";
        }
    }
    public string ScatterPlot
    {
        get
        {
            return $"scatter_plot";
        }
    }
    public string Scene
    {
        get
        {
            return $"scene";
        }
    }
    public string Schedule
    {
        get
        {
            return $"schedule";
        }
    }
    public string ScheduleSend
    {
        get
        {
            return $"schedule_send";
        }
    }
    public string Schema
    {
        get
        {
            return $"schema";
        }
    }
    public string School
    {
        get
        {
            return $"school";
        }
    }
    public string Science
    {
        get
        {
            return $"science";
        }
    }
    public string ScienceOff
    {
        get
        {
            return $"science_off";
        }
    }
    public string Scooter
    {
        get
        {
            return $"scooter";
        }
    }
    public string Score
    {
        get
        {
            return $"score";
        }
    }
    public string Scoreboard
    {
        get
        {
            return $"scoreboard";
        }
    }
    public string ScreenLockLandscape
    {
        get
        {
            return $"screen_lock_landscape";
        }
    }
    public string ScreenLockPortrait
    {
        get
        {
            return $"screen_lock_portrait";
        }
    }
    public string ScreenLockRotation
    {
        get
        {
            return $"screen_lock_rotation";
        }
    }
    public string ScreenRecord
    {
        get
        {
            return $"screen_record";
        }
    }
    public string ScreenRotation
    {
        get
        {
            return $"screen_rotation";
        }
    }
    public string ScreenRotationAlt
    {
        get
        {
            return $"screen_rotation_alt";
        }
    }
    public string ScreenRotationUp
    {
        get
        {
            return $"screen_rotation_up";
        }
    }
    public string ScreenSearchDesktop
    {
        get
        {
            return $"screen_search_desktop";
        }
    }
    public string ScreenShare
    {
        get
        {
            return $"screen_share";
        }
    }
    /// <summary>
    /// Screenshot follows ScreenShare because screen_share and screenshot share screen, and the
    /// underscore sorts before s.
    /// </summary>
    public string Screenshot
    {
        get
        {
            return $"screenshot";
        }
    }
    /// <summary>
    /// ScreenshotFrame2 below follows this entry because screenshot_frame sorts before
    /// screenshot_frame_2, a prefix always sorting before its extensions.
    /// </summary>
    public string ScreenshotFrame
    {
        get
        {
            return $"screenshot_frame";
        }
    }
    public string ScreenshotFrame2
    {
        get
        {
            return $"screenshot_frame_2";
        }
    }
    public string ScreenshotKeyboard
    {
        get
        {
            return $"screenshot_keyboard";
        }
    }
    public string ScreenshotMonitor
    {
        get
        {
            return $"screenshot_monitor";
        }
    }
    public string ScreenshotRegion
    {
        get
        {
            return $"screenshot_region";
        }
    }
    public string ScreenshotTablet
    {
        get
        {
            return $"screenshot_tablet";
        }
    }
    public string Script
    {
        get
        {
            return $"script";
        }
    }
    public string ScrollableHeader
    {
        get
        {
            return $"scrollable_header";
        }
    }
    public string ScubaDiving
    {
        get
        {
            return $"scuba_diving";
        }
    }
    /// <summary>
    /// Sd is one segment, sd. The entries that follow run sd, sd_card, sd_card_alert, sd_storage,
    /// sdk. Sdk comes last because the underscore sorts before k.
    /// </summary>
    public string Sd
    {
        get
        {
            return $"sd";
        }
    }
    public string SdCard
    {
        get
        {
            return $"sd_card";
        }
    }
    public string SdCardAlert
    {
        get
        {
            return $"sd_card_alert";
        }
    }
    public string SdStorage
    {
        get
        {
            return $"sd_storage";
        }
    }
    public string Sdk
    {
        get
        {
            return $"sdk";
        }
    }
    public string Search
    {
        get
        {
            return $"search";
        }
    }
    public string SearchActivity
    {
        get
        {
            return $"search_activity";
        }
    }
    public string SearchCheck
    {
        get
        {
            return $"search_check";
        }
    }
    public string SearchCheck2
    {
        get
        {
            return $"search_check_2";
        }
    }
    public string SearchGear
    {
        get
        {
            return $"search_gear";
        }
    }
    public string SearchHandsFree
    {
        get
        {
            return $"search_hands_free";
        }
    }
    public string SearchInsights
    {
        get
        {
            return $"search_insights";
        }
    }
    public string SearchOff
    {
        get
        {
            return $"search_off";
        }
    }
    public string SeatCoolLeft
    {
        get
        {
            return $"seat_cool_left";
        }
    }
    public string SeatCoolRight
    {
        get
        {
            return $"seat_cool_right";
        }
    }
    public string SeatHeatLeft
    {
        get
        {
            return $"seat_heat_left";
        }
    }
    public string SeatHeatRight
    {
        get
        {
            return $"seat_heat_right";
        }
    }
    public string SeatRead
    {
        get
        {
            return $"seat_read";
        }
    }
    public string SeatVentLeft
    {
        get
        {
            return $"seat_vent_left";
        }
    }
    public string SeatVentRight
    {
        get
        {
            return $"seat_vent_right";
        }
    }
    public string SeatWindow
    {
        get
        {
            return $"seat_window";
        }
    }
    public string Security
    {
        get
        {
            return $"security";
        }
    }
    public string SecurityKey
    {
        get
        {
            return $"security_key";
        }
    }
    public string SecurityUpdate
    {
        get
        {
            return $"security_update";
        }
    }
    public string SecurityUpdateGood
    {
        get
        {
            return $"security_update_good";
        }
    }
    public string SecurityUpdateWarning
    {
        get
        {
            return $"security_update_warning";
        }
    }
    public string Segment
    {
        get
        {
            return $"segment";
        }
    }
    public string Select
    {
        get
        {
            return $"select";
        }
    }
    public string SelectAll
    {
        get
        {
            return $"select_all";
        }
    }
    public string SelectCheckBox
    {
        get
        {
            return $"select_check_box";
        }
    }
    public string SelectToSpeak
    {
        get
        {
            return $"select_to_speak";
        }
    }
    public string SelectWindow
    {
        get
        {
            return $"select_window";
        }
    }
    public string SelectWindow2
    {
        get
        {
            return $"select_window_2";
        }
    }
    public string SelectWindowOff
    {
        get
        {
            return $"select_window_off";
        }
    }
    public string SelfCare
    {
        get
        {
            return $"self_care";
        }
    }
    public string SelfImprovement
    {
        get
        {
            return $"self_improvement";
        }
    }
    public string Sell
    {
        get
        {
            return $"sell";
        }
    }
    public string SellCloud
    {
        get
        {
            return $"sell_cloud";
        }
    }
    public string Send
    {
        get
        {
            return $"send";
        }
    }
    public string SendAndArchive
    {
        get
        {
            return $"send_and_archive";
        }
    }
    public string SendMoney
    {
        get
        {
            return $"send_money";
        }
    }
    public string SendTimeExtension
    {
        get
        {
            return $"send_time_extension";
        }
    }
    public string SendToMobile
    {
        get
        {
            return $"send_to_mobile";
        }
    }
    public string SensorDoor
    {
        get
        {
            return $"sensor_door";
        }
    }
    public string SensorOccupied
    {
        get
        {
            return $"sensor_occupied";
        }
    }
    public string SensorWindow
    {
        get
        {
            return $"sensor_window";
        }
    }
    public string Sensors
    {
        get
        {
            return $"sensors";
        }
    }
    /// <summary>
    /// The suffix Krx is kept as a single lowercase segment, so SensorsKrx gives sensors_krx.
    /// SensorsKrxOff and SensorsOff follow in that order.
    /// </summary>
    public string SensorsKrx
    {
        get
        {
            return $"sensors_krx";
        }
    }
    public string SensorsKrxOff
    {
        get
        {
            return $"sensors_krx_off";
        }
    }
    public string SensorsOff
    {
        get
        {
            return $"sensors_off";
        }
    }
    public string SentimentCalm
    {
        get
        {
            return $"sentiment_calm";
        }
    }
    public string SentimentContent
    {
        get
        {
            return $"sentiment_content";
        }
    }
    public string SentimentDissatisfied
    {
        get
        {
            return $"sentiment_dissatisfied";
        }
    }
    public string SentimentExcited
    {
        get
        {
            return $"sentiment_excited";
        }
    }
    public string SentimentExtremelyDissatisfied
    {
        get
        {
            return $"sentiment_extremely_dissatisfied";
        }
    }
    public string SentimentFrustrated
    {
        get
        {
            return $"sentiment_frustrated";
        }
    }
    public string SentimentNeutral
    {
        get
        {
            return $"sentiment_neutral";
        }
    }
    public string SentimentSad
    {
        get
        {
            return $"sentiment_sad";
        }
    }
    public string SentimentSatisfied
    {
        get
        {
            return $"sentiment_satisfied";
        }
    }
    public string SentimentSatisfiedAlt
    {
        get
        {
            return $"sentiment_satisfied_alt";
        }
    }
    public string SentimentStressed
    {
        get
        {
            return $"sentiment_stressed";
        }
    }
    public string SentimentVeryDissatisfied
    {
        get
        {
            return $"sentiment_very_dissatisfied";
        }
    }
    public string SentimentVerySatisfied
    {
        get
        {
            return $"sentiment_very_satisfied";
        }
    }
    public string SentimentWorried
    {
        get
        {
            return $"sentiment_worried";
        }
    }
    public string Serif
    {
        get
        {
            return $"serif";
        }
    }
    public string ServerPerson
    {
        get
        {
            return $"server_person";
        }
    }
    public string ServiceToolbox
    {
        get
        {
            return $"service_toolbox";
        }
    }
    public string SetMeal
    {
        get
        {
            return $"set_meal";
        }
    }
    public string Settings
    {
        get
        {
            return $"settings";
        }
    }
    public string SettingsAccessibility
    {
        get
        {
            return $"settings_accessibility";
        }
    }
    public string SettingsAccountBox
    {
        get
        {
            return $"settings_account_box";
        }
    }
    public string SettingsAlert
    {
        get
        {
            return $"settings_alert";
        }
    }
    public string SettingsApplications
    {
        get
        {
            return $"settings_applications";
        }
    }
    /// <summary>
    /// The lone capital B between two words is its own segment, so Settings|B|Roll gives
    /// settings_b_roll.
    /// </summary>
    public string SettingsBRoll
    {
        get
        {
            return $"settings_b_roll";
        }
    }
    public string SettingsBackupRestore
    {
        get
        {
            return $"settings_backup_restore";
        }
    }
    public string SettingsBluetooth
    {
        get
        {
            return $"settings_bluetooth";
        }
    }
    public string SettingsBrightness
    {
        get
        {
            return $"settings_brightness";
        }
    }
    public string SettingsCell
    {
        get
        {
            return $"settings_cell";
        }
    }
    public string SettingsCinematicBlur
    {
        get
        {
            return $"settings_cinematic_blur";
        }
    }
    public string SettingsEthernet
    {
        get
        {
            return $"settings_ethernet";
        }
    }
    public string SettingsHeart
    {
        get
        {
            return $"settings_heart";
        }
    }
    public string SettingsInputAntenna
    {
        get
        {
            return $"settings_input_antenna";
        }
    }
    public string SettingsInputComponent
    {
        get
        {
            return $"settings_input_component";
        }
    }
    public string SettingsInputComposite
    {
        get
        {
            return $"settings_input_composite";
        }
    }
    /// <summary>
    /// Hdmi has a single capital, so it is written as the segment hdmi rather than h_d_m_i.
    /// </summary>
    public string SettingsInputHdmi
    {
        get
        {
            return $"settings_input_hdmi";
        }
    }
    /// <summary>
    /// Svideo is likewise one segment, giving settings_input_svideo.
    /// </summary>
    public string SettingsInputSvideo
    {
        get
        {
            return $"settings_input_svideo";
        }
    }
    public string SettingsMotionMode
    {
        get
        {
            return $"settings_motion_mode";
        }
    }
    public string SettingsNightSight
    {
        get
        {
            return $"settings_night_sight";
        }
    }
    public string SettingsOverscan
    {
        get
        {
            return $"settings_overscan";
        }
    }
    public string SettingsPanorama
    {
        get
        {
            return $"settings_panorama";
        }
    }
    public string SettingsPhone
    {
        get
        {
            return $"settings_phone";
        }
    }
    public string SettingsPhotoCamera
    {
        get
        {
            return $"settings_photo_camera";
        }
    }
    public string SettingsPower
    {
        get
        {
            return $"settings_power";
        }
    }
    public string SettingsRemote
    {
        get
        {
            return $"settings_remote";
        }
    }
    public string SettingsScreen
    {
        get
        {
            return $"settings_screen";
        }
    }
    public string SettingsSeating
    {
        get
        {
            return $"settings_seating";
        }
    }
    public string SettingsSlowMotion
    {
        get
        {
            return $"settings_slow_motion";
        }
    }
    public string SettingsSuggest
    {
        get
        {
            return $"settings_suggest";
        }
    }
    public string SettingsSystemDaydream
    {
        get
        {
            return $"settings_system_daydream";
        }
    }
    public string SettingsTimelapse
    {
        get
        {
            return $"settings_timelapse";
        }
    }
    public string SettingsVideoCamera
    {
        get
        {
            return $"settings_video_camera";
        }
    }
    public string SettingsVoice
    {
        get
        {
            return $"settings_voice";
        }
    }
    /// <summary>
    /// Settop is one segment, giving settop_component. It sorts after every settings_ entry because
    /// settings and settop first differ at i against o.
    /// </summary>
    public string SettopComponent
    {
        get
        {
            return $"settop_component";
        }
    }
    public string SevereCold
    {
        get
        {
            return $"severe_cold";
        }
    }
    public string Shades
    {
        get
        {
            return $"shades";
        }
    }
    public string ShadesClosed
    {
        get
        {
            return $"shades_closed";
        }
    }
    public string Shadow
    {
        get
        {
            return $"shadow";
        }
    }
    public string ShadowAdd
    {
        get
        {
            return $"shadow_add";
        }
    }
    public string ShadowMinus
    {
        get
        {
            return $"shadow_minus";
        }
    }
    public string ShapeLine
    {
        get
        {
            return $"shape_line";
        }
    }
    public string ShapeRecognition
    {
        get
        {
            return $"shape_recognition";
        }
    }
    /// <summary>
    /// Shapes follows ShapeLine and ShapeRecognition because those begin with shape_, and the
    /// underscore sorts before s.
    /// </summary>
    public string Shapes
    {
        get
        {
            return $"shapes";
        }
    }
    public string Share
    {
        get
        {
            return $"share";
        }
    }
    public string ShareEta
    {
        get
        {
            return $"share_eta";
        }
    }
    public string ShareLocation
    {
        get
        {
            return $"share_location";
        }
    }
    public string ShareOff
    {
        get
        {
            return $"share_off";
        }
    }
    public string ShareReviews
    {
        get
        {
            return $"share_reviews";
        }
    }
    public string ShareWindows
    {
        get
        {
            return $"share_windows";
        }
    }
    public string ShavedIce
    {
        get
        {
            return $"shaved_ice";
        }
    }
    public string SheetsRtl
    {
        get
        {
            return $"sheets_rtl";
        }
    }
    public string ShelfAutoHide
    {
        get
        {
            return $"shelf_auto_hide";
        }
    }
    public string ShelfPosition
    {
        get
        {
            return $"shelf_position";
        }
    }
    public string Shelves
    {
        get
        {
            return $"shelves";
        }
    }
    public string Shield
    {
        get
        {
            return $"shield";
        }
    }
    public string ShieldCard
    {
        get
        {
            return $"shield_card";
        }
    }
    public string ShieldLock
    {
        get
        {
            return $"shield_lock";
        }
    }
    public string ShieldLocked
    {
        get
        {
            return $"shield_locked";
        }
    }
    public string ShieldMoon
    {
        get
        {
            return $"shield_moon";
        }
    }
    public string ShieldPerson
    {
        get
        {
            return $"shield_person";
        }
    }
    /// <summary>
    /// ShieldQuestion closes the list. Its value, shield_question, is the upper end of the ordinal
    /// range this class's properties cover here.
    /// </summary>
    public string ShieldQuestion
    {
        get
        {
            return $"shield_question";
        }
    }
}
