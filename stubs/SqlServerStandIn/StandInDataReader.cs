// Stands in for SqlClient's data reader: hands back each value as the CLR type that EF expects of the
// SQL Server column (PostgreSQL returns short for tinyint, long for count, ...).
using System;
using System.Collections;
using System.Data.Common;
using System.Globalization;

namespace SqlServerStandIn
{
    internal sealed class StandInDataReader : DbDataReader
    {
        private readonly DbDataReader _reader;
        private readonly StandInCommandInterceptor.Expected _expected;
        private Type[] _types;
        private int _rows;

        public StandInDataReader(DbDataReader reader, StandInCommandInterceptor.Expected expected)
        {
            _reader = reader;
            _expected = expected;
        }

        private Type ExpectedType(int ordinal)
        {
            if (_types == null)
            {
                _types = new Type[_reader.FieldCount];
                for (int i = 0; i < _types.Length; i++)
                {
                    Type type = null;
                    if (_expected.ByOrdinal != null && i < _expected.ByOrdinal.Length)
                        type = _expected.ByOrdinal[i];
                    else if (_expected.ByName != null)
                        _expected.ByName.TryGetValue(_reader.GetName(i), out type);
                    _types[i] = type;
                }
            }
            return _types[ordinal];
        }

        public override object GetValue(int ordinal)
        {
            var value = _reader.GetValue(ordinal);
            var type = ExpectedType(ordinal);
            if (type == null || value is DBNull || value.GetType() == type || !(value is IConvertible))
                return value;
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        public override T GetFieldValue<T>(int ordinal) { return (T)GetValue(ordinal); }
        public override bool GetBoolean(int ordinal) { return (bool)GetValue(ordinal); }
        /// <summary>
        /// Unlike SqlClient's typed getters, which perform no conversion and throw
        /// InvalidCastException when the column is not already of that type, these getters pass the
        /// value through Convert. A smallint 7 thus comes back as byte 7, and a value of 300 throws
        /// OverflowException.
        /// </summary>
        public override byte GetByte(int ordinal) { return Convert.ToByte(GetValue(ordinal)); }
        public override char GetChar(int ordinal) { return Convert.ToChar(GetValue(ordinal)); }
        public override DateTime GetDateTime(int ordinal) { return (DateTime)GetValue(ordinal); }
        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal)); }
        public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal)); }
        public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal)); }
        public override Guid GetGuid(int ordinal) { return (Guid)GetValue(ordinal); }
        public override short GetInt16(int ordinal) { return Convert.ToInt16(GetValue(ordinal)); }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal)); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal)); }
        public override string GetString(int ordinal) { return (string)GetValue(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return _reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return _reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override Type GetFieldType(int ordinal) { return ExpectedType(ordinal) ?? _reader.GetFieldType(ordinal); }
        public override string GetDataTypeName(int ordinal) { return _reader.GetDataTypeName(ordinal); }
        public override string GetName(int ordinal) { return _reader.GetName(ordinal); }
        public override int GetOrdinal(string name) { return _reader.GetOrdinal(name); }
        public override bool IsDBNull(int ordinal) { return _reader.IsDBNull(ordinal); }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override int FieldCount { get { return _reader.FieldCount; } }
        public override bool HasRows { get { return _reader.HasRows; } }
        public override bool IsClosed { get { return _reader.IsClosed; } }
        // A PostgreSQL function reports its changes as rows, not as records affected.
        public override int RecordsAffected { get { return _reader.RecordsAffected < 0 ? _rows : _reader.RecordsAffected; } }
        public override int Depth { get { return _reader.Depth; } }
        /// <summary>
        /// Each row read is counted so that RecordsAffected reports this count whenever the wrapped
        /// reader gives a negative figure. SqlClient's reader gives -1 for a SELECT instead.
        /// </summary>
        public override bool Read()
        {
            if (!_reader.Read())
                return false;
            _rows++;
            return true;
        }
        public override void Close() { _reader.Close(); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        public override bool NextResult()
        {
            while (Read()) { }
            _types = null;
            return _reader.NextResult();
        }

        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < count; i++)
                values[i] = GetValue(i);
            return count;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _reader.Dispose();
            base.Dispose(disposing);
        }
    }
}
