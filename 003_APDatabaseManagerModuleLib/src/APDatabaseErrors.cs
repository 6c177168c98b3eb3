/*
 * Lists the error codes of the database manager module as an enum of 38 values that run without a
 * break from 0x200 to 0x225. Its Guid attribute gives the enum its type library identity.
 */
namespace APDatabaseManagerModuleLib
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("105EC00C-4054-4374-9089-4255390ECE72")]
    public enum APDatabaseErrors
    {
        ERR_DATABASE_ALREADY_OPEN = 0x200,
        ERR_DATABASE_NOT_OPEN = 0x201,
        ERR_RECORDSET_ALREADY_OPEN = 0x202,
        ERR_NO_TABLE_SET = 0x203,
        ERR_RECORDSET_NOT_OPEN = 0x204,
        ERR_WRONG_PAGE_SIZE = 0x205,
        ERR_RECORDSET_DELETED = 0x206,
        ERR_RECORDSET_HAS_NO_ID = 0x207,
        /// <summary>
        /// 520 is written in decimal and equals 0x208, which keeps it in sequence between 0x207 and
        /// 0x209.
        /// </summary>
        ERR_RECORDSET_IN_USE = 520,
        ERR_CORRUPT_TABLE_DEF = 0x209,
        ERR_CORRUPT_FIELD_DEF = 0x20a,
        ERR_INDEX_ALREADY_EXISITS = 0x20b,
        ERR_MAX_TABLE_COUNT_REACHED = 0x20c,
        ERR_TABLE_ALREADY_EXISTS = 0x20d,
        ERR_FIELD_ALREADY_EXISTS = 0x20e,
        ERR_NO_CUSTOM_RS_ALLOWED = 0x20f,
        ERR_TABLE_NOT_FOUND = 0x210,
        ERR_NO_DUPIDENT_FIELD = 0x211,
        /// <summary>
        /// 530 is decimal for 0x212, so it sits between 0x211 and 0x213 and the run stays unbroken.
        /// </summary>
        ERR_NO_DUPIDENT_VALUE = 530,
        ERR_KEYOWRDS_NOT_SUPPORTED = 0x213,
        ERR_INPUT_REQUIRED = 0x214,
        ERR_SELECT_COL_RO = 0x215,
        ERR_PASSWORD_DOES_NOT_MATCH = 0x216,
        ERR_NO_FILE_NAME = 0x217,
        ERR_PASSWORD_MISMATCH = 0x218,
        ERR_CANT_DELETE_MAIN_RECORD = 0x219,
        ERR_FILENAME_HAS_CHANGED = 0x21a,
        ERR_COLUMN_IS_MEMBER_OF_INDEX = 0x21b,
        ERR_CANT_CREATE_QUERY_TABLE = 0x21c,
        ERR_DATABASE_OLD_VERSION = 0x21d,
        ERR_DATE_TOO_SMALL = 0x21e,
        ERR_IS_BLACKLISTED = 0x21f,
        ERR_NO_AUDITENTRY = 0x220,
        ERR_CANCELPBDBINFO = 0x221,
        ERR_CANCELSAVING = 0x222,
        ERR_DUPLICATE_RECORD = 0x223,
        ERR_UPDATE_RECORD = 0x224,
        ERR_UNIQUE_CONSTRAINT = 0x225
    }
}
