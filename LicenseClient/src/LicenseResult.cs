/*
 * Gathers, in one sealed holder of public static int fields, the mode selectors, bit flags, buffer
 * and length limits, and status codes that license calls take and return. Nothing here computes a
 * value or keeps state, and callers read each field by name. Some groups are single-bit flags
 * meant to be ORed together, while others are plain enumerations whose values must not be
 * combined. Several names share a value, so a returned number can't always be traced back to one
 * name. Success is 0, and failures fall in a negative block near -939519999, a positive block from
 * 1 upward, and a block from 100000 upward.
 */
namespace LicenseClient
{
/// <summary>
/// This class defines lists of result codes, as well as constants used as
/// function inputs.  This class contains no methods or constructor.
///
/// </summary>
public sealed class LicenseResult
{

	/// <summary>
	/// The fields are static and not const, so C# won't accept them as switch case labels; compare
	/// results with == or if chains instead. The mode values 0, 1 and 2 form an enumeration, and
	/// LCC_INVALID_STANDALONE_FLAG (-1) lies outside it.
	/// </summary>
	public static int LCC_NETWORK_MODE = 0;

	public static int LCC_STANDALONE_MODE = 1;

	public static int LCC_PERPETUAL_MODE = 2;

	public static int LCC_INVALID_STANDALONE_FLAG = -1;

	/// <summary>
	/// Trace levels are single bits (1, 2, 4) with 0 meaning none, so they can be ORed:
	/// LCC_TRACE_KEYS | LCC_TRACE_ERRORS gives 5, and a test such as (level &amp;
	/// LCC_TRACE_FUNCTIONS) != 0 checks one level.
	/// </summary>
	public static int LCC_NO_TRACE = 0;

	public static int LCC_TRACE_KEYS = 1;

	public static int LCC_TRACE_FUNCTIONS = 2;

	public static int LCC_TRACE_ERRORS = 4;

	public static int LCC_ON = 1;

	public static int LCC_OFF = 0;

	/// <summary>
	/// The RDP values 2 and 3 follow on from LCC_OFF (0) and LCC_ON (1) without reusing them, so
	/// one int argument can carry any of the four settings and none is mistaken for another.
	/// </summary>
	public static int LCC_CONTROL_RDP_OFF = 2;

	public static int LCC_CONTROL_RDP_ON = 3;

	public static int LCC_EH_SET_ALL = 0;

	/// <summary>
	/// LCC_TRUE is 0 and LCC_FALSE is 1, the reverse of the usual C-style int-to-bool convention,
	/// so compare against these fields and never treat a result as nonzero-means-true.
	/// </summary>
	public static int LCC_TRUE = 0;

	public static int LCC_FALSE = 1;

	/// <summary>
	/// An enumeration of 0, 1 and 2, not bit flags; ORing LCC_EXCLUSIVE with LCC_AGGREGATE gives 3,
	/// which matches none of them.
	/// </summary>
	public static int LCC_ADDITIVE = 0;

	public static int LCC_EXCLUSIVE = 1;

	public static int LCC_AGGREGATE = 2;

	/// <summary>
	/// LCC_NORMAL_LIC is 0 and LCC_TRIAL_LIC is 1, and LCC_COMMUTED_CODE continues the sequence at
	/// 2.
	/// </summary>
	public static int LCC_TRIAL_LIC = 1;

	public static int LCC_NORMAL_LIC = 0;

	public static int LCC_COMMUTED_CODE = 2;

	public static int LCC_ISSUE_COMMUTER_CODES = 1;

	public static int LCC_NOT_ISSUE_COMMUTER_CODES = 0;

	public static int LCC_COMMUTERDAYS_UNRESTRICTED = 0;

	public static int LCC_REDUNDANT_CODE = 1;

	public static int LCC_NON_REDUNDANT_CODE = 0;

	public static int LCC_MAJORITY_RULE_FOLLOWS = 1;

	public static int LCC_MAJORITY_RULE_NOT_FOLLOWS = 0;

	/// <summary>
	/// Sharing ids run 0 to 4 as plain numbers, not flags: 1 | 2 gives 3, which is already
	/// LCC_X_DISPLAY_NAME_ID, so pass exactly one of these.
	/// </summary>
	public static int LCC_NO_SHARING = 0;

	public static int LCC_USER_NAME_ID = 1;

	public static int LCC_CLIENT_HOST_NAME_ID = 2;

	public static int LCC_X_DISPLAY_NAME_ID = 3;

	public static int LCC_VENDOR_SHARED_ID = 4;

	public static int LCC_HOLD_NONE = 0;

	public static int LCC_HOLD_VENDOR = 1;

	public static int LCC_HOLD_CODE = 2;

	/// <summary>
	/// A four-way enumeration from 0 to 3; LCC_NODE_LOCKED is 0, so a zero value is a valid choice
	/// and can't stand for "unset".
	/// </summary>
	public static int LCC_NODE_LOCKED = 0;

	public static int LCC_FLOATING = 1;

	public static int LCC_DEMO_MODE = 2;

	public static int LCC_CLIENT_NODE_LOCKED = 3;

	/// <summary>
	/// Each lock criterion is its own power of two, from 1 up to 8192, so criteria combine with |.
	/// For example LCC_LOCK_IP_ADDR | LCC_LOCK_HOSTNAME is 2 | 8 = 10, and (mask &amp;
	/// LCC_LOCK_DISK_ID) != 0 tests one criterion.
	/// </summary>
	public static int LCC_LOCK_ID_PROM = 1;

	public static int LCC_LOCK_IP_ADDR = 2;

	public static int LCC_LOCK_DISK_ID = 4;

	public static int LCC_LOCK_HOSTNAME = 8;

	public static int LCC_LOCK_ETHERNET = 16;

	public static int LCC_LOCK_NW_IPX = 32;

	public static int LCC_LOCK_NW_SERIAL = 64;

	public static int LCC_LOCK_PORTABLE_SERV = 128;

	public static int LCC_LOCK_CUSTOM = 256;

	public static int LCC_LOCK_CPU = 512;

	public static int LCC_LOCK_CUSTOMEX = 1024;

	public static int LCC_LOCK_HARD_DISK_SERIAL = 2048;

	public static int LCC_LOCK_CPU_INFO = 4096;

	public static int LCC_LOCK_UUID = 8192;

	/// <summary>
	/// These three options are the bits 1, 2 and 4, so they can be ORed into a single options
	/// value; they use the same small bits as the lock flags but belong to a different argument.
	/// </summary>
	public static int LCC_DISABLE_OLD_NW = 1;

	public static int LCC_DISABLE_COMM_MIGRATION = 2;

	public static int LCC_ENABLE_DIFF_BACKUP_PERSISTENCE_LOCATION = 4;

	/// <summary>
	/// The lock flags use fourteen bits, 1 through 8192, which matches this count; a new criterion
	/// at 16384 would also require raising this value and LCC_LOCK_ALL.
	/// </summary>
	public static int LCC_LOCK_HIGHEST_BIT = 14;

	/// <summary>
	/// 16383 is the OR of all fourteen lock flags (1 + 2 + … + 8192 = 2^14 − 1), so it selects
	/// every criterion at once and, used as a mask, clears any higher bit.
	/// </summary>
	public static int LCC_LOCK_ALL = 16383;

	/// <summary>
	/// Bounds for the extended custom lock data: LCC_MAX_CUSTOMEX_COUNT is 8 here and
	/// LCC_CUSTOMEX_SIZE further down is 64; they are separate values and neither is derived from
	/// the other.
	/// </summary>
	public static int LCC_MAX_CUSTOMEX_COUNT = 8;

	public static int LCC_LOCK_CODE_SIZE = 17;

	/// <summary>
	/// LCC_NO_EXPIRATION is the sentinel -1, which can't be confused with a count of days or keys,
	/// since those are never negative.
	/// </summary>
	public static int LCC_NO_EXPIRATION = -1;

	public static int LCC_INFINITE_KEYS = 2097150;

	public static int LCC_MAX_NAME_LEN = 128;

	public static int LCC_MAX_BUF_LEN = 1024;

	public static int LCC_MAX_ENCRYPTION_LEVEL = 4;

	public static int LCC_MAX_CPU_ID_LEN = 24;

	public static int LCC_MAX_CPU_INFO_LEN = 1024;

	public static int LCC_MAX_UUID_LEN = 36;

	/// <summary>
	/// Discovery options are the single bits 1, 2, 4 and 8 with 0 meaning none. LCC_RET_ON_FIRST
	/// below has the same value 1 as LCC_DISC_RET_ON_FIRST, but the two belong to different
	/// arguments.
	/// </summary>
	public static int LCC_DISC_NO_OPTIONS = 0;

	public static int LCC_DISC_RET_ON_FIRST = 1;

	public static int LCC_DISC_PRIORITIZED_LIST = 2;

	public static int LCC_DISC_NO_USERLIST = 4;

	public static int LCC_DISC_REDUNDANT_ONLY = 8;

	public static int LCC_NO_RET_ON_FIRST = 0;

	public static int LCC_RET_ON_FIRST = 1;

	/// <summary>
	/// Request kinds are bits 1, 2, 4, 8 and 16. LCC_CAPACITY_GET shares the value 8 with
	/// LCC_GRACE_REQ, so a mask test on bit 8 matches both names and can't tell them apart.
	/// </summary>
	public static int LCC_REQ_GET = 1;

	public static int LCC_REQ_QUEUE = 2;

	public static int LCC_COMMUTER_GET = 4;

	public static int LCC_GRACE_REQ = 8;

	public static int LCC_REQ_GET_SW = 16;

	public static int LCC_CAPACITY_GET = 8;

	public static int LCC_SERV_LOCALE_STR_LEN = 35;

	public static int LCC_SERV_VNDINFO_STR_LEN = 50;

	public static int LCC_SERV_PLATFORM_STR_LEN = 20;

	public static int LCC_SERV_UNUSED1_STR_LEN = 20;

	/// <summary>
	/// Host-id selectors are the bits 1, 2, 4 and 8 and can be ORed, for example LCC_GET_ETHERNET |
	/// LCC_GET_HARD_DISK_SERIAL = 9.
	/// </summary>
	public static int LCC_GET_ETHERNET = 1;

	public static int LCC_GET_CID = 2;

	public static int LCC_GET_CUSTOMEX = 4;

	public static int LCC_GET_HARD_DISK_SERIAL = 8;

	public static int LCC_HOSTID_ARRAY_SIZE = 4;

	/// <summary>
	/// LCC_FAIL has the value 1, the same as LCC_NO_LICENSE_GIVEN below, so a result of 1 matches
	/// both names.
	/// </summary>
	public static int LCC_FAIL = 1;

	/// <summary>
	/// Capacity kinds form the enumeration 0, 1, 2. LCC_INFINITE_CAPACITY uses -1 so that it stays
	/// apart from any real, non-negative capacity count.
	/// </summary>
	public static int LCC_CAPACITY_NONE = 0;

	public static int LCC_CAPACITY_NON_POOLED = 1;

	public static int LCC_CAPACITY_POOLED = 2;

	public static int LCC_INFINITE_CAPACITY = -1;

	public static int LCC_YES_NO_BUFFER_SIZE = 2;

	public static int LCC_ULC_CODE_VERSION_1 = 1;

	public static int LCC_ULC_CODE_VERSION_2 = 2;

	public static int LCC_BASE_LOCK_CODE_LENGTH = 16;

	public static int LCC_VENDOR_HASH_LENGTH = 7;

	public static int LCC_VLScg_MAX_CODE_COMP_LEN = 512;

	/// <summary>
	/// Grace and overdraft settings each use 0 for "none" and 1 for "standard".
	/// LCC_GRACE_REMAIN_ON_NONET and LCC_IGNORE_GRACE_ERROR are also 0 but are separate fields
	/// meant for other arguments.
	/// </summary>
	public static int LCC_NO_GRACE_PERIOD = 0;

	public static int LCC_STANDARD_GRACE_PERIOD = 1;

	public static int LCC_GRACE_REMAIN_ON_NONET = 0;

	public static int LCC_IGNORE_GRACE_ERROR = 0;

	public static int LCC_NOTIFY_GRACE_ERROR = 1;

	public static int LCC_NO_OVERDRAFT = 0;

	public static int LCC_STANDARD_OVERDRAFT = 1;

	public static int LCC_UNLIMITED_OVERDRAFT_HOURS = 0;

	public static int LCC_LOCAL_REQUEST_LOCKCRIT_USEDEFAULT = 0;

	public static int LCC_LOCAL_REQUEST_LOCKCRIT_DEFINED = 1;

	public static int LCC_MAX_LICENSE_REVOCATION_TICKET_SIZE = 1024;

	/// <summary>
	/// The license-version values rise strictly from NOT_DEFINED (-1) and TOO_OLD (0) through
	/// 117440512 up to 152043520, in the order listed. Comparisons such as version &gt;=
	/// LCC_LICENSE_VERSION_800 therefore sort versions correctly, and any real version compares
	/// above both sentinels.
	/// </summary>
	public static int LCC_LICENSE_VERSION_NOT_DEFINED = -1;

	public static int LCC_LICENSE_VERSION_TOO_OLD = 0;

	public static int LCC_LICENSE_VERSION_700 = 117440512;

	public static int LCC_LICENSE_VERSION_730 = 117637120;

	public static int LCC_LICENSE_VERSION_7301 = 117637121;

	public static int LCC_LICENSE_VERSION_800 = 134217728;

	public static int LCC_LICENSE_VERSION_810 = 135266304;

	public static int LCC_LICENSE_VERSION_823 = 136511488;

	public static int LCC_LICENSE_VERSION_840 = 138412032;

	public static int LCC_LICENSE_VERSION_850 = 139460608;

	public static int LCC_LICENSE_VERSION_860 = 140509184;

	public static int LCC_LICENSE_VERSION_900 = 150994944;

	public static int LCC_LICENSE_VERSION_910 = 152043520;

	public static int LCC_MAX_LICENSE_SIZE = 5200;

	public static int LCC_TRIAL_DAYSCNT_DISABLED = 0;

	public static int LCC_TRIAL_ELAPSEDHOURS_DISABLED = 0;

	public static int LCC_TRIAL_EXECUTIONCNT_DISABLED = 0;

	public static int LCC_TRIAL_EXHAUSTED = 2;

	public static int LCC_MAX_LICENSE_HASH_LEN = 17;

	/// <summary>
	/// Store identifiers run consecutively from 0 to 11, one per store kind, and each is used as a
	/// single selector rather than ORed with others.
	/// </summary>
	public static int LCC_LICENSE_STORE = 0;

	public static int LCC_TRIAL_STORE = 1;

	public static int LCC_REVOCATION_STORE = 2;

	public static int LCC_COMMUTER_CLIENT_STORE = 3;

	public static int LCC_COMMUTER_SERVER_STORE = 4;

	public static int LCC_GRACE_STORE = 5;

	public static int LCC_CONSUME_STORE = 6;

	public static int LCC_NETWORK_REVOCATION_STORE = 7;

	public static int LCC_TIME_TAMPER_STORE = 8;

	public static int LCC_USAGE_LOG_STORE = 9;

	public static int LCC_USAGE_GUID_STORE = 10;

	public static int LCC_USAGE_LOG_NONET_STORE = 11;

	/// <summary>
	/// Recovery modes are the bits 1, 2, 4 and 8, and LCC_LICENSE_STORE_ALL_RECOVERY_MODES is their
	/// OR, 15. 0 turns recovery off.
	/// </summary>
	public static int LCC_LICENSE_STORE_NO_RECOVERY = 0;

	public static int LCC_LICENSE_STORE_CHECK_FILES_ON_OPEN = 1;

	public static int LCC_LICENSE_STORE_CHECK_RECORDS_ON_OPEN = 2;

	public static int LCC_LICENSE_STORE_RECOVER_ON_READ = 4;

	public static int LCC_LICENSE_STORE_CHECK_BACKUP_ON_READ = 8;

	public static int LCC_LICENSE_STORE_ALL_RECOVERY_MODES = 15;

	/// <summary>
	/// Minimum and maximum capacities for license and persistence stores; values outside these
	/// bounds fall outside the range these fields define for a store's size.
	/// </summary>
	public static int LCC_LICENSE_STORE_MIN_CAPACITY = 1;

	public static int LCC_LICENSE_STORE_MAX_CAPACITY = 4194303;

	public static int LCC_PERSISTENCE_STORE_MIN_CAPACITY = 1;

	public static int LCC_PERSISTENCE_STORE_MAX_CAPACITY = 2097151;

	/// <summary>
	/// The range for the trial-data update time runs from 1 to 1440; 0 is below the minimum.
	/// </summary>
	public static int LCC_TRIAL_DATA_MIN_UPDATETIME = 1;

	public static int LCC_TRIAL_DATA_MAX_UPDATETIME = 1440;

	public static int LCC_VENDOR_IDENTIFIER_LEN = 25;

	public static int LCC_MAX_CHAL_DATA = 30;

	public static int LCC_MAX_RESP_DATA = 16;

	public static int LCC_MAXFEALEN = 64;

	public static int LCC_MAXFEALEN_API_USER = 25;

	public static int LCC_MAXVERLEN = 12;

	public static int LCC_SITEINFOLEN = 150;

	/// <summary>
	/// The vendor-info length differs by variant: 2000 in general, 395 for the _810 and public
	/// forms, and 98 for the old form. Size a buffer by the field that fits the call, not by the
	/// largest value alone.
	/// </summary>
	public static int LCC_VENINFOLEN = 2000;

	public static int LCC_VENINFOLEN_810 = 395;

	public static int LCC_PUBLIC_VENINFOLEN = 395;

	public static int LCC_VENINFOLEN_OLD = 98;

	public static int LCC_MAXCLLOCKLEN = 200;

	public static int LCC_LOGCOMMENTLEN = 100;

	/// <summary>
	/// Three path limits exist side by side: 256 for LCC_MAXPATHLEN_851 and LCC_MAXFILEPATHLEN, and
	/// 1024 for LCC_MAXPATHLEN. They are different values, so no single path length can be assumed.
	/// </summary>
	public static int LCC_MAXPATHLEN_851 = 256;

	public static int LCC_MAXFILEPATHLEN = 256;

	public static int LCC_MAXEIDLEN = 46;

	public static int LCC_MAXAIDLEN = 9;

	public static int LCC_MAXPATHLEN = 1024;

	public static int LCC_LICENSE_STORAGE_MAXPATHLEN_UNICODE = 256;

	public static int LCC_MAXSRVLOCKLEN = 250;

	public static int LCC_MAX_CONTEXT_LEN = 255;

	public static int LCC_LIBRARY_VERSION_BUILD = 104;

	/// <summary>
	/// The product version is held as separate parts that read 9, 1 and 0, with build 68. This
	/// build number is its own field and differs from LCC_LIBRARY_VERSION_BUILD (104).
	/// </summary>
	public static int LCC_PRODUCT_VERSION_MAJOR = 9;

	public static int LCC_PRODUCT_VERSION_MINOR = 1;

	public static int LCC_PRODUCT_VERSION_POINT = 0;

	public static int LCC_PRODUCT_VERSION_BUILD = 68;

	public static int LCC_LIBINFOLEN = 32;

	public static int LCC_MAX_LINE_NUM = 512;

	/// <summary>
	/// Only 0 means success. Both the negative block below and the positive codes after it report
	/// conditions, so checking result != LCC_SUCCESS is more reliable than checking the sign of the
	/// result.
	/// </summary>
	public static int LCC_SUCCESS = 0;

	/// <summary>
	/// Nineteen consecutive negative codes, from -939519999 (LCC_BADHANDLE) up to -939519981, each
	/// one greater than the previous. For example LCC_NO_NETWORK is LCC_BADHANDLE + 7.
	/// </summary>
	public static int LCC_BADHANDLE = -939519999;

	public static int LCC_INSUFFICIENTUNITS = -939519998;

	public static int LCC_LICENSESYSNOTAVAILABLE = -939519997;

	public static int LCC_LICENSETERMINATED = -939519996;

	public static int LCC_NOAUTHORIZATIONAVAILABLE = -939519995;

	public static int LCC_NOLICENSESAVAILABLE = -939519994;

	public static int LCC_NORESOURCES = -939519993;

	public static int LCC_NO_NETWORK = -939519992;

	public static int LCC_NO_MSG_TEXT = -939519991;

	public static int LCC_UNKNOWN_STATUS = -939519990;

	public static int LCC_BAD_INDEX = -939519989;

	public static int LCC_NO_MORE_UNITS = -939519988;

	public static int LCC_LICENSE_EXPIRED = -939519987;

	public static int LCC_BUFFER_TOO_SMALL = -939519986;

	public static int LCC_NO_SUCCESS = -939519985;

	public static int LCC_GRACE_EXPIRED = -939519984;

	public static int LCC_GRACE_INVALID_STATE = -939519983;

	public static int LCC_GRACE_HOURS_EXHAUSTED = -939519982;

	public static int LCC_INSUFFICIENTUNITS_ON_FOLLOWER = -939519981;

	/// <summary>
	/// The positive status codes start at 1 and go up by name, though not every integer in the
	/// range is used.
	/// </summary>
	public static int LCC_NO_LICENSE_GIVEN = 1;

	public static int LCC_APP_UNNAMED = 2;

	public static int LCC_HOST_UNKNOWN = 3;

	public static int LCC_NO_SERVER_FILE = 4;

	public static int LCC_NO_SERVER_RUNNING = 5;

	public static int LCC_APP_NODE_LOCKED = 6;

	public static int LCC_NO_KEY_TO_RETURN = 7;

	public static int LCC_RETURN_FAILED = 8;

	public static int LCC_NO_MORE_CLIENTS = 9;

	public static int LCC_NO_MORE_FEATURES = 10;

	public static int LCC_CALLING_ERROR = 11;

	public static int LCC_INTERNAL_ERROR = 12;

	public static int LCC_SEVERE_INTERNAL_ERROR = 13;

	public static int LCC_NO_SERVER_RESPONSE = 14;

	public static int LCC_USER_EXCLUDED = 15;

	public static int LCC_UNKNOWN_SHARED_ID = 16;

	public static int LCC_NO_RESPONSE_TO_BROADCAST = 17;

	public static int LCC_NO_SUCH_FEATURE = 18;

	public static int LCC_ADD_LIC_FAILED = 19;

	public static int LCC_DELETE_LIC_FAILED = 20;

	public static int LCC_LOCAL_UPDATE = 21;

	public static int LCC_REMOTE_UPDATE = 22;

	public static int LCC_VENDORIDMISMATCH = 23;

	public static int LCC_MULTIPLE_VENDORID_FOUND = 24;

	public static int LCC_BAD_SERVER_MESSAGE = 25;

	public static int LCC_CLK_TAMP_FOUND = 26;

	public static int LCC_NOT_AUTHORIZED = 27;

	public static int LCC_INVALID_DOMAIN = 28;

	public static int LCC_LOG_FILE_NAME_NOT_FOUND = 34;

	public static int LCC_LOG_FILE_NAME_NOT_CHANGED = 35;

	public static int LCC_FINGERPRINT_MISMATCH = 36;

	public static int LCC_TRIAL_LIC_EXHAUSTED = 37;

	public static int LCC_NO_UPDATES_SO_FAR = 38;

	public static int LCC_ALL_UNITS_RELEASED = 39;

	public static int LCC_QUEUED_HANDLE = 40;

	public static int LCC_ACTIVE_HANDLE = 41;

	public static int LCC_AMBIGUOUS_HANDLE = 42;

	public static int LCC_NOMORE_QUEUE_RESOURCES = 43;

	public static int LCC_NO_SUCH_CLIENT = 44;

	public static int LCC_CLIENT_NOT_AUTHORIZED = 45;

	public static int LCC_LEADER_NOT_PRESENT = 47;

	public static int LCC_SERVER_ALREADY_PRESENT = 48;

	public static int LCC_SERVER_NOT_PRESENT = 49;

	public static int LCC_FILE_OPEN_ERROR = 50;

	public static int LCC_BAD_HOSTNAME = 51;

	public static int LCC_DIFF_LIB_VER = 52;

	public static int LCC_NON_REDUNDANT_SRVR = 53;

	public static int LCC_MSG_TO_LEADER = 54;

	public static int LCC_CONTACT_FAILOVER_SERVER = 55;

	public static int LCC_UNRESOLVED_IP_ADDRESS = 56;

	public static int LCC_UNRESOLVED_HOSTNAME = 57;

	public static int LCC_INVALID_IP_ADDRESS = 58;

	public static int LCC_SERVER_FILE_SYNC = 59;

	public static int LCC_POOL_FULL = 60;

	public static int LCC_ONLY_SERVER = 61;

	public static int LCC_FEATURE_INACTIVE = 62;

	public static int LCC_MAJORITY_RULE_FAILURE = 63;

	public static int LCC_CONF_FILE_ERROR = 64;

	public static int LCC_NON_REDUNDANT_FEATURE = 65;

	public static int LCC_NO_TRIAL_INFO = 66;

	public static int LCC_TRIAL_INFO_FAILED = 67;

	public static int LCC_NOT_LINKED_TO_INTEGRATED_LIBRARY = 69;

	public static int LCC_CLIENT_COMMUTER_CODE_DOES_NOT_EXIST = 70;

	public static int LCC_NO_MORE_COMMUTER_CODE = 72;

	public static int LCC_GET_COMMUTER_INFO_FAILED = 73;

	public static int LCC_UNABLE_TO_UNINSTALL_CLIENT_COMMUTER_CODE = 74;

	public static int LCC_ISSUE_COMMUTER_CODE_FAILED = 75;

	public static int LCC_UNABLE_TO_ISSUE_COMMUTER_CODE = 76;

	/// <summary>
	/// LCC_NON_COMMUTER_LICENSE has the same value, 76, as LCC_UNABLE_TO_ISSUE_COMMUTER_CODE above,
	/// so a returned 76 matches both names.
	/// </summary>
	public static int LCC_NON_COMMUTER_LICENSE = 76;

	public static int LCC_NOT_ENOUGH_COMMUTER_KEYS_AVAILABLE = 77;

	public static int LCC_INVALID_INFO_FROM_CLIENT = 78;

	public static int LCC_CLIENT_ALREADY_EXIST = 79;

	public static int LCC_COMMUTER_CODE_ALREADY_EXIST = 81;

	public static int LCC_SERVER_SYNC_IN_PROGRESS = 82;

	public static int LCC_REMOTE_CHECKOUT = 83;

	public static int LCC_UNABLE_TO_INSTALL_COMMUTER_CODE = 84;

	public static int LCC_UNABLE_TO_GET_MACHINE_ID_STRING = 85;

	public static int LCC_INVALID_MACHINEID_STR = 86;

	public static int LCC_EXCEEDS_LICENSE_LIFE = 87;

	public static int LCC_TERMINAL_SERVER_FOUND = 88;

	public static int LCC_NOT_APPROPRIATE_LIBRARY = 89;

	/// <summary>
	/// The value 89 is shared with LCC_NOT_APPROPRIATE_LIBRARY, so both names match the same
	/// result.
	/// </summary>
	public static int LCC_NOT_SUPPORTED_IN_NET_ONLY_MODE = 89;

	public static int LCC_INVALID_FILETYPE = 90;

	public static int LCC_NOT_SUPPORTED = 91;

	public static int LCC_INVALID_LICENSE = 92;

	public static int LCC_DUPLICATE_LICENSE = 93;

	public static int LCC_INSUFFICIENT_USER_CAPACITY = 94;

	public static int LCC_TEAM_LIMIT_EXHAUSTED = 95;

	public static int LCC_INSUFFICIENT_TEAM_CAPACITY = 96;

	public static int LCC_CANNOT_DELETE_UPGRADED_LIC = 97;

	public static int LCC_UPGRADE_NOT_ALLOWED = 98;

	public static int LCC_FEATURE_MARKED_FOR_DELETION = 99;

	public static int LCC_TEAM_EXCLUDED = 101;

	public static int LCC_NETWORK_SRVR = 102;

	public static int LCC_PERPETUAL_LICENSE = 103;

	public static int LCC_COMMUTER_CHECKOUT = 104;

	public static int LCC_REVOKE_ERR_NO_FEATURE = 105;

	public static int LCC_REVOKE_ERR_CORRUPT_MESSAGE = 106;

	public static int LCC_REVOKE_ERR_OUT_VALID_RANGE = 107;

	public static int LCC_REVOKE_ERR_MD5_PLUGIN_LOAD_FAIL = 108;

	public static int LCC_REVOKE_ERR_MD5_PLUGIN_EXEC_FAIL = 109;

	public static int LCC_REVOKE_ERR_INSUFFICIENT_FEATURE_LICENSES = 110;

	public static int LCC_REVOKE_ERR_INSUFFICIENT_DEFAULT_GROUP = 111;

	public static int LCC_REVOKE_ERR_INSUFFICIENT_FREE_IN_DEFAULT = 112;

	public static int LCC_REVOKE_ERR_INVALID_SESSION_ID = 113;

	public static int LCC_REVOKE_ERR_INVALID_PASSWORD = 114;

	public static int LCC_REVOKE_ERR_INTERNAL_SERVER = 115;

	public static int LCC_REVOKE_ERR_INFINITE_GRP_DIST = 116;

	public static int LCC_REVOKE_ERR_INFINITE_LIC_IN_USE = 117;

	public static int LCC_REVOKE_ERR_INFINITE_LIC_FINITE_REQ = 118;

	public static int LCC_REVOKE_ERR_TICKET_GENERATION = 119;

	public static int LCC_REVOKE_ERR_CODGEN_VERSION_UNSUPPORTED = 120;

	public static int LCC_REVOKE_ERR_RDNT_LIC_UNSUPPORED = 121;

	public static int LCC_REVOKE_ERR_CAPACITY_LIC_UNSUPPORED = 122;

	public static int LCC_REVOKE_ERR_UNEXPECTED_AUTH_CHLG_PKT = 123;

	public static int LCC_REVOKE_ERR_TRIAL_LIC_UNSUPPORED = 124;

	public static int LCC_REQUIRED_LOCK_FIELDS_NOT_FOUND = 125;

	public static int LCC_NOT_ENOUGH_LOCK_FIELDS = 126;

	public static int LCC_REMOTE_CHECKOUT_NOT_ALLOWED_FOR_PERPETUAL = 127;

	public static int LCC_GRACE_LIC_INSTALL_FAIL = 128;

	public static int LCC_NOT_SUPPORTED_IN_NONET_LIBRARY = 129;

	/// <summary>
	/// The value 129 is shared with LCC_NOT_SUPPORTED_IN_NONET_LIBRARY.
	/// </summary>
	public static int LCC_NOT_SUPPORTED_IN_NONET_MODE = 129;

	public static int LCC_NO_ACTIVE_HANDLE = 130;

	public static int LCC_LIBRARY_NOT_INITIALIZED = 131;

	public static int LCC_LIBRARY_ALREADY_INITIALIZED = 132;

	public static int LCC_RESOURCE_LOCK_FAILURE = 133;

	public static int LCC_INSTALL_STORE_NOT_SET = 134;

	public static int LCC_NO_MORE_LICENSE_STORES = 135;

	public static int LCC_NO_SUCH_LICENSE_STORE = 136;

	public static int LCC_LICENSE_STORE_FULL = 137;

	public static int LCC_STORE_SIZE_TOO_SMALL = 138;

	public static int LCC_NO_MORE_LICENSES = 139;

	public static int LCC_NO_SUCH_LICENSE = 140;

	public static int LCC_LICENSE_IN_USE = 141;

	public static int LCC_SET_LICENSE_PRECEDENCE_FAILED = 142;

	public static int LCC_STORE_ACCESS_ERROR = 143;

	public static int LCC_STORE_DATA_INCONSISTENT = 144;

	public static int LCC_STORE_OPEN_ERROR = 145;

	public static int LCC_LICENSE_STORE_QUERY_FAILED = 146;

	public static int LCC_LOCK_SELECTOR_INVALID = 147;

	public static int LCC_LOCK_CODE_NOT_SUPPORTED = 148;

	public static int LCC_LOCK_CODE_VER_INVALID = 149;

	public static int LCC_LOCK_CODE_INVALID = 150;

	public static int LCC_NO_AVAILABLE_MACHINE_ID = 151;

	public static int LCC_CODE_GENERATOR_LIBRARY_FAILED = 152;

	public static int LCC_TRIAL_LIC_DATA_ACCESS_ERROR = 153;

	public static int LCC_TRIAL_LIC_DATA_INCONSISTENT = 154;

	public static int LCC_TRIAL_LIC_DATE_RESTRICTED = 155;

	public static int LCC_TRIAL_LIC_NOT_ACTIVATED = 156;

	public static int LCC_CALL_SEQUENCE_ERROR = 157;

	public static int LCC_RECORD_NOT_FOUND = 158;

	public static int LCC_NO_MORE_RECORDS = 159;

	public static int LCC_LICENSE_NOT_PROCESSED = 160;

	public static int LCC_CONFIGURATION_NOT_ALLOWED = 161;

	public static int LCC_EXCEEDS_MAX_SIZE = 162;

	public static int LCC_VALUE_OUT_OF_RANGE = 163;

	public static int LCC_PERSISTENCE_CONFIGURATION_ERROR = 164;

	public static int LCC_NONET_LIBRARY = 165;

	public static int LCC_STORE_ALREADY_EXISTS = 166;

	public static int LCC_BACKUP_CONFIGURATION_ERROR = 167;

	public static int LCC_RECORD_CORRUPT = 168;

	public static int LCC_LICENSE_RECORD_EMPTY = 169;

	public static int LCC_SAVE_LICENSE_FILE_WRITE_ERROR = 170;

	public static int LCC_SAVE_LICENSE_FILE_ALREADY_EXISTS = 171;

	public static int LCC_PERSISTENCE_STORE_FULL = 172;

	public static int LCC_CLEAN_REPAIR_NOT_REQUIRED = 173;

	public static int LCC_CLEAN_REPAIR_ATTEMPTED = 174;

	public static int LCC_CLEAN_NOT_RECOVERABLE = 175;

	public static int LCC_CLEAN_WRONG_FILE = 176;

	public static int LCC_CLEAN_REPAIR_FAIL = 177;

	public static int LCC_CLEAN_REPAIR_COMPLETE_LOSS = 178;

	public static int LCC_CLEAN_REPAIR_WITH_LOSS = 179;

	public static int LCC_LICENSE_NOT_LOCKED = 180;

	public static int LCC_LICENSE_NOT_EXPIRED_AND_HAS_VALID_LOCK_CODE = 181;

	public static int LCC_LOCK_CODE_MISMATCH = 182;

	public static int LCC_HANDLER_ALREADY_REGISTERED = 183;

	public static int LCC_NON_TRIAL_LICENSE = 184;

	public static int LCC_ADD_LIC_CANCELLED_BY_USER = 185;

	public static int LCC_NO_UPDATE_REQUIRED = 186;

	public static int LCC_LICENSE_ALREADY_REVOKED = 187;

	public static int LCC_LICENSE_START_DATE_NOT_REACHED = 188;

	/// <summary>
	/// The rehost codes run consecutively from 193 to 209, followed by
	/// LCC_GRACE_CODE_LENGTH_OVERFLOW_ERROR at 210.
	/// </summary>
	public static int LCC_REHOST_BUFFER_TOO_SMALL = 193;

	public static int LCC_REHOST_BUFFER_TOO_SMALL_UNEXPECTED = 194;

	public static int LCC_REHOST_PARAMETERS_ERROR = 195;

	public static int LCC_REHOST_UNSUPPORTED_ALGO = 196;

	public static int LCC_REHOST_INVALID_DATA_FORMAT = 197;

	public static int LCC_REHOST_INVALID_REQUEST_DATA = 198;

	public static int LCC_REHOST_UNSUPPORTED_OPERATION_TYPE = 199;

	public static int LCC_REHOST_ALLOCATE_MEMORY_FAILURE = 200;

	public static int LCC_REHOST_TAG_NOT_FOUND = 201;

	public static int LCC_REHOST_DIFFERENT_LOCK_INFO = 202;

	public static int LCC_REHOST_LICENSE_IN_USE = 203;

	public static int LCC_REHOST_UNEXPECTED_ERROR = 204;

	public static int LCC_REHOST_HAVE_BEEN_REVOKED_BEFORE = 205;

	public static int LCC_REHOST_REVOKE_OVER_TOTAL = 206;

	public static int LCC_REHOST_LICENSE_EXIST = 207;

	public static int LCC_REHOST_CANCELED_BY_USER = 208;

	public static int LCC_REHOST_STATUS_NOT_DEFINED = 209;

	public static int LCC_GRACE_CODE_LENGTH_OVERFLOW_ERROR = 210;

	public static int LCC_ERROR_NO_MORE_ITEMS = 211;

	/// <summary>
	/// The value 211 is shared with LCC_ERROR_NO_MORE_ITEMS, and 212 is likewise shared by the next
	/// two names, so a result of 211 or 212 can't be mapped to a single name.
	/// </summary>
	public static int LCC_ERROR_NO_MORE_FINGERPRINT_VALUE = 211;

	public static int LCC_ERROR_FILE_NOT_FOUND = 212;

	public static int LCC_ERROR_FINGERPRINT_VALUE_NOT_FOUND = 212;

	public static int LCC_LICENSE_DELETION_NOT_ALLOWED = 213;

	public static int LCC_CAPACITY_MISMATCH = 214;

	public static int LCC_EXPIRED_COMMUTER_CODE = 215;

	public static int LCC_COMMUTER_CODE_DATE_RESTRICTED = 216;

	public static int LCC_NEW_RECORD_FOUND = 217;

	public static int LCC_NO_RECORDS_FOUND = 218;

	public static int LCC_OPERATION_NOT_SUCCESSFUL = 219;

	public static int LCC_ERROR_READING_SERVER_CONFIG_FILE = 220;

	public static int LCC_CHECKOUT_NOT_ALLOWED_FROM_NONPRIMARY_LEADER = 221;

	public static int LCC_REHOST_LIC_VERSION_NOT_SUPPORTED = 222;

	public static int LCC_USAGE_FILE_TAMPERED = 223;

	public static int LCC_NO_MATCH_FOUND = 224;

	public static int LCC_INVALID_TCPIP_VERSION = 225;

	public static int LCC_VIRTUAL_MACHINE_IS_DETECTED = 226;

	public static int LCC_GRACE_LIC_TIME_TAMPER_INIT_FAIL = 227;

	public static int LCC_REVOKE_LIC_DATA_INCONSISTENT = 228;

	public static int LCC_TOO_MANY_OPERATIONS_IN_SINGLE_PT = 229;

	public static int LCC_PT_ALREADY_EXECUTED_FOR_THIS_OPERATION = 230;

	public static int LCC_PT_VENDOR_ID_MISMATCH = 231;

	public static int LCC_REVOKE_EXPIRED_LIC_FOUND = 232;

	public static int LCC_COMMUTER_CHECKOUT_NOT_ALLOWED = 233;

	public static int LCC_RDP_SESSION_FOUND = 234;

	public static int LCC_NOT_ENOUGH_COMMUTER_KEYS_FOR_DURATION = 235;

	public static int LCC_REHOST_UNSUPPORTED_PT_VERSION = 236;

	public static int LCC_DEFERRED_REVOCATION_SUCCESS = 237;

	public static int LCC_LIC_ALREADY_SCHEDULED_FOR_DEFERRED_REVOKE = 238;

	public static int LCC_OPERATION_NOT_ALLOWED_AFTER_DEFERRED_REVOCATION = 239;

	public static int LCC_DEFERRED_REVOCATION_NOT_ALLOWED = 240;

	public static int LCC_USAGE_LOG_BACKUP_DISABLED = 241;

	public static int LCC_COMMUTER_DATA_INCONSISTENT = 242;

	public static int LCC_NON_INTENDED_SERVER_CONTACTED = 243;

	public static int LCC_OPERATION_ONLY_ALLOWED_ON_LEADER_SERVER = 244;

	public static int LCC_CUSTOMEX_SIZE = 64;

	public static int LCC_TRANSACTION_ID_LENGTH = 8;

	/// <summary>
	/// LCC_SI_ALL is 15, which covers these three bits (2 | 4 | 8 = 14) plus bit 1, for which no
	/// field in this list has a name.
	/// </summary>
	public static int LCC_SI_VENDOR_IDENTIFIER = 2;

	public static int LCC_SI_TIME_TAMPER_INFO = 4;

	public static int LCC_SI_MACHINE_ID = 8;

	public static int LCC_SI_ALL = 15;

	public static int LCC_HOOK_LS_MAX_PATHLEN = 128;

	public static int LCC_HOOK_CLIENT_IDENTIFIER_SIZE = 100;

	/// <summary>
	/// Hook phases come in pairs for request, release and update: each pre value is even and its
	/// post value is one higher. For example LCC_REL_PRE is 2 and LCC_REL_POST is 3.
	/// </summary>
	public static int LCC_REQ_PRE = 0;

	public static int LCC_REQ_POST = 1;

	public static int LCC_REL_PRE = 2;

	public static int LCC_REL_POST = 3;

	public static int LCC_UPD_PRE = 4;

	public static int LCC_UPD_POST = 5;

	/// <summary>
	/// The value 101 is shared with LCC_TEAM_EXCLUDED, so the same number can mean either name
	/// depending on which call returned it.
	/// </summary>
	public static int LCC_LSERV_STATUS_DENY = 101;

	/// <summary>
	/// A separate block of codes runs from 100000 to 100015, one apart, kept clear of the negative
	/// block and the lower positive codes.
	/// </summary>
	public static int LCC_DURATION_NEGATIVE = 100000;

	public static int LCC_DURATION_GREATER_THAN_MAX = 100001;

	public static int LCC_DUPLICATE_LICENSE_REQUEST = 100002;

	public static int LCC_NO_LICENSE_TO_RELEASE = 100003;

	public static int LCC_CANNOT_CHECK_OUT_FROM_STANDALONE = 100004;

	public static int LCC_CANNOT_REQUEST_IF_ALREADY_HAVE_COMMUTER = 100005;

	public static int LCC_COMMUTER_DURATION_GREATER_THAN_EXPIRY = 100006;

	public static int LCC_COMMUTER_DURATION_ZERO = 100007;

	public static int LCC_INSUFFICIENT_VERSION = 100008;

	public static int LCC_FAILED_PARTIALLY_CHECKING_IN_COMMUTERS = 100009;

	public static int LCC_FAILED_REQUESTING_SEAT_BUT_CHECKED_OUT_COMMUTER = 100010;

	public static int LCC_COMMUTER_EXPIRED_AND_CHECKING_IN = 100011;

	public static int LCC_CANNOT_CHECK_OUT_IF_HAVE_STANDALONE = 100012;

	public static int LCC_NO_MORE_LICENSE_STRINGS = 100013;

	public static int LCC_REVOKE_REQUIRES_WRITEABLE_FILE = 100014;

	/// <summary>
	/// LCC_LICENSE_FILE_READ_FAILED (100015) is the highest code in the 100000 block; a new code in
	/// that block would follow on at 100016.
	/// </summary>
	public static int LCC_LICENSE_FILE_READ_FAILED = 100015;

}
}
