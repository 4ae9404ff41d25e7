using System.Collections.Generic;

namespace ClassLibraryGenericDataBase
{
    /// <summary>What a rule does when it fires: notify one recipient by one way.</summary>
    public class MsgActionDataControl
    {
        public enum MsgNotifyType
        {
            None,
            Email,
            Sms,
            Twitter,
        }

        public long ID { get; set; }
        /// <summary>The rule's ID.</summary>
        public long ParentID { get; set; }
        public long UserID { get; set; }
        public UserInfoDataControl UserCtrl { get; set; }
        public MsgNotifyType NotifyType { get; set; }

        /// <summary>An ID of zero or less gets a new one.</summary>
        public MsgActionDataControl(long ParentID, long ID, long UserID, MsgNotifyType NotifyType)
        {
            this.ParentID = ParentID;
            this.ID = ID > 0 ? ID : MsgRuleDataControlBase.NewID();
            this.UserID = UserID;
            this.NotifyType = NotifyType;
        }

        public override string ToString()
        {
            return NotifyType + " to " + (UserCtrl == null ? "(no recipient)" : UserCtrl.UserName);
        }
    }

    public class MsgActionDataList : List<MsgActionDataControl>
    {
        /// <summary>
        /// Links each action to the recipient of its UserID (null when there is none) and adds
        /// the action to that recipient's ActionList.
        /// </summary>
        public void AssignUserInfoSet(UserInfoDataList UserInfoSet)
        {
            foreach (MsgActionDataControl Action in this)
            {
                Action.UserCtrl = UserInfoSet.Find(User => User.ID == Action.UserID);
                if (Action.UserCtrl != null)
                    Action.UserCtrl.ActionList.Add(Action);
            }
        }
    }
}
