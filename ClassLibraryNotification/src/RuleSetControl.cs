/*
 * Holds one device's notification rules and persists them to an XML file whose name is derived
 * from FullPath. There are two kinds of message rule, station-level and channel-level, and each
 * kind has its own list of notify actions. LoadFromXML fills the four lists from the file.
 * LinkUpRuleSet then passes the shared user set to the actions, the actions to the rules, and the
 * channel rules to the channel processors. CheckData evaluates station rules, feeds field data
 * into the channels and fires messages through MessageCenter. UpdateRuleSet rebuilds the lists
 * from live objects, and SaveToXML writes them back.
 */
using static ClassLibraryNotification.CommonNodeArea;
using System;
using System.Collections.Generic;
using System.IO;
using ClassLibraryBase;
using ClassLibraryCloudProcessors;
using ClassLibraryGenericDataBase;
using ClassLibraryGenericDevice;

namespace ClassLibraryNotification
{

	public class RuleSetControl
	{
		/// <summary>
		/// Used only to derive the rule-set XML file name, so two instances with the same path read
		/// and write the same file.
		/// </summary>
		public string FullPath { get; private set; }
		public StnMsgRuleDataList StnMsgRuleSet { get; private set; }
		public MsgActionDataList StnMsgActionSet { get; private set; }

		public ChnlMsgRuleDataList ChnlMsgRuleSet { get; private set; }
		public MsgActionDataList ChnlMsgActionSet { get; private set; }

		/// <summary>
		/// All four lists start empty rather than null, so the Clear, Assign and foreach calls
		/// elsewhere need no null checks.
		/// </summary>
		public RuleSetControl(string FullPath)
		{
			this.FullPath = FullPath;
			this.StnMsgRuleSet = new StnMsgRuleDataList();
			this.StnMsgActionSet = new MsgActionDataList();
			this.ChnlMsgRuleSet = new ChnlMsgRuleDataList();
			this.ChnlMsgActionSet = new MsgActionDataList();
		}
		/// <summary>
		/// Rebuilds the station action list and the channel rule and action lists from live
		/// objects. It returns every distinct user that some kept action notifies. The StnRuleSet
		/// argument is only read for its actions and is not stored in StnMsgRuleSet.
		/// </summary>
		public UserInfoDataList UpdateRuleSet(StnMsgRuleDataList StnRuleSet, ChannelProcessorSet ChannelSet)
		{
			UserInfoDataList SummaryUserInfoList = new UserInfoDataList();

			this.StnMsgActionSet.Clear();


			foreach (StnMsgRuleDataControl StnRule in StnRuleSet)
			{
				if (StnRule == null)
					continue;

				foreach (MsgActionDataControl StnMsgAction in StnRule.ActionSet)
				{
					if (StnMsgAction == null)
						continue;

					// An action is kept only if it both notifies and has a user; an action with
					// NotifyType None or a null UserCtrl is dropped from the list and from the
					// user summary.
					if (StnMsgAction.NotifyType != MsgActionDataControl.MsgNotifyType.None && StnMsgAction.UserCtrl != null)
					{
						this.StnMsgActionSet.Add(StnMsgAction);

						// Prevents duplicates in the summary: if three actions point at the same
						// UserCtrl, the list gets that user once.
						if (SummaryUserInfoList.IndexOf(StnMsgAction.UserCtrl) < 0)
							SummaryUserInfoList.Add(StnMsgAction.UserCtrl);
					}
				}
			}



			this.ChnlMsgRuleSet.Clear();
			this.ChnlMsgActionSet.Clear();

			foreach (ChannelProcessor ProcessUnit in ChannelSet.ChannelDefList)
			{
				// Counts this processor's kept actions across all of its rules, and restarts at
				// zero for each processor.
				int i = 0;

				foreach (ChnlMsgRuleDataControl ProcessorMsgRule in ProcessUnit.RuleSet)
				{
					if (ProcessorMsgRule == null)
						continue;

					// Every non-null channel rule is collected, even one whose actions are all
					// dropped below.
					this.ChnlMsgRuleSet.Add(ProcessorMsgRule);

					foreach (MsgActionDataControl ChnlMsgAction in ProcessorMsgRule.ActionSet)
					{
						if (ChnlMsgAction == null)
							continue;

						if (ChnlMsgAction.NotifyType != MsgActionDataControl.MsgNotifyType.None && ChnlMsgAction.UserCtrl != null)
						{
							this.ChnlMsgActionSet.Add(ChnlMsgAction);

							if (SummaryUserInfoList.IndexOf(ChnlMsgAction.UserCtrl) < 0)
							{
								SummaryUserInfoList.Add(ChnlMsgAction.UserCtrl);
							}

							i++;
						}
					}
				}

				// A processor is flagged only if at least one of its rules has a kept action. For
				// example, two rules whose actions are all None give i = 0, so the flag is reset.
				if (i > 0)
					ProcessUnit.SetFlag();
				else
					ProcessUnit.ResetFlag();
			}

			return SummaryUserInfoList;
		}


		/// <summary>
		/// Order matters, because each call consumes a list filled or linked by the one before.
		/// User action lists are cleared first, then actions get the user set, rules get their
		/// actions, and channels get the channel rules. Run it after LoadFromXML or UpdateRuleSet.
		/// </summary>
		public void LinkUpRuleSet(ChannelProcessorSet ChannelSet)
		{
			UserNodeCtrl.UserSetCtrl.UserSet.ClearActionList();

			StnMsgActionSet.AssignUserInfoSet(UserNodeCtrl.UserSetCtrl.UserSet);
			StnMsgRuleSet.AssignActionSet(StnMsgActionSet);

			ChnlMsgActionSet.AssignUserInfoSet(UserNodeCtrl.UserSetCtrl.UserSet);
			ChnlMsgRuleSet.AssignActionSet(ChnlMsgActionSet);
			ChannelSet.AssignMessageRuleSet(ChnlMsgRuleSet);

		}
		/// <summary>
		/// With no field list, only station rules are checked against the wall clock, and
		/// ChannelSet may be null. With a field list, ChannelSet must be non-null, because
		/// ResetMessageRuleSet and GetChannelByName are called on it.
		/// </summary>
		public void CheckData(string StationCode, string StationName, bool DayLightSaving = false, ChannelProcessorSet ChannelSet = null, List<GsCloudFieldDef> GsFieldList = null)
		{
			if (GsFieldList == null)
			{
				//
				// Use DateTime.Now to find out fired station message rules
				//
				StnMsgRuleSet.CheckMessageRuleSet(DateTime.Now, StnMsgRuleDataControl.ConditionType.LessThan_DatetimeElapsed, String.Empty, String.Empty);

				//
				// Send fired station message rules
				//
				MessageCenter.FireStationLevelMessage(StationCode, StationName, this.StnMsgRuleSet, ChannelSet);

				// Returning here means no channel data is pushed and no channel-level message is
				// fired.
				return;

			}
			//
			// Use gs data timestamp to find out fired station message rules
			//
			StnMsgRuleSet.CheckMessageRuleSet(DateTime.Now, StnMsgRuleDataControl.ConditionType.LessThan_DataTimeElapsed, String.Empty, String.Empty);

			//
			// Send fired station message rules here
			//
			MessageCenter.FireStationLevelMessage(StationCode, StationName, this.StnMsgRuleSet, ChannelSet);



			//
			// Clear all sequence numbers in channel message rule sets
			//
			ChannelSet.ResetMessageRuleSet();


			// A field is skipped if it has no samples or if its FieldId names no channel.
			for (int i = 0; i < GsFieldList.Count; i++)
			{
				if (GsFieldList[i].Data.Count == 0)
					continue;

				ChannelProcessor ProcessUnit = ChannelSet.GetChannelByName(GsFieldList[i].FieldId);
				if (ProcessUnit == null)
					continue;

				// 
				// Reverse Datetime and Data Value list to make first element as oldest one
				// 

				if (DayLightSaving)
				{
					// Walks from the last sample to the first. For Data = [t3, t2, t1], the pushes
					// are t1, t2, t3, so the channel receives the oldest value first.
					for (int k = GsFieldList[i].Data.Count - 1; k >= 0; k--)
					{
						ProcessUnit.PushRawValue_DisplayUnit(
							GsFieldList[i].Data[k].LocalTime,
							GsFieldList[i].Data[k].Data,
							"",
							false
							);
					}
				}
				else
				{
					// Same reverse order as the other branch, but it uses StandardTime instead of
					// LocalTime because DayLightSaving is off.
					for (int k = GsFieldList[i].Data.Count - 1; k >= 0; k--)
					{
						ProcessUnit.PushRawValue_DisplayUnit(
							GsFieldList[i].Data[k].StandardTime,
							GsFieldList[i].Data[k].Data,
							"",
							false
							);
					}

				}

			}

			// Fired once, after every field has been pushed, so channel rules see all new data
			// before messages go out.
			MessageCenter.FireChannelLevelMessage(StationCode, StationName, ChannelSet);
		}
		public void LoadFromXML()
		{
			// The lists are cleared before the file check, so a missing or unreadable file leaves
			// all four lists empty rather than stale.
			StnMsgRuleSet.Clear();
			StnMsgActionSet.Clear();
			ChnlMsgRuleSet.Clear();
			ChnlMsgActionSet.Clear();


			String XmlFileName = UtilityFunc.GetRuleSetXmlFileName(this.FullPath);
			if (!System.IO.File.Exists(XmlFileName))
				return;


			XmlControl xml = XmlControl.ReadXmlFile(XmlFileName);
			if (xml == null)
				return;

			System.Xml.XmlNode xDevice = xml.UpdateXmlElement(null, XmlTag.Device, null);



			// Rules and actions are sibling children of the same set element, which is why each
			// child's tag name decides how it is parsed. Children that match neither tag are
			// ignored.
			System.Xml.XmlNode xStnMsgRuleSet = xml.Search(xDevice, XmlTag.StnMsgRuleSet, false);
			if (xStnMsgRuleSet != null)
				for (System.Xml.XmlNode xRule = xStnMsgRuleSet.FirstChild; xRule != null; xRule = xRule.NextSibling)
				{
					XmlTag RuleEnumTag = XmlTag.None;
					Enum.TryParse(xRule.Name, out RuleEnumTag);
					switch (RuleEnumTag)
					{
						case XmlTag.MsgRule:
							{
								// A missing RuleID yields the default of -1, and the rule is then
								// skipped by the check below. The continue moves on to the next
								// sibling element, not just out of the switch.
								long ID = XmlControlBase.GetItemValue(xml.Search(xRule, XmlTag.RuleID, true), -1L);
								if (ID <= 0)
									continue;

								StnMsgRuleDataControl StnMsgRule = new StnMsgRuleDataControl(ID, true, String.Empty, String.Empty);
								// Each GetItemValue passes the current value as its fallback, so a
								// missing child element keeps the constructor's default.
								StnMsgRule.RuleEnabled = XmlControlBase.GetItemValue(xml.Search(xRule, XmlTag.RuleEnabled, true), StnMsgRule.RuleEnabled);

								StnMsgRule.Condition = XmlControlBase.GetItemValue(xml.Search(xRule, XmlTag.RuleCondition, true), StnMsgRule.Condition);

								StnMsgRule.FormattedMessage = XmlControlBase.GetItemValue(xml.Search(xRule, XmlTag.RuleFormat, true), StnMsgRule.FormattedMessage);

								this.StnMsgRuleSet.Add(StnMsgRule);

							}
							break;

						case XmlTag.MsgAction:
							{
								long ID = XmlControlBase.GetItemValue(xml.Search(xRule, XmlTag.ActID, true), -1L);
								if (ID <= 0)
									continue;

								// Loaded actions carry only the parent and user IDs. Nothing here
								// sets UserCtrl.
								MsgActionDataControl StnMsgAction = new MsgActionDataControl(ID, -1L, 0L, MsgActionDataControl.MsgNotifyType.None);
								StnMsgAction.ParentID = XmlControlBase.GetItemValue(xml.Search(xRule, XmlTag.ActParentID, true), StnMsgAction.ParentID);

								StnMsgAction.UserID = XmlControlBase.GetItemValue(xml.Search(xRule, XmlTag.ActUserID, true), StnMsgAction.UserID);

								// A missing notify-type element falls back to the name of None
								// before TryParse.
								String NotifyTypeString = XmlControlBase.GetItemValue(xml.Search(xRule, XmlTag.ActNotifyType, true), MsgActionDataControl.MsgNotifyType.None.ToString());
								MsgActionDataControl.MsgNotifyType NotifyType = MsgActionDataControl.MsgNotifyType.None;
								Enum.TryParse(NotifyTypeString, out NotifyType);
								StnMsgAction.NotifyType = NotifyType;

								this.StnMsgActionSet.Add(StnMsgAction);

							}
							break;
					}
				}


			System.Xml.XmlNode xChnlMsgRuleSet = xml.Search(xDevice, XmlTag.ChnlMsgRuleSet, true);
			if (xChnlMsgRuleSet != null)
				for (System.Xml.XmlNode xRule = xChnlMsgRuleSet.FirstChild; xRule != null; xRule = xRule.NextSibling)
				{
					XmlTag RuleEnumTag = XmlTag.None;
					Enum.TryParse(xRule.Name, out RuleEnumTag);
					switch (RuleEnumTag)
					{
						case XmlTag.MsgRule:
							{
								String ParentID = XmlControlBase.GetItemValue(xml.Search(xRule, XmlTag.RuleParentID, false));
								long ID = XmlControlBase.GetItemValue(xml.Search(xRule, XmlTag.RuleID, true), -1L);
								// A channel rule without a ParentID is dropped, as is one with an
								// ID of zero or less, so every loaded channel rule names a parent.
								if (ID <= 0 || String.IsNullOrEmpty(ParentID))
									continue;

								ChnlMsgRuleDataControl ChnlMsgRule = new ChnlMsgRuleDataControl(ParentID, ID, true, 0, String.Empty, String.Empty, String.Empty);

								ChnlMsgRule.RuleEnabled = XmlControlBase.GetItemValue(xml.Search(xRule, XmlTag.RuleEnabled, true), ChnlMsgRule.RuleEnabled);

								ChnlMsgRule.Threshold = XmlControlBase.GetItemValue(xml.Search(xRule, XmlTag.RuleThreshold, true), ChnlMsgRule.Threshold);

								ChnlMsgRule.Condition = XmlControlBase.GetItemValue(xml.Search(xRule, XmlTag.RuleCondition, true), ChnlMsgRule.Condition);

								ChnlMsgRule.FormattedMessage = XmlControlBase.GetItemValue(xml.Search(xRule, XmlTag.RuleFormat, true), ChnlMsgRule.FormattedMessage);

								ChnlMsgRule.DataCategory = XmlControlBase.GetItemValue(xml.Search(xRule, XmlTag.RuleDataCategory, true), ChnlMsgRule.DataCategory);

								this.ChnlMsgRuleSet.Add(ChnlMsgRule);

							}
							break;

						case XmlTag.MsgAction:
							{
								long ID = XmlControlBase.GetItemValue(xml.Search(xRule, XmlTag.ActID, true), -1L);
								if (ID <= 0)
									continue;

								MsgActionDataControl ChnlMsgAction = new MsgActionDataControl(ID, -1L, 0L, MsgActionDataControl.MsgNotifyType.None);
								ChnlMsgAction.ParentID = XmlControlBase.GetItemValue(xml.Search(xRule, XmlTag.ActParentID, true), ChnlMsgAction.ParentID);

								ChnlMsgAction.UserID = XmlControlBase.GetItemValue(xml.Search(xRule, XmlTag.ActUserID, true), ChnlMsgAction.UserID);

								String NotifyTypeString = XmlControlBase.GetItemValue(xml.Search(xRule, XmlTag.ActNotifyType, true), MsgActionDataControl.MsgNotifyType.None.ToString());
								MsgActionDataControl.MsgNotifyType NotifyType = MsgActionDataControl.MsgNotifyType.None;
								Enum.TryParse(NotifyTypeString, out NotifyType);
								ChnlMsgAction.NotifyType = NotifyType;

								this.ChnlMsgActionSet.Add(ChnlMsgAction);

							}
							break;
					}
				}


		}

		public void SaveToXML()
		{
			// Builds a fresh document and overwrites the file, so anything filtered out below is
			// removed from disk.
			XmlControl xml = new XmlControl(XmlTag.Root);
			System.Xml.XmlNode xDevice = xml.AddXmlNode(null, XmlTag.Device, null);



			System.Xml.XmlNode xStnMsgRuleSet = xml.AddXmlNode(xDevice, XmlTag.StnMsgRuleSet, null);


			// Save station Rules
			foreach (StnMsgRuleDataControl StnMsgRule in StnMsgRuleSet)
			{
				// Station rules with no actions are not written, so they are lost on the next
				// load.
				if (StnMsgRule.ActionSet.Count == 0)
					continue;


				System.Xml.XmlNode xRule = xml.AddXmlNode(xStnMsgRuleSet, XmlTag.MsgRule, null);
				xml.AddXmlNode(xRule, XmlTag.RuleID, StnMsgRule.ID);
				xml.AddXmlNode(xRule, XmlTag.RuleEnabled, StnMsgRule.RuleEnabled);
				xml.AddXmlNode(xRule, XmlTag.RuleCondition, StnMsgRule.Condition);
				xml.AddXmlNode(xRule, XmlTag.RuleFormat, StnMsgRule.FormattedMessage);

			}


			foreach (MsgActionDataControl StnMsgAction in StnMsgActionSet)
			{
				// Skips actions with UserID 0 or NotifyType None. For example, an action with
				// UserID 0 is not written, which matches UpdateRuleSet dropping actions that have
				// no notification.
				if (StnMsgAction.UserID == 0 || StnMsgAction.NotifyType == MsgActionDataControl.MsgNotifyType.None)
					continue;


				System.Xml.XmlNode xAction = xml.AddXmlNode(xStnMsgRuleSet, XmlTag.MsgAction, null);
				xml.AddXmlNode(xAction, XmlTag.ActParentID, StnMsgAction.ParentID);
				xml.AddXmlNode(xAction, XmlTag.ActID, StnMsgAction.ID);
				xml.AddXmlNode(xAction, XmlTag.ActUserID, StnMsgAction.UserID);
				xml.AddXmlNode(xAction, XmlTag.ActNotifyType, StnMsgAction.NotifyType);
			}



			System.Xml.XmlNode xChnlMsgRuleSet = xml.UpdateXmlElement(xDevice, XmlTag.ChnlMsgRuleSet, null);

			// Save channel Rules
			foreach (ChnlMsgRuleDataControl ChnlMsgRule in this.ChnlMsgRuleSet)
			{
				// Mirrors the load rule that requires a ParentID. A channel rule is also dropped
				// when it has no actions.
				if (String.IsNullOrEmpty(ChnlMsgRule.ParentID) || ChnlMsgRule.ActionSet.Count == 0)
					continue;


				System.Xml.XmlNode xRule = xml.AddXmlNode(xChnlMsgRuleSet, XmlTag.MsgRule, null);
				xml.AddXmlNode(xRule, XmlTag.RuleParentID, ChnlMsgRule.ParentID);
				xml.AddXmlNode(xRule, XmlTag.RuleID, ChnlMsgRule.ID);
				xml.AddXmlNode(xRule, XmlTag.RuleEnabled, ChnlMsgRule.RuleEnabled);
				xml.AddXmlNode(xRule, XmlTag.RuleThreshold, ChnlMsgRule.Threshold);
				xml.AddXmlNode(xRule, XmlTag.RuleCondition, ChnlMsgRule.Condition);
				xml.AddXmlNode(xRule, XmlTag.RuleFormat, ChnlMsgRule.FormattedMessage);
				xml.AddXmlNode(xRule, XmlTag.RuleDataCategory, ChnlMsgRule.DataCategory);


			}

			foreach (MsgActionDataControl ChnlMsgAction in ChnlMsgActionSet)
			{
				if (ChnlMsgAction.UserID == 0 || ChnlMsgAction.NotifyType == MsgActionDataControl.MsgNotifyType.None)
					continue;


				// Actions go under the same ChnlMsgRuleSet element as the rules. LoadFromXML tells
				// them apart by tag.
				System.Xml.XmlNode xAction = xml.AddXmlNode(xChnlMsgRuleSet, XmlTag.MsgAction, null);
				xml.AddXmlNode(xAction, XmlTag.ActParentID, ChnlMsgAction.ParentID);
				xml.AddXmlNode(xAction, XmlTag.ActID, ChnlMsgAction.ID);
				xml.AddXmlNode(xAction, XmlTag.ActUserID, ChnlMsgAction.UserID);
				xml.AddXmlNode(xAction, XmlTag.ActNotifyType, ChnlMsgAction.NotifyType);
			}



			// Uses the same path derivation as LoadFromXML, so a save followed by a load
			// round-trips through one file.
			String XmlFileName = UtilityFunc.GetRuleSetXmlFileName(this.FullPath);
			xml.WriteToFile(XmlFileName);
		}
	}

}
