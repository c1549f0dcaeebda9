/*
 * Reads command definitions, help texts and linked command names from the settings database
 * through one lazily created accessor. Each query method fills a parameter list and passes a SQL
 * text from CommandSqlDictionary, together with a reader callback, to the settings connection's
 * selectData. The method then returns whatever the callback assigned to its local variables.
 * Single-row lookups return null when no row matches, while the list method and the alias method
 * return an empty list or an empty string.
 */
using System;
using System.Collections.Generic;
using com.rennebex.kybernetes.data.connection;
using com.rennebex.kybernetes.data.DAO;
using System.Data.SQLite;
using System.Data.Common;

namespace com.rennebex.kybernetes.data.accessor
{
    class CommandDataAccessor
    {
        /// <summary>
        /// シングルトン
        /// </summary>
        private static CommandDataAccessor accessor;

        private CommandDataAccessor() { }
        internal static CommandDataAccessor getObject {
            get {
                // The instance is created on first access and reused for every later call.
                if (accessor == null)
                {
                    accessor = new CommandDataAccessor();
                }
                return accessor;
            }
        }

        internal CommandData getCommandData(string commandStr)
        {
            // Stays null unless the callback finds a row, so callers must handle null for an
            // unknown command.
            CommandData result = null;

            List<Object> paramList = new List<Object>();
            paramList.Add(commandStr);
            
            // コネクション取得。
            SettingDBConnection.Connection.selectData(CommandSqlDictionary.getCommand, paramList,
            reader =>
            {
                // データが取得できた場合
                if (reader.HasRows)
                {
                    result = new CommandData();
                    // HasRows does not move the reader, so Read is needed before any column can be
                    // read, and only the first row is used.
                    reader.Read();
                    result.TargetClass = reader["TARGETCLASS"].ToString();
                    result.ArgClass = reader["ARGCLASS"].ToString();
                    // CmdStr is taken from the string passed in, not from a column of the row.
                    result.CmdStr = commandStr;
                }
            });

            return result;
        }

        internal List<HelpData> getAllHelp(){

            List<HelpData> allHelp = new List<HelpData>();

            // コネクション取得。
            SettingDBConnection.Connection.selectData(CommandSqlDictionary.HELPALL, new List<Object>(),
                reader =>
                {
                    // Each row becomes one HelpData holding the command and its summary, in the
                    // order the query returns them.
                    while (reader.Read()){
                        var help = new HelpData(reader["CMDSTR"].ToString(), reader["SUMMARY"].ToString());
                        allHelp.Add(help);
                    }
                });

            return allHelp;

        }

        internal HelpData getHelpData(String cmdStr)
        {
            List<Object> paramList = new List<Object>();
            paramList.Add(cmdStr);

            HelpData retVal = null;

            // コネクション取得。
            SettingDBConnection.Connection.selectData(CommandSqlDictionary.getHelp, paramList,
                reader =>
                {
                    // データが取得できた場合
                    if (reader.HasRows)
                    {
                        reader.Read();
                        // Unlike the full help list, this lookup also reads the Detail column, and
                        // only the first matching row is used.
                        retVal = new HelpData(reader["CMDSTR"].ToString(), reader["SUMMARY"].ToString(), reader["Detail"].ToString());
                    }
                });

            return retVal;
        }

        internal String getAlies(String cmdStr)
        {
            List<Object> paramList = new List<Object>();
            paramList.Add(cmdStr);

            // Starts empty, so a command with no links returns an empty string.
            String retStr = string.Empty;
            // コネクション取得。
            SettingDBConnection.Connection.selectData(CommandSqlDictionary.getLink, paramList,
                reader =>
                {
                    while (reader.Read())
                    {
                        // Names are joined with commas and no trailing separator, so rows a and b
                        // give "a,b". An empty first value leaves retStr empty, and the next value
                        // is then appended without a comma.
                        if (String.IsNullOrEmpty(retStr))
                        {
                            retStr += reader["link_command"].ToString();
                        }
                        else
                        {
                            retStr = retStr + "," + reader["link_command"].ToString();

                        }
                    }
                });

            return retStr;
        }
    }
}
