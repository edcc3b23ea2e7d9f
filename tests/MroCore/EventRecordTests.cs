/*
 * Checks the usage log end to end: a DB_SELECT request context becomes an EventRecord and a
 * publication's documents are loaded. EventRecord.HistoryWrite then writes the entry to a fresh
 * CSV file and a fresh SQLite file. The test reads both back, the CSV line by line and the
 * database through a query on RECORDS.
 */
using System;
using System.IO;
using Mono.Data.Sqlite;
using MRO.CORE;
using TALLEDOR.WRTL;
using Xunit;

namespace Tests.MroCore
{
    [Collection("MroCore")]
    public class EventRecordTests
    {
        private readonly MroCoreFixture m_Fixture;

        public EventRecordTests(MroCoreFixture i_Fixture)
        {
            m_Fixture = i_Fixture;
            // xUnit builds a new instance of the class for each test, so Start runs before every
            // test, while the fixture itself is shared through the MroCore collection.
            m_Fixture.Start();
        }

        /// <summary>
        /// The usage log: a request, once served, is appended to the CSV file (after its header)
        /// and to the RECORDS table, with the kind of request and what it opened.
        /// </summary>
        [Fact]
        public void HistoryWrite_LogsTheRequestToTheCsvFileAndTheDataBase()
        {
            TalledorDCF l_Dcf = new TalledorDCF("<Context><TransacID>3</TransacID><ProcessName>DB_SELECT</ProcessName><SenderID>0</SenderID></Context>");
            EventRecord l_Record = new EventRecord(l_Dcf);
            // Made before HistoryWrite; the assertions below expect the logged request parameters
            // to read [A320 FAMILY] after this call.
            Recordsets.GetAllDocuments(m_Fixture.PublicationId("A320"));
            // Unique names keep each run's files new, so the CSV file holds only its header and
            // this one entry, which is why exactly two lines are expected.
            string l_Csv = Path.Combine(m_Fixture.WorkingDir, "RECORDING_" + Guid.NewGuid().ToString("N") + ".his");
            string l_Db = Path.Combine(m_Fixture.WorkingDir, "RECORDING_" + Guid.NewGuid().ToString("N") + ".db3");

            EventRecord.HistoryWrite(l_Record, l_Csv, l_Db);

            string[] l_Lines = File.ReadAllLines(l_Csv);
            Assert.Equal(2, l_Lines.Length);
            Assert.StartsWith("\"Date\"", l_Lines[0]);
            Assert.Contains("\"PubSelect\"", l_Lines[1]);
            Assert.Contains("\"[A320 FAMILY]\"", l_Lines[1]);
            using (SqliteConnection l_Connection = new SqliteConnection("Data Source=" + l_Db))
            {
                l_Connection.Open();
                using (SqliteCommand l_Command = new SqliteCommand("SELECT RequestType, RequestParameters FROM RECORDS", l_Connection))
                using (SqliteDataReader l_Reader = l_Command.ExecuteReader())
                {
                    Assert.True(l_Reader.Read());
                    Assert.Equal("PubSelect", l_Reader["RequestType"].ToString());
                    Assert.Equal("[A320 FAMILY]", l_Reader["RequestParameters"].ToString());
                }
            }
        }
    }
}
