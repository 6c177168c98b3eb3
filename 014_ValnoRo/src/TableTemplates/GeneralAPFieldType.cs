/*
 * Field data kinds numbered 0 to 9 from Unknown to Document, so an unset value of this type reads
 * as Unknown.
 */
using System;

namespace ValnoRo.TableTemplates
{
    public enum GeneralAPFieldType
    {
        Unknown,
        Text,
        Memo,
        MemoRTF,
        DateTime,
        Number,
        Boolean,
        Image,
        GUID, 
        Document
    }
}
