/*
 * Wraps one SQLite table whose rows map to T, opening a connection per operation. Each read or
 * write calls createDatabase, which opens the file named at construction and ensures T's table
 * exists. It then repeats that call inside lock(locker), runs its SQL, and closes the connection
 * and nulls the shared field so the next call reopens it. SQL text is built from the table name of
 * a fresh T plus caller-supplied field names and clauses, with values bound to ? placeholders.
 * SetNames copies table and field metadata from a sample item; getItemFieldValue turns that field
 * list into typed values for GetSelectFieldsSql and UpdateManyItems.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BelraTro.Models;
using SQLite;
using static SQLite.SQLite3;
using RenreRix.Models;
using System.Net;

namespace BelraTro
{
    // This is the base class for SQLite DB. All the dbs should
    // inherit from it
    public class GenericDBbase<T> where T : GenericItemBase, new()
    {
        //https://learn.microsoft.com/en-us/dotnet/standard/threading/managed-threading-best-practices#guidelines
        //
        //Lock statement - just execute and quickly exit region of code.
        //Limit the amount of code in a lock block. 
        //  You can best accomplish this by locking only around the code that accesses the shared resource and 
        //  by writing any code that requires extended use of the lock outside lock blocks. 
        //  You can achieve this by locking the data only while getting a copy of it, 
        //  and then using the copy instead of the original shared data. 

        public SQLiteConnection database;

        /// <summary>
        /// Copied from a sample item by SetNames, together with the other name fields below; only
        /// m_sTableName and m_vsFields are read again in this class.
        /// </summary>
        public string m_sAPITableName;
        /// <summary>
        /// Used by GetSelectFieldsSql as the "Table." prefix; the query methods instead take the
        /// table name from a new T().
        /// </summary>
        public string m_sTableName;
        public string m_sHumanReadableName; //ie. "Single Item" (Singular)
        public string m_sHumanReadablePluralName; //ie. "All Items" (Plural)
        /// <summary>
        /// Column metadata in declaration order; SetNames appends to it, and GetSelectFieldsSql
        /// returns "" while it is empty.
        /// </summary>
        public List<GenericItemFields> m_vsFields;

        /// <summary>
        /// Path handed to SQLiteConnection; when empty, GetConnection returns null instead of
        /// opening anything.
        /// </summary>
        private string m_sDatabaseFilename;
        /// <summary>
        /// A static field of a generic class exists once per closed type, so every instance with
        /// the same T shares this lock, while instances for different T lock independently.
        /// </summary>
        private static object locker = new object();
        /// <summary>
        /// Set by GetConnection to "SQLiteException" or "Exception" followed by the exception
        /// message, and cleared at the start of each open attempt.
        /// </summary>
        private string m_sExceptionMessage;

        /// <summary>
        /// Constructor for Database class
        /// </summary>
        public GenericDBbase()
        {
            // With this constructor the filename stays empty, so createDatabase ends in a
            // StatusCodeException(500): CreateTable is then called on a null connection inside its
            // try.
            m_vsFields = new List<GenericItemFields>();
            m_sDatabaseFilename = "";
            m_sExceptionMessage = "";
        }

        /// <summary>
        /// Constructor for Database class
        /// </summary>
        /// <param name="sFilename"></param>
        public GenericDBbase(string sFilename)
        {
            m_vsFields = new List<GenericItemFields>();
            m_sDatabaseFilename = sFilename;
            m_sExceptionMessage = "";
        }

        /// <summary>
        /// Opens a connection to the database file
        /// </summary>
        /// <returns>Database connection</returns>
        public SQLiteConnection GetConnection()
        {
            // This local shadows the database field, so the method returns a new connection
            // without storing it; callers assign it themselves.
            SQLiteConnection database;

            // An empty filename yields null rather than an exception.
            if(m_sDatabaseFilename.Length > 0)
            {
                try
                {
                    m_sExceptionMessage = "";

                    // In sqlite-net the second argument is storeDateTimeAsTicks, so DateTime
                    // columns are stored as tick counts.
                    database = new SQLiteConnection(m_sDatabaseFilename, true);
                }
                catch (SQLiteException sqlException)
                {
                    // The detail is kept only in m_sExceptionMessage; the caller sees an HTTP 500
                    // StatusCodeException in place of the original exception.
                    m_sExceptionMessage = "SQLiteException";
                    m_sExceptionMessage += sqlException.Message;
                    throw new StatusCodeException(HttpStatusCode.InternalServerError);
                }
                catch (Exception ex)
                {
                    m_sExceptionMessage = "Exception";
                    m_sExceptionMessage += ex.Message;
                    throw new StatusCodeException(HttpStatusCode.InternalServerError);
                }
               return database;
            } else
            {
               return null;
            }
        }

        /// <summary>
        /// Closes the database and releases the resources
        /// </summary>
        public void Close()
        {
            // Monitor locks are reentrant, so a thread already inside lock(locker) can still call
            // Close, as ExecuteCommand does.
            lock (locker)
            {
                internalClose();
            }
        }

        /// <summary>
        /// Used where the caller already holds the lock, such as the rollback path of
        /// UpdateManyItems. Nulling the field makes the next createDatabase open a fresh
        /// connection.
        /// </summary>
        public void internalClose() // non lock version of close
        {
            if (database != null)
            {
                database.Close();
                database = null;
            }
        }


        /// <summary>
        /// Closes the database connection
        /// </summary>
        public virtual void DeleteDatabase()
        {
            // Only closes the connection; the file and its table are left as they are unless a
            // subclass overrides this.
            Close();
        }

        /// <summary>
        /// Lets derived classes serialize their own work with these methods by locking on the same
        /// per-T object.
        /// </summary>
        protected static object GetLocker()
        {
            return locker;
        }

        /// <summary>
        /// Replaces the field with a new connection without taking the lock or creating T's table.
        /// </summary>
        public virtual void createDatabaseRaw()  //with no error catching
        {
            database = GetConnection();
        }
        
        /// <summary>
        /// Double-checked opening: the unlocked null test skips the lock when a connection is
        /// already open, and the test inside the lock stops two threads from both opening one.
        /// </summary>
        public virtual void createDatabase() //with try and catch
        {
            if(database == null)
            {
                //must have this in case multiple threads are simultaneously trying to connect. Database is a shared resource.
                lock (locker)
                {
                    if (database != null)
                    {
                        return; // another thread connected meanwhile
                    }
                    database = GetConnection();
                    try
                    {
                        // Creates T's table from its mapped properties when the table is missing;
                        // an existing table's data is left in place.
                        database.CreateTable<T>(CreateFlags.None);
                    }
                    catch (SQLiteException sqlException)
                    {
                        // Any failure here, including the null connection from an empty filename,
                        // is reported as HTTP 500.
                        throw new StatusCodeException(HttpStatusCode.InternalServerError);
                    }
                    catch (Exception ex)
                    {
                        throw new StatusCodeException(HttpStatusCode.InternalServerError);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the connection and ensures the table if needed, then returns the shared field.
        /// </summary>
        protected SQLiteConnection GetDatabase()
        {
            createDatabase();
            return database;
        }
        /// <summary>
        /// Once a connection is injected, createDatabase sees a non-null field and neither opens a
        /// file nor creates the table.
        /// </summary>
        protected void SetDatabase(SQLiteConnection aDatabase)
        {
            database = aDatabase;
        }
        //========================

        public string GetSelectFieldsSql(string sSkipField0 = "", string sSkipField1 = "", string sSkipField2 = "", string sSkipField3 = "",
                                    string sSkipField4 = "", string sSkipField5 = "", string sSkipField6 = "",string sSkipField7 = "",
                                             string sSkipField8 = "", string sSkipField9 = "", bool bUseTableName = true)
        {
            // Builds a comma-separated column list from m_vsFields, leaving out any name equal to
            // one of the ten skip arguments. Example: fields Id, Name, Age on table People,
            // skipping "Name", gives "People.Id, People.Age", or "Id, Age" when bUseTableName is
            // false.
            string sSql = "";
            int fdx = 0;
            int addedindex = 0;
            int nNumFields;

            // These guards return "" until SetNames (or a subclass) has filled in the table name
            // and fields.
            if (m_vsFields == null) { return sSql; }
            if (m_sTableName == null) { return sSql; }
            if (m_vsFields.Count == 0) { return sSql; }
            if (m_sTableName.Length == 0) { return sSql; }

            fdx = 0;
            addedindex = 0;
            nNumFields = m_vsFields.Count;

            for (fdx = 0; fdx < nNumFields; fdx++)
            {
                // String.CompareTo is a culture-sensitive, case-sensitive comparison, so a skip
                // name must match the field name's case.
                if (m_vsFields[fdx].sFieldName.CompareTo(sSkipField0) != 0 && m_vsFields[fdx].sFieldName.CompareTo(sSkipField1) != 0 &&
                    m_vsFields[fdx].sFieldName.CompareTo(sSkipField2) != 0 && m_vsFields[fdx].sFieldName.CompareTo(sSkipField3) != 0 &&
                    m_vsFields[fdx].sFieldName.CompareTo(sSkipField4) != 0 && m_vsFields[fdx].sFieldName.CompareTo(sSkipField5) != 0 &&
                    m_vsFields[fdx].sFieldName.CompareTo(sSkipField6) != 0 && m_vsFields[fdx].sFieldName.CompareTo(sSkipField7) != 0 &&
                    m_vsFields[fdx].sFieldName.CompareTo(sSkipField8) != 0 && m_vsFields[fdx].sFieldName.CompareTo(sSkipField9) != 0 )
                {
                    // The comma depends on how many names were emitted, not on fdx, so skipping
                    // the first field does not leave a leading ", ".
                    if (addedindex >= 1)
                    {
                        sSql += ", ";
                    }
                    if (bUseTableName == true)
                    {
                        sSql += m_sTableName;
                        sSql += ".";
                    }
                    sSql += m_vsFields[fdx].sFieldName;
                    addedindex += 1;
                }
            }

            return sSql;
        }

        /// <summary>
        /// Same locking as createDatabase, but the connection is closed again once the table
        /// exists, leaving the field null for later calls.
        /// </summary>
        public void CreateIfNotExist()
        {
            if (database == null)
            {
                //must have this in case multiple threads are simultaneously trying to connect. Database is a shared resource.
                lock (locker)
                {
                    if (database != null)
                    {
                        return; // another thread connected meanwhile
                    }
                    database = GetConnection();
                    try
                    {
                        database.CreateTable<T>(CreateFlags.None);
                        database.Close();
                        database = null;
                    }
                    catch (SQLiteException sqlException)
                    {
                        throw new StatusCodeException(HttpStatusCode.InternalServerError);
                    }
                    catch (Exception ex)
                    {
                        throw new StatusCodeException(HttpStatusCode.InternalServerError);
                    }
                }
            }
        }

        /// <summary>
        /// Get all items from all Database (including all termed)
        /// </summary>
        /// <returns>list of items</returns>
        public IEnumerable<T> GetItems()
        {

            // The first call opens the connection outside the lock; the result is checked and the
            // call repeated under the lock before use.
            createDatabase();
            if (database != null)
            {
                lock (locker)
                {
                    createDatabase(); // another thread may have closed it since the check above
                    // ToList reads every row before the connection is closed just below; a lazily
                    // enumerated query could not be read after Close.
                    var table = database.Table<T>().Select(i => i).ToList();
                    database.Close();
                    database = null;
                    return table;
                }
            } else
            {
                // Reached when another thread nulls the field between createDatabase and the check
                // above.
                return null;
            }
        }

        /// <summary>
        /// sOrderBy is pasted into the SQL as raw text, so it must be a complete ORDER BY
        /// expression such as "Name DESC"; only values passed as arguments are bound.
        /// </summary>
        public IEnumerable<T> GetItemsOrderBy(String sOrderBy)
        {
            createDatabase();
            IEnumerable<T> items = null;
            if (database != null)
            {
                String sql = "";
                T obj = new T();
                sql = "SELECT * FROM ";
                sql += obj.m_sTableName;
                sql += " Order By ";
                sql += sOrderBy;
                sql += ";";
                lock (locker)
                {
                    createDatabase(); // another thread may have closed it since the check above
                    SQLiteCommand tableCommand = database.CreateCommand(sql, 1);
                    // sqlite-net's ExecuteQuery returns a filled List<T>, so the rows stay
                    // readable after the connection is closed.
                    items = tableCommand.ExecuteQuery<T>();
                    database.Close();
                    database = null;
                }
            }
            return items;
        }

        /// <summary>
        /// Example: field "City", value "Oslo" and order "Name" give "SELECT * FROM People WHERE
        /// City=? Order By Name;" with "Oslo" bound to the placeholder.
        /// </summary>
        public IEnumerable<T> GetItemsFromIdOfFieldORDERBY(String sFieldName, String sFieldValue, String sOrderBy)
        {
            createDatabase();
            IEnumerable<T> items = null;
            if (database != null)
            {
                String sql = "";
                T obj = new T();
                sql = "SELECT * FROM ";
                sql += obj.m_sTableName;
                sql += " WHERE ";
                sql += sFieldName;
                sql += "=?";
                sql += " Order By ";
                sql += sOrderBy;
                sql += ";";
                lock (locker)
                {
                    createDatabase(); // another thread may have closed it since the check above
                    SQLiteCommand tableCommand = database.CreateCommand(sql, sFieldValue);
                    items = tableCommand.ExecuteQuery<T>();
                    database.Close();
                    database = null;
                }
            }
            return items;
        }

        /// <summary>
        /// Returns null only when no connection was available; otherwise an empty list means
        /// nothing matched.
        /// </summary>
        public IEnumerable<T> GetItemsFromIdOfField(String sFieldName, String sFieldValue)
        {
            createDatabase();
            IEnumerable<T> items = null;
            if (database != null)
            {
                String sql = "";
                T obj = new T();
                sql = "SELECT * FROM ";
                sql += obj.m_sTableName;
                sql += " WHERE ";
                sql += sFieldName;
                sql += "=?;";
                lock (locker)
                {
                    createDatabase(); // another thread may have closed it since the check above
                    SQLiteCommand tableCommand = database.CreateCommand(sql, sFieldValue);
                    items = tableCommand.ExecuteQuery<T>();
                    database.Close();
                    database = null;
                }
            }
            return items;
        }

        /// <summary>
        /// The two values are bound in order to the two placeholders, so sFieldValue goes with
        /// sFieldName and sFieldValueTwo with sFieldNameTwo.
        /// </summary>
        public IEnumerable<T> GetItemsFromIdOfTwoField(String sFieldName, String sFieldValue, String sFieldNameTwo, String sFieldValueTwo)
        {
            createDatabase();
            IEnumerable<T> items = null;
            if (database != null)
            {
                String sql = "";
                T obj = new T();
                sql = "SELECT * FROM ";
                sql += obj.m_sTableName;
                sql += " WHERE ";
                sql += sFieldName;
                sql += "=? AND ";
                sql += sFieldNameTwo;
                sql += "=?;";
                lock (locker)
                {
                    createDatabase(); // another thread may have closed it since the check above
                    SQLiteCommand tableCommand = database.CreateCommand(sql, sFieldValue, sFieldValueTwo);
                    items = tableCommand.ExecuteQuery<T>();
                    database.Close();
                    database = null;
                }
            }
            return items;
        }

        /// <summary>
        /// Copies names from the item and appends its field descriptors to the existing list
        /// without clearing it.
        /// </summary>
        public void SetNames(T item)
        {
            int fdx = 0;
            int nCount = 0;

            m_sAPITableName = item.m_sAPITableName;
            m_sTableName = item.m_sTableName;
            m_sHumanReadableName = item.m_sHumanReadableName;
            m_sHumanReadablePluralName = item.m_sHumanReadablePluralName;
            nCount = item.m_vsFields.Count;
            for (fdx = 0; fdx < nCount; fdx++)
            {
                m_vsFields.Add(item.m_vsFields[fdx]);
            }
        }
        /// <summary>
        /// Count the number of items in the table
        /// </summary>
        /// <returns>number of items in table</returns>
        public int GetCount()
        {
            createDatabase();
            if (database != null)
            {
                int sFileCount;
                lock (locker)
                {
                    createDatabase(); // another thread may have closed it since the check above
                    sFileCount = database.Table<T>().Count();
                    database.Close();
                    database = null;
                    return sFileCount;
                }
            } else
            {
                return 0;
            }
        }

        /// <summary>
        /// Loads every matching row and counts them in memory.
        /// </summary>
        public int GetCountFromIdOfField(String sFieldName, String sFieldValue)
        {
            createDatabase();
            IEnumerable<T> items = null;
            if (database != null)
            {
                String sql = "";
                T obj = new T();
                sql = "SELECT * FROM ";
                sql += obj.m_sTableName;
                sql += " WHERE ";
                sql += sFieldName;
                sql += "=?;";
                lock (locker)
                {
                    createDatabase(); // another thread may have closed it since the check above
                    SQLiteCommand tableCommand = database.CreateCommand(sql, sFieldValue);
                    items = tableCommand.ExecuteQuery<T>();
                    database.Close();
                    database = null;
                }
            }

            return items.Count();
        }



        /// <summary>
        /// Matches the Id column; the result is a list, empty when no row has that Id.
        /// </summary>
        public IEnumerable<T> GetItemList(String Id)
        {
            createDatabase();
            IEnumerable<T> items = null;
            if (database != null)
            {
                String sql = "";
                T obj = new T();
                sql = "SELECT * FROM ";
                sql += obj.m_sTableName;
                sql += " WHERE Id=?;";
                lock (locker)
                {
                    createDatabase(); // another thread may have closed it since the check above
                    SQLiteCommand tableCommand = database.CreateCommand(sql, Id);
                    items = tableCommand.ExecuteQuery<T>();
                    database.Close();
                    database = null;
                }
            }
            return items;
        }

        /// <summary>
        /// The typed getters unbox the object from getItemFieldValue, and unboxing needs the exact
        /// type. "int" gives Int32, "double" gives double, "bool" gives Boolean, and "string" gives
        /// string. A set "long" field gives Int64, so reading it with GetItemFieldIntValue throws
        /// InvalidCastException.
        /// </summary>
        public Int32 GetItemFieldIntValue(Int32 nPdx, Object paramA)
        {
            Int32 intValue = 0;
            intValue = (Int32)getItemFieldValue(nPdx, paramA);
            return intValue;
        }
        public double GetItemFieldDoubleValue(Int32 nPdx, Object paramA)
        {
            double dblValue = 0;

            dblValue = (double)getItemFieldValue(nPdx, paramA);
            return dblValue;
        }
        public Boolean GetItemFieldBooleanValue(Int32 nPdx, Object paramA)
        {
            Boolean boolValue = false;

            boolValue = (Boolean)getItemFieldValue(nPdx, paramA);
            return boolValue;
        }
        /// <summary>
        /// An index past the field list yields null, which this cast returns unchanged; the
        /// value-type getters throw on null instead.
        /// </summary>
        public string GetItemFieldStringValue(Int32 nPdx, Object paramA)
        {
            string stringValue = "";

            stringValue = (string)getItemFieldValue(nPdx, paramA);
            return stringValue;
        }

        /// <summary>
        /// paramA is cast to GenericItem, so other types throw InvalidCastException. A null item, a
        /// null field list or an nPdx at or past the field count returns null, and nPdx must not be
        /// negative.
        /// </summary>
        public virtual Object getItemFieldValue(Int32 nPdx, Object paramA)
        {
            Object returnValue = null;
            GenericItem Item = (GenericItem)paramA;

            if (Item == null)
            {
                return returnValue;
            }
            if (Item.m_vsFields == null)
            {
                return returnValue;
            }
            if (Item.m_vsFields.Count <= nPdx)
            {
                return returnValue;
            }


            // The type names are matched exactly and case-sensitively against "string", "double",
            // "int", "long" and "bool"; at most one test can match one field.
            if (Item.m_vsFields[nPdx].sFieldType.CompareTo("string") == 0)
            {
                returnValue = Item.GetStringValue(Item.m_vsFields[nPdx].sFieldName);
            }
            if (Item.m_vsFields[nPdx].sFieldType.CompareTo("double") == 0)
            {
                returnValue = Item.GetDoubleValue(Item.m_vsFields[nPdx].sFieldName);
            }
            if (Item.m_vsFields[nPdx].sFieldType.CompareTo("int") == 0)
            {
                returnValue = Item.GetInt32Value(Item.m_vsFields[nPdx].sFieldName);
            }
            if (Item.m_vsFields[nPdx].sFieldType.CompareTo("long") == 0)
            {
                returnValue = Item.GetInt64Value(Item.m_vsFields[nPdx].sFieldName);
            }
            if (Item.m_vsFields[nPdx].sFieldType.CompareTo("bool") == 0)
            {
                returnValue = Item.GetBoolValue(Item.m_vsFields[nPdx].sFieldName);
            }


            //Handle Unretrieved Data
            if (returnValue == null)
            {
                // Gives a typed default when the getter returned null. A "long" field defaults to
                // a boxed Int32 0, not Int64.
                if (Item.m_vsFields[nPdx].sFieldType.CompareTo("string") == 0)
                {
                    returnValue = "";
                }
                if (Item.m_vsFields[nPdx].sFieldType.CompareTo("double") == 0)
                {
                    returnValue = 0.0;
                }
                if (Item.m_vsFields[nPdx].sFieldType.CompareTo("int") == 0)
                {
                    returnValue = 0;
                }
                if (Item.m_vsFields[nPdx].sFieldType.CompareTo("long") == 0)
                {
                    returnValue = 0;
                }
                if (Item.m_vsFields[nPdx].sFieldType.CompareTo("bool") == 0)
                {
                    returnValue = false;
                }
            }
            // A field whose type is none of the five names comes back as "".
            if (returnValue == null)
            {
                return "";
            }

            return returnValue;
        }


        /// <summary>
        /// Update the DB, whole tables to be updated are passed
        /// </summary>
        /// <param name="items">new list of items in the database</param>
        public void UpdateManyItems(List<T> items)
        {
            // Writes every item back by Id with one parameterized UPDATE, committing in chunks.
            // Example: fields ID, Name, Age on table People give "UPDATE People SET ID = ?, Name =
            // ?, Age = ? WHERE Id=?".
            int tdx = 0;
            int nMax = 0;
            int nMax2 = 0;
            int fdx = 0;

            if (items.Count == 0)
            {
                return;
            }

            String sTableName = items[0].m_sTableName;
            String sql = "UPDATE ";
            T obj = new T();
            int nChunkSize;

            nMax = items.Count;

            // The chunk is a tenth of the item count, but at least 10. Example: 35 items give 3,
            // raised to 10, so commits happen before items 10, 20 and 30 and once at the end; 500
            // items give chunks of 50.
            nChunkSize = nMax / 10;
            if (nChunkSize < 10)
            {
                nChunkSize = 10;
            }

            if (obj.m_vsFields == null)
            {
                return;
            }

            sql += sTableName;
            sql += " SET ";

            // The SET list comes from a fresh T, while values come from each item's own field
            // list, so both lists must have the same fields in the same order.
            nMax2 = obj.m_vsFields.Count;
            for (fdx = 0; fdx < nMax2; fdx++)
            {
                if (fdx > 0)
                {
                    sql += ", ";
                }
                sql += obj.m_vsFields[fdx].sFieldName;
                sql += " = ?";
            }
            sql += " WHERE Id=?";

            createDatabase();
            if (database != null)
            {
                lock (locker)
                {
                    createDatabase(); // another thread may have closed it since the check above
                    database.BeginTransaction();

                    try
                    {
                        for (tdx = 0; tdx < nMax; tdx++)
                        {
                            List<object> parameters = new List<object>();

                            // Never false here, since nChunkSize is at least 10.
                            if (nChunkSize > 0)
                            {
                                if (tdx % nChunkSize == 0 && tdx > 0)
                                {
                                    // commit data and create new transaction
                                    database.Commit();
                                    database.BeginTransaction();
                                }
                            }

                            nMax2 = items[tdx].m_vsFields.Count;
                            for (fdx = 0; fdx < nMax2; fdx++)
                            {
                                parameters.Add(getItemFieldValue(fdx, items[tdx]));
                            }
                            // The WHERE value is the field named exactly "ID" (ordinal,
                            // case-sensitive), passed after all SET values to match the last
                            // placeholder.
                            parameters.Add(getItemFieldValue(items[tdx].m_vsFields.FindIndex(f => f.sFieldName == "ID"), items[tdx])); // WHERE Id=?
                            SQLiteCommand tableCommand = database.CreateCommand(sql, parameters.ToArray());
                            tableCommand.ExecuteNonQuery();
                        }
                    }
                    catch (Exception)
                    {
                        // Rolls back only the open chunk; chunks committed earlier stay written.
                        // internalClose is used because the lock is already held, and the original
                        // exception is rethrown.
                        database.Rollback();
                        internalClose();
                        throw;
                    }

                    database.Commit();
                    database.Close();
                    database = null;
                }
            }
        }

        /// <summary>
        /// Calls ConvertDates on each item in place; no database work is done.
        /// </summary>
        public void ConvertManyDates(List<T> items)
        {
            int tdx = 0;
            int nMax = 0;

            if (items.Count == 0)
            {
                return;
            }
            nMax = items.Count;

            for (tdx = 0; tdx < nMax; tdx++)
            {
                items[tdx].ConvertDates();
            }
        }
        
        /// <summary>
        /// Delete all data from a table
        /// </summary>
        public void DeleteAllThisTablesItems()
        {
            // Removes every row of T's table; the table itself stays.
            createDatabase();
            if (database != null)
            {
                lock (locker)
                {
                    createDatabase(); // another thread may have closed it since the check above
                    database.DeleteAll<T>();
                    database.Close();
                    database = null;
                }
            }
        }

        /// <summary>
        /// Delete a single entry from a table, i.e. a single token was revoked
        /// </summary>
        /// <param name="Id">ID of the entry to delete</param>
        /// <returns>number of rows deleted</returns>
        public int DeleteItem(string Id)
        {
            // Deletes by T's primary key and returns the number of rows removed, 0 when none
            // matched.
            createDatabase();

            if (database != null)
            {
                lock (locker)
                {
                    createDatabase(); // another thread may have closed it since the check above
                    var retValue = database.Delete<T>(Id);
                    database.Close();
                    database = null;
                    return retValue;
                }
            } else
            {
                return 0;
            }
        }

        /// <summary>
        /// Example: field "City" and value "Oslo" give "DELETE FROM People WHERE City=?;".
        /// </summary>
        public void DeleteItemsOfField(String sFieldName, String sFieldValue)
        {
            createDatabase();
            if (database != null)
            {
                String sql = "";
                T obj = new T();
                sql = "DELETE FROM ";
                sql += obj.m_sTableName;
                sql += " WHERE ";
                sql += sFieldName;
                sql += "=?;";
                lock (locker)
                {
                    createDatabase(); // another thread may have closed it since the check above
                    SQLiteCommand tableCommand = database.CreateCommand(sql, sFieldValue);
                    tableCommand.ExecuteNonQuery();
                    database.Close();
                    database = null;
                }
            }
        }
        /// <summary>
        /// Runs caller-written SQL and maps result columns by name onto G, which can differ from T.
        /// The statement text is used as given.
        /// </summary>
        public List<G> ExecuteCommand<G>(string sSelectSql)
        {
            List<G> oList = null;
            if (GetDatabase() != null)
            {
                lock (GenericDBbase<T>.GetLocker())
                {
                    // GetDatabase is called again under the lock because another thread may have
                    // nulled the field after the check above; Close then re-enters the same lock.
                    SQLiteCommand tableCommand = GetDatabase().CreateCommand(sSelectSql, 1);
                    oList = tableCommand.ExecuteQuery<G>();
                    Close(); //create, startup and close
                }
            }
            return oList;
        }

        /// <summary>
        /// Runs a caller-written statement that returns no rows, with the same open, run and close
        /// sequence as ExecuteCommand.
        /// </summary>
        public void ExecuteNonQuery(string sQuerySql)
        {
            if (GetDatabase() != null)
            {
                lock (GenericDBbase<T>.GetLocker())
                {
                    SQLiteCommand tableCommand = GetDatabase().CreateCommand(sQuerySql, 1);
                    tableCommand.ExecuteNonQuery();
                    Close(); //create, startup and close
                }
            }
        }
    }
}
