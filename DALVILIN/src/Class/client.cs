/*
 * Models a client record and its storage. Client property names line up with Client table columns
 * because CBO copies by name. ClientDB reads lists and single records through DataAccess. It saves
 * a client as an insert when ClientID is 0 and as an update otherwise, and Insert reads back the
 * new identity over the shared connection. Deleting a client removes its Client row and its
 * Measurement rows.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DALVILIN.Class
{
    #region "Client"
    public class Client
    {
        /// <summary>
        /// Zero marks a client that has not been stored yet, and Save branches on it.
        /// </summary>
        private int _ClientID;
        private string _FirstName;
        private string _MiddleName;
        private string _LastName;
        private string _Address1;
        private string _Address2;
        private string _Age;
        private string _State;
        private string _City;
        private string _Zip;
        private string _DOB;
        private string _Gender;
        private string _Weight_lb;
        private string _Weight_oz;
        private string _Height_ft;
        private string _Height_in;
        private string _Email;
        private string _PhoneHome;
        private string _PhoneMobile;
        private string _PhoneWork;
        private string _Note;
        private string _LastMeasure;

        private string _PrivateContact;

        private DateTime _CreateDate;
        private DateTime _LastModifyDate;
        private DateTime _LastActivateDate;

        public int ClientID { get { return _ClientID; } set { _ClientID = value; } }
        public string FirstName { get { return _FirstName; } set { _FirstName = value; } }
        public string MiddleName { get { return _MiddleName; } set { _MiddleName = value; } }
        public string LastName { get { return _LastName; } set { _LastName = value; } }
        public string Address1 { get { return _Address1; } set { _Address1 = value; } }
        public string Address2 { get { return _Address2; } set { _Address2 = value; } }
        public string Age { get { return _Age; } set { _Age = value; } }
        public string State { get { return _State; } set { _State = value; } }
        public string City { get { return _City; } set { _City = value; } }
        public string Zip { get { return _Zip; } set { _Zip = value; } }
        public string DOB { get { return _DOB; } set { _DOB = value; } }
        public string Gender { get { return _Gender; } set { _Gender = value; } }
        public string Weight_lb { get { return _Weight_lb; } set { _Weight_lb = value; } }
        public string Weight_oz { get { return _Weight_oz; } set { _Weight_oz = value; } }
        public string Height_ft { get { return _Height_ft; } set { _Height_ft = value; } }
        public string Height_in { get { return _Height_in; } set { _Height_in = value; } }
        public string Email { get { return _Email; } set { _Email = value; } }
        public string PhoneHome { get { return _PhoneHome; } set { _PhoneHome = value; } }
        public string PhoneMobile { get { return _PhoneMobile; } set { _PhoneMobile = value; } }
        public string PhoneWork { get { return _PhoneWork; } set { _PhoneWork = value; } }
        /// <summary>
        /// The property is named ClientNote though its field is _Note, so CBO maps it to a
        /// ClientNote column.
        /// </summary>
        public string ClientNote { get { return _Note; } set { _Note = value; } }
        public string LastMeasure { get { return _LastMeasure; } set { _LastMeasure = value; } }
        public string PrivateContact { get { return _PrivateContact; } set { _PrivateContact = value; } }
        public DateTime CreateDate { get { return _CreateDate; } set { _CreateDate = value; } }

        public DateTime LastModifyDate { get { return _LastModifyDate; } set { _LastModifyDate = value; } }
        public DateTime LastActivateDate { get { return _LastActivateDate; } set { _LastActivateDate = value; } }

        public string getFullName()
        {
            // C# concatenation treats null as empty, so with no middle name the result holds two
            // spaces, for example "Ann  Lee".
            return _FirstName + " " + _MiddleName + " " + _LastName;

        }
        public Client() 
        {
            // All three dates start as today at midnight, so a new client already carries values
            // for them when saved.
            _LastActivateDate = DateTime.Today;
            _LastModifyDate = DateTime.Today;
            _CreateDate = DateTime.Today;
            _PrivateContact = "";
        }
        /// <summary>
        /// Check if this client is an empty client (all text fields are empty)
        /// </summary>
        public bool isEmpty()
        {
            // Null fields count as empty in the concatenation, so the result is true when every
            // text field is null or ""; ClientID and the dates are ignored.
            return (_FirstName + _MiddleName + _LastName + 
                _Address1 + _Address2 + _Age + _State + _City + _Zip + _DOB +
                _Gender + _Weight_lb + _Weight_oz + _Height_ft + _Height_in + 
                _Email + _PhoneHome + _PhoneMobile + _PhoneWork + _Note +
                _LastMeasure + _PrivateContact ) ==  "";
        }
    }
    #endregion

    #region "ClientDB"
    public class ClientDB
    {
        public static DataSet getAll()
        {
            return DataAccess.getDataSet("Select * from vew_cli_clients","Clients");
        }
        public static DataSet getRecent()
        {
            return DataAccess.getDataSet("Select * from vew_cli_recent_clients","Clients");
        }
        public static Client Load(long ClientID)
        {
            Client _Client = new Client();
            // When no row matches, the returned Client keeps its constructor defaults, including
            // ClientID 0.
            DataSet ds = DataAccess.getDataSet("Select * from client where clientID="+ClientID.ToString(), "Client");
            if (ds.Tables[0].Rows.Count>0)
            {
                CBO.FillObject(ds.Tables[0].Rows[0], _Client);
            }
            return _Client;
        }
        public static DataSet getClientMeasurementHistory(long ClientID)
        {
            return DataAccess.getDataSet("Select * from Measurement where clientID=" + ClientID.ToString(), "MeasurementHistory");
        }
        public static void delete(string clientID)
        {
            long id;
            // A non-numeric id returns without deleting anything; only the parsed number is placed
            // into the SQL.
            if (!long.TryParse(clientID, out id))
                return;
            DataAccess.ExecuteNonQuery("Delete from Client where ClientID="+id.ToString());
            // The two deletes run as separate commands, with the Measurement rows removed after
            // the Client row.
            DataAccess.ExecuteNonQuery("Delete from Measurement where ClientID="+id.ToString());
        }
        public static void Save(Client _Client)
        {
            if (_Client.ClientID == 0)
            {
                // One row is fetched only so SaveObject has the table schema for the new row.
                DataAccess.SaveObject("Select top 1 * from Client", true, _Client);
                return;
            }
            DataAccess.SaveObject("Select top 1 * from Client where clientid=" + _Client.ClientID, false, _Client);
        }
        public static int Insert(Client _Client)
        {
            Save(_Client);
            // @@IDENTITY gives the last identity value made on the connection, and it matches this
            // insert because Save and this query share DataAccess's single connection; the cast
            // needs the scalar to be a boxed Int32.
            return ((int)DataAccess.ExecuteScalar("SELECT @@IDENTITY"));
        }

        /// <summary>
        /// Determine the total number of clients.
        /// </summary>
        public static int TotalClients()
        {
            // count(*) returns one row; the empty and DBNull checks only guard the parse.
            DataSet ds = DataAccess.getDataSet("Select count(*) from client");
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0][0] == DBNull.Value)
                    return 0;
                else
                    return (int.Parse(ds.Tables[0].Rows[0][0].ToString()));
            }
            else
                return 0;
        }

    }
    #endregion

}
