/*
 * Holds one stored password record, with its text fields, timestamps, expiry settings and an
 * optional file attachment kept in memory as raw bytes. Plain getter and setter pairs wrap most
 * private fields, while the attachment flag, bytes and size are public fields that callers read
 * directly. LoadAttachment fills the attachment from disk, SaveAttachment writes those bytes back
 * out, and ClearAttachment resets them. No setter updates any timestamp, so callers that change a
 * field must set the matching date themselves.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Password_Manager_Deluxe
{
	/// <summary>
	/// Marked serializable, so every field below, including the attachment bytes, belongs to the
	/// serialized form, and renaming or adding fields changes that form.
	/// </summary>
	[Serializable]
	public sealed class PasswordEntry
	{
		int		iID;
		int		iIcon;
		int		iGroupID;
		string	sGroup;
		string	sTitle;
		string	sUsername;
		string	sWebpage;
		string	sPassword;
		string	sNotes;
		string	sOther;
		bool    bShowInTray;
		public bool    bAttachment;
		string sAttachmentFilename;
		public byte[] bAttachmentContents;
		public long lAttachmentSize;
		DateTime	dCreated;
		DateTime	dLastAccessed;
		DateTime	dPasswordLastChanged;
		DateTime	dAnyFieldLastChanged;
		/// <summary>
		/// Only meaningful when bDoesExpire is true; the constructor leaves it at
		/// DateTime.MinValue.
		/// </summary>
		DateTime	dExpires;
		bool	    bDoesExpire; 
		string sUnknown1;
		string sUnknown2;
		string sUnknown3;
		string sUnknown4;
		string sUnknown5;

		public PasswordEntry()
		{
			this.iID = 0;
			this.iIcon = 0;
			this.iGroupID = 0;
			this.sGroup = String.Empty;
			this.sTitle = String.Empty;
			this.sUsername = String.Empty;
			this.sWebpage = String.Empty;
			this.sPassword = String.Empty;
			this.sNotes = String.Empty;
			this.sOther = String.Empty;
			this.bShowInTray = false;
			this.bAttachment = false;
			this.sAttachmentFilename = String.Empty;
			this.bAttachmentContents = null;
			this.lAttachmentSize = 0;
			// Each DateTime.Now call reads the clock separately, so these four timestamps can
			// differ by a tick or so.
			this.dCreated = DateTime.Now;
			this.dLastAccessed = DateTime.Now;
			this.dPasswordLastChanged = DateTime.Now;
			this.dAnyFieldLastChanged = DateTime.Now;
			this.dExpires = new DateTime();
			this.bDoesExpire = false;
			this.sUnknown1 = String.Empty;
			this.sUnknown2 = String.Empty;
			this.sUnknown3 = String.Empty;
			this.sUnknown4 = String.Empty;
			this.sUnknown5 = String.Empty;
		}

		/// <summary>
		/// Reads the whole file into memory and returns true only if every step succeeds. On
		/// success it sets the flag, size, bytes and file name together.
		/// </summary>
		public bool LoadAttachment(String file)
		{
			bool success = false;

			try
			{
				FileInfo fi = new FileInfo(file);
				using (FileStream fs = new FileStream(file, FileMode.Open))
				{
					BinaryReader br = new BinaryReader(fs);
					// The size comes from FileInfo and is then cast to int for ReadBytes.
					this.lAttachmentSize = fi.Length;	
					this.bAttachmentContents = br.ReadBytes((int)this.lAttachmentSize);
					fs.Close();
					br.Close();
				}
				success = true;
				// The flag and file name are set only after the read finishes, so a failed load
				// leaves them unchanged.
				this.bAttachment = true;
				// Keeps only the part after the last backslash; "C:\docs\a.txt" gives "a.txt", and
				// a path with no backslash gives LastIndexOf -1 + 1 = 0, which keeps the whole
				// string.
				this.sAttachmentFilename = file.Substring(file.LastIndexOf(@"\") + 1);
			}
			catch(System.OutOfMemoryException e)
			{
				MessageBox.Show(LocalizedText.GetString(-842494489) + file + LocalizedText.GetString(-842494592), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				success = false;
			}
			catch(System.IO.IOException e)
			{
				MessageBox.Show(LocalizedText.GetString(-842494541) + file + LocalizedText.GetString(-842494549), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				success = false;
			}
			catch(Exception e)
			{
				success = false;
			}
			return success;
		}

		/// <summary>
		/// FileMode.CreateNew throws if the target already exists, so this returns false rather
		/// than overwriting. If no contents are loaded, Write(null) throws and this also returns
		/// false.
		/// </summary>
		public bool SaveAttachment(String file)
		{
			bool success = false;

			try
			{
				using (FileStream fs = new FileStream(file, FileMode.CreateNew))
				{
					BinaryWriter bw = new BinaryWriter(fs);
					bw.Write(this.bAttachmentContents);
					fs.Close();
					bw.Close();
				}
				success = true;
			}
			catch(Exception e)
			{
				success = false;
			}
			return success;
		}

		/// <summary>
		/// Resets all four attachment fields to their constructor defaults.
		/// </summary>
		public void ClearAttachment()
		{
			this.bAttachment = false;
			this.sAttachmentFilename = String.Empty;
			this.bAttachmentContents = null;
			this.lAttachmentSize = 0;
		}	

		/// <summary>
		/// Returns true only when expiry is enabled and the expiry time is strictly earlier than
		/// now. An entry expiring yesterday returns true, and one expiring now or later returns
		/// false.
		/// </summary>
		public bool IsExpired()
		{
			if (GetDoesExpire() == true)
			{
				if (GetExpires().CompareTo(DateTime.Now) < 0)
				{
					return true;
				}
			}
			return false;
		}

		public int GetId()
		{
			return this.iID;
		}
		public void SetId(int id)
		{
			this.iID = id;
		}
		public int GetIcon()
		{
			return this.iIcon;
		}
		public void SetIcon(int icon)
		{
			this.iIcon = icon;
		}
		public int GetGroupId()
		{
			return this.iGroupID;
		}
		public void SetGroupId(int groupid)
		{
			this.iGroupID = groupid;
		}
		public String GetGroup()
		{
			return this.sGroup;
		}
		public void SetGroup(String group)
		{
			this.sGroup = group;
		}
		public String GetTitle()
		{
			return this.sTitle;
		}
		public void SetTitle(String title)
		{
			this.sTitle = title;
		}
		public String GetUsername()
		{
			return this.sUsername;
		}
		public void SetUsername(String username)
		{
			this.sUsername = username;
		}
		public String GetWebpage()
		{
			return this.sWebpage;
		}
		public void SetWebpage(String webpage)
		{
			this.sWebpage = webpage;
		}
		public String GetPassword()
		{
			return this.sPassword;
		}
		public void SetPassword(String password)
		{
			this.sPassword = password;
		}
		public String GetNotes()
		{
			return this.sNotes;
		}
		public void SetNotes(String notes)
		{
			this.sNotes = notes;
		}
		public String GetOther()
		{
			return this.sOther;
		}
		public void SetOther(String other)
		{
			this.sOther = other;
		}
		public bool GetShowInTray()
		{
			return this.bShowInTray;
		}
		public void SetShowInTray(bool bShowInTray)
		{
			this.bShowInTray = bShowInTray;
		}
		public String GetAttachmentFilename()
		{
			return this.sAttachmentFilename;
		}
		public void SetAttachmentFilename(String attachment)
		{
			this.sAttachmentFilename = attachment;
		}
		public DateTime GetCreated()
		{
			return this.dCreated;
		}
		public void SetCreated(DateTime created)
		{
			this.dCreated = created;
		}
		public DateTime GetLastAccessed()
		{
			return this.dLastAccessed;
		}
		public void SetLastAccessed(DateTime laccess)
		{
			this.dLastAccessed = laccess;
		}
		public DateTime GetPasswordLastChanged()
		{
			return this.dPasswordLastChanged;
		}
		public void SetPasswordLastChanged(DateTime plchanged)
		{
			this.dPasswordLastChanged = plchanged;
		}
		public DateTime GetAnyFieldLastChanged()
		{
			return this.dAnyFieldLastChanged;
		}
		public void SetAnyFieldLastChanged(DateTime aflchanged)
		{
			this.dAnyFieldLastChanged = aflchanged;
		}
		public DateTime GetExpires()
		{
			return this.dExpires;
		}
		public void SetExpires(DateTime expires)
		{
			this.dExpires = expires;
		}
		public bool GetDoesExpire()
		{
			return this.bDoesExpire;
		}
		public void SetDoesExpire(bool bDoesExpire)
		{
			this.bDoesExpire = bDoesExpire;
		}
		/// <summary>
		/// The Extra accessors map one-to-one onto the sUnknown fields, with Extra1 mapping to
		/// sUnknown1 and so on.
		/// </summary>
		public String GetExtra1()
		{
			return this.sUnknown1;
		}
		public void SetExtra1(String unknown1)
		{
			this.sUnknown1 = unknown1;
		}
		public String GetExtra2()
		{
			return this.sUnknown2;
		}
		public void SetExtra2(String unknown2)
		{
			this.sUnknown2 = unknown2;
		}
		public String GetExtra3()
		{
			return this.sUnknown3;
		}
		public void SetExtra3(String unknown3)
		{
			this.sUnknown3 = unknown3;
		}
		public String GetExtra4()
		{
			return this.sUnknown4;
		}
		public void SetExtra4(String unknown4)
		{
			this.sUnknown4 = unknown4;
		}
		public String GetExtra5()
		{
			return this.sUnknown5;
		}
		public void SetExtra5(String unknown5)
		{
			this.sUnknown5 = unknown5;
		}
	}
}
