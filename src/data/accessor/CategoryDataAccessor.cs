/*
 * Reads categories through TaskDBConnection from a single, lazily created accessor. Each query
 * passes SQL from SqlDictionary, plus any parameters, to selectData with a delegate. The delegate
 * fills a local result through its closure, and the method returns that result once selectData
 * comes back. The lookups by name or ID return null when no row matches; getAllCategory returns an
 * empty list.
 */
using System;
using System.Collections.Generic;
using com.rennebex.kybernetes.data.DAO;
using com.rennebex.kybernetes.data.connection;
using com.rennebex.kybernetes.control;
using System.Data.SQLite;

namespace com.rennebex.kybernetes.data.accessor
{
    class CategoryDataAccessor
    {
        private static CategoryDataAccessor accessor;
        internal static CategoryDataAccessor getObject
        {
            get
            {
                // Created on first access; every later access returns the same instance.
                if (accessor == null)
                {
                    accessor = new CategoryDataAccessor();
                }
                return accessor;
            }
        }

        private CategoryDataAccessor() { }

        #region カテゴリ
        internal CategoryData getCategoryFromName(string categName)
        {
            CategoryData result = null;
            List<object> temp = new List<object>();
            temp.Add(categName);
            // Only the first row is read, and Category is not filled here, so callers get the ID
            // and colors only.
            TaskDBConnection.Connection.selectData(SqlDictionary.getCategoryFromCategName, temp, delegate(SQLiteDataReader reader)
            {
                if (reader.HasRows)
                {
                    result = new CategoryData();
                    reader.Read();
                    // Values go through ToString before Convert.ToInt32, so a column whose text is
                    // not an integer throws FormatException out of the delegate.
                    result.CategId = Convert.ToInt32(reader["CategID"].ToString());
                    result.BGColor = Convert.ToInt32(reader["BGCOLOR"].ToString());
                    result.FRColor = Convert.ToInt32(reader["FRCOLOR"].ToString());
                }
            });

            return result;
        }

        internal CategoryData getCategoryFromID(int id)
        {
            CategoryData result = null;
            List<object> temp = new List<object>();
            temp.Add(id);
            // Same single-row read as the name lookup, but this one also fills Category.
            TaskDBConnection.Connection.selectData(SqlDictionary.getCategoryFromCategId, temp, delegate(SQLiteDataReader reader)
            {
                if (reader.HasRows)
                {
                    result = new CategoryData();
                    reader.Read();
                    result.CategId = Convert.ToInt32(reader["CategID"].ToString());
                    result.Category = reader["Category"].ToString();
                    result.BGColor = Convert.ToInt32(reader["BGCOLOR"].ToString());
                    result.FRColor = Convert.ToInt32(reader["FRCOLOR"].ToString());
                }
            });

            return result;
        }

        /// <summary>
        /// すべてのカテゴリを取得します
        /// </summary>
        internal List<CategoryData> getAllCategory()
        {
            List<CategoryData> result = new List<CategoryData>();

            // Uses the selectData overload without parameters; every row becomes one CategoryData
            // in reader order.
            TaskDBConnection.Connection.selectData(SqlDictionary.getALLCategory, delegate(SQLiteDataReader reader)
            {
                while (reader.Read())
                {
                    CategoryData tempData = new CategoryData();
                    tempData.CategId = Convert.ToInt32(reader["CategID"].ToString());
                    tempData.Category = reader["Category"].ToString();
                    tempData.BGColor = Convert.ToInt32(reader["BGCOLOR"].ToString());
                    tempData.FRColor = Convert.ToInt32(reader["FRCOLOR"].ToString());
                    result.Add(tempData);
                }
            });

            return result;
        }
        #endregion
    }
}
