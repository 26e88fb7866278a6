/// <summary>
/// Declares plain integer-backed enumerations with no logic. Every member has an explicit value, so
/// converting to or from int maps straight to these numbers. Enums with similar member names do not
/// share a numbering: GCCollectionType and GPCollectionType swap GLOBAL and FRIENDS, and some enums
/// start at 1 or -1 instead of 0. Casting one enum's int into another can therefore change its
/// meaning.
/// </summary>
public enum AN_CameraCaptureType
{
    Thumbnail = 0,
    FullSizePhoto = 1
}

public enum AN_LicenseRequestResult
{
    RESULT_LICENSED = 0,
    RESULT_RETRY = 1,
    RESULT_NOT_LICENSED = 2,
    ERROR_CHECK_IN_PROGRESS = 3,
    ERROR_INVALID_PACKAGE_NAME = 4,
    ERROR_INVALID_PUBLIC_KEY = 5,
    ERROR_MISSING_PERMISSION = 6,
    ERROR_NON_MATCHING_UID = 7,
    ERROR_NOT_MARKET_MANAGED = 8,
    ERROR_UNKNOWN = 9
}

public enum AN_PlusBtnAnnotation
{
    ANNOTATION_NONE = 0,
    ANNOTATION_BUBBLE = 1,
    ANNOTATION_INLINE = 2
}

public enum AN_PlusBtnSize
{
    SIZE_SMALL = 0,
    SIZE_MEDIUM = 1,
    SIZE_TALL = 2,
    SIZE_STANDARD = 3
}

/// <summary>
/// RESULT_OK is -1 and RESULT_CANCELED is 0, so the default value of this enum is the canceled
/// case, not success.
/// </summary>
public enum AdroidActivityResultCodes
{
    RESULT_OK = -1,
    RESULT_CANCELED = 0,
    RESULT_FIRST_USER = 1
}

public enum AndroidDialogResult
{
    YES = 0,
    NO = 1,
    RATED = 2,
    REMIND = 3,
    DECLINED = 4,
    CLOSED = 5
}

/// <summary>
/// Numbering starts at 1, so default(GADBannerSize), which is 0, matches no named size, and
/// Enum.IsDefined returns false for it.
/// </summary>
public enum GADBannerSize
{
    BANNER = 1,
    SMART_BANNER = 2,
    FULL_BANNER = 3,
    LEADERBOARD = 4,
    MEDIUM_RECTANGLE = 5
}

public enum GADInAppResolution
{
    RESOLUTION_SUCCESS = 0,
    RESOLUTION_FAILURE = 1,
    RESOLUTION_INVALID_PRODUCT = 2,
    RESOLUTION_CANCELLED = 3
}

/// <summary>
/// Members are listed from largest to smallest, but the values run TODAY 0, WEEK 1, ALL_TIME 2, the
/// same numbers GPBoardTimeSpan uses.
/// </summary>
public enum GCBoardTimeSpan
{
    ALL_TIME = 2,
    WEEK = 1,
    TODAY = 0
}

/// <summary>
/// GLOBAL is 1 and FRIENDS is 0 here, the reverse of GPCollectionType, so converting between the
/// two by int cast swaps global and friends.
/// </summary>
public enum GCCollectionType
{
    GLOBAL = 1,
    FRIENDS = 0
}

public enum GPAchievementState
{
    STATE_UNLOCKED = 0,
    STATE_REVEALED = 1,
    STATE_HIDDEN = 2
}

public enum GPAchievementType
{
    TYPE_STANDARD = 0,
    TYPE_INCREMENTAL = 1
}

public enum GPBoardTimeSpan
{
    ALL_TIME = 2,
    WEEK = 1,
    TODAY = 0
}

public enum GPCollectionType
{
    GLOBAL = 0,
    FRIENDS = 1
}

public enum GPConnectionState
{
    STATE_UNCONFIGURED = 0,
    STATE_DISCONNECTED = 1,
    STATE_CONNECTING = 2,
    STATE_CONNECTED = 3
}

/// <summary>
/// No member has value 0, so an unset field of this type holds a value with no name.
/// </summary>
public enum GPGameRequestType
{
    TYPE_GIFT = 1,
    TYPE_WISH = 2
}

/// <summary>
/// Values rise with severity, so a comparison such as level &gt;= GPLogLevel.WARNING selects
/// WARNING and ERROR.
/// </summary>
public enum GPLogLevel
{
    VERBOSE = 0,
    INFO = 1,
    WARNING = 2,
    ERROR = 3
}

/// <summary>
/// Values are not contiguous: 8 to 13 are unused and the write and key codes start at 2000, so they
/// cannot serve as array indexes.
/// </summary>
public enum GP_AppStateStatusCodes
{
    STATUS_OK = 0,
    STATUS_INTERNAL_ERROR = 1,
    STATUS_CLIENT_RECONNECT_REQUIRED = 2,
    STATUS_NETWORK_ERROR_STALE_DATA = 3,
    STATUS_NETWORK_ERROR_NO_DATA = 4,
    STATUS_NETWORK_ERROR_OPERATION_DEFERRED = 5,
    STATUS_NETWORK_ERROR_OPERATION_FAILED = 6,
    STATUS_DEVELOPER_ERROR = 7,
    STATUS_INTERRUPTED = 14,
    STATUS_TIMEOUT = 15,
    STATUS_WRITE_OUT_OF_DATE_VERSION = 2000,
    STATUS_WRITE_SIZE_EXCEEDED = 2001,
    STATUS_STATE_KEY_NOT_FOUND = 2002,
    STATUS_STATE_KEY_LIMIT_EXCEEDED = 2003
}

public enum GP_GamesActivityResultCodes
{
    RESULT_OK = -1,
    RESULT_CANCELED = 0,
    RESULT_FIRST_USER = 1,
    RESULT_RECONNECT_REQUIRED = 10001,
    RESULT_SIGN_IN_FAILED = 10002,
    RESULT_LICENSE_FAILED = 10003,
    RESULT_APP_MISCONFIGURED = 10004,
    RESULT_LEFT_ROOM = 10005,
    RESULT_NETWORK_FAILURE = 10006,
    RESULT_SEND_REQUEST_FAILED = 10007,
    RESULT_INVALID_ROOM = 10008
}

public enum GP_QuestSortOrder
{
    SORT_ORDER_RECENTLY_UPDATED_FIRST = 0,
    SORT_ORDER_ENDING_SOON_FIRST = 1
}

/// <summary>
/// Numbering starts at 1, so a default-initialized value of 0 names no state.
/// </summary>
public enum GP_QuestState
{
    STATE_UPCOMING = 1,
    STATE_OPEN = 2,
    STATE_ACCEPTED = 3,
    STATE_COMPLETED = 4,
    STATE_EXPIRED = 5,
    STATE_FAILED = 6
}

public enum GP_RTM_MessageType
{
    Reliable = 0,
    Unreliable = 1
}

public enum GP_RTM_PackageType
{
    RELIABLE = 0,
    UNRELIABLE = 1
}

public enum GP_RTM_ParticipantStatus
{
    STATUS_NOT_INVITED_YET = 0,
    STATUS_INVITED = 1,
    STATUS_JOINED = 2,
    STATUS_DECLINED = 3,
    STATUS_LEFT = 4,
    STATUS_FINISHED = 5,
    STATUS_UNRESPONSIVE = 6
}

/// <summary>
/// ROOM_VARIANT_DEFAULT is -1 and sorts before every real status, which run from 0 to 3.
/// </summary>
public enum GP_RTM_RoomStatus
{
    ROOM_VARIANT_DEFAULT = -1,
    ROOM_STATUS_INVITING = 0,
    ROOM_STATUS_AUTO_MATCHING = 1,
    ROOM_STATUS_CONNECTING = 2,
    ROOM_STATUS_ACTIVE = 3
}

public enum GameCenterDataSendType
{
    RELIABLE = 0,
    UNRELIABLE = 1
}

public enum GoogleAnalyticsHitType
{
    PAGEVIEW = 0,
    APPVIEW = 1,
    EVENT = 2,
    TRANSACTION = 3,
    ITEM = 4,
    SOCIAL = 5,
    EXCEPTION = 6,
    TIMING = 7
}

public enum GoogleGender
{
    Unknown = 0,
    Male = 1,
    Female = 2
}

public enum GooglePurchaseState
{
    PURCHASED = 0,
    CANCELED = 1,
    REFUNDED = 2
}

/// <summary>
/// YES through DECLINED have the same values as in AndroidDialogResult, but there is no CLOSED
/// member (5).
/// </summary>
public enum IOSDialogResult
{
    YES = 0,
    NO = 1,
    RATED = 2,
    REMIND = 3,
    DECLINED = 4
}

public enum IOSGallaeryLoadImageFormat
{
    PNG = 0,
    JPEG = 1
}

public enum IOSTransactionErrorCode
{
    SKErrorUnknown = 0,
    SKErrorClientInvalid = 1,
    SKErrorPaymentCancelled = 2,
    SKErrorPaymentInvalid = 3,
    SKErrorPaymentNotAllowed = 4,
    SKErrorStoreProductNotAvailable = 5
}

public enum InAppPurchaseState
{
    Purchased = 0,
    Failed = 1,
    Deferred = 2,
    Restored = 3
}

public enum MNDialogResult
{
    YES = 0,
    NO = 1,
    RATED = 2,
    REMIND = 3,
    DECLINED = 4,
    CLOSED = 5
}

/// <summary>
/// Positions form a 3 by 3 grid read row by row, so value = row * 3 + column; LowerMiddle is 2 * 3
/// + 1 = 7.
/// </summary>
public enum ScreenPosition
{
    UpperLeft = 0,
    UpperMiddle = 1,
    UpperRight = 2,
    Left = 3,
    Middle = 4,
    Right = 5,
    LowerLeft = 6,
    LowerMiddle = 7,
    LowerRight = 8
}

public enum UM_ConnectionState
{
    UNDEFINED = 0,
    CONNECTING = 1,
    CONNECTED = 2,
    DISCONNECTED = 3
}

public enum UM_IOSAdEngineOprions
{
    iAdAppNetwork = 0,
    GoogleMobileAd = 1
}

public enum UM_WP8AdEngineOprions
{
    GoogleMobileAd = 0
}

public enum WP8DialogResult
{
    YES = 0,
    NO = 1,
    RATED = 2,
    REMIND = 3,
    DECLINED = 4
}

public enum WP8PurchaseCodes
{
    SUCCSES = 0,
    CANCELED = 1,
    ERROR = 2,
    PURCHASED = 3
}

public enum WP8PurchaseProductType
{
    Consumable = 0,
    Durable = 1
}

public enum iAdGravity
{
    TOP = 0,
    BOTTOM = 1
}
