/*
 * Copies bill data from an ODBC source into SQL Server staging tables and then reworks it there.
 * Each date-range entry point builds an ODBC query from the dates, the year and the TAGFAT state
 * settings. It passes that query to a string overload, which reads the rows, deletes the staging
 * rows whose state column is still empty, and bulk-copies the new rows in. TBOLLE rows go to
 * _TBOLLE, DBOLLE rows to _DBOLLE, and DOCUME text rows to _DOCUME, whose text is then merged into
 * _DOCUME_FMT. DBOLLE and DOCUME rows are chosen through comma-joined IN lists of numbers
 * collected by earlier queries. ImpostaSconto and SistemaDati then adjust discounts, prices, CIG
 * and CUP in the staged tables.
 */
using DevExpress.XtraLayout.Customization;
using log4net;
using JalteRio.EvleTraSRV;
using JalteRio.Properties;
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;

namespace JalteRio
{
    public static class GestSara
    {
        public enum Tabelle
        {
            agenti
            , causali
            , iva
            , magazzini
            , pagamenti
            , UM
        }

        #region METODI GESTIONE SARA
        /// <summary>
        /// Opens the ODBC connection from cnnSara and asks it for its table list; any failure
        /// reaches the caller unchanged.
        /// </summary>
        public static void testConnection()
        {
            try
            {
                using (OdbcConnection connection = new OdbcConnection(Properties.Settings.Default.cnnSara))
                { 
                    connection.Open();
                    // Reading the schema makes the server answer a real request, so a connection
                    // that opens but cannot list tables also fails here.
                    connection.GetSchema("Tables");
                    connection.Close();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// The query's columns must match _DOCUME by position, because the bulk copy below sets no
        /// column mappings. On success it returns true; any failure surfaces as an exception
        /// instead of false.
        /// </summary>
        public static bool ImportaTblDocume(string sql) 
        {
            
            try
            {
                using (OdbcConnection SaraConn = new OdbcConnection(Properties.Settings.Default.cnnSara))
                {

                    string sqlStato = "";
                    SaraConn.Open();
                    OdbcCommand comm = new OdbcCommand(sql, SaraConn);
                    OdbcDataReader queryDoc = comm.ExecuteReader();
                    try
                    {
                        using (SqlConnection cnn = new SqlConnection(Properties.Settings.Default.cnnBusiness))
                        {
                            cnn.Open();
                            Console.WriteLine(string.Format("Start copy Docume at {0}", DateTime.Now));
                            string campoStato;
                            string cmdDelDocume_FMT = "DELETE FROM _DOCUME_FMT ";
                            // StatoLogo is used unless CNS is set, in which case StatoAltro is
                            // used. A row counts as pending, and may be replaced, only while that
                            // column is the empty string.
                            if (!Settings.Default.CNS)
                            {
                                campoStato = "StatoLogo";
                            }
                            else
                            {
                                campoStato = "StatoAltro";
                            }

                            // Only _DOCUME rows whose DOCFIE matches a NEWROR in _DBOLLE under a
                            // pending _TBOLLE header are removed. How far this delete reaches
                            // therefore depends on what those two tables hold when it runs.
                            sqlStato = "DELETE FROM _DOCUME FROM _DOCUME " +
                                " INNER JOIN _DBOLLE ON _DBOLLE.NEWROR = _DOCUME.DOCFIE " +
                                " INNER JOIN _TBOLLE ON _DBOLLE.NUMBOL = _TBOLLE.NUMBOL " +
                                " WHERE " + campoStato + "='' ";
                            if (Settings.Default.CNS)
                            {
                                sqlStato += " AND _TBOLLE.NUMBOL >=50000";
                            }
                            new SqlCommand(sqlStato, cnn).ExecuteNonQuery();
                            // _DOCUME_FMT is emptied completely, unlike _DOCUME, because
                            // formatDocume rebuilds it from every row still in _DOCUME.
                            new SqlCommand(cmdDelDocume_FMT, cnn).ExecuteNonQuery();

                            // When the source returns no rows, the pending rows are still deleted
                            // and formatDocume still runs, so _DOCUME_FMT reflects whatever
                            // remains in _DOCUME.
                            if (queryDoc.HasRows)
                            {
                                using (SqlBulkCopy s = new SqlBulkCopy(cnn))
                                {
                                    s.DestinationTableName = "_DOCUME";
                                    try
                                    {
                                        s.WriteToServer(queryDoc);
                                    }
                                    catch (Exception)
                                    {
                                        throw;
                                    }
                                }
                            }
                            // formatDocume merges the DOCRIG texts of each DOCFIE in DOCSEQ order,
                            // with a newline before each one. For example, DOCSEQ 1 "A" and DOCSEQ
                            // 2 "B" give newline-A-newline-B, and SUBSTRING from position 2 drops
                            // the first newline. The result is cut to 1000 characters.
                            new SqlCommand(Properties.Settings.Default.formatDocume, cnn).ExecuteNonQuery();
                        };
                    
                        SaraConn.Close();
                        Console.WriteLine(string.Format("End copy Docume at {0}", DateTime.Now));
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    finally
                    {
                        queryDoc.Close();
                    }
                    return true;
                    
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        
        /// <summary>
        /// Selects TBOLLE rows with TAGFAT at or below zero, excluding ValoreStato and
        /// ValoreStatoFINALE. With the defaults -1 and -3, a TAGFAT of 0 or -2 passes, while -1, -3
        /// or 1 does not. The rows are then filtered by the date range and by year.
        /// </summary>
        public static Boolean ImportaTblTBolle(DateTime dtaInizio, DateTime dtaFine, String Anno)
        {
            string sqlAnno, sqlDtaInizio, sqlDtaFine;

              // The empty StatoLogo, StatoAltro, CIG and CUP columns fill their _TBOLLE slots by
              // position, so every copied header starts out pending. DEST joins three destination
              // fields with ' - '.
              string cmdTBolle = "SELECT TB.ROWID AS ROWID, " +
                " TB.CODCLI AS CODCLI, " +
                " AC.RAGSOC AS RAGSOC, " +
                " TB.NUMBOL AS NUMBOL, " +
                " TB.AABOL AS AABOL, " +
                " TB.MMBOL AS MMBOL, " +
                " TB.GGBOL AS GGBOL, " +
                " TB.TIPFAT AS TIPFAT, " +
                " TB.CODMA AS CODMA, " +
                " TB.PROVBO AS PROVBO, " +
                " TB.PAGBOL AS PAGBOL, " +
                " TB.RAPBOL AS RAPBOL, " +
                " TB.ESENBO AS ESENBO, " +
                " TB.TAGFAT AS TAGFAT,  " +
                " AC.CLIVAR__2 AS CODBUS, " +
                " TB.SCOCAS, " +
                " '' as StatoLogo, " +
                " '' as StatoAltro,  " +
                " '' AS CIG, " +
                " '' AS CUP, " +
                " AC.CLIDIR AS CLIDIR, " +
                " TB.DEST & ' - ' & TB.DESTCI & ' - ' & TB.DESTIN AS DEST  " +

                " FROM INFO.ANACLI AS AC,INFO.TBOLLE AS TB " +
                " WHERE (AC.CODCLI = TB.CODCLI)  " +
                " AND ((TB.TAGFAT) <= 0 AND (TB.TAGFAT)<>" + Settings.Default.ValoreStato.ToString() + " AND (TB.TAGFAT)<>" + Settings.Default.ValoreStatoFINALE.ToString() + ")"; 

            // With CNS set, only bill numbers of 50000 and above are taken. The same bound appears
            // in every query that must pick the same bills.
            if (Settings.Default.CNS) {
                cmdTBolle += " AND (TB.NUMBOL >=50000) ";
            }
            // Year, month and day are joined as text and compared as text with the yyMMdd form.
            // For example, 5 March 2024 gives '240305'.
            sqlDtaInizio = " AND (TB.AABOL & TB.MMBOL & TB.GGBOL >= '" + dtaInizio.ToString("yyMMdd") + "')";

            sqlDtaFine = " AND (TB.AABOL & TB.MMBOL & TB.GGBOL <= '" + dtaFine.ToString("yyMMdd") + "')";

            // A null year becomes an empty string, and quotes are doubled so the value stays
            // inside the SQL literal. For example, 2'4 becomes '2''4'.
            sqlAnno = " AND (TB.AABOL = '" + (Anno ?? "").Replace("'", "''") + "') ";

            cmdTBolle = cmdTBolle + sqlDtaInizio + sqlDtaFine + sqlAnno ;


            return ImportaTblTBolle( cmdTBolle);
        }

        /// <summary>
        /// The query's columns must match _TBOLLE by position, as the bulk copy has no mappings.
        /// Pending rows are replaced, and headers whose state column is filled are kept.
        /// </summary>
        public static Boolean ImportaTblTBolle(string strSql)

        {
            try
            {
                using (OdbcConnection SaraConn = new OdbcConnection(Properties.Settings.Default.cnnSara))
                {
                    SaraConn.Open();
                    log4net.LogManager.GetLogger("ImportTBOLLE").Debug(strSql);
                    OdbcCommand comm = new OdbcCommand(strSql, SaraConn);
                    OdbcDataReader dtTBolle = comm.ExecuteReader();

                    using (SqlConnection cnn = new SqlConnection(Properties.Settings.Default.cnnBusiness))
                    {
                        cnn.Open();
                        Console.WriteLine(string.Format("Start copy TBolle at {0}", DateTime.Now));
                        string campoStato;
                        if (!Settings.Default.CNS)
                        {
                            campoStato = "StatoLogo";
                        }
                        else
                        {
                            campoStato = "StatoAltro";
                        }
                        // Pending _DBOLLE rows are found through their _TBOLLE headers, so this
                        // delete must run before the header delete. Reversed, the join would find
                        // no pending headers and the old lines would remain.
                        new SqlCommand("DELETE FROM _DBOLLE FROM _DBOLLE INNER JOIN _TBOLLE ON _DBOLLE.NUMBOL = _TBOLLE.NUMBOL " +
                            "WHERE " + campoStato + "='' ", cnn).ExecuteNonQuery();

                        // Only pending headers are removed. The bulk copy only appends, so headers
                        // already marked in the state column stay next to the new rows.
                        new SqlCommand("DELETE FROM _TBOLLE WHERE " + campoStato + "='' ", cnn).ExecuteNonQuery();
                        if (dtTBolle.HasRows)
                        {
                            using (SqlBulkCopy s = new SqlBulkCopy(cnn))
                            {
                                s.DestinationTableName = "_TBOLLE";
                                try {
                                    s.WriteToServer(dtTBolle);
                                }
                                catch (Exception)
                                {
                                    throw;
                                }
                                finally
                                {
                                    dtTBolle.Close();
                                    Console.WriteLine(string.Format("End copy TBolle at {0}", DateTime.Now));
                                }


                            }

                        }
                        // This update has no filter beyond the blank test. A CODBUS that is empty
                        // or all spaces becomes NULL in every _TBOLLE row, not only in the rows
                        // just copied.
                        new SqlCommand("UPDATE [_TBOLLE] SET [CODBUS] = null WHERE rtrim(ltrim([CODBUS] ))= ''", cnn).ExecuteNonQuery();
                    }
                    SaraConn.Close();
                    return true;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Works in two ODBC passes. The first collects the numbers of the bills that
        /// ImportaTblTBolle's date overload would select. The second fetches the DBOLLE rows of
        /// those bills and hands them to importaTblDBolle.
        /// </summary>
        public static Boolean ImportaTblDBolle(DateTime dtaInizio, DateTime dtaFine, String Anno)
        {
            string sqlAnno, sqlDtaDa, sqlDtaA;

            // The filters repeat those of the TBOLLE query, including the CNS bound and the text
            // date comparison, so the lines match the headers being imported.
            string cmdDBolle = "SELECT TB.NUMBOL AS NUMBOL " +

                " FROM INFO.ANACLI AS AC,INFO.TBOLLE AS TB " +
                " WHERE (AC.CODCLI = TB.CODCLI)  " +
                " AND ((TB.TAGFAT) <= 0 AND (TB.TAGFAT)<>" + Settings.Default.ValoreStato.ToString() + " AND (TB.TAGFAT)<>" + Settings.Default.ValoreStatoFINALE.ToString() +")";

            if (Settings.Default.CNS)
            {
                cmdDBolle += " AND (TB.NUMBOL >=50000) ";
            }
            sqlDtaDa = " AND (TB.AABOL & TB.MMBOL & TB.GGBOL >= '" + dtaInizio.ToString("yyMMdd") + "')";

            
            sqlDtaA = " AND (TB.AABOL & TB.MMBOL & TB.GGBOL <= '" + dtaFine.ToString("yyMMdd") + "')";

            sqlAnno = " AND (TB.AABOL = '" + (Anno ?? "").Replace("'", "''") + "')";


            cmdDBolle = cmdDBolle  + sqlDtaDa + sqlDtaA + sqlAnno ;
            /*verifico se ci sono righe dell'ordinatore da collegare alle righe del gestionale*/

            string numBol = "";
            log4net.LogManager.GetLogger("ImportDBOLLE - Righe").Debug(cmdDBolle);

            try
            {
                using (OdbcConnection SaraConn = new OdbcConnection(Properties.Settings.Default.cnnSara))
                {
                    SaraConn.Open();
          
                    OdbcCommand comm = new OdbcCommand(cmdDBolle, SaraConn);
                    OdbcDataReader dtDBolle = comm.ExecuteReader();

                    using (SqlConnection cnn = new SqlConnection(Properties.Settings.Default.cnnBusiness))
                    {
                        cnn.Open();
                        while (dtDBolle.Read())
                        {
                            // The numbers are joined for the IN list, so 50001 and 50002 give
                            // '50001,50002'. The trailing comma is cut below, and an empty list
                            // becomes NULL, which matches no row.
                            numBol = numBol + dtDBolle.GetValue(0).ToString() + ",";
                        }
                        
                    };
                    SaraConn.Close();

                    if (numBol.Length > 0)
                    {
                        numBol = numBol.Substring(0, numBol.Length - 1);
                    }
                    else
                    {
                        numBol = "NULL";
                    }

                }
            }
            catch (Exception)
            {
                throw;
            }

            // DB.PREBOL is read twice: once as PREBOL and once as PRZORI. PRZORI keeps the source
            // price so that ImpostaSconto can put it back after other updates. DETLIN and TORD are
            // outer joins, so lines without a description or an order still come through, with
            // nulls in those columns.
            cmdDBolle = "SELECT DB.ROWID AS ROWID, DB.NUMBOL AS NUMBOL, DB.NRIGO AS NRIGO, DB.CODART AS CODART, INFO.ANARTI.DESART AS DESART, " +
                " DESA.DETLIN.DLDESA AS DLDESA, DESA.DETLIN.DLDES1 AS DLDES1, DB.QTA AS QTA,";
            if (!Settings.Default.CNS)
            {
                cmdDBolle += " IF(DB.NUMBOL>=50000,DB.PREBOL,DB.PREBOL) AS PREBOL ";
            }
            else
            {
                cmdDBolle += " DB.PREBOL AS PREBOL ";
            }
            cmdDBolle += ", DB.SCOART, " +
                " DB.BOALIQ AS BOALIQ, INFO.ANARTI.IVAART AS IVAART, DB.DBODES AS DBODES, DB.NUMORD AS NUMORD, " +
                " INF2.TORD.RIFORD AS RIFORD, " +
                " DB.NEWROR AS NEWROR, INFO.ANARTI.TAGCON AS TAGCON, INFO.ANARTI.UM AS UM, DB.PREBOL AS PRZORI, " +
                " INF2.TORD.RFOCNT__2 AS CIG, INF2.TORD.RFOCNT__3 AS CUP, INFO.ANARTI.ARTFIL__1 AS CATEGORIA " +
                " FROM INFO.DBOLLE AS DB, INFO.ANARTI " +
                " LEFT OUTER JOIN DESA.DETLIN ON INFO.ANARTI.CODART = DESA.DETLIN.DLCODA " +
                " LEFT OUTER JOIN INF2.TORD ON DB.NUMORD = INF2.TORD.NUMORD " +
                " WHERE (DB.CODART = INFO.ANARTI.CODART) ";

            // When the list is NULL, the query returns nothing. importaTblDBolle then still
            // deletes the pending _DBOLLE rows and copies nothing in their place.
            cmdDBolle = cmdDBolle  + " AND DB.NUMBOL IN (" + numBol + ")";

            return importaTblDBolle(cmdDBolle);
        }

        /// <summary>
        /// Narrows the rows in three ODBC steps. It takes the selected bill numbers, then the
        /// NEWROR values of their lines, then the SCAD.DOCUME rows with those DOCFIE values.
        /// Whenever a step finds nothing, its list becomes NULL and every later step matches no
        /// rows.
        /// </summary>
        public static Boolean ImportaTblDocume(DateTime dtaInizio, DateTime dtaFine, String Anno)
        {
            string sqlAnno, sqlDtaDa, sqlDtaA;

            string cmdDocume = "SELECT TB.NUMBOL AS NUMBOL " +
                " FROM INFO.ANACLI AS AC,INFO.TBOLLE AS TB " +
                " WHERE (AC.CODCLI = TB.CODCLI)  " +
                " AND ((TB.TAGFAT) <= 0 AND (TB.TAGFAT)<>" + Settings.Default.ValoreStato.ToString() + " AND (TB.TAGFAT)<>" + Settings.Default.ValoreStatoFINALE.ToString() + ")";

            if (Settings.Default.CNS)
            {
                cmdDocume += " AND (TB.NUMBOL >=50000)  ";
            }
            // Here the date is compared as numbers, field by field. For a start date of 5 March
            // 2024, a bill passes if its year is above 24, or its year is '24' and its month is
            // above 3, or its year is '24', its month is '03' and its day is 5 or more. The end
            // test mirrors this with < and <=.
            sqlDtaDa = " AND ((CONVERT(TB.AABOL,SQL_FLOAT)>" + dtaInizio.ToString("yy") + ")" +
                " OR (TB.AABOL='" + dtaInizio.ToString("yy") + "' AND CONVERT(TB.MMBOL,SQL_FLOAT)>" + dtaInizio.ToString("MM") + ") " +
                " OR (TB.AABOL='" + dtaInizio.ToString("yy") + "' AND TB.MMBOL='" + dtaInizio.ToString("MM") + "' AND CONVERT(TB.GGBOL,SQL_FLOAT)>=" + dtaInizio.ToString("dd") + ") )";

            sqlDtaA = " AND ((CONVERT(TB.AABOL,SQL_FLOAT)<" + dtaFine.ToString("yy") + ")" +
                " OR (TB.AABOL='" + dtaFine.ToString("yy") + "' AND CONVERT(TB.MMBOL,SQL_FLOAT)<" + dtaFine.ToString("MM") + ") " +
                " OR (TB.AABOL='" + dtaFine.ToString("yy") + "' AND TB.MMBOL='" + dtaFine.ToString("MM") + "' AND CONVERT(TB.GGBOL,SQL_FLOAT)<=" + dtaFine.ToString("dd") + ") )";

            sqlAnno = " AND (TB.AABOL = '" + (Anno ?? "").Replace("'", "''") + "') ";

            cmdDocume = cmdDocume + sqlDtaDa + sqlDtaA + sqlAnno;

            string elenco = "";

            try
            {
                using (OdbcConnection SaraConn = new OdbcConnection(Properties.Settings.Default.cnnSara))
                {
                    SaraConn.Open();
                    log4net.LogManager.GetLogger("ImportaTblDocume - Docume - 1").Debug(cmdDocume);
                    OdbcCommand comm = new OdbcCommand(cmdDocume, SaraConn);
                    OdbcDataReader dtBolle = comm.ExecuteReader();

                    using (SqlConnection cnn = new SqlConnection(Properties.Settings.Default.cnnBusiness))
                    {
                        cnn.Open();
                        while (dtBolle.Read())
                        {
                            elenco = elenco + dtBolle.GetValue(0).ToString() + ",";
                        }
                    }
                    SaraConn.Close();

                    if (elenco.Length > 0)
                    {
                        elenco = elenco.Substring(0, elenco.Length - 1);
                    }
                    else
                    {
                        elenco = "NULL";
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            // Lines with a NEWROR of zero or less are left out, so only lines linked to a DOCUME
            // entry add to the list.
            cmdDocume = "SELECT DB.NEWROR AS NEWROR  FROM INFO.DBOLLE AS DB ";
            cmdDocume = cmdDocume + " WHERE DB.NUMBOL IN (" + elenco + ") AND DB.NEWROR>0";

            elenco = "";

            try
            {
                using (OdbcConnection SaraConn = new OdbcConnection(Properties.Settings.Default.cnnSara))
                {
                    SaraConn.Open();
                    log4net.LogManager.GetLogger("ImportaTblDocume - Docume - 2").Debug(cmdDocume);
                    OdbcCommand comm = new OdbcCommand(cmdDocume, SaraConn);
                    OdbcDataReader dtRighe = comm.ExecuteReader();

                    using (SqlConnection cnn = new SqlConnection(Properties.Settings.Default.cnnBusiness))
                    {
                        cnn.Open();
                        while (dtRighe.Read())
                        {
                            elenco = elenco + dtRighe.GetValue(0).ToString() + ",";
                        }
                    }
                    SaraConn.Close();

                    if (elenco.Length > 0)
                    {
                        elenco = elenco.Substring(0, elenco.Length - 1);
                    }
                    else
                    {
                        elenco = "NULL";
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            // DOCFIE is converted to a number so that it matches the numeric NEWROR list. Only
            // rows with the fixed DOCPRG value and a DOCRIG not starting with '#' are kept.
            // Grouping on every selected column merges identical rows.
            cmdDocume = " SELECT SCAD.DOCUME.ROWID AS ROWID, CONVERT(SCAD.DOCUME.DOCFIE,SQL_FLOAT) AS DOCFIE, SCAD.DOCUME.DOCSEQ AS DOCSEQ, " +
                "SCAD.DOCUME.DOCRIG AS DOCRIG, SCAD.DOCUME.DOCDAT AS DOCDAT " +
                " FROM SCAD.DOCUME " +
                " WHERE (CONVERT(SCAD.DOCUME.DOCFIE,SQL_FLOAT) IN (" + elenco + ")) AND " +
                " (SCAD.DOCUME.DOCPRG='O_CGES RG-') AND (SCAD.DOCUME.DOCRIG NOT LIKE '#%') " +
                " GROUP BY SCAD.DOCUME.ROWID, SCAD.DOCUME.DOCFIE, SCAD.DOCUME.DOCSEQ, SCAD.DOCUME.DOCRIG, SCAD.DOCUME.DOCDAT";

            log4net.LogManager.GetLogger("ImportaTblDocume - Docume - 3").Debug(cmdDocume);

            return ImportaTblDocume(cmdDocume);
        }
        
        /// <summary>
        /// The query's columns must match _DBOLLE by position. Pending lines are found through
        /// their _TBOLLE headers, so what gets deleted depends on which headers are present and
        /// still pending.
        /// </summary>
        public static Boolean importaTblDBolle(string strSql)
        {
            try
            {
                using (OdbcConnection SaraConn = new OdbcConnection(Properties.Settings.Default.cnnSara))
                {
                    SaraConn.Open();
                    OdbcCommand comm = new OdbcCommand(strSql, SaraConn);
                    OdbcDataReader dtDBolle = comm.ExecuteReader();
                    log4net.LogManager.GetLogger("ImportDBOLLE").Debug(strSql);

                    using (SqlConnection cnn = new SqlConnection(Properties.Settings.Default.cnnBusiness))
                    {
                        cnn.Open();
                        Console.WriteLine(string.Format("Start copy DBolle at {0}", DateTime.Now));
                        string campoStato;
                        if (!Settings.Default.CNS)
                        {
                            campoStato = "StatoLogo";
                        }
                        else
                        {
                            campoStato = "StatoAltro";
                        }
                        // Only lines under headers with an empty state column are removed. Lines
                        // of headers already marked stay in place.
                        new SqlCommand("DELETE FROM _DBOLLE FROM _DBOLLE INNER JOIN _TBOLLE ON _DBOLLE.NUMBOL = _TBOLLE.NUMBOL " +
                            "WHERE " + campoStato + "='' ", cnn).ExecuteNonQuery();
                        
                        if (dtDBolle.HasRows)
                        {
                            using (SqlBulkCopy s = new SqlBulkCopy(cnn))
                            {
                                s.DestinationTableName = "_DBOLLE";
                                try
                                {
                                    s.WriteToServer(dtDBolle);
                                }
                                catch (Exception)
                                {
                                    throw;
                                }
                                finally
                                {
                                    dtDBolle.Close();
                                    Console.WriteLine(string.Format("End copy DBolle at {0}", DateTime.Now));
                                }
                            }
                        }
                    }
                    SaraConn.Close();
                    return true;
                }
            }
            catch (Exception) 
            {
                throw;
            }
        }
        /// <summary>
        /// Rewrites SCOART, and sometimes PREBOL, in _DBOLLE in a fixed order where each step can
        /// overwrite the one before. Any failure is reported as a new, plain Exception.
        /// </summary>
        public static void ImpostaSconto()
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(Properties.Settings.Default.cnnBusiness))
                {
                    cnn.Open();
                    // This step covers every line in _DBOLLE. A line with no discount of its own
                    // takes the header's SCOCAS if that is non-zero.
                    new SqlCommand(" UPDATE[dbo].[_DBOLLE] SET [SCOART] = SCOCAS " +
                                    " FROM _DBOLLE " +
                                    " INNER JOIN _TBOLLE ON _DBOLLE.NUMBOL = _TBOLLE.NUMBOL " +
                                    " WHERE SCOART = 0 AND SCOCAS <> 0", cnn)
                    .ExecuteNonQuery();
                    ILog log = LogManager.GetLogger("ImpostaSconti");
                    log.Debug("Applicazione SCOCAS");
                    if (!Settings.Default.CNS)
                    {
                        // Without CNS, lines of bills at 50000 or above whose customer is in
                        // ScontiClienti take SCOCLI. This replaces any SCOART, including one just
                        // set from SCOCAS.
                        new SqlCommand(" UPDATE [dbo].[_DBOLLE] SET [SCOART] = SCOCLI " +
                            " FROM _DBOLLE " +
                            " INNER JOIN _TBOLLE ON _DBOLLE.NUMBOL = _TBOLLE.NUMBOL " +
                            " INNER JOIN ScontiClienti ON _TBOLLE.CODCLI=ScontiClienti.CODCLI " +
                            " WHERE _DBOLLE.NUMBOL >= 50000", cnn)
                        .ExecuteNonQuery();
                        log.Debug("Applicazione sconti da tabella");
                        // Lines of bills at 50000 or above whose customer is missing from
                        // ScontiClienti get SCOART 0. For example, bill 50010 with SCOCAS 5 and a
                        // line SCOART of 0 gets 5 from the first step and then 0 here.
                        new SqlCommand(" UPDATE [dbo].[_DBOLLE] SET [SCOART] = 0 " +
                            " FROM _DBOLLE " +
                            " INNER JOIN _TBOLLE ON _DBOLLE.NUMBOL = _TBOLLE.NUMBOL " +
                            " LEFT JOIN ScontiClienti ON _TBOLLE.CODCLI=ScontiClienti.CODCLI " +
                            " WHERE ScontiClienti.CODCLI IS NULL AND _DBOLLE.NUMBOL >= 50000", cnn)
                        .ExecuteNonQuery();
                        log.Debug("Applicazione sconti a 0");
                        // For customers in ScontiClienti, PREBOL is reset to the source price kept
                        // in PRZORI. A null PRZORI leaves the current price unchanged.
                        new SqlCommand(" UPDATE [dbo].[_DBOLLE] SET PREBOL = PRZORI " +
                            " FROM _DBOLLE " +
                            " INNER JOIN _TBOLLE ON _DBOLLE.NUMBOL = _TBOLLE.NUMBOL " +
                            " INNER JOIN ScontiClienti ON _TBOLLE.CODCLI=ScontiClienti.CODCLI " +
                            " WHERE _DBOLLE.NUMBOL >= 50000 AND NOT PRZORI IS NULL", cnn).ExecuteNonQuery();
                    }
                    cnn.Close();
                }
            }
            catch (Exception)
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// Copies CIG and CUP from _DBOLLE to _TBOLLE. Any failure is reported as a new, plain
        /// Exception.
        /// </summary>
        public static void SistemaDati()
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(Properties.Settings.Default.cnnBusiness))
                {
                    cnn.Open();
                    // There is no WHERE clause, so every header that has lines is overwritten,
                    // pending or not. A header with several lines ends up with the values of just
                    // one of them, and a null CIG or CUP on a line can replace a header's value.
                    new SqlCommand(" UPDATE [dbo].[_TBOLLE] SET CIG = _DBOLLE.CIG, CUP = _DBOLLE.CUP " +
                                    " FROM _TBOLLE " +
                                    " INNER JOIN _DBOLLE on _DBOLLE.NUMBOL = _TBOLLE.NUMBOL "
                                    , cnn)
                    .ExecuteNonQuery();
                    ILog log = LogManager.GetLogger("SistemaDati");
                    log.Debug("Sistemazione CIG E CUP in Testate");
                    cnn.Close();
                }
            }
            catch (Exception)
            {
                throw new Exception();
            }
        }
        #endregion
    }
}
