/*
 * Provides a generic SQLite store for NonIdItem types that writes rows through each item's own
 * field list. Each batch method builds one parameterised statement from the column names of a
 * fresh T. It then runs that statement once per item, reading values by position through
 * getItemFieldValue, so an item's field list must name the same columns in the same order. Each
 * NonIdDB method that touches the database takes the shared lock, opens the connection if none is
 * held, and closes it when done, committing large batches in slices. SaveToFilenameDB ties these
 * steps together for a file, and NonIdExternalDB works on a connection handed in, which its
 * GetItemsNoClose leaves open.
 */
using Newtonsoft.Json;
using BelraTro.Helpers;
using BelraTro.Models;
using SQLite;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BelraTro
{
        /// <summary>
        /// T needs a parameterless constructor so the batch methods can build a fresh item and read
        /// its field list as the column layout.
        /// </summary>
        public class NonIdDB<T> : GenericDBbase<T> where T : NonIdItem, new()
        {
                public NonIdDB()
                {

                }

                public NonIdDB(string sFilename) : base(sFilename)
                {

                }

                /// <summary>
                /// Returns the value of the field at position nPdx, choosing the typed getter by
                /// its type string: "string", "double", "int", "long" or "bool" each call the
                /// matching getter with the field name. A null item, a missing field list or an
                /// index past the end gives null, and an argument that is not a NonIdItem throws on
                /// the cast. With fields (Code "string", Qty "double"), index 1 returns the boxed
                /// result of GetDoubleValue("Qty").
                /// </summary>
                public override object getItemFieldValue(int nPdx, object paramA)
                {
                        object result = null;

                        NonIdItem outItem = (NonIdItem)paramA;

                        if (outItem == null)
                                return result;

                        if (outItem.m_vsFields == null)
                                return result;

                        if (outItem.m_vsFields.Count <= nPdx)
                                return result;



                        if (outItem.m_vsFields[nPdx].sFieldType.CompareTo("string") == 0)
                                result = outItem.GetStringValue(outItem.m_vsFields[nPdx].sFieldName);

                        if (outItem.m_vsFields[nPdx].sFieldType.CompareTo("double") == 0)
                                result = outItem.GetDoubleValue(outItem.m_vsFields[nPdx].sFieldName);

                        if (outItem.m_vsFields[nPdx].sFieldType.CompareTo("int") == 0)
                                result = outItem.GetInt32Value(outItem.m_vsFields[nPdx].sFieldName);

                        if (outItem.m_vsFields[nPdx].sFieldType.CompareTo("long") == 0)
                                result = outItem.GetInt64Value(outItem.m_vsFields[nPdx].sFieldName);

                        if (outItem.m_vsFields[nPdx].sFieldType.CompareTo("bool") == 0)
                                result = outItem.GetBoolValue(outItem.m_vsFields[nPdx].sFieldName);



                        // A boxed double, int, long or bool is never null, so in practice this
                        // block turns a null string value into an empty string.
                        if (result == null)
                        {
                                if (outItem.m_vsFields[nPdx].sFieldType.CompareTo("string") == 0)
                                        result = "";

                                if (outItem.m_vsFields[nPdx].sFieldType.CompareTo("double") == 0)
                                        result = 0.0;

                                if (outItem.m_vsFields[nPdx].sFieldType.CompareTo("int") == 0)
                                        result = 0;

                                if (outItem.m_vsFields[nPdx].sFieldType.CompareTo("long") == 0)
                                        result = 0;

                                if (outItem.m_vsFields[nPdx].sFieldType.CompareTo("bool") == 0)
                                        result = false;
                        }



                        // Reached when the type string matches none of the five names; such a
                        // field is sent as an empty string.
                        if (result == null)
                                return "";

                        return result;
                }




                /// <summary>
                /// Inserts one item under the shared lock and returns what Insert returns, which in
                /// sqlite-net is the number of rows added. The finally block closes the connection
                /// even when Insert throws. A 0 also comes back when no connection could be opened.
                /// </summary>
                public int SaveItem(T item)
                {
                        int newId = 0;

                        lock (GetLocker())
                        {
                                if (database == null)
                                {
                                        createDatabaseRaw();
                                }

                                if (database != null)
                                {
                                        try
                                        {
                                                newId = database.Insert(item);

                                                return newId;
                                        }
                                        finally
                                        {
                                                internalClose();
                                        }
                                }
                        }

                        return 0;
                }

                /// <summary>
                /// Same pattern as SaveItem, but it uses Update. In sqlite-net, Update finds the
                /// row by the mapped primary key and returns the number of rows changed, so 0 also
                /// means no row matched.
                /// </summary>
                public int UpdateItem(T item)
                {
                        int newId = 0;

                        lock (GetLocker())
                        {
                                if (database == null)
                                {
                                        createDatabaseRaw();
                                }

                                if (database != null)
                                {
                                        try
                                        {
                                                newId = database.Update(item);

                                                return newId;
                                        }
                                        finally
                                        {
                                                internalClose();
                                        }
                                }
                        }

                        return 0;
                }


                /// <summary>
                /// Returns the same list instance unchanged, so SaveToFilenameDB inserts every item
                /// it receives.
                /// </summary>
                public List<T> GetPrimaryKeyUnique(List<T> items)
                {
                        return items;
                }


                /// <summary>
                /// Updates every item with one shared statement: the SET list holds each non-key
                /// column of a fresh T in order, and the key goes last in the WHERE clause. The
                /// table and key names come from items[0], so the list is expected to hold rows of
                /// one table.
                /// </summary>
                public void UpdateManyItemsNonId(List<T> items)
                {
                        if (items.Count == 0)
                                return;

                        int q = 0;
                        int count = items.Count;
                        int i = 0;
                        int fieldCount = 0;
                        int realFieldCount = 0;
                        // The batch size is a tenth of the list, with a minimum of 10. For
                        // example, 250 items commit every 25 rows, while 40 items give 4, which is
                        // raised to 10.
                        int commitCount = count / 10;


                        string table = items[0].m_sTableName;

                        string updateCommand = "UPDATE ";
                        string primaryKey = items[0].m_sPrimaryKeyFieldName;
                        string primaryKeyType = items[0].m_sPrimaryKeyFieldType;
                        T dummyItem = new T();

                        int nPrimaryKeyPosition = -1;


                        if (commitCount < 10)
                                commitCount = 10;

                        // Without a field list there are no columns to set, so nothing is written
                        // and no connection is opened.
                        if (dummyItem.m_vsFields == null)
                                return;


                        updateCommand += table;
                        updateCommand += " SET ";

                        fieldCount = dummyItem.m_vsFields.Count;
                        // For fields (Id, Name, Qty) with key Id, this builds "UPDATE table SET
                        // Name = ?, Qty = ? WHERE Id=?".
                        for (i = 0; i < fieldCount; i++)
                        {
                                if (dummyItem.m_vsFields[i].sFieldName.CompareTo(primaryKey) != 0)
                                {
                                        if (realFieldCount > 0)
                                                updateCommand += ", ";

                                        updateCommand += dummyItem.m_vsFields[i].sFieldName;
                                        updateCommand += " = ?";

                                        realFieldCount++;
                                }
                        }

                        updateCommand += " WHERE ";
                        updateCommand += primaryKey;
                        updateCommand += "=?";

                        lock (GetLocker())
                        {
                                if (database == null)
                                {
                                        createDatabaseRaw();
                                }

                                if (database != null)
                                {
                                        database.BeginTransaction();

                                        try
                                        {
                                                for (q = 0; q < count; q++)
                                                {
                                                        List<object> values = new List<object>();

                                                        // Commits what is pending every commitCount rows and
                                                        // opens a new transaction, which keeps each
                                                        // transaction bounded. With a batch size of 25, rows
                                                        // 0 to 24 are committed when row 25 starts.
                                                        if (q % commitCount == 0 && q > 0)
                                                        {
                                                                database.Commit();
                                                                database.BeginTransaction();
                                                        }


                                                        // Values are gathered in the item's own field order
                                                        // with the key skipped. They line up with the SET
                                                        // placeholders only when the item's fields follow
                                                        // the fresh T's order.
                                                        fieldCount = items[q].m_vsFields.Count;
                                                        for (i = 0; i < fieldCount; i++)
                                                        {
                                                                if (items[q].m_vsFields[i].sFieldName.CompareTo(primaryKey) == 0)
                                                                {
                                                                        nPrimaryKeyPosition = i;
                                                                }
                                                                else
                                                                {
                                                                        values.Add(getItemFieldValue(i, items[q]));
                                                                }
                                                        }

                                                        // The key value is appended last to fill the WHERE
                                                        // placeholder.
                                                        if (nPrimaryKeyPosition != -1)
                                                        {
                                                                values.Add(getItemFieldValue(nPrimaryKeyPosition, items[q]));
                                                        }

                                                        var command = database.CreateCommand(updateCommand, values.ToArray());
                                                        command.ExecuteNonQuery();
                                                }
                                        }
                                        catch (Exception)
                                        {
                                                // Only the open batch is rolled back, and batches
                                                // already committed stay written. The exception is
                                                // rethrown after the connection is closed.
                                                database.Rollback();
                                                internalClose();
                                                throw;
                                        }


                                        database.Commit();

                                        internalClose();
                                }
                        }
                }


                /// <summary>
                /// Inserts the items, or with bUpdate hands the whole list to UpdateManyItemsNonId
                /// instead. The INSERT lists every registered column of a fresh T, key included,
                /// with one placeholder each. For example, fields a, b and c give "INSERT INTO
                /// table (a, b, c) VALUES (?, ?, ?)".
                /// </summary>
                public void SaveManyItems(List<T> items, bool bUpdate)
                {
                        if (items.Count == 0)
                                return;

                        if (bUpdate)
                        {
                                UpdateManyItemsNonId(items);
                                return;
                        }



                        lock (GetLocker())
                        {
                                if (database == null)
                                {
                                        createDatabaseRaw();
                                }

                                if (database != null)
                                {

                                        int i = 0;
                                        int count = items.Count;
                                        int fieldCount = 0;
                                        int realFieldCount = 0;
                                        int commitCount = count / 10;


                                        string table = items[0].m_sTableName;

                                        string insertCommand = "INSERT INTO ";
                                        T dummyItem = new T();


                                        if (commitCount < 10)
                                                commitCount = 10;

                                        // The connection opened above is closed before returning,
                                        // because no statement can be built.
                                        if (dummyItem.m_vsFields == null)
                                        {
                                                internalClose();
                                                return;
                                        }

                                        insertCommand += table;
                                        insertCommand += " (";

                                        realFieldCount = dummyItem.m_vsFields.Count;
                                        for (fieldCount = 0; fieldCount < realFieldCount; fieldCount++)
                                        {
                                                if (fieldCount > 0)
                                                        insertCommand += ", ";

                                                insertCommand += dummyItem.m_vsFields[fieldCount].sFieldName;
                                        }

                                        insertCommand += ") VALUES (";

                                        fieldCount = 0;
                                        for (fieldCount = 0; fieldCount < realFieldCount; fieldCount++)
                                        {
                                                if (fieldCount > 0)
                                                        insertCommand += ", ";

                                                insertCommand += "?";
                                        }

                                        insertCommand += ")";


                                        database.BeginTransaction();

                                        try
                                        {
                                                for (i = 0; i < count; i++)
                                                {
                                                        List<object> values = new List<object>();

                                                        // Uses the same batching as the update path: a
                                                        // commit every commitCount rows, with a minimum of
                                                        // 10.
                                                        if (i % commitCount == 0 && i > 0)
                                                        {
                                                                database.Commit();
                                                                database.BeginTransaction();
                                                        }


                                                        // Each item contributes all of its fields in its own
                                                        // order, which must match the column order taken
                                                        // from the fresh T.
                                                        realFieldCount = items[i].m_vsFields.Count;
                                                        for (fieldCount = 0; fieldCount < realFieldCount; fieldCount++)
                                                        {
                                                                values.Add(getItemFieldValue(fieldCount, items[i]));
                                                        }

                                                        var command = database.CreateCommand(insertCommand, values.ToArray());
                                                        command.ExecuteNonQuery();
                                                }
                                        }
                                        catch (Exception)
                                        {
                                                // A failing row rolls back only the current batch;
                                                // earlier batches remain inserted, and the exception
                                                // propagates after the close.
                                                database.Rollback();
                                                internalClose();
                                                throw;
                                        }


                                        database.Commit();

                                        internalClose();
                                }

                        }
                }

                /// <summary>
                /// Finds the latest TimeModified among the items, counting only values that parse
                /// and are later than a floor of nineteen years before now. If no value qualifies,
                /// including for a null or empty list, it returns the current UTC time rather than
                /// the floor. An item modified two years ago would be returned, while one modified
                /// twenty years ago would be ignored.
                /// </summary>
                public DateTime GetMaxReceiveDate(List<T> ItemsList)
                {
                        DateTime maxTime = DateTime.UtcNow.AddYears(-19);
                        bool bFoundDate = false;

                        if (ItemsList != null)
                        {
                                foreach (var items in ItemsList)
                                {
                                        string timeModified = items.GetStringValue("TimeModified");

                                        if (string.IsNullOrEmpty(timeModified))
                                                continue;


                                        DateTime nTime;
                                        // TryParse uses the current culture and skips text it
                                        // cannot read. The parsed Kind is not adjusted, and the
                                        // DateTime comparison looks only at ticks.
                                        if (DateTime.TryParse(timeModified, out nTime))
                                        {
                                                if (nTime > maxTime)
                                                {
                                                        maxTime = nTime;
                                                        bFoundDate = true;
                                                }
                                        }

                                }
                        }

                        if (!bFoundDate)
                        {
                                maxTime = DateTime.UtcNow;
                        }

                        return maxTime;
                }



                /// <summary>
                /// Round-trips itemList through JSON so that any object whose serialised properties
                /// match T's becomes a List&lt;T&gt;. Under Json.NET's default settings, names with
                /// no matching property are dropped. The items then pass through
                /// GetPrimaryKeyUnique, have their dates converted by the base class, and are
                /// inserted, never updated, into the database at sFilename.
                /// </summary>
                public static void SaveToFilenameDB(object itemList, string sFilename)
                {

                        string sJSON = JsonConvert.SerializeObject(itemList);
                        List<T> items = JsonConvert.DeserializeObject<List<T>>(sJSON);

                        NonIdDB<T> db = new NonIdDB<T>(sFilename);

                        List<T> RealItems = db.GetPrimaryKeyUnique(items);

                        db.ConvertManyDates(RealItems);

                        db.SaveManyItems(RealItems, false);
                }


        }




        /// <summary>
        /// Works on a connection supplied by the caller instead of a file name.
        /// </summary>
        public class NonIdExternalDB<T> : NonIdDB<T> where T : NonIdItem, new()
        {
                public NonIdExternalDB()
                {

                }

                public NonIdExternalDB(SQLiteConnection database)
                {
                        SetDatabase(database);
                }




                /// <summary>
                /// Reads every row of T's table and materialises it with ToList while the lock is
                /// still held. Unlike the NonIdDB methods, it does not close the connection, and it
                /// returns null when no connection is available.
                /// </summary>
                public IEnumerable<T> GetItemsNoClose()
                {
                        lock (GetLocker())
                        {
                                if (database == null)
                                {
                                        createDatabaseRaw();
                                }

                                // we are going to pass this off to the main file that needs to make sure they close our database

                                if (database != null)
                                {
                                        return database.Table<T>().Select(i => i).ToList();
                                }
                        }

                        return null;
                }
        }
}
