using System;
using System.Collections;

namespace Password_Manager_Deluxe
{
	/// <summary>
	/// The password database: its entries in order, and the ids already given out. Written by the
	/// binary serializer, encrypted with the master password.
	/// </summary>
	[Serializable]
	public sealed class PasswordDB
	{
		ArrayList	aEntries;
		ArrayList	aIds;

		public PasswordDB()
		{
			this.aEntries = new ArrayList();
			this.aIds = new ArrayList();
		}

		public PasswordEntry GetEntry(int index)
		{
			return (PasswordEntry)this.aEntries[index];
		}
		public int GetEntryCount()
		{
			return this.aEntries.Count;
		}
		public void AddEntry(PasswordEntry entry)
		{
			this.aEntries.Add(entry);
		}
		public bool IsIdFree(int id)
		{
			return !this.aIds.Contains(id);
		}
		public void AddId(int id)
		{
			this.aIds.Add(id);
		}
	}
}
