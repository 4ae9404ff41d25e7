using System;
using ClassLibraryBase;
using ClassLibraryGenericDataBase;
using ClassLibraryGenericDevice;

namespace ClassLibraryNotification
{
	/// <summary>
	/// Holds the notified users and the mail sender settings for one path and saves both to the
	/// user set XML file.
	/// </summary>
	public class UserSetControl
	{
		public string FullPath { get; private set; }
		public UserInfoDataList UserSet { get; private set; }

		//
		// Use MessageCenter's SmtpInfo to keep saved information,
		// because notification information is saved as a part of user set
		//
		public SenderInfo SmtpInfo
		{
			get
			{
				return MessageCenter.SmtpInfo;
			}
		}
		public UserSetControl(String FullPath)
		{
			this.FullPath = FullPath;
			this.UserSet = new UserInfoDataList();
		}


		//
		// Return 'true' means 'changed'
		//
		public bool UpdateUserSet(UserInfoDataList ExtraList)
		{
			bool IsChanged = false;

			for (int i = 0; i < ExtraList.Count; i++)
			{
				UserInfoDataControl NewUser = ExtraList[i];
				if (NewUser == null)
					continue;

				bool NewUserFounded = false;

				for (int j = 0; j < UserSet.Count; j++)
				{
					UserInfoDataControl OldUser = UserSet[j];
					if (NewUser.ID == OldUser.ID)
					{
						NewUserFounded = NewUser.Equals(OldUser);

						//
						// If the new user is existed and has same contact info
						// not thing changed, so nothing done
						//
						if (NewUserFounded == true)
							break;

						//
						// If the new user is existed but different contact info
						// the new one should be updated to replace the old one
						//
						UserSet[j] = NewUser;
						IsChanged = true;

						//
						// If new user is replaced, then, mark this new user is founded
						//
						NewUserFounded = true;

						break;
					}
				}

				if (NewUserFounded == false)
				{
					//
					// If the new user is not founded, the new one just add into list
					//
					UserSet.Add(NewUser);
					IsChanged = true;

				}
			}

			return IsChanged;
		}

		/// <summary>
		/// Appends to the current list without clearing it, so loading twice repeats users.
		/// </summary>
		public void LoadFromXML()
		{
			String XmlFileName = UtilityFunc.GetUserSetXmlFileName(FullPath);
			if (!System.IO.File.Exists(XmlFileName))
				return;


			XmlControl xml = XmlControl.ReadXmlFile(XmlFileName);
			if (xml == null)
				return;

			System.Xml.XmlNode xUserSet = xml.Search(null, XmlTag.UserSet, true);
			if (xUserSet == null)
				return;

			if(UserSet == null)
				UserSet = new UserInfoDataList();


			for (System.Xml.XmlNode x = xUserSet.FirstChild; x != null; x = x.NextSibling)
			{
				XmlTag EnumTag = XmlTag.None;
				Enum.TryParse(x.Name, out EnumTag);

				if (EnumTag == XmlTag.SmtpInfo)
				{
					// The password is encrypted before reading and decrypted after it. This way it
					// stays decrypted in memory even if the file has no password element, while a
					// value read from the file is decrypted.
					SmtpInfo.Password = MessageCenter.EncryptSmtpPassword(SmtpInfo.Password);

					SmtpInfo.PopFromXML(xml, x);

					SmtpInfo.Password = MessageCenter.DecryptSmtpPassword(SmtpInfo.Password);

				}
				else if (EnumTag == XmlTag.UserInfo)
				{
					UserInfoDataControl UserInput = new UserInfoDataControl(xml, x);
					// Users with a negative ID are dropped.
					if (UserInput.ID >= 0)
						UserSet.Add(UserInput);
				}


			}

		}


		public void SaveToXML()
		{
			XmlControl xml = new XmlControl(XmlTag.Root);
			System.Xml.XmlNode xUserSet = xml.AddXmlNode(null, XmlTag.UserSet, null);


			System.Xml.XmlNode xSmtpInfo = xml.AddXmlNode(xUserSet, XmlTag.SmtpInfo, null);

			// Only the stored copy is encrypted; the password is decrypted again right after it is
			// written, so the in-memory value stays plain.
			SmtpInfo.Password = MessageCenter.EncryptSmtpPassword(SmtpInfo.Password);

			SmtpInfo.PushToXML(xml, xSmtpInfo);

			SmtpInfo.Password = MessageCenter.DecryptSmtpPassword(SmtpInfo.Password);


			if (UserSet != null)
				foreach (UserInfoDataControl UserInput in this.UserSet)
				{
					System.Xml.XmlNode xUserInfo = xml.AddXmlNode(xUserSet, XmlTag.UserInfo, null);
					UserInput.PushToXML(xml, xUserInfo);
				}

			String XmlFileName = UtilityFunc.GetUserSetXmlFileName(FullPath);
			xml.WriteToFile(XmlFileName);
		}
	}
}
