/*
 * Checks the data layer's clients and measurements against the database that TestDatabase resets
 * before each test. AddClient and AddMeasurement are shared helpers that the other test classes
 * also use to seed data.
 */
using System;
using System.Data;
using DALVILIN.Class;
using Xunit;

namespace DALVILIN.Tests
{
    /// <summary>The Jet SQL of the program's data layer, on the database stand-in.</summary>
    public class DataTests
    {
        public DataTests() { TestDatabase.Reset(); }

        public static int AddClient(string first, string last, string dob = "")
        {
            Client client = new Client();
            client.FirstName = first;
            client.LastName = last;
            client.DOB = dob;
            return ClientDB.Insert(client);
        }

        public static Measurement AddMeasurement(int clientID, DateTime time, params double[] values)
        {
            Measurement m = new Measurement();
            m.ClientID = clientID;
            m.RecordingTime = time;
            // Values repeat in order, point i taking values[i % values.Length], and with none
            // given every point is 50. So (250, -5, 12.5) gives LungL 250, LungR -5 and
            // PericardiumL 12.5, then starts over.
            for (int i = 0; i < 24; i++) m.setValue(i, (decimal)(values.Length == 0 ? 50 : values[i % values.Length]));
            new MeasurementDB().Insert(m);
            // The new key is read back with @@IDENTITY, the last autonumber value generated.
            m.MeasurementID = (int)DataAccess.ExecuteScalar("SELECT @@IDENTITY");
            return m;
        }

        [Fact]
        public void InsertGivesInt32KeysAndLoadsTheClientBack()
        {
            int first = AddClient("Ann", "O'Brien", "1/2/1960");
            int second = AddClient("Bob", "Smith");
            // Keys are consecutive int values: the second client gets first + 1.
            Assert.Equal(first + 1, second);
            Client client = ClientDB.Load(first);
            Assert.Equal("O'Brien", client.LastName);
            Assert.Equal(first, client.ClientID);
            client.City = "Leeds";
            ClientDB.Save(client);
            Assert.Equal("Leeds", ClientDB.Load(first).City);
            Assert.Equal(2, ClientDB.TotalClients());
            ClientDB.delete(first.ToString());
            Assert.Equal(1, ClientDB.TotalClients());
            Assert.Equal(0, ClientDB.Load(first).ClientID);
        }

        [Fact]
        public void LastMeasurementIsTheLatestByTime()
        {
            int id = AddClient("Ann", "Lee");
            DateTime early = new DateTime(2026, 3, 1, 9, 30, 0), late = new DateTime(2026, 3, 2, 14, 5, 0);
            // The later measurement is inserted first, so the pick must go by RecordingTime rather
            // than by insertion order.
            AddMeasurement(id, late, 80);
            AddMeasurement(id, early, 40);
            Measurement last = new MeasurementDB().getClientLastMeasurement(id);
            Assert.Equal(late, last.RecordingTime);
            Assert.Equal(80, last.LungL);
            // LastMeasure shows the early time, which belongs to the measurement inserted last,
            // not to the latest recording.
            Assert.Equal(early.ToString(), ClientDB.Load(id).LastMeasure);
            // An unknown client yields an all-zero measurement, not null.
            Assert.True(new MeasurementDB().getClientLastMeasurement(id + 1).isAllZero());
            Assert.Equal(2, ClientDB.getClientMeasurementHistory(id).Tables[0].Rows.Count);
        }

        [Fact]
        public void InsertedValuesAreClampedAndNotesKeepApostrophes()
        {
            int id = AddClient("Ann", "Lee");
            Measurement m = AddMeasurement(id, DateTime.Now, 250, -5, 12.5);
            MeasurementDB.SaveMeasurementNotes(m.MeasurementID, "Client's notes");
            Measurement back = new MeasurementDB().load(m.MeasurementID);
            // Values are kept within 0 to 200 on insert: 250 becomes 200 and -5 becomes 0, while
            // 12.5 keeps its fraction.
            Assert.Equal(200, back.LungL);
            Assert.Equal(0, back.LungR);
            Assert.Equal(12.5, back.PericardiumL);
            Assert.Equal("Client's notes", back.Notes);
        }
    }
}
