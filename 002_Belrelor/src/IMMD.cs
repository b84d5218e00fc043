/*
 * Declares the operations on a disposable native record buffer: relation values addressed by index
 * and subindex, text and numeric subfields, fixed-width fields, and date and time values built on
 * 16-bit fields. RefMMD implements it, and Clone returns that concrete type rather than the
 * interface. Native hands out the raw buffer pointer without passing on ownership, so it is only
 * usable while the implementing object is alive and not disposed.
 */
using System;

namespace Belrelor
{
    public interface IMMD : IDisposable
    {
        void SetOwningPWS(IntPtr pws);
        ulong GetRelation(int index);
        ulong GetRelation(int index, int subIndex);
        ulong[] GetRelations(int index);
        void PutRelation(int index, int subIndex, ulong value);
        void PutRelation(int index, ulong value);
        void AddRelation(int index, ulong value);
        void AddRelation(int index, int subIndex, ulong value);
        bool DeleteRelation(int index, int subIndex);
        void InsertRelationAt(int index, int subIndex);
        int SubfieldCount(int index);
        /// <summary>
        /// Returns the largest subfield count across the given indices, and 0 when none are given.
        /// </summary>
        Int32 MaxSubFieldCount(params int[] indices);
        int RelationCount(int index);
        RefMMD Clone();
        void Clear();

        IntPtr GetFieldNative(int index, int subfield);
        bool DeleteField(int index, int subfield);
        void GetBlob(int index, byte[] bytes);
        String GetFieldString(int index, int subfield);
        String GetAllSubfieldsString(int index);
        /// <summary>
        /// delim defaults to BelrelorActions.MultilineDelim; in RefMMD that byte and '\n' trade
        /// places between the stored and the returned text.
        /// </summary>
        String GetMultilineString(int index, int subfield, sbyte delim = BelrelorActions.MultilineDelim);
        string[] GetSubfieldArray(int index);
        string[] GetMultilineSubfieldArray(int index, sbyte delim = BelrelorActions.MultilineDelim);
        /// <summary>
        /// The nullable getters return null for a null field pointer or an empty field instead of
        /// throwing.
        /// </summary>
        Int16? GetField16(int index, int subfield);
        Int32? GetField32(int index, int subfield);
        Int64? GetField64(int index, int subfield);
        Double? GetFieldDouble(int index, int subfield);
        Decimal? GetFieldDecimal(int index, int subfield);
        void PutMultilineString(int index, int subfield, String value, sbyte delim = BelrelorActions.MultilineDelim);
        void PutMultilineString(int index, String value);
        SByte GetFixedField8(int index);
        Byte GetFixedFieldU8(int index);
        Int16 GetFixedField16(int index);
        UInt16 GetFixedFieldU16(int index);
        Int32 GetFixedField32(int index);
        UInt32 GetFixedFieldU32(int index);
        Int64 GetFixedField64(int index);
        UInt64 GetFixedFieldU64(int index);
        Single GetFixedFieldSingle(int index);
        Double GetFixedFieldDouble(int index);
        String GetFixedString(int index, int size);
        void PutFixedString(int index, int maxSize, String value);

        /// <summary>
        /// A stored 0 reads back as null, and passing null to the Put methods stores 0.
        /// </summary>
        DateTime? GetFixedDate(int index);
        TimeSpan? GetFixedTime(int index);
        DateTime? GetFixedDateTime(int dateIndex, int timeIndex);
        void PutFixedFieldDate(int index, DateTime? date);
        void PutFixedFieldTime(int index, TimeSpan? time);
        void PutFixedFieldDateTime(int dateIndex, int timeIndex, DateTime? dateTime);

        IntPtr Native { get; }
    }
}
