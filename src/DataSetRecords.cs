/*
 * Defines a typed DataSet that holds one table of reader records with nine typed columns. The
 * set's constructor builds the table, and the table's constructor builds its columns. New rows
 * should come from NewDataTableRecordsRow, which goes through NewRowFromBuilder and so yields a
 * typed row. A row joins the table only after AddDataTableRecordsRow. Each typed row keeps a
 * reference to its owning table and reads and writes its cells through that table's column
 * objects.
 */
namespace TagTracker {
    
    
    /// <summary>
    /// The records of one reader, stored as Records_&lt;Index&gt;_002.xml. The same shape holds the
    /// unique tags and the interrogation list.
    /// </summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class DataSetRecords : global::System.Data.DataSet {
        
        /// <summary>
        /// Holds the single table. It is created in InitClass and also registered in base.Tables,
        /// so this field and Tables[0] refer to the same object.
        /// </summary>
        private DataTableRecordsDataTable tableDataTableRecords;
        
        /// <summary>
        /// InitClass runs between BeginInit and EndInit, so the table is created and attached while
        /// the set is marked as initializing.
        /// </summary>
        public DataSetRecords() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Returns the same table instance on every call. There is no setter, so callers cannot
        /// swap the table, only change its rows.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DataTableRecordsDataTable DataTableRecords {
            get {
                return this.tableDataTableRecords;
            }
        }
        
        /// <summary>
        /// DataSetName and Namespace set the root element name and XML namespace that WriteXml
        /// writes and ReadXml expects. With EnforceConstraints true, any key or unique constraint
        /// later added to the table is checked as rows change.
        /// </summary>
        private void InitClass() {
            this.DataSetName = "DataSetRecords";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DataSetRecords.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // Adding the table to base.Tables makes it belong to this set. A DataTable can belong
            // to only one DataSet, so adding this instance to another set would throw.
            this.tableDataTableRecords = new DataTableRecordsDataTable();
            base.Tables.Add(this.tableDataTableRecords);
        }
        
        /// <summary>
        /// Time and ReaderTime hold DateTime ticks; Type indexes tRecord.RecordTypeStr (0 = tag).
        /// </summary>
        [global::System.Serializable()]
        public partial class DataTableRecordsDataTable : global::System.Data.TypedTableBase<DataTableRecordsRow> {
            
            /// <summary>
            /// Each column object is created once in the table's InitClass and exposed through a
            /// read-only property. The typed row accessors use these objects instead of column
            /// names.
            /// </summary>
            private global::System.Data.DataColumn columnTime;
            
            private global::System.Data.DataColumn columnReaderTime;
            
            private global::System.Data.DataColumn columnReaderID;
            
            private global::System.Data.DataColumn columnAntennaID;
            
            private global::System.Data.DataColumn columnType;
            
            private global::System.Data.DataColumn columnFullType;
            
            private global::System.Data.DataColumn columnTagID;
            
            private global::System.Data.DataColumn columnRecordStr;
            
            private global::System.Data.DataColumn columnRecordArr;
            
            /// <summary>
            /// TableName is set before InitClass. It is also the element name used for each row
            /// when the set is written as XML.
            /// </summary>
            public DataTableRecordsDataTable() {
                this.TableName = "DataTableRecords";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn TimeColumn {
                get {
                    return this.columnTime;
                }
            }
            
            public global::System.Data.DataColumn ReaderTimeColumn {
                get {
                    return this.columnReaderTime;
                }
            }
            
            public global::System.Data.DataColumn ReaderIDColumn {
                get {
                    return this.columnReaderID;
                }
            }
            
            public global::System.Data.DataColumn AntennaIDColumn {
                get {
                    return this.columnAntennaID;
                }
            }
            
            public global::System.Data.DataColumn TypeColumn {
                get {
                    return this.columnType;
                }
            }
            
            public global::System.Data.DataColumn FullTypeColumn {
                get {
                    return this.columnFullType;
                }
            }
            
            public global::System.Data.DataColumn TagIDColumn {
                get {
                    return this.columnTagID;
                }
            }
            
            public global::System.Data.DataColumn RecordStrColumn {
                get {
                    return this.columnRecordStr;
                }
            }
            
            public global::System.Data.DataColumn RecordArrColumn {
                get {
                    return this.columnRecordArr;
                }
            }
            
            /// <summary>
            /// Rows.Count also counts rows marked deleted until AcceptChanges removes them.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// The new row is detached and has the table's nine columns. Because no column has a
            /// default value, every cell starts as DBNull. For example, setting only Time and TagID
            /// and then adding the row leaves the other seven columns null.
            /// </summary>
            public DataTableRecordsRow NewDataTableRecordsRow() {
                return ((DataTableRecordsRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Rows.Add throws if the row is already in this table or belongs to another one. Only
            /// rows from this table's NewDataTableRecordsRow are accepted.
            /// </summary>
            public void AddDataTableRecordsRow(DataTableRecordsRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// The order of the Add calls fixes each column's position in ItemArray: Time is 0,
            /// ReaderTime 1, ReaderID 2, AntennaID 3, Type 4, FullType 5, TagID 6, RecordStr 7 and
            /// RecordArr 8. MappingType.Element writes each column as a child element of the row in
            /// XML, and every column allows DBNull.
            /// </summary>
            private void InitClass() {
                this.columnTime = new global::System.Data.DataColumn("Time", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTime);
                this.columnReaderTime = new global::System.Data.DataColumn("ReaderTime", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReaderTime);
                // ReaderID and AntennaID are byte columns, so each holds 0 to 255. A value such as
                // 300 cannot reach them through the typed setters, which take byte.
                this.columnReaderID = new global::System.Data.DataColumn("ReaderID", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReaderID);
                this.columnAntennaID = new global::System.Data.DataColumn("AntennaID", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAntennaID);
                this.columnType = new global::System.Data.DataColumn("Type", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType);
                this.columnFullType = new global::System.Data.DataColumn("FullType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFullType);
                // TagID is an unsigned 64-bit column, so it holds identifiers from 0 up to
                // 18446744073709551615 without a sign.
                this.columnTagID = new global::System.Data.DataColumn("TagID", typeof(ulong), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTagID);
                this.columnRecordStr = new global::System.Data.DataColumn("RecordStr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRecordStr);
                // RecordArr stores raw bytes. In XML, a byte[] column is written as base64 text.
                this.columnRecordArr = new global::System.Data.DataColumn("RecordArr", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRecordArr);
            }
            
            /// <summary>
            /// DataTable calls this for every row it creates, including rows created while reading
            /// XML, so rows created here are DataTableRecordsRow instances. GetRowType reports the
            /// same type to the base class.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DataTableRecordsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(DataTableRecordsRow);
            }
        }
        
        /// <summary>
        /// The getter of a null column throws StrongTypingException; check IsXxxNull() first.
        /// </summary>
        public partial class DataTableRecordsRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The table reference is set once in the constructor. Every property and null check
            /// goes through it to reach the column objects.
            /// </summary>
            private DataTableRecordsDataTable tableDataTableRecords;
            
            internal DataTableRecordsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast succeeds because the builder supplied by this table's NewRowFromBuilder
                // belongs to a DataTableRecordsDataTable.
                this.tableDataTableRecords = ((DataTableRecordsDataTable)(this.Table));
            }
            
            public long Time {
                get {
                    try {
                        // An unset cell holds DBNull.Value. Unboxing that to long raises
                        // InvalidCastException, and the catch converts it. A fresh row from
                        // NewDataTableRecordsRow fails here until Time is assigned.
                        return ((long)(this[this.tableDataTableRecords.TimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Time\' in table \'DataTableRecords\' is DBNull.", e);
                    }
                }
                set {
                    // A long cannot be null, so this setter can only store a value. Clearing the
                    // cell back to DBNull has to go through the row indexer with DBNull.Value.
                    this[this.tableDataTableRecords.TimeColumn] = value;
                }
            }
            
            public long ReaderTime {
                get {
                    try {
                        // ReaderTime follows the same pattern as Time. A cell never assigned, or
                        // assigned DBNull, makes this getter throw.
                        return ((long)(this[this.tableDataTableRecords.ReaderTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReaderTime\' in table \'DataTableRecords\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTableRecords.ReaderTimeColumn] = value;
                }
            }
            
            public byte ReaderID {
                get {
                    try {
                        // Unboxing needs the stored type to match exactly. The column is typed
                        // byte, so values stored through the setter unbox here without conversion.
                        return ((byte)(this[this.tableDataTableRecords.ReaderIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReaderID\' in table \'DataTableRecords\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTableRecords.ReaderIDColumn] = value;
                }
            }
            
            public byte AntennaID {
                get {
                    try {
                        return ((byte)(this[this.tableDataTableRecords.AntennaIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AntennaID\' in table \'DataTableRecords\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTableRecords.AntennaIDColumn] = value;
                }
            }
            
            public int Type {
                get {
                    try {
                        // Type and FullType are separate int cells. Setting one leaves the other
                        // unchanged, and either can be null on its own.
                        return ((int)(this[this.tableDataTableRecords.TypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type\' in table \'DataTableRecords\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTableRecords.TypeColumn] = value;
                }
            }
            
            public int FullType {
                get {
                    try {
                        return ((int)(this[this.tableDataTableRecords.FullTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FullType\' in table \'DataTableRecords\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTableRecords.FullTypeColumn] = value;
                }
            }
            
            public ulong TagID {
                get {
                    try {
                        // The TagID getter throws for rows whose TagID was never set. IsTagIDNull
                        // lets callers skip such rows, for example when counting distinct tags.
                        return ((ulong)(this[this.tableDataTableRecords.TagIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TagID\' in table \'DataTableRecords\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTableRecords.TagIDColumn] = value;
                }
            }
            
            public string RecordStr {
                get {
                    try {
                        // DBNull.Value cannot be cast to string, so a null cell throws here
                        // instead of returning null.
                        return ((string)(this[this.tableDataTableRecords.RecordStrColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RecordStr\' in table \'DataTableRecords\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTableRecords.RecordStrColumn] = value;
                }
            }
            
            public byte[] RecordArr {
                get {
                    try {
                        // The byte[] getter returns whatever array is stored in the cell, or
                        // throws when the cell is DBNull.
                        return ((byte[])(this[this.tableDataTableRecords.RecordArrColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RecordArr\' in table \'DataTableRecords\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTableRecords.RecordArrColumn] = value;
                }
            }
            
            /// <summary>
            /// Null checks are provided for Time, ReaderID, Type, TagID and RecordStr. For
            /// ReaderTime, AntennaID, FullType and RecordArr, call IsNull with the matching column
            /// from the table before reading.
            /// </summary>
            public bool IsTimeNull() {
                return this.IsNull(this.tableDataTableRecords.TimeColumn);
            }
            
            public bool IsReaderIDNull() {
                return this.IsNull(this.tableDataTableRecords.ReaderIDColumn);
            }
            
            public bool IsTypeNull() {
                return this.IsNull(this.tableDataTableRecords.TypeColumn);
            }
            
            public bool IsTagIDNull() {
                return this.IsNull(this.tableDataTableRecords.TagIDColumn);
            }
            
            public bool IsRecordStrNull() {
                return this.IsNull(this.tableDataTableRecords.RecordStrColumn);
            }
        }
    }
}
