/*
 * Defines a typed ADO.NET DataSet with one table, where each row holds one reader's connection and
 * collection settings. The DataSetReaders constructor runs InitClass, which creates
 * DataTableReadersDataTable. That table's own InitClass adds its columns in a fixed order and sets
 * up the Index counter and the column defaults. New rows come from NewDataTableReadersRow, which
 * goes through NewRowFromBuilder so each row is a DataTableReadersRow, and a row joins the table
 * only through AddDataTableReadersRow. Each row property reads or writes its cell through the
 * table's column objects, and the getters turn a failed DBNull cast into StrongTypingException.
 */
namespace TagTracker {
    
    
    /// <summary>
    /// The readers database, stored as Readers_001.xml. Each row is one reader; Index ties it
    /// to its ReaderClass and to its Records_&lt;Index&gt;_002.xml file.
    /// </summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class DataSetReaders : global::System.Data.DataSet {
        
        /// <summary>
        /// The single table of the set. It is created and added to Tables in InitClass, and the
        /// DataTableReaders property returns it.
        /// </summary>
        private DataTableReadersDataTable tableDataTableReaders;
        
        /// <summary>
        /// InitClass runs between BeginInit and EndInit, the ISupportInitialize pair that DataSet
        /// implements, so the name, settings and table are set up as one initialization before the
        /// set is used.
        /// </summary>
        public DataSetReaders() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Hidden from the property grid, while the designer serializes the table's contents. It
        /// returns the same object that InitClass put in Tables, so rows added through it are the
        /// set's rows.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DataTableReadersDataTable DataTableReaders {
            get {
                return this.tableDataTableReaders;
            }
        }
        
        /// <summary>
        /// DataSetName is the root element name when the set is written as XML. The empty Prefix
        /// means the set's elements are written without a namespace prefix.
        /// </summary>
        private void InitClass() {
            this.DataSetName = "DataSetReaders";
            this.Prefix = "";
            // This is the XML namespace written on the set's elements and on its schema.
            this.Namespace = "http://tempuri.org/DataSetReaders.xsd";
            // With EnforceConstraints on, a column rule such as the non-null Index is checked as
            // rows are added or edited, and a violation throws at once.
            this.EnforceConstraints = true;
            // When the set is serialized through DataSet's ISerializable path, IncludeSchema sends
            // the full schema along with the rows.
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // The table is created first and then added to Tables. Adding it attaches it to this
            // set, which makes it part of the set's XML reads and writes.
            this.tableDataTableReaders = new DataTableReadersDataTable();
            base.Tables.Add(this.tableDataTableReaders);
        }
        
        /// <summary>
        /// Index counts up by itself from 0. Text columns read without a null check start empty,
        /// and SerialSpeed starts at 115200, so a new row can go straight into FReader.
        /// </summary>
        [global::System.Serializable()]
        public partial class DataTableReadersDataTable : global::System.Data.TypedTableBase<DataTableReadersRow> {
            
            /// <summary>
            /// One field per column, each filled once by InitClass. The XxxColumn properties, the
            /// row properties and the IsXxxNull checks all reach the cells through these DataColumn
            /// objects and not through column names.
            /// </summary>
            private global::System.Data.DataColumn columnIndex;
            
            private global::System.Data.DataColumn columnReaderModel;
            
            private global::System.Data.DataColumn columnReaderLocation;
            
            private global::System.Data.DataColumn columnIsSerial;
            
            private global::System.Data.DataColumn columnSerialPort;
            
            private global::System.Data.DataColumn columnSerialSpeed;
            
            private global::System.Data.DataColumn columnIsTCP;
            
            private global::System.Data.DataColumn columnTCPAddress;
            
            private global::System.Data.DataColumn columnTCPPort;
            
            private global::System.Data.DataColumn columnIsTCPPassword;
            
            private global::System.Data.DataColumn columnTCPPassword;
            
            private global::System.Data.DataColumn columnIsTCPAES256;
            
            private global::System.Data.DataColumn columnTCPAES256Key1;
            
            private global::System.Data.DataColumn columnTCPAES256Key2;
            
            private global::System.Data.DataColumn columnTCPAES256Key3;
            
            private global::System.Data.DataColumn columnTCPAES256Key4;
            
            private global::System.Data.DataColumn columnConnectionString;
            
            private global::System.Data.DataColumn columnF_ConnectToReader;
            
            private global::System.Data.DataColumn columnF_CollectFromReader;
            
            private global::System.Data.DataColumn columnReaderStatus;
            
            private global::System.Data.DataColumn columnAntennaID;
            
            private global::System.Data.DataColumn columnSerialPortFullName;
            
            private global::System.Data.DataColumn columnF_BPAProtocol;
            
            private global::System.Data.DataColumn columnReaderID;
            
            private global::System.Data.DataColumn columnF_PTAGISCombineID;
            
            private global::System.Data.DataColumn columnF_NativeHPR;
            
            /// <summary>
            /// TableName is also the XML element name used for each row when the set is written.
            /// </summary>
            public DataTableReadersDataTable() {
                this.TableName = "DataTableReaders";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Each XxxColumn property returns the column object made in InitClass, so callers and
            /// the row class can index a row by DataColumn without looking the column up by name.
            /// </summary>
            public global::System.Data.DataColumn IndexColumn {
                get {
                    return this.columnIndex;
                }
            }
            
            public global::System.Data.DataColumn ReaderModelColumn {
                get {
                    return this.columnReaderModel;
                }
            }
            
            public global::System.Data.DataColumn ReaderLocationColumn {
                get {
                    return this.columnReaderLocation;
                }
            }
            
            public global::System.Data.DataColumn IsSerialColumn {
                get {
                    return this.columnIsSerial;
                }
            }
            
            public global::System.Data.DataColumn SerialPortColumn {
                get {
                    return this.columnSerialPort;
                }
            }
            
            public global::System.Data.DataColumn SerialSpeedColumn {
                get {
                    return this.columnSerialSpeed;
                }
            }
            
            public global::System.Data.DataColumn IsTCPColumn {
                get {
                    return this.columnIsTCP;
                }
            }
            
            public global::System.Data.DataColumn TCPAddressColumn {
                get {
                    return this.columnTCPAddress;
                }
            }
            
            public global::System.Data.DataColumn TCPPortColumn {
                get {
                    return this.columnTCPPort;
                }
            }
            
            public global::System.Data.DataColumn IsTCPPasswordColumn {
                get {
                    return this.columnIsTCPPassword;
                }
            }
            
            public global::System.Data.DataColumn TCPPasswordColumn {
                get {
                    return this.columnTCPPassword;
                }
            }
            
            public global::System.Data.DataColumn IsTCPAES256Column {
                get {
                    return this.columnIsTCPAES256;
                }
            }
            
            public global::System.Data.DataColumn TCPAES256Key1Column {
                get {
                    return this.columnTCPAES256Key1;
                }
            }
            
            public global::System.Data.DataColumn TCPAES256Key2Column {
                get {
                    return this.columnTCPAES256Key2;
                }
            }
            
            public global::System.Data.DataColumn TCPAES256Key3Column {
                get {
                    return this.columnTCPAES256Key3;
                }
            }
            
            public global::System.Data.DataColumn TCPAES256Key4Column {
                get {
                    return this.columnTCPAES256Key4;
                }
            }
            
            public global::System.Data.DataColumn ConnectionStringColumn {
                get {
                    return this.columnConnectionString;
                }
            }
            
            public global::System.Data.DataColumn F_ConnectToReaderColumn {
                get {
                    return this.columnF_ConnectToReader;
                }
            }
            
            public global::System.Data.DataColumn F_CollectFromReaderColumn {
                get {
                    return this.columnF_CollectFromReader;
                }
            }
            
            public global::System.Data.DataColumn ReaderStatusColumn {
                get {
                    return this.columnReaderStatus;
                }
            }
            
            public global::System.Data.DataColumn AntennaIDColumn {
                get {
                    return this.columnAntennaID;
                }
            }
            
            public global::System.Data.DataColumn SerialPortFullNameColumn {
                get {
                    return this.columnSerialPortFullName;
                }
            }
            
            public global::System.Data.DataColumn F_BPAProtocolColumn {
                get {
                    return this.columnF_BPAProtocol;
                }
            }
            
            public global::System.Data.DataColumn ReaderIDColumn {
                get {
                    return this.columnReaderID;
                }
            }
            
            public global::System.Data.DataColumn F_NativeHPRColumn {
                get {
                    return this.columnF_NativeHPR;
                }
            }
            
            /// <summary>
            /// NewRow calls the NewRowFromBuilder override, so this cast always succeeds. The row
            /// starts detached, already holding the defaults set in InitClass and the next Index
            /// value from the counter. It is not in Rows until AddDataTableReadersRow is called. A
            /// row made and then dropped still uses up its Index: if the first new row is
            /// discarded, the next one gets Index 1, not 0.
            /// </summary>
            public DataTableReadersRow NewDataTableReadersRow() {
                return ((DataTableReadersRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Rows.Add puts the row into the table with RowState Added. It throws if the row
            /// already belongs to a table or breaks a column rule, such as a DBNull Index.
            /// </summary>
            public void AddDataTableReadersRow(DataTableReadersRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// The order of the Add calls is the order of Columns and of the child elements written
            /// for each row. MappingType.Element makes each value its own element rather than an
            /// attribute.
            /// </summary>
            private void InitClass() {
                this.columnIndex = new global::System.Data.DataColumn("Index", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIndex);
                this.columnReaderModel = new global::System.Data.DataColumn("ReaderModel", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReaderModel);
                this.columnReaderLocation = new global::System.Data.DataColumn("ReaderLocation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReaderLocation);
                this.columnIsSerial = new global::System.Data.DataColumn("IsSerial", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsSerial);
                this.columnSerialPort = new global::System.Data.DataColumn("SerialPort", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSerialPort);
                this.columnSerialSpeed = new global::System.Data.DataColumn("SerialSpeed", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSerialSpeed);
                this.columnIsTCP = new global::System.Data.DataColumn("IsTCP", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsTCP);
                this.columnTCPAddress = new global::System.Data.DataColumn("TCPAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTCPAddress);
                this.columnTCPPort = new global::System.Data.DataColumn("TCPPort", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTCPPort);
                this.columnIsTCPPassword = new global::System.Data.DataColumn("IsTCPPassword", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsTCPPassword);
                this.columnTCPPassword = new global::System.Data.DataColumn("TCPPassword", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTCPPassword);
                this.columnIsTCPAES256 = new global::System.Data.DataColumn("IsTCPAES256", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsTCPAES256);
                // The four TCPAES256Key columns are ulong, 64 bits each, which makes 256 bits
                // across the four.
                this.columnTCPAES256Key1 = new global::System.Data.DataColumn("TCPAES256Key1", typeof(ulong), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTCPAES256Key1);
                this.columnTCPAES256Key2 = new global::System.Data.DataColumn("TCPAES256Key2", typeof(ulong), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTCPAES256Key2);
                this.columnTCPAES256Key3 = new global::System.Data.DataColumn("TCPAES256Key3", typeof(ulong), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTCPAES256Key3);
                this.columnTCPAES256Key4 = new global::System.Data.DataColumn("TCPAES256Key4", typeof(ulong), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTCPAES256Key4);
                this.columnConnectionString = new global::System.Data.DataColumn("ConnectionString", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConnectionString);
                this.columnF_ConnectToReader = new global::System.Data.DataColumn("F_ConnectToReader", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnF_ConnectToReader);
                this.columnF_CollectFromReader = new global::System.Data.DataColumn("F_CollectFromReader", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnF_CollectFromReader);
                this.columnReaderStatus = new global::System.Data.DataColumn("ReaderStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReaderStatus);
                // AntennaID is a byte column, so it holds only 0 to 255.
                this.columnAntennaID = new global::System.Data.DataColumn("AntennaID", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAntennaID);
                this.columnSerialPortFullName = new global::System.Data.DataColumn("SerialPortFullName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSerialPortFullName);
                this.columnF_BPAProtocol = new global::System.Data.DataColumn("F_BPAProtocol", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnF_BPAProtocol);
                // ReaderID is also a byte, range 0 to 255, like AntennaID.
                this.columnReaderID = new global::System.Data.DataColumn("ReaderID", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReaderID);
                this.columnF_PTAGISCombineID = new global::System.Data.DataColumn("F_PTAGISCombineID", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnF_PTAGISCombineID);
                this.columnF_NativeHPR = new global::System.Data.DataColumn("F_NativeHPR", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnF_NativeHPR);
                // With seed 0 and step 1, the first row made gets Index 0 and the next gets 1,
                // then 2. The counter moves on every NewRow call, whether or not the row is later
                // added.
                this.columnIndex.AutoIncrement = true;
                this.columnIndex.AutoIncrementSeed = 0;
                this.columnIndex.AutoIncrementStep = 1;
                // Because this column forbids DBNull, the Index getter can cast directly, without
                // the try/catch the other getters use.
                this.columnIndex.AllowDBNull = false;
                // NewRow copies each DefaultValue into a new row. Columns with no default here,
                // such as ReaderModel, IsSerial, SerialPort, TCPPort, the four key parts,
                // AntennaID, ReaderID and the F_ flags, start as DBNull, and their getters throw
                // until a value is set.
                this.columnReaderLocation.DefaultValue = ((string)(""));
                // Example: on a fresh row SerialSpeed reads 115200 and ReaderLocation reads "",
                // while IsSerial throws StrongTypingException and IsIsSerialNull returns true
                // until IsSerial is assigned.
                this.columnSerialSpeed.DefaultValue = ((int)(115200));
                this.columnTCPAddress.DefaultValue = ((string)(""));
                this.columnTCPPassword.DefaultValue = ((string)(""));
                this.columnConnectionString.DefaultValue = ((string)(""));
                this.columnReaderStatus.DefaultValue = ((string)(""));
                this.columnSerialPortFullName.DefaultValue = ((string)(""));
            }
            
            /// <summary>
            /// NewRow calls this to build each row, so rows are the typed class. The cast in
            /// NewDataTableReadersRow and the typed enumeration of TypedTableBase depend on it.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DataTableReadersRow(builder);
            }
            
            /// <summary>
            /// Tells DataTable which row type to use when it builds arrays of its rows, such as the
            /// result of Select, so those arrays hold DataTableReadersRow.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(DataTableReadersRow);
            }
        }
        
        /// <summary>
        /// The getter of a null column throws StrongTypingException; check IsXxxNull() first.
        /// </summary>
        public partial class DataTableReadersRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The owning table, cast once in the constructor so each property reaches its column
            /// objects without casting Table on every access.
            /// </summary>
            private DataTableReadersDataTable tableDataTableReaders;
            
            /// <summary>
            /// The constructor is internal, so code outside the assembly gets rows only through the
            /// table, by way of NewRowFromBuilder.
            /// </summary>
            internal DataTableReadersRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Table is already set by the DataRowBuilder when base(rb) returns, so the cast
                // here always finds the DataTableReadersDataTable that made the row.
                this.tableDataTableReaders = ((DataTableReadersDataTable)(this.Table));
            }
            
            /// <summary>
            /// Index is the only getter with no try/catch. The column is an int that may not hold
            /// DBNull, so the cast cannot fail on a row whose Index is set.
            /// </summary>
            public int Index {
                get {
                    return ((int)(this[this.tableDataTableReaders.IndexColumn]));
                }
                set {
                    // Assigning Index by hand overrides the value the counter gave the row. Column
                    // rules are checked here because EnforceConstraints is on.
                    this[this.tableDataTableReaders.IndexColumn] = value;
                }
            }
            
            public int ReaderModel {
                get {
                    // A DBNull cell comes back as DBNull.Value, and casting that to int throws
                    // InvalidCastException. Every getter after Index uses this same wrap.
                    try {
                        return ((int)(this[this.tableDataTableReaders.ReaderModelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The cast error is rethrown as StrongTypingException naming the column
                        // and table, with the original exception kept as the inner exception.
                        throw new global::System.Data.StrongTypingException("The value for column \'ReaderModel\' in table \'DataTableReaders\' is DBNull.", e);
                    }
                }
                set {
                    // The DataRow indexer stores the value and raises the column-change events. A
                    // row that was Unchanged becomes Modified, and an Added row stays Added.
                    this[this.tableDataTableReaders.ReaderModelColumn] = value;
                }
            }
            
            /// <summary>
            /// ReaderLocation starts as "" on new rows, so this getter throws only after DBNull has
            /// been stored in the cell.
            /// </summary>
            public string ReaderLocation {
                get {
                    try {
                        return ((string)(this[this.tableDataTableReaders.ReaderLocationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReaderLocation\' in table \'DataTableReaders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTableReaders.ReaderLocationColumn] = value;
                }
            }
            
            /// <summary>
            /// IsSerial has no default, so call IsIsSerialNull before reading it on a row whose
            /// value may not have been set.
            /// </summary>
            public bool IsSerial {
                get {
                    try {
                        return ((bool)(this[this.tableDataTableReaders.IsSerialColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsSerial\' in table \'DataTableReaders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTableReaders.IsSerialColumn] = value;
                }
            }
            
            /// <summary>
            /// SerialPort has no default and starts as DBNull, unlike SerialPortFullName, which
            /// starts as "". Check IsSerialPortNull before reading.
            /// </summary>
            public string SerialPort {
                get {
                    try {
                        return ((string)(this[this.tableDataTableReaders.SerialPortColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SerialPort\' in table \'DataTableReaders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTableReaders.SerialPortColumn] = value;
                }
            }
            
            /// <summary>
            /// SerialSpeed has a default, but it has no IsSerialSpeedNull method. To check it for
            /// DBNull, use the DataRow IsNull with SerialSpeedColumn.
            /// </summary>
            public int SerialSpeed {
                get {
                    try {
                        return ((int)(this[this.tableDataTableReaders.SerialSpeedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SerialSpeed\' in table \'DataTableReaders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTableReaders.SerialSpeedColumn] = value;
                }
            }
            
            /// <summary>
            /// IsTCP has no default. A fresh row answers true from IsIsTCPNull and throws here
            /// until IsTCP is assigned.
            /// </summary>
            public bool IsTCP {
                get {
                    try {
                        return ((bool)(this[this.tableDataTableReaders.IsTCPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsTCP\' in table \'DataTableReaders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTableReaders.IsTCPColumn] = value;
                }
            }
            
            /// <summary>
            /// TCPAddress starts as "" and has no IsTCPAddressNull method, so a DBNull stored later
            /// can be found only through IsNull(TCPAddressColumn) or by catching
            /// StrongTypingException.
            /// </summary>
            public string TCPAddress {
                get {
                    try {
                        return ((string)(this[this.tableDataTableReaders.TCPAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TCPAddress\' in table \'DataTableReaders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTableReaders.TCPAddressColumn] = value;
                }
            }
            
            /// <summary>
            /// TCPPort is an int column with no default. Read it only after IsTCPPortNull returns
            /// false.
            /// </summary>
            public int TCPPort {
                get {
                    try {
                        return ((int)(this[this.tableDataTableReaders.TCPPortColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TCPPort\' in table \'DataTableReaders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTableReaders.TCPPortColumn] = value;
                }
            }
            
            /// <summary>
            /// IsTCPPassword has no default, so IsIsTCPPasswordNull guards this read on rows where
            /// the flag was never set.
            /// </summary>
            public bool IsTCPPassword {
                get {
                    try {
                        return ((bool)(this[this.tableDataTableReaders.IsTCPPasswordColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsTCPPassword\' in table \'DataTableReaders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTableReaders.IsTCPPasswordColumn] = value;
                }
            }
            
            /// <summary>
            /// TCPPassword starts as "". Like the other text columns with defaults, it has no
            /// matching IsXxxNull method.
            /// </summary>
            public string TCPPassword {
                get {
                    try {
                        return ((string)(this[this.tableDataTableReaders.TCPPasswordColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TCPPassword\' in table \'DataTableReaders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTableReaders.TCPPasswordColumn] = value;
                }
            }
            
            /// <summary>
            /// IsTCPAES256 has no default and has its own null check, IsIsTCPAES256Null.
            /// </summary>
            public bool IsTCPAES256 {
                get {
                    try {
                        return ((bool)(this[this.tableDataTableReaders.IsTCPAES256Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsTCPAES256\' in table \'DataTableReaders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTableReaders.IsTCPAES256Column] = value;
                }
            }
            
            /// <summary>
            /// The key parts have no default and no IsXxxNull method. A new row throws here until
            /// the part is assigned, and IsNull(TCPAES256Key1Column) is the way to test the cell
            /// first. This holds for all four parts.
            /// </summary>
            public ulong TCPAES256Key1 {
                get {
                    try {
                        return ((ulong)(this[this.tableDataTableReaders.TCPAES256Key1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TCPAES256Key1\' in table \'DataTableReaders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTableReaders.TCPAES256Key1Column] = value;
                }
            }
            
            /// <summary>
            /// Same rules as TCPAES256Key1: ulong, starting as DBNull on a new row, and with no
            /// null-check method.
            /// </summary>
            public ulong TCPAES256Key2 {
                get {
                    try {
                        return ((ulong)(this[this.tableDataTableReaders.TCPAES256Key2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TCPAES256Key2\' in table \'DataTableReaders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTableReaders.TCPAES256Key2Column] = value;
                }
            }
            
            /// <summary>
            /// Same rules as the other key parts. Each part is set on its own, so one row can have
            /// some parts set and others still DBNull.
            /// </summary>
            public ulong TCPAES256Key3 {
                get {
                    try {
                        return ((ulong)(this[this.tableDataTableReaders.TCPAES256Key3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TCPAES256Key3\' in table \'DataTableReaders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTableReaders.TCPAES256Key3Column] = value;
                }
            }
            
            /// <summary>
            /// The last of the four ulong key parts. It follows the same DBNull rules as
            /// TCPAES256Key1.
            /// </summary>
            public ulong TCPAES256Key4 {
                get {
                    try {
                        return ((ulong)(this[this.tableDataTableReaders.TCPAES256Key4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TCPAES256Key4\' in table \'DataTableReaders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTableReaders.TCPAES256Key4Column] = value;
                }
            }
            
            /// <summary>
            /// ConnectionString starts as "" on a new row, so reading it right after
            /// NewDataTableReadersRow returns an empty string rather than throwing.
            /// </summary>
            public string ConnectionString {
                get {
                    try {
                        return ((string)(this[this.tableDataTableReaders.ConnectionStringColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ConnectionString\' in table \'DataTableReaders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTableReaders.ConnectionStringColumn] = value;
                }
            }
            
            /// <summary>
            /// F_ConnectToReader has no default. IsF_ConnectToReaderNull tells a never-set flag
            /// apart from false.
            /// </summary>
            public bool F_ConnectToReader {
                get {
                    try {
                        return ((bool)(this[this.tableDataTableReaders.F_ConnectToReaderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'F_ConnectToReader\' in table \'DataTableReaders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTableReaders.F_ConnectToReaderColumn] = value;
                }
            }
            
            /// <summary>
            /// F_CollectFromReader has no default. Check IsF_CollectFromReaderNull first, or this
            /// getter throws on a row where the flag was never set.
            /// </summary>
            public bool F_CollectFromReader {
                get {
                    try {
                        return ((bool)(this[this.tableDataTableReaders.F_CollectFromReaderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'F_CollectFromReader\' in table \'DataTableReaders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTableReaders.F_CollectFromReaderColumn] = value;
                }
            }
            
            /// <summary>
            /// ReaderStatus starts as "" and has no null-check method of its own.
            /// </summary>
            public string ReaderStatus {
                get {
                    try {
                        return ((string)(this[this.tableDataTableReaders.ReaderStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReaderStatus\' in table \'DataTableReaders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTableReaders.ReaderStatusColumn] = value;
                }
            }
            
            /// <summary>
            /// AntennaID is a byte with no default. IsAntennaIDNull guards the read, and the
            /// setter's byte type already limits values to 0 to 255.
            /// </summary>
            public byte AntennaID {
                get {
                    try {
                        return ((byte)(this[this.tableDataTableReaders.AntennaIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AntennaID\' in table \'DataTableReaders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTableReaders.AntennaIDColumn] = value;
                }
            }
            
            /// <summary>
            /// SerialPortFullName starts as "" on new rows. It is a separate column from
            /// SerialPort, and each is set on its own.
            /// </summary>
            public string SerialPortFullName {
                get {
                    try {
                        return ((string)(this[this.tableDataTableReaders.SerialPortFullNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SerialPortFullName\' in table \'DataTableReaders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTableReaders.SerialPortFullNameColumn] = value;
                }
            }
            
            /// <summary>
            /// F_BPAProtocol has no default, so IsF_BPAProtocolNull must be false before this
            /// getter can return a value.
            /// </summary>
            public bool F_BPAProtocol {
                get {
                    try {
                        return ((bool)(this[this.tableDataTableReaders.F_BPAProtocolColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'F_BPAProtocol\' in table \'DataTableReaders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTableReaders.F_BPAProtocolColumn] = value;
                }
            }
            
            /// <summary>
            /// ReaderID is a byte with no default. Check IsReaderIDNull before reading.
            /// </summary>
            public byte ReaderID {
                get {
                    try {
                        return ((byte)(this[this.tableDataTableReaders.ReaderIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReaderID\' in table \'DataTableReaders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTableReaders.ReaderIDColumn] = value;
                }
            }
            
            /// <summary>
            /// F_NativeHPR has no default and has its own null check, IsF_NativeHPRNull.
            /// </summary>
            public bool F_NativeHPR {
                get {
                    try {
                        return ((bool)(this[this.tableDataTableReaders.F_NativeHPRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'F_NativeHPR\' in table \'DataTableReaders\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTableReaders.F_NativeHPRColumn] = value;
                }
            }
            
            /// <summary>
            /// IsNull returns true when the cell holds DBNull. Calling it before the matching
            /// getter avoids that getter's StrongTypingException. Only the columns without a
            /// DefaultValue have such a method, and the key parts have none.
            /// </summary>
            public bool IsReaderModelNull() {
                return this.IsNull(this.tableDataTableReaders.ReaderModelColumn);
            }
            
            public bool IsReaderLocationNull() {
                return this.IsNull(this.tableDataTableReaders.ReaderLocationColumn);
            }
            
            /// <summary>
            /// The doubled name comes from the column being called IsSerial. It tests the IsSerial
            /// cell, not the SerialPort cell.
            /// </summary>
            public bool IsIsSerialNull() {
                return this.IsNull(this.tableDataTableReaders.IsSerialColumn);
            }
            
            public bool IsSerialPortNull() {
                return this.IsNull(this.tableDataTableReaders.SerialPortColumn);
            }
            
            public bool IsIsTCPNull() {
                return this.IsNull(this.tableDataTableReaders.IsTCPColumn);
            }
            
            public bool IsTCPPortNull() {
                return this.IsNull(this.tableDataTableReaders.TCPPortColumn);
            }
            
            public bool IsIsTCPPasswordNull() {
                return this.IsNull(this.tableDataTableReaders.IsTCPPasswordColumn);
            }
            
            public bool IsIsTCPAES256Null() {
                return this.IsNull(this.tableDataTableReaders.IsTCPAES256Column);
            }
            
            public bool IsF_ConnectToReaderNull() {
                return this.IsNull(this.tableDataTableReaders.F_ConnectToReaderColumn);
            }
            
            public bool IsF_CollectFromReaderNull() {
                return this.IsNull(this.tableDataTableReaders.F_CollectFromReaderColumn);
            }
            
            public bool IsAntennaIDNull() {
                return this.IsNull(this.tableDataTableReaders.AntennaIDColumn);
            }
            
            public bool IsF_BPAProtocolNull() {
                return this.IsNull(this.tableDataTableReaders.F_BPAProtocolColumn);
            }
            
            /// <summary>
            /// A row read from XML that has no ReaderID element would leave this cell as DBNull, so
            /// this check comes before reading ReaderID.
            /// </summary>
            public bool IsReaderIDNull() {
                return this.IsNull(this.tableDataTableReaders.ReaderIDColumn);
            }
            
            public bool IsF_NativeHPRNull() {
                return this.IsNull(this.tableDataTableReaders.F_NativeHPRColumn);
            }
        }
    }
}
