/*
 * Reads and writes rows of the GuitarChordDefs02 table in an Access file that sits next to the
 * executing assembly, over OLE DB. The Find overloads build SELECT text and pass it to
 * getDataTable. getDataTable binds positional values through addParameters and fills a DataTable.
 * The overloads that return lists turn each row into a GuitarChord, using a key chosen by the
 * caller. Both Insert overloads bind values in the same order as their column lists, open the
 * shared connection, insert, read back the new identity and close the connection in finally. All
 * members share the single m_Connection, and reads leave opening and closing it to the data
 * adapter.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Text;

using System.Reflection;
using System.Drawing;

using LorveTix.MusicUtils.Chords;
using LorveTix.MusicUtils.Defs;



namespace LorveTix.MusicUtils
{
    public class GuitarChordDB
    {
        /// <summary>
        /// This is the one connection that every query and insert uses. It is created closed.
        /// Insert opens and closes it around its own commands, and the reads rely on
        /// DataAdapter.Fill, which opens a closed connection and closes it again afterward.
        /// </summary>
        private OleDbConnection m_Connection;

        // Constructor 

        public GuitarChordDB()
        {
            // strStartupPath will always point to the folder where the assembly is located no 
            // matter from where it is called.
            string strStartupPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);


            // Only the connection string is set here. Nothing touches the database file until a
            // query or insert runs, so a missing or locked file shows up as an exception from
            // those calls, not from the constructor.
            m_Connection = new OleDbConnection();
            m_Connection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data source= " + strStartupPath + "\\GuitarChords01.mdb;User ID=admin;Password=DB_PASSWORD_PLACEHOLDER";
            m_Connection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data source= " + strStartupPath + "\\GuitarChords01.mdb;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER";


        }

        /// <summary>
        /// Returns chords of one type, given by its long display name, either for one key or for
        /// "All". The query binds a single value, the short type name. Rows are then filtered by
        /// key in memory. If no row passes, the result is an empty ArrayList.
        /// </summary>
        public ArrayList Find(string strChordType, string strKey, Color clrUserDefined)
        {
            // The ChordType column is matched against the short name, while the chord objects get
            // an enum built from the long name, so both conversions must refer to the same chord
            // type.
            string strShortChordType = OBVARENConvert.ChordTypeLongNames_ToShortName(strChordType);
            ArrayList alRet = new ArrayList();
            DataTable dtChordDefs = getDataTable("SELECT * FROM GuitarChordDefs02 Where ChordType = ? ORDER BY ChordType ASC", strShortChordType);
            ChordTypes eChordType = OBVARENConvert.ChordTypeLongNameString_ToEnum(strChordType);
            KeyNames eKey;

            // "All" means no single key: the chords are built with KeyNames.None, and every row of
            // the type passes the key test below.
            if (strKey == "All")
            {
                eKey = KeyNames.None;
            }
            else
            {
                eKey = OBVARENConvert.KeyString_ToEnum(strKey);

            }



            for (int i = 0; i < dtChordDefs.Rows.Count; i++)
            {
                DataRow oRow = dtChordDefs.Rows[i];
                // A row is kept when it is moveable, when the request is "All", or when its Key
                // column equals strKey as text. Example for strKey "G": a fixed row with Key "C"
                // is dropped, while a moveable row with Key "C" is kept and built with key G.
                // Convert.ToBoolean throws on a DBNull Moveable cell.
                if (Convert.ToBoolean(oRow["Moveable"]) || strKey == "All" || oRow["Key"].ToString() == strKey)
                {


                    // The fret, fingering and interval columns 1 to 6 are passed in string order.
                    // The literal true fills the slot that the multi-filter Find fills from
                    // bIsShortName. A DBNull in any numeric column of a kept row makes
                    // Convert.ToInt32 throw, which ends the whole search.
                    GuitarChord oCH = new GuitarChord(eChordType, eKey, Convert.ToInt32(oRow["Fret1"]),
                                               Convert.ToInt32(oRow["Fret2"]), Convert.ToInt32(oRow["Fret3"]),
                                               Convert.ToInt32(oRow["Fret4"]), Convert.ToInt32(oRow["Fret5"]),
                                               Convert.ToInt32(oRow["Fret6"]), Convert.ToInt32(oRow["Fingering1"]),
                                               Convert.ToInt32(oRow["Fingering2"]), Convert.ToInt32(oRow["Fingering3"]),
                                               Convert.ToInt32(oRow["Fingering4"]), Convert.ToInt32(oRow["Fingering5"]),
                                               Convert.ToInt32(oRow["Fingering6"]), oRow["Interval1"].ToString(),
                                               oRow["Interval2"].ToString(), oRow["Interval3"].ToString(),
                                               oRow["Interval4"].ToString(), oRow["Interval5"].ToString(),
                                               oRow["Interval6"].ToString(), Convert.ToBoolean(oRow["Moveable"]), true,
                                               Convert.ToBoolean(oRow["IsUserDefined"]),clrUserDefined);
                    alRet.Add(oCH); ;

                }
            }



            // If the table holds duplicate rows, the list holds duplicate chords.
            return alRet;
        }

        /// <summary>
        /// Returns raw rows instead of chord objects. It matches the type by its enum name, unlike
        /// the string overload above, which matches by short name, so the two only agree where the
        /// column holds that same text.
        /// </summary>
        public DataTable Find(ChordTypes eType, KeyNames eNote, int nRootString, int nStartFret, int nEndFret)
        {
            StringBuilder sbWhereClause = new StringBuilder();
            ArrayList alClauseParts = new ArrayList();

            // The chord type is required; its enum name is the only parameter
            alClauseParts.Add("ChordType = ?");

            // A root string from 1 to 6 adds a test that the interval column for that string holds
            // '1'. Zero or a negative number adds no root test, and 7 or more throws. Example:
            // nRootString 5 gives "WHERE ChordType = ? AND Interval5 = '1'".
            if (nRootString > 0)
            {
                // We are searching for type and root string
                switch (nRootString)
                {
                    case 1:
                        alClauseParts.Add("Interval1 = '1'");
                        break;
                    case 2:
                        alClauseParts.Add("Interval2 = '1'");
                        break;
                    case 3:
                        alClauseParts.Add("Interval3 = '1'");
                        break;

                    case 4:
                        alClauseParts.Add("Interval4 = '1'");
                        break;
                    case 5:
                        alClauseParts.Add("Interval5 = '1'");
                        break;
                    case 6:
                        alClauseParts.Add("Interval6 = '1'");
                        break;
                    default:
                        {
                            throw (new Exception("Invalid Root string"));
                        }

                }
            }

            // Now build the where clause
            if (alClauseParts.Count > 0)
            {
                // The type clause is always in the list, so a WHERE clause is always built, and
                // its parts are joined with AND.
                sbWhereClause = new StringBuilder("WHERE ");

                for (int i = 0; i < alClauseParts.Count; i++)
                {
                    if (i > 0) { sbWhereClause.Append(" AND "); }
                    sbWhereClause.Append((string)alClauseParts[i]);
                }
            }

            // There is only one ? marker, bound to eType.ToString(), because the interval test is
            // written as a literal.
            return (getDataTable("SELECT * FROM GuitarChordDefs02 " + sbWhereClause + " ORDER BY ChordType ASC", eType.ToString()));

        }

        /// <summary>
        /// Builds a chord for every row of one type. No row is skipped by its Key or Moveable
        /// columns, and the result is an empty list when the type has no rows.
        /// </summary>
        public ArrayList Find(ChordTypes eType, Color clrUserDefined)
        {

            ArrayList oAL = new ArrayList();

            // The enum name is written between quotes inside the SQL text, so this query binds no
            // values.
            DataTable dtChordDefs = getDataTable("SELECT * FROM GuitarChordDefs02 Where ChordType = '" + eType.ToString() + "' ORDER BY ChordType ASC");

            for (int i = 0; i < dtChordDefs.Rows.Count; i++)
            {

                DataRow oRow = dtChordDefs.Rows[i];



                // Every chord gets KeyNames.None as its key and true in the short-name slot,
                // whatever the row's own Key column says.
                GuitarChord oCH = new GuitarChord(
                                            eType,
                                            KeyNames.None,
                                            Convert.ToInt32(oRow["Fret1"]),
                                           Convert.ToInt32(oRow["Fret2"]),
                                           Convert.ToInt32(oRow["Fret3"]),
                                           Convert.ToInt32(oRow["Fret4"]),
                                           Convert.ToInt32(oRow["Fret5"]),
                                           Convert.ToInt32(oRow["Fret6"]),
                                           Convert.ToInt32(oRow["Fingering1"]),
                                           Convert.ToInt32(oRow["Fingering2"]),
                                           Convert.ToInt32(oRow["Fingering3"]),
                                           Convert.ToInt32(oRow["Fingering4"]),
                                           Convert.ToInt32(oRow["Fingering5"]),
                                           Convert.ToInt32(oRow["Fingering6"]),
                                           oRow["Interval1"].ToString(),
                                           oRow["Interval2"].ToString(),
                                           oRow["Interval3"].ToString(),
                                           oRow["Interval4"].ToString(),
                                           oRow["Interval5"].ToString(),
                                           oRow["Interval6"].ToString(),
                                           Convert.ToBoolean(oRow["Moveable"]),
                                           true,
                                           Convert.ToBoolean(oRow["IsUserDefined"]),clrUserDefined);
                oAL.Add(oCH);



            }
            return oAL;
        }


        /// <summary>
        /// This is the multi-filter search. It filters by chord types through bound IN markers, by
        /// root strings or rows without a root through literal interval tests, and by a Moveable
        /// test from two flags. It then expands the matching rows once for each requested key.
        /// Among the filter arguments, only strChordType contributes bound values.
        /// </summary>
        public ArrayList Find(string[] strKey, string[] strChordType, string[] strRootString, int nStartFret, int nEndFret, bool bIsMoveable, bool bIsOpen, bool bIsPower, bool bIsShortName, bool bIncludeNoRoot, Color clrUserDefined)
        {
            StringBuilder sbWhereClause = new StringBuilder();
            ArrayList alClauseParts = new ArrayList();
            string strChordTypeShortName;
            StringBuilder sbParams = new StringBuilder();
            int nIntervalNumber = 0;
            StringBuilder sbChordTypeParams = new StringBuilder();
            ArrayList alChordTypeValues = new ArrayList();


            #region "Where Clause"

            // if All chord types are selected then ignore this

            if ((strChordType[0] != "All"))
            {
                // This loop runs only when the first entry is not "All". An "All" in a later
                // position is passed to the conversion like any other name, and an empty array
                // fails on strChordType[0] before the loop is reached.
                for (int i = 0; i < strChordType.Length; i++)
                {
                    strChordTypeShortName = OBVARENConvert.ChordTypeLongNames_ToShortName(strChordType[i]);

                    if (i == 0)
                    {
                        sbChordTypeParams.Append(" ? ");
                    }
                    else
                    {
                        sbChordTypeParams.Append(", ? ");
                    }
                    // Values are collected in the same order as the ? markers. Example:
                    // {"Major","Minor"} gives "ChordType IN ( ? , ? )" with the two short names
                    // bound first and second.
                    alChordTypeValues.Add(strChordTypeShortName);

                }



            }

            // With no markers there is no type filter, and the query then binds no values at all.
            if (sbChordTypeParams.Length > 0) { alClauseParts.Add(@"ChordType IN (" + sbChordTypeParams + " ) "); }

            nIntervalNumber = 0;
            sbParams = new StringBuilder();
            // Each root string adds one test, and the tests are joined with OR inside an opening "
            // (( ". Example: {"5","6"} gives " (( Interval5 = '1' OR Interval6 = '1' ", and the
            // lines below close it.
            for (int i = 0; i < strRootString.Length; i++)
            {
                // Entries must parse as integers from 1 to 6. A non-numeric string makes
                // Convert.ToInt32 throw FormatException, while null converts to 0 and, like any
                // other number out of range, reaches the default case and throws.
                nIntervalNumber = Convert.ToInt32(strRootString[i]);
                if (i == 0)
                {
                    sbParams.Append(" (( ");

                }
                else
                {
                    sbParams.Append(" OR ");
                }

                switch (nIntervalNumber)
                {
                    case 1:

                        sbParams.Append("Interval1 = '1' ");

                        break;
                    case 2:
                        sbParams.Append("Interval2 = '1' ");
                        break;
                    case 3:
                        sbParams.Append("Interval3 = '1' ");
                        break;

                    case 4:
                        sbParams.Append("Interval4 = '1' ");
                        break;
                    case 5:
                        sbParams.Append("Interval5 = '1' ");
                        break;
                    case 6:
                        sbParams.Append("Interval6 = '1' ");
                        break;
                    default:
                        {
                            throw (new Exception("Invalid Root string"));
                        }

                }
            }

            // The parentheses balance on every path. The group opens two, this line closes one,
            // and the next branch closes the rest, either with ")" or with " OR ( ... ))" when
            // rows without a root are included.
            if (strRootString.Length != 0)
            {
                sbParams.Append(" ) ");
            }
            else
            {
                // With no root strings, the root group instead matches rows that hold '99' in any
                // interval column.
                sbParams.Append("((Interval6 = '99' OR Interval5='99' OR Interval4 = '99' OR Interval3 = '99' OR Interval2 = '99' OR Interval1 = '99' ) ");

            }
            // When set, this also accepts rows where no interval column holds '1', ORed with the
            // root tests above.
            if (bIncludeNoRoot)
            {
                sbParams.Append(" OR (Interval6 <> '1' AND Interval5<>'1' AND Interval4<>'1' AND Interval3<>'1' AND Interval2<>'1' AND Interval1<>'1' ))");
            }
            else
            {
                sbParams.Append(")");
            }

            alClauseParts.Add(sbParams.ToString());
            // bool.ToString writes True or False into the SQL. For moveable=true and open=true the
            // test is "Moveable =True OR Moveable =False", which matches all rows. For true/false
            // it gives True OR True, so only moveable rows match. For false/true it gives False OR
            // False, so only fixed rows match. For false/false it matches all rows.
            alClauseParts.Add("(Moveable =" + bIsMoveable.ToString() + " OR Moveable =" + (!bIsOpen).ToString() + ")");

            // Now build the where clause
            if (alClauseParts.Count > 0)
            {
                // The root group and the Moveable test are always added, so the WHERE clause has
                // at least two parts joined by AND, with or without a type filter.
                sbWhereClause.Append("WHERE ");

                for (int i = 0; i < alClauseParts.Count; i++)
                {
                    if (i > 0) { sbWhereClause.Append(" AND "); }
                    sbWhereClause.Append((string)alClauseParts[i]);
                }
            }



            // Only the chord-type names are bound, so alChordTypeValues must stay in step with the
            // IN markers built above.
            DataTable dtChordDefs = getDataTable("SELECT * FROM GuitarChordDefs02 " + sbWhereClause.ToString() + " ORDER BY ChordType ASC", alChordTypeValues.ToArray());
            #endregion



            #region "Create the Arraylist"
            ArrayList alRet = new ArrayList();

            KeyNames eKey;
    


            // Each key scans all rows again, so the list is grouped by key in strKey order, with
            // table order inside each group. An empty strKey gives an empty list even when rows
            // matched.
            for (int k = 0; k < strKey.Length; k++)
            {

                if (strKey[k] == "All")
                {
                    eKey = KeyNames.None;
                }
                else
                {
                    eKey = OBVARENConvert.KeyString_ToEnum(strKey[k]);

                }


                for (int i = 0; i < dtChordDefs.Rows.Count; i++)
                {
                    DataRow oRow = dtChordDefs.Rows[i];
                    // A moveable row passes for every key. With keys {"C","G"}, one moveable row
                    // therefore yields two chords, one built with C and one with G, while a fixed
                    // row with Key "C" yields only the C chord.
                    if (Convert.ToBoolean(oRow["Moveable"]) || strKey[k] == "All" || oRow["Key"].ToString() == strKey[k])
                    {
                        // The type comes from each row's ChordType column through
                        // ChordTypeNameString_ToEnum, because the matching rows may span several
                        // types. The short-name slot takes bIsShortName.
                        GuitarChord oCH = new GuitarChord(
                                                    OBVARENConvert.ChordTypeNameString_ToEnum(oRow["ChordType"].ToString()),
                                                    eKey,
                                                    Convert.ToInt32(oRow["Fret1"]),
                                                   Convert.ToInt32(oRow["Fret2"]),
                                                   Convert.ToInt32(oRow["Fret3"]),
                                                   Convert.ToInt32(oRow["Fret4"]),
                                                   Convert.ToInt32(oRow["Fret5"]),
                                                   Convert.ToInt32(oRow["Fret6"]),
                                                   Convert.ToInt32(oRow["Fingering1"]),
                                                   Convert.ToInt32(oRow["Fingering2"]),
                                                   Convert.ToInt32(oRow["Fingering3"]),
                                                   Convert.ToInt32(oRow["Fingering4"]),
                                                   Convert.ToInt32(oRow["Fingering5"]),
                                                   Convert.ToInt32(oRow["Fingering6"]),
                                                   oRow["Interval1"].ToString(),
                                                   oRow["Interval2"].ToString(),
                                                   oRow["Interval3"].ToString(),
                                                   oRow["Interval4"].ToString(),
                                                   oRow["Interval5"].ToString(),
                                                   oRow["Interval6"].ToString(),
                                                   Convert.ToBoolean(oRow["Moveable"]),
                                                   bIsShortName,
                                                   Convert.ToBoolean(oRow["IsUserDefined"]),clrUserDefined);
                        alRet.Add(oCH);

                    }
                }

            }
            

            #endregion
            return alRet;

        }

        /// <summary>
        /// Runs the same query as Find(ChordTypes, Color) but returns the rows as a table, with the
        /// enum name written between quotes into the SQL text.
        /// </summary>
        public DataTable FindDataTable(ChordTypes eType)
        {

            DataTable dtChordDefs = getDataTable("SELECT * FROM GuitarChordDefs02 Where ChordType = '" + eType.ToString() + "' ORDER BY ChordType ASC");
          
            return dtChordDefs;


        }




        /// <summary>
        /// Gets all of the chord definitions from the Access database
        /// </summary>
        public DataTable GetAll()
        {
           
            // Returns an empty table when GuitarChordDefs02 has no rows.
            return (getDataTable("SELECT * FROM GuitarChordDefs02 ORDER BY ChordType ASC"));

        }



        /// <summary>
        /// This searches the database for the exact chord based on the fret positions. It is used to validate 
        /// that a new chord does not already exist
        /// </summary>
        public DataTable Find(int[] nFrets)
        {
            // Indexes 0 to 5 map to Fret1 to Fret6 and are written as numeric literals. An array
            // shorter than six throws IndexOutOfRangeException before any query runs, and entries
            // past index 5 are ignored. Example: {0,3,2,0,1,0} gives "Fret1 = 0 AND Fret2 = 3 AND
            // ... AND Fret6 = 0".
            return (getDataTable("SELECT * FROM GuitarChordDefs02 WHERE Fret1 = " + nFrets[0] + "   AND Fret2 = " + nFrets[1] + "   AND Fret3 = " + nFrets[2] + "   AND Fret4 = " + nFrets[3] + "   AND Fret5 = " + nFrets[4] + "   AND Fret6 = " + nFrets[5] + " ORDER BY ChordType ASC"));

        }


        /// <summary>
        /// All reads pass through this method: it makes a text command on the shared connection,
        /// binds aParams in order and fills a new DataSet.
        /// </summary>
        private DataTable getDataTable(string strSelect, params object[] aParams)
        {
            try
            {
                OleDbCommand oCommand = new OleDbCommand(strSelect, m_Connection);
                oCommand.CommandType = System.Data.CommandType.Text;
                // Values bind in order to the ? markers in strSelect. When the caller passes no
                // values, params supplies an empty array and nothing is bound.
                addParameters(oCommand, aParams);
                OleDbDataAdapter oAdapter = new OleDbDataAdapter(oCommand);
                DataSet oDataSet = new DataSet();
                // Fill opens the shared connection when it is closed and closes it afterward, so
                // no Open/Close pair is needed here. The table name given here is the key read
                // back on the next line.
                oAdapter.Fill(oDataSet, "GuitarChords");
                return (oDataSet.Tables["GuitarChords"]);
            }
            catch (System.Exception oExc)
            {
                string sMessage = oExc.Message;
                // throw; rethrows the original exception with its stack trace, so callers see the
                // OLE DB error itself.
                throw;
            }

        }

        /// <summary>
        /// OLE DB text commands bind parameters by position, not by name, so every parameter can be
        /// named "?" and only the order of aValues matters. A null array adds nothing. A null
        /// element is stored as an empty string rather than as NULL.
        /// </summary>
        private static void addParameters(OleDbCommand oCommand, object[] aValues)
        {
            if (aValues == null) { return; }
            foreach (object oValue in aValues)
            {
                oCommand.Parameters.AddWithValue("?", oValue ?? string.Empty);
            }
        }

        /// <summary>
        /// Inserts a new row into the database for a new/user generated chord
        /// </summary>
        public int Insert(string strChordType,
                            string strKey,
                            int nFret1,
                            int nFret2,
                            int nFret3,
                            int nFret4,
                            int nFret5,
                            int nFret6,
                            int nFingering1,
                            int nFingering2,
                            int nFingering3,
                            int nFingering4,
                            int nFingering5,
                            int nFingering6,
                            string strIntervalString,
                            string strInterval1,
                            string strInterval2,
                            string strInterval3,
                            string strInterval4,
                            string strInterval5,
                            string strInterval6,
                            bool bMoveable,
                            bool bIsUserDefined)
        {
            int nRetVal = -1;

            // The command is created on the shared connection before it is opened; only the
            // execution below needs the connection open.
            OleDbCommand oCommand = m_Connection.CreateCommand();
            oCommand.CommandType = CommandType.Text;

            // [Key] is bracketed so the column name is read as an identifier rather than a
            // keyword. Each value comes from a ? marker in the order the columns are listed.
            oCommand.CommandText = " INSERT INTO GuitarChordDefs02 " +
                    "    ( " +
                    "       ChordType, " +
                    "        [Key], " +
                    "         Fret1, " +
                    "         Fret2, " +
                    "         Fret3, " +
                    "         Fret4, " +
                    "         Fret5, " +
                    "         Fret6, " +
                    "         Fingering1, " +
                    "         Fingering2, " +
                    "         Fingering3, " +
                    "         Fingering4, " +
                    "         Fingering5, " +
                    "         Fingering6, " +
                    "         IntervalString, " +
                    "         Interval1, " +
                    "        Interval2, " +
                    "         Interval3, " +
                    "         Interval4, " +
                    "         Interval5, " +
                    "         Interval6, " +
                    "         Moveable, " +
                    "         IsUserDefined " +
                    "   ) " +
                    "   VALUES ( " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ? " +
                    "   )";
            // The order must match the column list exactly: strChordType binds to ChordType,
            // strKey to [Key], nFret1 to Fret1, and so on through bIsUserDefined. Moving one entry
            // shifts every value after it into the wrong column.
            addParameters(oCommand, new object[]
            {
                strChordType,
                strKey,
                nFret1,
                nFret2,
                nFret3,
                nFret4,
                nFret5,
                nFret6,
                nFingering1,
                nFingering2,
                nFingering3,
                nFingering4,
                nFingering5,
                nFingering6,
                strIntervalString,
                strInterval1,
                strInterval2,
                strInterval3,
                strInterval4,
                strInterval5,
                strInterval6,
                bMoveable,
                bIsUserDefined
            });
            try
            {

                // Opened explicitly because ExecuteNonQuery, unlike Fill, does not open the
                // connection itself. Open throws if the connection is already open.
                m_Connection.Open();
                oCommand.ExecuteNonQuery();

                OleDbCommand oCommand2 = m_Connection.CreateCommand();
                oCommand2.CommandType = CommandType.Text;
                // @@IDENTITY returns the last autonumber generated on this connection, so it must
                // run on the same open connection before finally closes it. It yields the id of
                // the row just inserted.
                oCommand2.CommandText = "SELECT @@IDENTITY";


                nRetVal = Convert.ToInt32(oCommand2.ExecuteScalar());



            }
            catch (System.Exception oExc)
            {
                string sMessage = oExc.Message;
                throw;
            }
            finally
            {
                // Closing in finally leaves the connection closed after both success and failure,
                // which is the state that Fill and the next Insert expect.
                m_Connection.Close();
            }

            return nRetVal;
        }
        /// <summary>
        /// Follows the same open, insert, read identity and close sequence as the shorter Insert,
        /// but fills every column, including Name, Bk, Pg, the power and slash chord fields, the
        /// six Optional and NoteName columns and the InBrd through APg pairs, so its value array
        /// must follow this longer column list.
        /// </summary>
        public int Insert(string strName, string strChordType,
                           string strKey,
                           string strBk,
                           int nPg,
                           string strRootInversion,
                           string strClassification,
                           bool bCommon,
                           int nFret1,
                           int nFret2,
                           int nFret3,
                           int nFret4,
                           int nFret5,
                           int nFret6,
                           int nFingering1,
                           int nFingering2,
                           int nFingering3,
                           int nFingering4,
                           int nFingering5,
                           int nFingering6,
                           string strIntervalString,
                           string strInterval1,
                           string strInterval2,
                           string strInterval3,
                           string strInterval4,
                           string strInterval5,
                           string strInterval6,
                           bool bMoveable,
                           bool bPowerChord,
                           bool bSlashChord,
                           string strSlashChordBassNote,
                           bool bOptional1,
                           bool bOptional2,
                           bool bOptional3,
                           bool bOptional4,
                           bool bOptional5,
                           bool bOptional6,
                           string strNoteName1,
                           string strNoteName2,
                           string strNoteName3,
                           string strNoteName4,
                           string strNoteName5,
                           string strNoteName6,
                           bool bInBrd,
                           int nBrdPg,
                           bool bInH,
                           int nHPg,
                           bool bInBrn,
                           int nBrnPg,
                           bool bInA,
                           int nAPg,
                           bool bIsUserDefined)
        {
            int nRetVal = -1;

            OleDbCommand oCommand = m_Connection.CreateCommand();
            oCommand.CommandType = CommandType.Text;

            // The column list and the VALUES markers must stay the same length and in step; adding
            // a column means adding one marker here and one value at the same position below.
            oCommand.CommandText = " INSERT INTO GuitarChordDefs02 " +
                    "    ( " +
                    "       Name, " +
                    "       ChordType, " +
                    "        [Key], " +
                    "         Bk, " +
                    "         Pg, " +
                    "         RootInversion, " +
                    "         Classification, " +
                    "         Common, " +
                    "         Fret1, " +
                    "         Fret2, " +
                    "         Fret3, " +
                    "         Fret4, " +
                    "         Fret5, " +
                    "         Fret6, " +
                    "         Fingering1, " +
                    "         Fingering2, " +
                    "         Fingering3, " +
                    "         Fingering4, " +
                    "         Fingering5, " +
                    "         Fingering6, " +
                    "         IntervalString, " +
                    "         Interval1, " +
                    "        Interval2, " +
                    "         Interval3, " +
                    "         Interval4, " +
                    "         Interval5, " +
                    "         Interval6, " +
                    "         Moveable, " +
                    "         PowerChord, " +
                    "         SlashChord, " +
                    "        SlashChordBassNote, " +
                    "        Optional1, " +
                    "         Optional2, " +
                    "         Optional3, " +
                    "         Optional4, " +
                    "         Optional5, " +
                    "         Optional6, " +
                    "         NoteName1, " +
                    "         NoteName2, " +
                    "         NoteName3, " +
                    "         NoteName4, " +
                    "        NoteName5, " +
                    "         NoteName6, " +
                    "         InBrd, " +
                    "         BrdPg, " +
                    "         InH, " +
                    "         HPg, " +
                    "         InBrn, " +
                    "         BrnPg, " +
                    "        InA, " +
                    "         APg, " +
                    "         IsUserDefined " +
                    "   ) " +
                    "   VALUES ( " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?,  " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ?, " +
                    "               ? " +
                    "   )";
            // Example of the required alignment: strName binds to Name and strChordType to
            // ChordType, and the page numbers sit right after their flags, with nBrdPg after
            // bInBrd and nAPg after bInA.
            addParameters(oCommand, new object[]
            {
                strName,
                strChordType,
                strKey,
                strBk,
                nPg,
                strRootInversion,
                strClassification,
                bCommon,
                nFret1,
                nFret2,
                nFret3,
                nFret4,
                nFret5,
                nFret6,
                nFingering1,
                nFingering2,
                nFingering3,
                nFingering4,
                nFingering5,
                nFingering6,
                strIntervalString,
                strInterval1,
                strInterval2,
                strInterval3,
                strInterval4,
                strInterval5,
                strInterval6,
                bMoveable,
                bPowerChord,
                bSlashChord,
                strSlashChordBassNote,
                bOptional1,
                bOptional2,
                bOptional3,
                bOptional4,
                bOptional5,
                bOptional6,
                strNoteName1,
                strNoteName2,
                strNoteName3,
                strNoteName4,
                strNoteName5,
                strNoteName6,
                bInBrd,
                nBrdPg,
                bInH,
                nHPg,
                bInBrn,
                nBrnPg,
                bInA,
                nAPg,
                bIsUserDefined
            });
            try
            {

                // The same rule applies as in the shorter Insert: the connection must be closed on
                // entry, or Open throws before anything is written.
                m_Connection.Open();
                oCommand.ExecuteNonQuery();

                OleDbCommand oCommand2 = m_Connection.CreateCommand();
                oCommand2.CommandType = CommandType.Text;
                // This is read on the same connection before it closes, so it reports the id of
                // the row just added.
                oCommand2.CommandText = "SELECT @@IDENTITY";

                nRetVal = Convert.ToInt32(oCommand2.ExecuteScalar());

            }
            catch (System.Exception oExc)
            {
                string sMessage = oExc.Message;
                throw;
            }
            finally
            {
                // The connection is closed on every path, so later reads through Fill find it in
                // the closed state they expect.
                m_Connection.Close();
            }

            return nRetVal;

        }
    }
}
