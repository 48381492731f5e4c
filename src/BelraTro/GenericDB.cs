using Newtonsoft.Json;
using BelraTro.Models;
using System.Collections.Generic;
using System.Linq;

namespace BelraTro
{
        /// <summary>
        /// Each write opens its own connection under the shared lock and closes it in finally, so
        /// no connection stays open after the call, even when Insert throws.
        /// </summary>
        public class GenericDB<T> : GenericDBbase<T> where T : GenericItem, new()
        {
                public GenericDB()
                {

                }

                public GenericDB(string sFilename) : base(sFilename)
                {

                }

                public int SaveItem(T item)
                {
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
                                                int newId = database.Insert(item);

                                                return newId;
                                        }
                                        finally
                                        {
                                                internalClose();
                                        }
                                }
                        }

                        // Reached when GetConnection gives no connection because the file name is
                        // empty.
                        return 0;
                }

                // one row per ID, the last one wins
                public List<T> GetPrimaryKeyUnique(List<T> items)
                {
                        // GroupBy keeps keys in order of first appearance. For IDs 1, 2, 1 the
                        // result is two rows, ID 1 first, and that row is the third item.
                        return items.GroupBy(i => i.ID).Select(g => g.Last()).ToList();
                }

                // the table is made first, so that it stands in the file even without rows
                public void SaveManyItems(List<T> items)
                {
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
                                                database.CreateTable<T>();
                                                database.InsertAll(items);
                                        }
                                        finally
                                        {
                                                internalClose();
                                        }
                                }
                        }
                }

                public static void SaveToFilenameDB(object itemList, string sFilename)
                {
                        // The JSON round trip turns any list shape into List<T>. Properties the
                        // JSON lacks keep the defaults set by T's constructor.
                        string sJSON = JsonConvert.SerializeObject(itemList);
                        List<T> items = JsonConvert.DeserializeObject<List<T>>(sJSON);

                        GenericDB<T> db = new GenericDB<T>(sFilename);

                        // Duplicates go before the bulk insert so each ID is written once.
                        List<T> RealItems = db.GetPrimaryKeyUnique(items);

                        // Conversion runs after de-duplication, so only the rows that are kept are
                        // touched.
                        db.ConvertManyDates(RealItems);

                        db.SaveManyItems(RealItems);
                }
        }
}
