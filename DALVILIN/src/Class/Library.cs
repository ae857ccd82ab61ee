/*
 * Loads the library entries and their patterns from the Library table, and reads, saves and
 * deletes the texts and treatments of one entry. Library holds the cached list of LibraryItem that
 * the measurement search walks. Each pattern is turned from its stored hex text into twelve bytes
 * by parsePattern, and back by toPattern when saved. LibraryText reads one Library row and its
 * LibraryTreatment rows. Its save writes both back, the treatments by deleting them all and
 * inserting them again.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;

namespace DALVILIN.Class
{
	/// <summary>
	/// One library entry with its pattern: a byte a measure point, whose bits are the levels the
	/// entry accepts for that point (0x10 Red-, 0x08 Yellow-, 0x01 Normal, 0x02 Yellow+, 0x04 Red+).
	/// </summary>
	public class LibraryItem
	{
		public int LibraryID;
		public string EntryName;
		public byte[] b = new byte[12];

		/// <summary>
		/// Reads two hex digits a byte, stopping at twelve bytes or when fewer than two characters
		/// remain. So "10FF" gives 0x10, 0xFF and ten zero bytes, and an empty or odd tail leaves
		/// the rest zero. A zero byte accepts no level, so Analyst.matches never passes that entry.
		/// A non-hex pair throws FormatException.
		/// </summary>
		public static byte[] parsePattern(string pattern)
		{
			byte[] bytes = new byte[12];
			for (int i = 0; i < bytes.Length && 2 * i + 1 < pattern.Length; i++)
				bytes[i] = Convert.ToByte(pattern.Substring(2 * i, 2), 16);
			return bytes;
		}

		/// <summary>
		/// Writes each byte as two upper-case hex digits, the form parsePattern reads: 0x1F, 0x01
		/// give "1F01", and twelve bytes give 24 characters.
		/// </summary>
		public static string toPattern(byte[] bytes)
		{
			StringBuilder sb = new StringBuilder(24);
			foreach (byte item in bytes) sb.Append(item.ToString("X2"));
			return sb.ToString();
		}
	}

	public class Library
	{
		public ArrayList Items = new ArrayList();

		public Library()
		{
			reLoad();
		}

		public void reLoad()
		{
			// Cleared first so a reload replaces the list rather than appending to it.
			Items.Clear();
			DataSet ds = DataAccess.getDataSet("Select LibraryID, EntryName, Pattern from Library order by LibraryID");
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				LibraryItem item = new LibraryItem();
				item.LibraryID = (int)r["LibraryID"];
				item.EntryName = r["EntryName"].ToString();
				item.b = LibraryItem.parsePattern(r["Pattern"].ToString());
				Items.Add(item);
			}
			ds.Dispose();
		}
	}

	/// <summary>
	/// The texts of one library entry; its treatments are kept by key (treatment title, a space
	/// and the tab text). A LibraryID of 0 is a new entry, which save() inserts.
	/// </summary>
	public class LibraryText
	{
		public int LibraryID;
		public string EntryName = "";
		public string Analysis = "";
		public string Possibleillness = "";
		public string Suggestion = "";
		private Hashtable mTreatments = new Hashtable();

		public LibraryText(long libraryID)
		{
			DataSet ds = DataAccess.getDataSet("Select * from Library where LibraryID=?", new object[] { libraryID });
			// When no row has the id, every field keeps its default, LibraryID 0 included, and no
			// treatments load.
			if (ds.Tables[0].Rows.Count > 0)
			{
				DataRow r = ds.Tables[0].Rows[0];
				LibraryID = (int)r["LibraryID"];
				EntryName = r["EntryName"].ToString();
				Analysis = r["Analysis"].ToString();
				Possibleillness = r["Possibleillness"].ToString();
				Suggestion = r["Suggestion"].ToString();
				ds = DataAccess.getDataSet("Select * from LibraryTreatment where LibraryID=?", new object[] { libraryID });
				// A repeated TreatmentKey keeps the last row's text.
				foreach (DataRow t in ds.Tables[0].Rows)
					mTreatments[t["TreatmentKey"].ToString()] = t["TreatmentText"].ToString();
			}
			ds.Dispose();
		}

		public string getTreatment(string key)
		{
			return mTreatments.ContainsKey(key) ? (string)mTreatments[key] : "";
		}

		public void setTreatment(string key, string text)
		{
			mTreatments[key] = text;
		}

		public void save(byte[] pattern)
		{
			if (LibraryID == 0)
			{
				DataAccess.ExecuteNonQuery("Insert into Library (EntryName, Pattern, Analysis, Possibleillness, Suggestion) Values (?, ?, ?, ?, ?)",
					EntryName, LibraryItem.toPattern(pattern), Analysis, Possibleillness, Suggestion);
				// The new row's id is read back so later saves of this object update that row
				// instead of inserting again.
				LibraryID = (int)DataAccess.ExecuteScalar("SELECT @@IDENTITY");
			}
			else
			{
				DataAccess.ExecuteNonQuery("Update Library set EntryName=?, Pattern=?, Analysis=?, Possibleillness=?, Suggestion=? where LibraryID=?",
					EntryName, LibraryItem.toPattern(pattern), Analysis, Possibleillness, Suggestion, LibraryID);
			}
			// Treatments are replaced wholesale: every row of the entry is deleted, then each key
			// in mTreatments is inserted, so a key no longer held is dropped.
			DataAccess.ExecuteNonQuery("Delete from LibraryTreatment where LibraryID=?", LibraryID);
			foreach (DictionaryEntry t in mTreatments)
				DataAccess.ExecuteNonQuery("Insert into LibraryTreatment (LibraryID, TreatmentKey, TreatmentText) Values (?, ?, ?)", LibraryID, t.Key, t.Value);
		}

		public static void delete(long libraryID)
		{
			// Treatment rows go first, then the entry itself.
			DataAccess.ExecuteNonQuery("Delete from LibraryTreatment where LibraryID=?", libraryID);
			DataAccess.ExecuteNonQuery("Delete from Library where LibraryID=?", libraryID);
		}
	}
}
